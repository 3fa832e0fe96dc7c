/*
 * Base result type carrying a result date; serializing returns null and deserializing does nothing
 * unless a subclass overrides them.
 */
using System;

namespace SecurityCloudLib
{
    public class FileAnalysisResult
    {
        public DateTime ResultDate { get; set; }

        public virtual string SerializeToString()
        {
            return null;
        }

        public virtual void DeserializeFromString()
        {
        }
    }
}
