/*
 * Supplies a module with a fixed name and a list of panel descriptors, and builds each panel's
 * control only when it is first asked for. GetPanelView matches a descriptor's ID against three
 * GUIDs and picks one of three control types. It stores each control it creates under its
 * descriptor, so later requests for the same descriptor get the same control.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using SecurityCloudLib;

namespace DalriLin.LegacyModule
{
	public class LegacyModule : IModule
	{
		public LegacyModule()
		{ }
		
		
		/// <summary>
		/// GetUiPanelDescriptors hands out this list itself, so callers share it with the module.
		/// </summary>
		private List<UiPanelDescriptor> panels = new List<UiPanelDescriptor>();
		private Dictionary<UiPanelDescriptor, Control> instances = new Dictionary<UiPanelDescriptor, Control>();
		
		#region IModule Members

		public string ModuleName
		{
			get { return "Legacy module"; }
		}

		public List<UiPanelDescriptor> GetUiPanelDescriptors()
		{
			return panels;
		}

		public Control GetPanelView(UiPanelDescriptor desc)
		{
			if (desc == null)
				return null;
			// A cached control is returned first, so each descriptor gets at most one control per
			// module instance.
			if (instances.ContainsKey(desc))
				return instances[desc];
			
			Control c;
			if (desc.ID == LEGACY_USAGE_ID)
			{
				c = new fkProgramUseAnalyzer();
				instances.Add(desc, c);
				return c;
			}
			if (desc.ID == LEGACY_SECURITY_ID)
			{
				c = new fkSecurityConfigurationAnalysis();
				instances.Add(desc, c);
				return c;
			}
			if (desc.ID == LEGACY_CRAPWARE_ID)
			{
				c = new fkUnwantedSoftwareRemover();
				instances.Add(desc, c);
				return c;
			}
			// An unknown ID returns null and nothing is cached, so a later call for that
			// descriptor runs the ID checks again.
			return null;
		}

		static Guid LEGACY_USAGE_ID = new Guid("C35735B2-AB2F-424A-A37C-580688C89641");
		static Guid LEGACY_SECURITY_ID = new Guid("C35735B2-AB2F-424A-A37C-580688C89642");
		static Guid LEGACY_CRAPWARE_ID = new Guid("C35735B2-AB2F-424A-A37C-580688C89643");
		#endregion
	}
}
