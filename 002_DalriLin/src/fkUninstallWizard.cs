/*
 * Shows the given programs as checkable rows. Pressing Next on the selection page removes each
 * checked program in turn, moves each success into the results list and PRemovedPrograms, and
 * counts the failures. It then switches to the results page with a summary. RemoveProgram first
 * kills running copies, then runs the uninstall string through cmd or, when there is none, deletes
 * the file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using FOUA;

namespace DalriLin
{
	/// <summary>
	/// Wizard offering the given programs for removal. The user checks the ones to remove; each is
	/// removed through its uninstall string, or its file is deleted when it has none, and the ones
	/// confirmed gone are listed on the last page and kept in RemovedPrograms for the caller.
	/// </summary>
	public class fkUninstallWizard : System.Windows.Forms.Form
	{
		protected List<ProgramResult> PPrograms;
		/// <summary>
		/// Created here so RemovedPrograms is never null; it keeps every program removed across all
		/// passes through the selection page.
		/// </summary>
		protected List<ProgramResult> PRemovedPrograms = new List<ProgramResult>();
		
		private BelsaVio.Controls.Wizard uninstall_wizard;
		private BelsaVio.Controls.WizardButton next_wizardButton;
		private BelsaVio.Controls.WizardButton back_wizardButton;
		private BelsaVio.Controls.WizardButton close_wizardButton;
		private BelsaVio.Controls.WizardIntroductionPage select_Page;
		private BelsaVio.Controls.WizardFinishPage results_Page;
		private System.Windows.Forms.Label select_label;
		private System.Windows.Forms.ListView programs_listView;
		private System.Windows.Forms.Label results_label;
		private System.Windows.Forms.ListView removed_listView;
		
		public fkUninstallWizard(List<ProgramResult> programs)
		{
			this.InitializeComponent();
			PPrograms = new List<ProgramResult>(programs);
			
			foreach (ProgramResult Program in PPrograms)
			{
				// Cell order must match the columns added in InitializeComponent; Very_Rarely
				// shows as "Very Rarely" and a footprint of 12 as "12Mb".
				ListViewItem Item = new ListViewItem(new string[] { Program.ProgramName, Program.Path,
					Program.FrequencyInformation.FrequencyOfUse.ToString().Replace("_", " "), Program.TotalFootPrint + "Mb" });
				// The Next handler gets the ProgramResult back from this Tag.
				Item.Tag = Program;
				programs_listView.Items.Add(Item);
			}
		}
		
		/// <summary>
		/// The programs removed so far; never null.
		/// </summary>
		public List<ProgramResult> RemovedPrograms
		{
			get
			{
				return PRemovedPrograms;
			}
		}
		
		#region Wizard Events
		private void select_Page_CloseFromNext(object sender, BelsaVio.EventHandlers.PageEventArgs e)
		{
			if (programs_listView.CheckedItems.Count == 0)
			{
				MessageBox.Show("You need to select one program at least.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Pointing e.Page back at this page keeps the wizard here.
				e.Page = select_Page;
				return;
			}
			
			this.Cursor = Cursors.WaitCursor;
			int Failed = 0;
			// Copied first because removing rows from the list inside the loop changes
			// CheckedItems.
			ListViewItem[] Checked = new ListViewItem[programs_listView.CheckedItems.Count];
			programs_listView.CheckedItems.CopyTo(Checked, 0);
			foreach (ListViewItem Item in Checked)
			{
				ProgramResult Program = (ProgramResult)Item.Tag;
				bool Removed = false;
				// An exception counts as a failure, and the loop goes on with the next program.
				try
				{
					Removed = RemoveProgram(Program);
				}
				catch
				{
					//Counted below as not removed
				}
				
				if (Removed)
				{
					PRemovedPrograms.Add(Program);
					programs_listView.Items.Remove(Item);
					removed_listView.Items.Add(new ListViewItem(new string[] { Program.ProgramName, Program.Path }));
				}
				else
					Failed++;
			}
			this.Cursor = Cursors.Default;
			
			// With 3 checked and 1 failing, this reads "2 program(s) removed. 1 program(s) could
			// not be removed."; the removed count also includes earlier passes.
			results_label.Text = PRemovedPrograms.Count + " program(s) removed." +
				(Failed > 0 ? " " + Failed + " program(s) could not be removed." : string.Empty);
			e.Page = results_Page;
		}
		
		private void uninstall_wizard_CloseFromCancel(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.Close();
		}
		#endregion
		
		/// <summary>
		/// Closes the program's running copies, then runs its uninstall string through cmd (silent
		/// for msiexec) or, without one, deletes its file and, for a program in its own folder, the
		/// folder. True when the program is confirmed removed.
		/// </summary>
		protected bool RemoveProgram(ProgramResult program)
		{
			// Processes are matched by their exact path string; those whose main module can't be
			// read throw and are skipped.
			if (program.MemoryUsage > 0)
			{
				foreach (Process P in Process.GetProcesses())
				{
					try
					{
						if (P.MainModule.FileName == program.Path)
							P.Kill();
					}
					catch
					{
						//Do nothing
					}
				}
			}
			
			string UninstallString = program.UninstallString;
			if (!string.IsNullOrEmpty(UninstallString))
			{
				string ArgString = UninstallString;
				// For MsiExec.exe /X{id} this gives MsiExec.exe /X{id} /qn REBOOT=ReallySuppress:
				// quiet, with no restart.
				if (ArgString.ToLower().Contains("msiexec"))
				{
					if (ArgString.StartsWith("\"") && ArgString.EndsWith("\""))
						ArgString = ArgString.Substring(1, ArgString.Length - 2);
					if (!ArgString.ToLower().Contains("/qn"))
						ArgString += " /qn";
					if (!ArgString.ToUpper().Contains("REBOOT=REALLYSUPPRESS"))
						ArgString += " REBOOT=ReallySuppress";
				}
				if (!ArgString.StartsWith("\""))
					ArgString = "\"" + ArgString + "\"";
				
				ProcessStartInfo Info = new ProcessStartInfo("cmd.exe", "/c " + ArgString);
				Info.CreateNoWindow = true;
				Info.UseShellExecute = false;
				using (Process UninstallProcess = Process.Start(Info))
				{
					UninstallProcess.WaitForExit();
				}
				// Success means no Uninstall entry still holds the original string, not that the
				// files are gone.
				return Frquency_of_Use.GetIfProgramWasUninstalled(UninstallString);
			}
			
			if (string.IsNullOrEmpty(program.Path) || !File.Exists(program.Path))
				return false;
			string PathToDelete = new FileInfo(program.Path).FullName;
			File.Delete(PathToDelete);
			// The folder is deleted only under Program Files, and it is the executable's own
			// directory: for ...\App\bin\app.exe that is ...\App\bin.
			if (!string.IsNullOrEmpty(Frquency_of_Use.ConvertToProgramFile(PathToDelete)))
				Directory.Delete(System.IO.Path.GetDirectoryName(PathToDelete), true);
			return !File.Exists(PathToDelete);
		}
		
		private void InitializeComponent()
		{
			this.uninstall_wizard = new BelsaVio.Controls.Wizard();
			this.next_wizardButton = new BelsaVio.Controls.WizardButton();
			this.back_wizardButton = new BelsaVio.Controls.WizardButton();
			this.close_wizardButton = new BelsaVio.Controls.WizardButton();
			this.select_Page = new BelsaVio.Controls.WizardIntroductionPage();
			this.results_Page = new BelsaVio.Controls.WizardFinishPage();
			this.select_label = new System.Windows.Forms.Label();
			this.programs_listView = new System.Windows.Forms.ListView();
			this.results_label = new System.Windows.Forms.Label();
			this.removed_listView = new System.Windows.Forms.ListView();
			((System.ComponentModel.ISupportInitialize)(this.uninstall_wizard)).BeginInit();
			this.uninstall_wizard.SuspendLayout();
			this.select_Page.SuspendLayout();
			this.results_Page.SuspendLayout();
			this.SuspendLayout();
			// 
			// uninstall_wizard
			// 
			this.uninstall_wizard.BackButton = this.back_wizardButton;
			this.uninstall_wizard.NextButton = this.next_wizardButton;
			this.uninstall_wizard.CancelButton = this.close_wizardButton;
			this.uninstall_wizard.Controls.Add(this.select_Page);
			this.uninstall_wizard.Controls.Add(this.results_Page);
			this.uninstall_wizard.Controls.Add(this.next_wizardButton);
			this.uninstall_wizard.Controls.Add(this.back_wizardButton);
			this.uninstall_wizard.Controls.Add(this.close_wizardButton);
			this.uninstall_wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uninstall_wizard.Size = new System.Drawing.Size(604, 410);
			this.uninstall_wizard.TopBannerHeight = 0;
			this.uninstall_wizard.LeftBannerWidth = 0;
			this.uninstall_wizard.BottomBannerHeight = 50;
			this.uninstall_wizard.Name = "uninstall_wizard";
			this.uninstall_wizard.Pages.AddRange(new BelsaVio.Controls.WizardBasePage[] {
				this.select_Page,
				this.results_Page});
			this.uninstall_wizard.CloseFromCancel += new System.ComponentModel.CancelEventHandler(this.uninstall_wizard_CloseFromCancel);
			// 
			// wizard buttons
			// 
			this.back_wizardButton.Name = "back_wizardButton";
			this.back_wizardButton.Location = new System.Drawing.Point(344, 373);
			this.back_wizardButton.Size = new System.Drawing.Size(75, 23);
			this.back_wizardButton.Text = "< &Back";
			this.next_wizardButton.Name = "next_wizardButton";
			this.next_wizardButton.Location = new System.Drawing.Point(429, 373);
			this.next_wizardButton.Size = new System.Drawing.Size(75, 23);
			this.next_wizardButton.Text = "&Next >";
			this.close_wizardButton.Name = "close_wizardButton";
			this.close_wizardButton.Location = new System.Drawing.Point(514, 373);
			this.close_wizardButton.Size = new System.Drawing.Size(75, 23);
			this.close_wizardButton.Text = "Close";
			// 
			// select_Page
			// 
			this.select_Page.Controls.Add(this.programs_listView);
			this.select_Page.Controls.Add(this.select_label);
			this.select_Page.Name = "select_Page";
			this.select_Page.CloseFromNext += new BelsaVio.EventHandlers.PageEventHandler(this.select_Page_CloseFromNext);
			this.select_label.Location = new System.Drawing.Point(12, 12);
			this.select_label.Size = new System.Drawing.Size(560, 32);
			this.select_label.Text = "These programs are seldom used. Check the ones you want to remove and press Next.";
			this.programs_listView.CheckBoxes = true;
			this.programs_listView.FullRowSelect = true;
			this.programs_listView.View = System.Windows.Forms.View.Details;
			this.programs_listView.Columns.Add("Program Name", 130);
			this.programs_listView.Columns.Add("Path", 230);
			this.programs_listView.Columns.Add("Usage Frequency", 120);
			this.programs_listView.Columns.Add("Disk Space Usage", 90);
			this.programs_listView.Location = new System.Drawing.Point(12, 48);
			this.programs_listView.Name = "programs_listView";
			this.programs_listView.Size = new System.Drawing.Size(580, 280);
			// 
			// results_Page
			// 
			this.results_Page.Controls.Add(this.removed_listView);
			this.results_Page.Controls.Add(this.results_label);
			this.results_Page.Name = "results_Page";
			this.results_label.Location = new System.Drawing.Point(12, 12);
			this.results_label.Size = new System.Drawing.Size(560, 32);
			this.removed_listView.FullRowSelect = true;
			this.removed_listView.View = System.Windows.Forms.View.Details;
			this.removed_listView.Columns.Add("Program Name", 150);
			this.removed_listView.Columns.Add("Path", 400);
			this.removed_listView.Location = new System.Drawing.Point(12, 48);
			this.removed_listView.Name = "removed_listView";
			this.removed_listView.Size = new System.Drawing.Size(580, 280);
			// 
			// fkUninstallWizard
			// 
			this.ClientSize = new System.Drawing.Size(604, 410);
			this.Controls.Add(this.uninstall_wizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fkUninstallWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Uninstall Wizard";
			((System.ComponentModel.ISupportInitialize)(this.uninstall_wizard)).EndInit();
			this.uninstall_wizard.ResumeLayout(false);
			this.select_Page.ResumeLayout(false);
			this.results_Page.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
