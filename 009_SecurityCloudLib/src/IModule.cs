/*
 * Contract for a named module that lists its UI panel descriptors and returns a WinForms Control
 * for a given descriptor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SecurityCloudLib
{
    public interface IModule
    {
        String ModuleName { get; }

        List<UiPanelDescriptor> GetUiPanelDescriptors();

        Control GetPanelView(UiPanelDescriptor id);
    }
}
