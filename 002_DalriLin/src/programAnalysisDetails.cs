/*
 * Fills a two-column Detail/Value list from one ProgramResult and the analyzed period. The window
 * is titled with the program's name and shows its large icon when it has one; Close only closes
 * the form.
 */
using System;
using System.Windows.Forms;

namespace DalriLin
{
	/// <summary>
	/// The details of one program of the analysis results, with the period it was analyzed over.
	/// </summary>
	public class programAnalysisDetails : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox program_pictureBox;
		private System.Windows.Forms.ListView details_listView;
		private System.Windows.Forms.Button close_button;
		
		public programAnalysisDetails(int sampleDays, DateTime start, DateTime end, ProgramResult result)
		{
			this.InitializeComponent();
			this.Text = "Program Analysis Details - " + result.ProgramName;
			if (result.LargeProgramIcon != null)
				program_pictureBox.Image = result.LargeProgramIcon.ToBitmap();
			
			AddDetail("Program Name", result.ProgramName);
			AddDetail("Path", result.Path);
			// Underscores in the band name become spaces, so Very_Rarely reads "Very Rarely".
			AddDetail("Usage Frequency", result.FrequencyInformation.FrequencyOfUse.ToString().Replace("_", " "));
			AddDetail("Method Used", result.FrequencyInformation.GetMethodUsed);
			AddDetail("Sample Days", sampleDays.ToString());
			// Dates use the short date format of the current culture.
			AddDetail("Start Date", start.ToShortDateString());
			AddDetail("End Date", end.ToShortDateString());
			AddDetail("User Launched?", result.IsUserLaunched ? "Yes" : "No");
			AddDetail("Startup Item?", result.IsStartupItem ? "Yes" : "No");
			// Values are shown as stored, with no conversion: MemoryUsage gets "%" and
			// TotalFootPrint gets "Mb".
			AddDetail("Memory Usage", result.MemoryUsage + "%");
			AddDetail("Disk Space Usage", result.TotalFootPrint + "Mb");
			AddDetail("Uninstall String", result.UninstallString);
		}
		
		private void AddDetail(string name, string value)
		{
			details_listView.Items.Add(new ListViewItem(new string[] { name, value }));
		}
		
		private void close_button_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void InitializeComponent()
		{
			this.program_pictureBox = new System.Windows.Forms.PictureBox();
			this.details_listView = new System.Windows.Forms.ListView();
			this.close_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// program_pictureBox
			// 
			this.program_pictureBox.Location = new System.Drawing.Point(12, 12);
			this.program_pictureBox.Name = "program_pictureBox";
			this.program_pictureBox.Size = new System.Drawing.Size(32, 32);
			// 
			// details_listView
			// 
			this.details_listView.Columns.Add("Detail", 130);
			this.details_listView.Columns.Add("Value", 330);
			this.details_listView.FullRowSelect = true;
			this.details_listView.Location = new System.Drawing.Point(56, 12);
			this.details_listView.Name = "details_listView";
			this.details_listView.Size = new System.Drawing.Size(470, 250);
			this.details_listView.View = System.Windows.Forms.View.Details;
			// 
			// close_button
			// 
			this.close_button.Location = new System.Drawing.Point(451, 272);
			this.close_button.Name = "close_button";
			this.close_button.Size = new System.Drawing.Size(75, 23);
			this.close_button.Text = "Close";
			this.close_button.Click += new System.EventHandler(this.close_button_Click);
			// 
			// programAnalysisDetails
			// 
			this.ClientSize = new System.Drawing.Size(538, 305);
			this.Controls.Add(this.program_pictureBox);
			this.Controls.Add(this.details_listView);
			this.Controls.Add(this.close_button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "programAnalysisDetails";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
