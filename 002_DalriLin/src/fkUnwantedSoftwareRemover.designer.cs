using BelsaVio.Controls;
namespace DalriLin
{
	partial class fkUnwantedSoftwareRemover
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.results_imageList = new System.Windows.Forms.ImageList(this.components);
			this.cmsUninstall = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.uninstallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainWizard = new BelsaVio.Controls.Wizard();
			this.wizardButton2 = new BelsaVio.Controls.WizardButton();
			this.wizardButton3 = new BelsaVio.Controls.WizardButton();
			this.results_Page = new BelsaVio.Controls.WizardFinishPage();
			this.uninstallButton = new System.Windows.Forms.Button();
			this.results_listView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.restart_button = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.wizardButton1 = new BelsaVio.Controls.WizardButton();
			this.welcome_Page = new BelsaVio.Controls.WizardIntroductionPage();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.stCOMPLEX_radioButton = new System.Windows.Forms.RadioButton();
			this.stSIMPLEX_radioButton = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.scanStandardLocations_groupBox = new System.Windows.Forms.GroupBox();
			this.ssHIGH_radioButton = new System.Windows.Forms.RadioButton();
			this.ssMEDIUM_radioButton = new System.Windows.Forms.RadioButton();
			this.ssLOW_radioButton = new System.Windows.Forms.RadioButton();
			this.label15 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.analysis_Page = new BelsaVio.Controls.WizardPage();
			this.label20 = new System.Windows.Forms.Label();
			this.progressBarValue_label = new System.Windows.Forms.Label();
			this.cancelAnalysis_button = new System.Windows.Forms.Button();
			this.analysis_progressBar = new System.Windows.Forms.ProgressBar();
			this.statusAnalysis_label = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.ttButtons = new System.Windows.Forms.ToolTip(this.components);
			this.cmsUninstall.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainWizard)).BeginInit();
			this.mainWizard.SuspendLayout();
			this.results_Page.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.welcome_Page.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.scanStandardLocations_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.analysis_Page.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// results_imageList
			// 
			this.results_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.results_imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.results_imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cmsUninstall
			// 
			this.cmsUninstall.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uninstallToolStripMenuItem});
			this.cmsUninstall.Name = "contextMenuStrip1";
			this.cmsUninstall.Size = new System.Drawing.Size(121, 26);
			// 
			// uninstallToolStripMenuItem
			// 
			this.uninstallToolStripMenuItem.Image = global::DalriLin.LegacyModule.Properties.Resources._24_tag_remove;
			this.uninstallToolStripMenuItem.Name = "uninstallToolStripMenuItem";
			this.uninstallToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
			this.uninstallToolStripMenuItem.Text = "Uninstall";
			this.uninstallToolStripMenuItem.Click += new System.EventHandler(this.uninstallToolStripMenuItem_Click);
			// 
			// mainWizard
			// 
			this.mainWizard.BackButton = this.wizardButton2;
			this.mainWizard.BottomBannerHeight = 50;
			this.mainWizard.CancelButton = this.wizardButton3;
			this.mainWizard.Controls.Add(this.results_Page);
			this.mainWizard.Controls.Add(this.wizardButton1);
			this.mainWizard.Controls.Add(this.wizardButton2);
			this.mainWizard.Controls.Add(this.wizardButton3);
			this.mainWizard.Controls.Add(this.welcome_Page);
			this.mainWizard.Controls.Add(this.analysis_Page);
			this.mainWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainWizard.LeftBannerWidth = 80;
			this.mainWizard.Location = new System.Drawing.Point(0, 0);
			this.mainWizard.Name = "mainWizard";
			this.mainWizard.NextButton = this.wizardButton1;
			this.mainWizard.Pages.AddRange(new BelsaVio.Controls.WizardBasePage[] {
            this.welcome_Page,
            this.analysis_Page,
            this.results_Page});
			this.mainWizard.Size = new System.Drawing.Size(645, 472);
			this.mainWizard.TabIndex = 0;
			this.mainWizard.Text = "wizard1";
			this.mainWizard.TopBannerHeight = 0;
			// 
			// wizardButton2
			// 
			this.wizardButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wizardButton2.Location = new System.Drawing.Point(385, 435);
			this.wizardButton2.Name = "wizardButton2";
			this.wizardButton2.Size = new System.Drawing.Size(75, 23);
			this.wizardButton2.TabIndex = 4;
			this.wizardButton2.Text = "< &Back";
			// 
			// wizardButton3
			// 
			this.wizardButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardButton3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wizardButton3.Location = new System.Drawing.Point(555, 435);
			this.wizardButton3.Name = "wizardButton3";
			this.wizardButton3.Size = new System.Drawing.Size(75, 23);
			this.wizardButton3.TabIndex = 5;
			this.wizardButton3.Text = "Cancel";
			// 
			// results_Page
			// 
			this.results_Page.BannerImage = null;
			this.results_Page.Controls.Add(this.uninstallButton);
			this.results_Page.Controls.Add(this.results_listView);
			this.results_Page.Controls.Add(this.restart_button);
			this.results_Page.Controls.Add(this.label21);
			this.results_Page.Controls.Add(this.pictureBox5);
			this.results_Page.Controls.Add(this.label16);
			this.results_Page.Controls.Add(this.label17);
			this.results_Page.DescriptionText = "A piece of description Text about this page";
			this.results_Page.FinishText = "A Sample Text informing that the Wizard has finished";
			this.results_Page.IsFinishPage = false;
			this.results_Page.Name = "results_Page";
			this.results_Page.ProceedText = "A sample text informing how to end the Wizard";
			this.results_Page.Text = "This is a sample Finish Page Text";
			this.results_Page.CloseFromBack += new BelsaVio.EventHandlers.PageEventHandler(this.results_Page_CloseFromBack);
			this.results_Page.ShowFromNext += new System.EventHandler(this.results_Page_ShowFromNext);
			// 
			// uninstallButton
			// 
			this.uninstallButton.BackColor = System.Drawing.Color.Transparent;
			this.uninstallButton.Enabled = false;
			this.uninstallButton.FlatAppearance.BorderSize = 0;
			this.uninstallButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.uninstallButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.uninstallButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.uninstallButton.Image = global::DalriLin.LegacyModule.Properties.Resources._728510653;
			this.uninstallButton.Location = new System.Drawing.Point(74, 116);
			this.uninstallButton.Name = "uninstallButton";
			this.uninstallButton.Size = new System.Drawing.Size(40, 40);
			this.uninstallButton.TabIndex = 27;
			this.ttButtons.SetToolTip(this.uninstallButton, "Uninstall list");
			this.uninstallButton.UseVisualStyleBackColor = false;
			this.uninstallButton.Click += new System.EventHandler(this.uninstallButton_Click);
			// 
			// results_listView
			// 
			this.results_listView.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.results_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.results_listView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.results_listView.FullRowSelect = true;
			this.results_listView.HideSelection = false;
			this.results_listView.Location = new System.Drawing.Point(13, 170);
			this.results_listView.MultiSelect = false;
			this.results_listView.Name = "results_listView";
			this.results_listView.Size = new System.Drawing.Size(617, 232);
			this.results_listView.SmallImageList = this.results_imageList;
			this.results_listView.TabIndex = 26;
			this.results_listView.UseCompatibleStateImageBehavior = false;
			this.results_listView.View = System.Windows.Forms.View.Details;
			this.results_listView.SelectedIndexChanged += new System.EventHandler(this.results_listView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Program Name";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Path";
			this.columnHeader2.Width = 220;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Process ID";
			this.columnHeader3.Width = 140;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "% Crapware";
			this.columnHeader4.Width = 80;
			// 
			// restart_button
			// 
			this.restart_button.BackColor = System.Drawing.Color.Transparent;
			this.restart_button.FlatAppearance.BorderSize = 0;
			this.restart_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.restart_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.restart_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.restart_button.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.restart_button.Image = global::DalriLin.LegacyModule.Properties.Resources._112709240;
			this.restart_button.Location = new System.Drawing.Point(15, 114);
			this.restart_button.Name = "restart_button";
			this.restart_button.Size = new System.Drawing.Size(40, 40);
			this.restart_button.TabIndex = 25;
			this.ttButtons.SetToolTip(this.restart_button, "Analyze more programs");
			this.restart_button.UseVisualStyleBackColor = false;
			this.restart_button.Click += new System.EventHandler(this.restart_button_Click);
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label21.Location = new System.Drawing.Point(12, 86);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(623, 13);
			this.label21.TabIndex = 24;
			this.label21.Text = "___________________________________________________________________________________________________________________________________";
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox5.Image = global::DalriLin.LegacyModule.Properties.Resources.logo;
			this.pictureBox5.Location = new System.Drawing.Point(12, 11);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(79, 72);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 23;
			this.pictureBox5.TabStop = false;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label16.Location = new System.Drawing.Point(100, 57);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(281, 13);
			this.label16.TabIndex = 22;
			this.label16.Text = "The results of the qualification analysis are shown below.";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label17.Location = new System.Drawing.Point(97, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(136, 19);
			this.label17.TabIndex = 21;
			this.label17.Text = "Analysis results";
			// 
			// wizardButton1
			// 
			this.wizardButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.wizardButton1.Location = new System.Drawing.Point(470, 435);
			this.wizardButton1.Name = "wizardButton1";
			this.wizardButton1.Size = new System.Drawing.Size(75, 23);
			this.wizardButton1.TabIndex = 3;
			this.wizardButton1.Text = "Next& >";
			// 
			// welcome_Page
			// 
			this.welcome_Page.BannerImage = null;
			this.welcome_Page.Controls.Add(this.label4);
			this.welcome_Page.Controls.Add(this.groupBox1);
			this.welcome_Page.Controls.Add(this.label3);
			this.welcome_Page.Controls.Add(this.scanStandardLocations_groupBox);
			this.welcome_Page.Controls.Add(this.label15);
			this.welcome_Page.Controls.Add(this.label2);
			this.welcome_Page.Controls.Add(this.label1);
			this.welcome_Page.Controls.Add(this.pictureBox1);
			this.welcome_Page.DescriptionText = "A piece of description Text about this page";
			this.welcome_Page.IntroductionText = "A Sample Text with the purpose of the Wizard";
			this.welcome_Page.IsFinishPage = false;
			this.welcome_Page.Name = "welcome_Page";
			this.welcome_Page.ProceedText = "A sample text informing how to proceed to the next page";
			this.welcome_Page.Text = "This is a sample Introduction Page Text";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label4.Location = new System.Drawing.Point(375, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 16);
			this.label4.TabIndex = 17;
			this.label4.Text = "Scan Type";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.stCOMPLEX_radioButton);
			this.groupBox1.Controls.Add(this.stSIMPLEX_radioButton);
			this.groupBox1.Location = new System.Drawing.Point(330, 133);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(174, 172);
			this.groupBox1.TabIndex = 18;
			this.groupBox1.TabStop = false;
			// 
			// stCOMPLEX_radioButton
			// 
			this.stCOMPLEX_radioButton.AutoSize = true;
			this.stCOMPLEX_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stCOMPLEX_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.stCOMPLEX_radioButton.Location = new System.Drawing.Point(25, 77);
			this.stCOMPLEX_radioButton.Name = "stCOMPLEX_radioButton";
			this.stCOMPLEX_radioButton.Size = new System.Drawing.Size(77, 18);
			this.stCOMPLEX_radioButton.TabIndex = 1;
			this.stCOMPLEX_radioButton.Text = "COMPLEX";
			this.stCOMPLEX_radioButton.UseVisualStyleBackColor = true;
			// 
			// stSIMPLEX_radioButton
			// 
			this.stSIMPLEX_radioButton.AutoSize = true;
			this.stSIMPLEX_radioButton.Checked = true;
			this.stSIMPLEX_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.stSIMPLEX_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.stSIMPLEX_radioButton.Location = new System.Drawing.Point(25, 34);
			this.stSIMPLEX_radioButton.Name = "stSIMPLEX_radioButton";
			this.stSIMPLEX_radioButton.Size = new System.Drawing.Size(72, 18);
			this.stSIMPLEX_radioButton.TabIndex = 0;
			this.stSIMPLEX_radioButton.TabStop = true;
			this.stSIMPLEX_radioButton.Text = "SIMPLEX";
			this.stSIMPLEX_radioButton.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label3.Location = new System.Drawing.Point(142, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(111, 16);
			this.label3.TabIndex = 0;
			this.label3.Text = "Scan Sensitivity";
			// 
			// scanStandardLocations_groupBox
			// 
			this.scanStandardLocations_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.scanStandardLocations_groupBox.Controls.Add(this.ssHIGH_radioButton);
			this.scanStandardLocations_groupBox.Controls.Add(this.ssMEDIUM_radioButton);
			this.scanStandardLocations_groupBox.Controls.Add(this.ssLOW_radioButton);
			this.scanStandardLocations_groupBox.Location = new System.Drawing.Point(110, 133);
			this.scanStandardLocations_groupBox.Name = "scanStandardLocations_groupBox";
			this.scanStandardLocations_groupBox.Size = new System.Drawing.Size(174, 172);
			this.scanStandardLocations_groupBox.TabIndex = 16;
			this.scanStandardLocations_groupBox.TabStop = false;
			// 
			// ssHIGH_radioButton
			// 
			this.ssHIGH_radioButton.AutoSize = true;
			this.ssHIGH_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ssHIGH_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.ssHIGH_radioButton.Location = new System.Drawing.Point(25, 119);
			this.ssHIGH_radioButton.Name = "ssHIGH_radioButton";
			this.ssHIGH_radioButton.Size = new System.Drawing.Size(53, 18);
			this.ssHIGH_radioButton.TabIndex = 2;
			this.ssHIGH_radioButton.Text = "HIGH";
			this.ssHIGH_radioButton.UseVisualStyleBackColor = true;
			// 
			// ssMEDIUM_radioButton
			// 
			this.ssMEDIUM_radioButton.AutoSize = true;
			this.ssMEDIUM_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ssMEDIUM_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.ssMEDIUM_radioButton.Location = new System.Drawing.Point(25, 77);
			this.ssMEDIUM_radioButton.Name = "ssMEDIUM_radioButton";
			this.ssMEDIUM_radioButton.Size = new System.Drawing.Size(70, 18);
			this.ssMEDIUM_radioButton.TabIndex = 1;
			this.ssMEDIUM_radioButton.Text = "MEDIUM";
			this.ssMEDIUM_radioButton.UseVisualStyleBackColor = true;
			// 
			// ssLOW_radioButton
			// 
			this.ssLOW_radioButton.AutoSize = true;
			this.ssLOW_radioButton.Checked = true;
			this.ssLOW_radioButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ssLOW_radioButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.ssLOW_radioButton.Location = new System.Drawing.Point(25, 34);
			this.ssLOW_radioButton.Name = "ssLOW_radioButton";
			this.ssLOW_radioButton.Size = new System.Drawing.Size(52, 18);
			this.ssLOW_radioButton.TabIndex = 0;
			this.ssLOW_radioButton.TabStop = true;
			this.ssLOW_radioButton.Text = "LOW";
			this.ssLOW_radioButton.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label15.Location = new System.Drawing.Point(12, 86);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(626, 13);
			this.label15.TabIndex = 15;
			this.label15.Text = "___________________________________________________________________________________________________________________________________";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label2.Location = new System.Drawing.Point(100, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(404, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "This tool will allow you to detect unwanted softwares in your PC, and remove them";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label1.Location = new System.Drawing.Point(97, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(485, 19);
			this.label1.TabIndex = 12;
			this.label1.Text = "Welcome to Forward Dorrarel Unwanted Software Remover";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = global::DalriLin.LegacyModule.Properties.Resources.logo;
			this.pictureBox1.Location = new System.Drawing.Point(12, 11);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(79, 72);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			// 
			// analysis_Page
			// 
			this.analysis_Page.Controls.Add(this.label20);
			this.analysis_Page.Controls.Add(this.progressBarValue_label);
			this.analysis_Page.Controls.Add(this.cancelAnalysis_button);
			this.analysis_Page.Controls.Add(this.analysis_progressBar);
			this.analysis_Page.Controls.Add(this.statusAnalysis_label);
			this.analysis_Page.Controls.Add(this.label13);
			this.analysis_Page.Controls.Add(this.label14);
			this.analysis_Page.Controls.Add(this.pictureBox4);
			this.analysis_Page.DescriptionText = "A piece of description Text about this page";
			this.analysis_Page.IsFinishPage = false;
			this.analysis_Page.Name = "analysis_Page";
			this.analysis_Page.ProceedText = "A sample text informing how to proceed to the next page";
			this.analysis_Page.Text = "wizardPage1";
			this.analysis_Page.TopBandImage = null;
			this.analysis_Page.ShowFromNext += new System.EventHandler(this.analysis_Page_ShowFromNext);
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label20.Location = new System.Drawing.Point(12, 86);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(631, 13);
			this.label20.TabIndex = 26;
			this.label20.Text = "___________________________________________________________________________________________________________________________________";
			// 
			// progressBarValue_label
			// 
			this.progressBarValue_label.AutoSize = true;
			this.progressBarValue_label.BackColor = System.Drawing.Color.Transparent;
			this.progressBarValue_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.progressBarValue_label.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.progressBarValue_label.Location = new System.Drawing.Point(312, 188);
			this.progressBarValue_label.Name = "progressBarValue_label";
			this.progressBarValue_label.Size = new System.Drawing.Size(0, 13);
			this.progressBarValue_label.TabIndex = 24;
			// 
			// cancelAnalysis_button
			// 
			this.cancelAnalysis_button.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cancelAnalysis_button.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cancelAnalysis_button.Location = new System.Drawing.Point(277, 204);
			this.cancelAnalysis_button.Name = "cancelAnalysis_button";
			this.cancelAnalysis_button.Size = new System.Drawing.Size(105, 23);
			this.cancelAnalysis_button.TabIndex = 23;
			this.cancelAnalysis_button.Text = "Cancel";
			this.cancelAnalysis_button.UseVisualStyleBackColor = true;
			this.cancelAnalysis_button.Click += new System.EventHandler(this.cancelAnalysis_button_Click);
			// 
			// analysis_progressBar
			// 
			this.analysis_progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.analysis_progressBar.Location = new System.Drawing.Point(29, 160);
			this.analysis_progressBar.Name = "analysis_progressBar";
			this.analysis_progressBar.Size = new System.Drawing.Size(578, 23);
			this.analysis_progressBar.TabIndex = 22;
			// 
			// statusAnalysis_label
			// 
			this.statusAnalysis_label.AutoSize = true;
			this.statusAnalysis_label.BackColor = System.Drawing.Color.Transparent;
			this.statusAnalysis_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusAnalysis_label.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.statusAnalysis_label.Location = new System.Drawing.Point(26, 135);
			this.statusAnalysis_label.Name = "statusAnalysis_label";
			this.statusAnalysis_label.Size = new System.Drawing.Size(38, 13);
			this.statusAnalysis_label.TabIndex = 21;
			this.statusAnalysis_label.Text = "Status";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label13.Location = new System.Drawing.Point(100, 57);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(370, 13);
			this.label13.TabIndex = 20;
			this.label13.Text = "Please wait while the qualifications of the running processes are determined";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label14.Location = new System.Drawing.Point(97, 24);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(331, 19);
			this.label14.TabIndex = 19;
			this.label14.Text = "Determining && Qualifying the processes";
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.Image = global::DalriLin.LegacyModule.Properties.Resources.logo;
			this.pictureBox4.Location = new System.Drawing.Point(12, 11);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(79, 72);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 25;
			this.pictureBox4.TabStop = false;
			// 
			// fkUnwantedSoftwareRemover
			// 
			this.ClientSize = new System.Drawing.Size(645, 472);
			this.Controls.Add(this.mainWizard);
			this.Name = "fkUnwantedSoftwareRemover";
			this.Text = "Potentially Unwanted Software Remover";
			this.cmsUninstall.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mainWizard)).EndInit();
			this.mainWizard.ResumeLayout(false);
			this.results_Page.ResumeLayout(false);
			this.results_Page.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.welcome_Page.ResumeLayout(false);
			this.welcome_Page.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.scanStandardLocations_groupBox.ResumeLayout(false);
			this.scanStandardLocations_groupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.analysis_Page.ResumeLayout(false);
			this.analysis_Page.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Wizard mainWizard;
		private WizardButton wizardButton2;
		private WizardButton wizardButton3;
		private WizardIntroductionPage welcome_Page;
		private WizardButton wizardButton1;
		private WizardPage analysis_Page;
		private WizardFinishPage results_Page;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox scanStandardLocations_groupBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton stCOMPLEX_radioButton;
		private System.Windows.Forms.RadioButton stSIMPLEX_radioButton;
		private System.Windows.Forms.RadioButton ssHIGH_radioButton;
		private System.Windows.Forms.RadioButton ssMEDIUM_radioButton;
		private System.Windows.Forms.RadioButton ssLOW_radioButton;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label progressBarValue_label;
		private System.Windows.Forms.Button cancelAnalysis_button;
		private System.Windows.Forms.ProgressBar analysis_progressBar;
		private System.Windows.Forms.Label statusAnalysis_label;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button uninstallButton;
		private System.Windows.Forms.ListView results_listView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button restart_button;
		private System.Windows.Forms.ImageList results_imageList;
		private System.Windows.Forms.ContextMenuStrip cmsUninstall;
		private System.Windows.Forms.ToolStripMenuItem uninstallToolStripMenuItem;
		private System.Windows.Forms.ToolTip ttButtons;
	}
}
