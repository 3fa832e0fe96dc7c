/*
 * Builds a fixed-size dialog with a key box and two buttons. Activate shows an error box and
 * leaves the dialog open, while Cancel or Escape closes it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace DalriLin
{
	/// <summary>
	/// Registration screen of a Consumer installation. No activation key can be validated here, so
	/// it never answers OK: a key entered is refused and the user can only cancel.
	/// </summary>
	public class activationKeyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label key_label;
		private System.Windows.Forms.TextBox key_textBox;
		private System.Windows.Forms.Button activate_button;
		private System.Windows.Forms.Button cancel_button;
		
		public activationKeyForm()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Reads nothing from key_textBox and sets no DialogResult, so the form stays up after the
		/// message.
		/// </summary>
		private void activate_button_Click(object sender, EventArgs e)
		{
			MessageBox.Show("The activation key could not be validated.", "Error",
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
		private void InitializeComponent()
		{
			this.key_label = new System.Windows.Forms.Label();
			this.key_textBox = new System.Windows.Forms.TextBox();
			this.activate_button = new System.Windows.Forms.Button();
			this.cancel_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.key_label.Location = new System.Drawing.Point(12, 12);
			this.key_label.Size = new System.Drawing.Size(356, 20);
			this.key_label.Text = "Please enter your activation key:";
			this.key_textBox.Location = new System.Drawing.Point(12, 36);
			this.key_textBox.Size = new System.Drawing.Size(356, 20);
			this.activate_button.Location = new System.Drawing.Point(212, 70);
			this.activate_button.Size = new System.Drawing.Size(75, 23);
			this.activate_button.Text = "Activate";
			this.activate_button.Click += new System.EventHandler(this.activate_button_Click);
			this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_button.Location = new System.Drawing.Point(293, 70);
			this.cancel_button.Size = new System.Drawing.Size(75, 23);
			this.cancel_button.Text = "Cancel";
			this.ClientSize = new System.Drawing.Size(380, 105);
			this.Controls.Add(this.key_label);
			this.Controls.Add(this.key_textBox);
			this.Controls.Add(this.activate_button);
			this.Controls.Add(this.cancel_button);
			this.CancelButton = this.cancel_button;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Product Activation";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
