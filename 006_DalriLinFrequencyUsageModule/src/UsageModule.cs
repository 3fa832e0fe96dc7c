using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ninject;
using SecurityCloudLib;

namespace DalriLin.FrequencyUsageModule
{
    /// <summary>
    /// Module that exposes the program usage panel and makes sure the frequency analyzer is
    /// registered with the shared analysis engine.
    /// </summary>
    public class UsageModule : IModule
    {
        static Guid USAGE_ID = new Guid("C35735B2-AB2F-424A-A37C-580688C8964E");
        private List<UiPanelDescriptor> panels = new List<UiPanelDescriptor>();
        private Dictionary<UiPanelDescriptor, Control> instances = new Dictionary<UiPanelDescriptor, Control>();

        public UsageModule()
        {

            // The panel descriptor carries USAGE_ID, which GetPanelView matches to decide which
            // control to build.
            UiPanelDescriptor panel1 = new UiPanelDescriptor()
            {
                ID = USAGE_ID,
                Name = "Program usage analyzer",
                ModuleDescription = "Scan your system to get the frequency of use of your programs.",
                Module = this
            };

            this.panels.Add(panel1);

            //Register the analyzer for frequency of use of programs only if it was not already done

            IAnalysisEngine analysisEngine = KernelContainer.Kernel.Get<IAnalysisEngine>();
            if (analysisEngine.GetAnalyzerByName("FrequencyAnalyzer") == null)
                analysisEngine.RegisterAnalyzer(new FrequencyAnalyzer());

        }

        public string ModuleName
        {
            get { return "Frequency usage analyzer"; }
        }

        public List<UiPanelDescriptor> GetUiPanelDescriptors()
        {
            return this.panels;
        }

        /// <summary>
        /// Returns one cached panel per descriptor, so repeated calls hand back the same control.
        /// Null or unknown descriptors yield null.
        /// </summary>
        public Control GetPanelView(UiPanelDescriptor desc)
        {
            if (desc == null)
                return null;

            if (this.instances.ContainsKey(desc))
            {
                return this.instances[desc];
            }else{

                // Only the usage descriptor creates a panel; other IDs are not cached and return
                // null each time.
                if (desc.ID == USAGE_ID)
                {
                    Control inst = new UsagePanel();
                    this.instances.Add(desc, inst);
                    return inst;
                }

                return null;
            }


        }
    }
}
