/*
 * Plain data describing one UI panel: a Guid, a name, a description and its IModule.
 */
using System;

namespace SecurityCloudLib
{
    public class UiPanelDescriptor
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string ModuleDescription { get; set; }
        public IModule Module { get; set; }
    }
}
