/*
 * Offers one panel to the host through IModule and builds its WinForms view only when first asked.
 * The constructor registers a single descriptor with the fixed performance ID. GetPanelView
 * creates a PerformancePanel for that descriptor and caches it, so later calls return the same
 * control.
 */
using System;
using System.Collections.Generic;
using SecurityCloudLib;
using System.Windows.Forms;
using FOUA;

namespace DalriLin.PerformanceModule
{
    public class PerformanceModule : IModule
    {
        List<UiPanelDescriptor> panels = new List<UiPanelDescriptor>();
        static readonly Guid PERFORMANCE_ID = new Guid("C31115B2-AB2F-424A-A37C-576768C8964E");
        Dictionary<UiPanelDescriptor, Control> instances = new Dictionary<UiPanelDescriptor, Control>();

        public PerformanceModule()
        {
            UiPanelDescriptor pd = new UiPanelDescriptor()
            {
                ID = PERFORMANCE_ID,
                Name = "Performance Analyzer",
                ModuleDescription = "Scan your system to get the programs that affect the performance of your PC.",
                Module = this
            };

            panels.Add(pd);
        }

        public string ModuleName
        {
            get { return "Performance Optimization"; }
        }

        public System.Collections.Generic.List<SecurityCloudLib.UiPanelDescriptor> GetUiPanelDescriptors()
        {
            // Returns the field itself, so callers see and can change the module's own list.
            return panels;
        }

        public Control GetPanelView(UiPanelDescriptor desc)
        {
            if (desc == null) return null;
            // Cached views are returned before the ID check, so each descriptor yields one control
            // for the module's lifetime.
            if (instances.ContainsKey(desc)) return instances[desc];

            if (desc.ID == PERFORMANCE_ID)
            {
                Control ctlr = new PerformancePanel();
                instances.Add(desc, ctlr);
                return ctlr;
            }

            // Descriptors with any other ID get null and are not cached.
            return null;
        }
    }
}
