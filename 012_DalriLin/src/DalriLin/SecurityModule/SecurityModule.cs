/*
 * Builds one panel descriptor for the security analyzer when constructed, and creates that panel's
 * view lazily. The first GetPanelView call for the descriptor creates a SecurityPanel and caches
 * it, so later calls return the same control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SecurityCloudLib;

namespace DalriLin.SecurityModule
{
	public class SecurityModule : IModule
	{
		#region Variables
			private List<UiPanelDescriptor> panels = new List<UiPanelDescriptor>();
			/// <summary>
			/// Views already built, keyed by the descriptor they were requested with.
			/// </summary>
			private Dictionary<UiPanelDescriptor, Control> instances = new Dictionary<UiPanelDescriptor, Control>();
			//Guid of security analyzer panel
			static Guid SECURITY_ID = new Guid("C31115B2-AB2F-424A-A65D-580688C8964E");
		#endregion

		#region Methods
			#region Constructors
				public SecurityModule()
				{
					UiPanelDescriptor desc = new UiPanelDescriptor();
					desc.ID = SECURITY_ID;
					desc.Name = "Security analyzer";
					desc.ModuleDescription = "Performs some tasks to qualify the security of your system.";
					desc.Module = this;
					panels.Add(desc);
				}
			#endregion
			//Public
			#region GetNames
				public string ModuleName
				{
					get
					{
						return "Security analyzer";
					}
				}

				public List<UiPanelDescriptor> GetUiPanelDescriptors()
				{
					// Returns the internal list itself, so a caller that edits it changes this
					// module's panel set.
					return panels;
				}
			#endregion
			#region GetPanels
				public Control GetPanelView(UiPanelDescriptor desc)
				{
					if (desc == null)
						return null;

					if (instances.ContainsKey(desc))
						return instances[desc];

					// Any descriptor with another ID gets null and nothing is cached for it.
					if (desc.ID == SECURITY_ID)
					{
						Control temp = new SecurityPanel();
						instances.Add(desc, temp);
						return temp;
					}

					return null;
				}
			#endregion
		#endregion
	}
}
