using SecurityCloudLib;
using System.Drawing;
using FOUA;

namespace DalriLin.FrequencyUsageModule
{
    /// <summary>
    /// Result stored per program path by FrequencyAnalyzer and sent, in part, in the uploaded
    /// report.
    /// </summary>
    public class FrequencyResult : FileAnalysisResult
    {

        public string Name { get; set; }

        public string Path { get; set; }

        public Image Icon { get; set; }

        public Frequency FrequencyOfUse { get; set; }

        public string MethodUsed { get; set; }

        public string UninstallString { get; set; }

        /// <summary>
        /// Megabytes after conversion in AnalyzeFile, unless the raw total was zero or less.
        /// </summary>
        public float AppFootprint { get; set; }

        public float MemFootprint { get; set; }

    }
}
