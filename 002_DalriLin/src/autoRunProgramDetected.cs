using System;
using System.Windows.Forms;

namespace DalriLin
{
	/// <summary>
	/// Alert shown on the results page when the analysis found programs that start with the system.
	/// </summary>
	public class autoRunProgramDetected : System.Windows.Forms.Form
	{
		public autoRunProgramDetected()
		{
			InitializeAlert(this, "Startup Programs Detected",
				"Some of the analyzed programs start automatically with the system (see the \"Startup Item?\" column). " +
				"They use memory even when you don't use them.");
		}
		
		/// <summary>
		/// Lays out a small alert window: its message and an OK button that closes it.
		/// </summary>
		internal static void InitializeAlert(Form alert, string title, string message)
		{
			Label Message = new Label();
			Message.Location = new System.Drawing.Point(12, 12);
			Message.Size = new System.Drawing.Size(356, 60);
			Message.Text = message;
			
			Button Ok = new Button();
			Ok.Location = new System.Drawing.Point(293, 80);
			Ok.Size = new System.Drawing.Size(75, 23);
			Ok.Text = "OK";
			Ok.Click += delegate { alert.Close(); };
			
			alert.ClientSize = new System.Drawing.Size(380, 115);
			alert.Controls.Add(Message);
			alert.Controls.Add(Ok);
			alert.AcceptButton = Ok;
			alert.FormBorderStyle = FormBorderStyle.FixedDialog;
			alert.MaximizeBox = false;
			alert.MinimizeBox = false;
			alert.StartPosition = FormStartPosition.CenterScreen;
			alert.Text = title;
		}
	}
}
