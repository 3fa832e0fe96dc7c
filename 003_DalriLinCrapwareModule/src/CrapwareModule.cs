using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SecurityCloudLib;

namespace DalriLin.CrapwareModule
{
    public class CrapwareModule : IModule
    {
        private List<UiPanelDescriptor> panels = new List<UiPanelDescriptor>();

        private Dictionary<UiPanelDescriptor, Control> instances = new Dictionary<UiPanelDescriptor, Control>();

        /// <summary>
        /// Must match the ID set on the descriptor built in the constructor.
        /// </summary>
        private static Guid CRAPWARE_ID = new Guid("C31115B2-AB2F-424A-A37C-580688C8964E");

        /// <summary>
        /// Initializes a new instance of the <see cref="CrapwareModule"/> class.
        /// </summary>
        public CrapwareModule()
        {
            UiPanelDescriptor descriptor = new UiPanelDescriptor {
                ID = CRAPWARE_ID,
                Name = "Anti-Crapware",
                ModuleDescription = "Scan your system to find crapware programs.",
                Module = this
            };
            panels.Add(descriptor);
        }
        
        /// <summary>
        /// Name of the module.
        /// </summary>
        public string ModuleName
        {
            get { return "Crapware analyzer"; }
        }

        /// <summary>
        /// Retrieve a list of UI panels this module provides.
        /// </summary>
        public List<UiPanelDescriptor> GetUiPanelDescriptors()
        {
            // Returns the live list, so changes made by the caller also change what this module
            // reports.
            return panels;
        }

        /// <summary>
        /// Retrieve an instance of the panel described by the supplied UiPanelDescriptor.
        /// </summary>
        public Control GetPanelView(UiPanelDescriptor desc)
        {
            if (desc == null) return null;
            // The cache is keyed on the descriptor instance, so a host that returns the same
            // descriptor gets the same Control back rather than a second panel.
            if (instances.ContainsKey(desc)) return instances[desc];

            // Only the Anti-Crapware ID yields a view; any other descriptor returns null and is
            // not cached.
            if (desc.ID == CRAPWARE_ID)
            {
                Control v = new Crap_Panel();
                instances.Add(desc, v);
                return v;
            }

            return null;
        }
    }
}
