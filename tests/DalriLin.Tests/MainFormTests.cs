/*
 * Opens MainForm after ProgramKernel.Ensure, finds its panel list and panel host by control name,
 * selects the "Program usage analyzer" entry and checks that the host then holds only that
 * descriptor's panel, docked to fill.
 */
using System.Linq;
using System.Windows.Forms;
using DalriLin.FrequencyUsageModule;
using SecurityCloudLib;
using Xunit;

namespace DalriLin.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowListsModulePanelsAndHostsTheChosenOne()
        {
            ProgramKernel.Ensure();
            MainForm form = new MainForm();
            form.Show();
            ListView list = (ListView)form.Controls.Find("lvPanels", true)[0];
            Control host = form.Controls.Find("pnlPanelHost", true)[0];

            ListViewItem usage = list.Items.Cast<ListViewItem>().Single(i => i.Text == "Program usage analyzer");
            Assert.Equal("Scan your system to get the frequency of use of your programs.", usage.SubItems[1].Text);

            usage.Selected = true;
            // Handles pending messages before the host's controls are checked.
            Application.DoEvents();
            UiPanelDescriptor desc = (UiPanelDescriptor)usage.Tag;
            Control panel = Assert.Single(host.Controls.Cast<Control>());
            Assert.IsType<UsagePanel>(panel);
            // Assert.Same shows that GetPanelView returns the same control for the same descriptor
            // each time.
            Assert.Same(desc.Module.GetPanelView(desc), panel);
            Assert.Equal(DockStyle.Fill, panel.Dock);

            // Hidden, not disposed: its usage panel stays subscribed to the shared scanner and
            // analyzer, as in the program.
            form.Hide();
        }
    }
}
