/*
 * Gathers the panel descriptors of five modules into a list view and, when one row is selected,
 * asks that descriptor's module for its view and docks it in the host panel. The shared services
 * come from KernelContainer's kernel before InitializeComponent runs. Progress text from the
 * status callback is moved onto the UI thread for the status label. Closing the form cancels
 * running work and unhooks the status handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ninject;
using SecurityCloudLib;
using SecurityCloudLib.Controls;

namespace DalriLin
{
    /// <summary>
    /// The main window: lists the panels of every module by name and description, and hosts the
    /// panel the user chooses. Program.Main creates it after the kernel and DalriLinModule are
    /// loaded, so the shared services are resolved here.
    /// </summary>
    public class MainForm : Form
    {
        private IThemeManager themeManager;
        private ILocalizationManager localizationManager;
        private IStatusCallback statusCallback;
        private ICancellationManager cancellationManager;

        private List<IModule> modules = new List<IModule>();

        private CollapsiblePanel pnlPanels;
        private ListView lvPanels;
        private Panel pnlPanelHost;
        private StatusStrip ssStatus;
        private ToolStripStatusLabel lblStatus;

        public MainForm()
        {
            themeManager = KernelContainer.Kernel.Get<IThemeManager>();
            localizationManager = KernelContainer.Kernel.Get<ILocalizationManager>();
            statusCallback = KernelContainer.Kernel.Get<IStatusCallback>();
            cancellationManager = KernelContainer.Kernel.Get<ICancellationManager>();

            // Must come after the services are resolved, because the column headers are read
            // through localizationManager.
            InitializeComponent();

            // LegacyModule answers three panel IDs and lists none itself: its wizards are listed here.
            DalriLin.LegacyModule.LegacyModule legacyModule = new DalriLin.LegacyModule.LegacyModule();
            // These descriptors are added before the loop below reads GetUiPanelDescriptors, so
            // they get rows too. new Guid throws FormatException on a malformed ID string.
            AddPanel(legacyModule, "C35735B2-AB2F-424A-A37C-580688C89641", "Program Use Analyzer", "How often each program is used (wizard)");
            AddPanel(legacyModule, "C35735B2-AB2F-424A-A37C-580688C89642", "Security Configuration & Analysis", "Security checks and score (wizard)");
            AddPanel(legacyModule, "C35735B2-AB2F-424A-A37C-580688C89643", "Potentially Unwanted Software Remover", "Finds and removes unwanted software (wizard)");
            modules.Add(legacyModule);
            modules.Add(new DalriLin.CrapwareModule.CrapwareModule());
            modules.Add(new DalriLin.FrequencyUsageModule.UsageModule());
            modules.Add(new DalriLin.PerformanceModule.PerformanceModule());
            modules.Add(new DalriLin.SecurityModule.SecurityModule());
            foreach (IModule module in modules)
            {
                foreach (UiPanelDescriptor desc in module.GetUiPanelDescriptors())
                {
                    ListViewItem item = new ListViewItem(desc.Name);
                    item.SubItems.Add(desc.ModuleDescription);
                    // The selection handler reads the descriptor back from Tag.
                    item.Tag = desc;
                    lvPanels.Items.Add(item);
                }
            }

            // Subscribed last, so no status update reaches the label before the list is built.
            statusCallback.StatusChanged += new EventHandler(statusCallback_StatusChanged);
        }

        private static void AddPanel(IModule module, string id, string name, string description)
        {
            module.GetUiPanelDescriptors().Add(new UiPanelDescriptor { ID = new Guid(id), Name = name, ModuleDescription = description, Module = module });
        }

        private void InitializeComponent()
        {
            this.pnlPanels = new CollapsiblePanel();
            this.lvPanels = new ListView();
            this.pnlPanelHost = new Panel();
            this.ssStatus = new StatusStrip();
            this.lblStatus = new ToolStripStatusLabel();
            this.SuspendLayout();

            this.lvPanels.Name = "lvPanels";
            this.lvPanels.View = View.Details;
            this.lvPanels.FullRowSelect = true;
            this.lvPanels.MultiSelect = false;
            this.lvPanels.HideSelection = false;
            this.lvPanels.Columns.Add(localizationManager.GetString("Panel"), 150);
            this.lvPanels.Columns.Add(localizationManager.GetString("Description"), 400);
            this.lvPanels.Location = new Point(1, 32);
            this.lvPanels.Size = new Size(258, 635);
            this.lvPanels.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvPanels.SelectedIndexChanged += new EventHandler(lvPanels_SelectedIndexChanged);

            this.pnlPanels.Name = "pnlPanels";
            this.pnlPanels.Dock = DockStyle.Left;
            this.pnlPanels.Width = 260;
            this.pnlPanels.Controls.Add(this.lvPanels);

            this.pnlPanelHost.Name = "pnlPanelHost";
            this.pnlPanelHost.Dock = DockStyle.Fill;

            this.lblStatus.Name = "lblStatus";
            this.ssStatus.Items.Add(this.lblStatus);

            this.ClientSize = new Size(1180, 690);
            this.Controls.Add(this.pnlPanelHost);
            this.Controls.Add(this.pnlPanels);
            this.Controls.Add(this.ssStatus);
            this.Name = "MainForm";
            this.Text = "DalriLin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void lvPanels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting also raises SelectedIndexChanged with zero items, which is ignored.
            // MultiSelect is off, so there is never more than one.
            if (lvPanels.SelectedItems.Count == 1)
                ShowPanel((UiPanelDescriptor)lvPanels.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Hosts the module's view of the descriptor in place of the one shown; a Form returned as
        /// a panel is hosted as a borderless child. The modules cache their views, so a panel
        /// shown again keeps its state.
        /// </summary>
        private void ShowPanel(UiPanelDescriptor desc)
        {
            Control view = desc.Module.GetPanelView(desc);
            if (view == null)
                return;

            Form form = view as Form;
            if (form != null)
            {
                // A top-level Form cannot be added to another control's Controls, so it is made a
                // child first.
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
            }

            view.Dock = DockStyle.Fill;
            // Clear detaches the previous view without disposing it, so a cached view can be shown
            // again.
            pnlPanelHost.Controls.Clear();
            pnlPanelHost.Controls.Add(view);
            // Applied after Add because ThemeManager copies the new parent's BackColor.
            themeManager.ApplyTheme(view);
            view.Show();
        }

        /// <summary>
        /// Raised on the thread that reports, often a scanner's worker.
        /// </summary>
        void statusCallback_StatusChanged(object sender, EventArgs e)
        {
            // BeginInvoke needs a window handle, so updates that arrive before the handle exists
            // or after disposal are dropped.
            if (!IsHandleCreated || IsDisposed)
                return;
            // BeginInvoke queues the update without blocking the reporting thread on the UI
            // thread.
            BeginInvoke(new MethodInvoker(() => lblStatus.Text = statusCallback.GetLatestStatus()));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            cancellationManager.Cancel();
            // A new delegate over the same method and instance compares equal, so this removes the
            // handler added in the constructor.
            statusCallback.StatusChanged -= new EventHandler(statusCallback_StatusChanged);
            base.OnFormClosing(e);
        }
    }
}
