namespace DalriLin
{
    partial class fkSecurityConfigurationAnalysis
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
            this.mainWizard = new BelsaVio.Controls.Wizard();
            this.wizardButton2 = new BelsaVio.Controls.WizardButton();
            this.wizardButton3 = new BelsaVio.Controls.WizardButton();
            this.status_Page = new BelsaVio.Controls.WizardPage();
            this.progressBarValue = new System.Windows.Forms.Label();
            this.analysis_progressBar = new System.Windows.Forms.ProgressBar();
            this.statusAnalysis_label = new System.Windows.Forms.Label();
            this.wizardButton1 = new BelsaVio.Controls.WizardButton();
            this.welcome_Page = new BelsaVio.Controls.WizardIntroductionPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.results_Page = new BelsaVio.Controls.WizardFinishPage();
            this.llSolveMessenger = new System.Windows.Forms.LinkLabel();
            this.llSolveTelnet = new System.Windows.Forms.LinkLabel();
            this.llSolveRemoteAccess = new System.Windows.Forms.LinkLabel();
            this.llSolveRemoteRegistry = new System.Windows.Forms.LinkLabel();
            this.llSolveFirewall = new System.Windows.Forms.LinkLabel();
            this.llSolveWindowsUpdate = new System.Windows.Forms.LinkLabel();
            this.llSolveAVUpToDate = new System.Windows.Forms.LinkLabel();
            this.llSolveAVDisabled = new System.Windows.Forms.LinkLabel();
            this.llSolveAVNotPresent = new System.Windows.Forms.LinkLabel();
            this.llSolveGuestAccount = new System.Windows.Forms.LinkLabel();
            this.pbMessenger = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pbTIntSvr = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pbRemoteAccess = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pbRemoteRegistry = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pbFirewall = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pbWindowsUpdate = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pbAVUpToDate = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblScore = new System.Windows.Forms.Label();
            this.pbScore = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pbAVDisabled = new System.Windows.Forms.PictureBox();
            this.pbAVNotPresent = new System.Windows.Forms.PictureBox();
            this.pbGuest = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mainWizard)).BeginInit();
            this.mainWizard.SuspendLayout();
            this.status_Page.SuspendLayout();
            this.welcome_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.results_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessenger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTIntSvr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoteAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoteRegistry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirewall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWindowsUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAVUpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAVDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAVNotPresent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGuest)).BeginInit();
            this.SuspendLayout();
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
            this.mainWizard.Controls.Add(this.status_Page);
            this.mainWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainWizard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainWizard.LeftBannerWidth = 0;
            this.mainWizard.Location = new System.Drawing.Point(0, 0);
            this.mainWizard.Name = "mainWizard";
            this.mainWizard.NextButton = this.wizardButton1;
            this.mainWizard.Pages.AddRange(new BelsaVio.Controls.WizardBasePage[] {
            this.welcome_Page,
            this.status_Page,
            this.results_Page});
            this.mainWizard.Size = new System.Drawing.Size(666, 541);
            this.mainWizard.TabIndex = 0;
            this.mainWizard.Text = "wizard1";
            this.mainWizard.TopBannerHeight = 0;
            // 
            // wizardButton2
            // 
            this.wizardButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardButton2.BackColor = System.Drawing.Color.Transparent;
            this.wizardButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.wizardButton2.Location = new System.Drawing.Point(406, 504);
            this.wizardButton2.Name = "wizardButton2";
            this.wizardButton2.Size = new System.Drawing.Size(75, 23);
            this.wizardButton2.TabIndex = 4;
            this.wizardButton2.Text = "< &Back";
            this.wizardButton2.UseVisualStyleBackColor = false;
            // 
            // wizardButton3
            // 
            this.wizardButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardButton3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.wizardButton3.Location = new System.Drawing.Point(576, 504);
            this.wizardButton3.Name = "wizardButton3";
            this.wizardButton3.Size = new System.Drawing.Size(75, 23);
            this.wizardButton3.TabIndex = 5;
            this.wizardButton3.Text = "Cancel";
            // 
            // status_Page
            // 
            this.status_Page.Controls.Add(this.progressBarValue);
            this.status_Page.Controls.Add(this.analysis_progressBar);
            this.status_Page.Controls.Add(this.statusAnalysis_label);
            this.status_Page.DescriptionText = "A piece of description Text about this page";
            this.status_Page.IsFinishPage = false;
            this.status_Page.Name = "status_Page";
            this.status_Page.ProceedText = "A sample text informing how to proceed to the next page";
            this.status_Page.Text = "wizardPage1";
            this.status_Page.TopBandImage = null;
            this.status_Page.ShowFromNext += new System.EventHandler(this.status_Page_ShowFromNext);
            // 
            // progressBarValue
            // 
            this.progressBarValue.AutoSize = true;
            this.progressBarValue.BackColor = System.Drawing.Color.Transparent;
            this.progressBarValue.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.progressBarValue.Location = new System.Drawing.Point(293, 95);
            this.progressBarValue.Name = "progressBarValue";
            this.progressBarValue.Size = new System.Drawing.Size(0, 13);
            this.progressBarValue.TabIndex = 12;
            // 
            // analysis_progressBar
            // 
            this.analysis_progressBar.Location = new System.Drawing.Point(21, 63);
            this.analysis_progressBar.Name = "analysis_progressBar";
            this.analysis_progressBar.Size = new System.Drawing.Size(621, 23);
            this.analysis_progressBar.TabIndex = 11;
            // 
            // statusAnalysis_label
            // 
            this.statusAnalysis_label.AutoSize = true;
            this.statusAnalysis_label.BackColor = System.Drawing.Color.Transparent;
            this.statusAnalysis_label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusAnalysis_label.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.statusAnalysis_label.Location = new System.Drawing.Point(18, 38);
            this.statusAnalysis_label.Name = "statusAnalysis_label";
            this.statusAnalysis_label.Size = new System.Drawing.Size(38, 13);
            this.statusAnalysis_label.TabIndex = 10;
            this.statusAnalysis_label.Text = "Status";
            // 
            // wizardButton1
            // 
            this.wizardButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.wizardButton1.Location = new System.Drawing.Point(491, 504);
            this.wizardButton1.Name = "wizardButton1";
            this.wizardButton1.Size = new System.Drawing.Size(75, 23);
            this.wizardButton1.TabIndex = 3;
            this.wizardButton1.Text = "Next& >";
            // 
            // welcome_Page
            // 
            this.welcome_Page.BannerImage = null;
            this.welcome_Page.Controls.Add(this.label2);
            this.welcome_Page.Controls.Add(this.label1);
            this.welcome_Page.Controls.Add(this.pictureBox1);
            this.welcome_Page.DescriptionText = "A piece of description Text about this page";
            this.welcome_Page.IntroductionText = "A Sample Text with the purpose of the Wizard";
            this.welcome_Page.IsFinishPage = false;
            this.welcome_Page.Name = "welcome_Page";
            this.welcome_Page.ProceedText = "A sample text informing how to proceed to the next page";
            this.welcome_Page.Text = "This is a sample Introduction Page Text";
            this.welcome_Page.ShowFromNext += new System.EventHandler(this.welcome_Page_ShowFromNext);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Location = new System.Drawing.Point(98, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(309, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "This tool will allow you to to scan the system for security issues";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(96, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(517, 19);
            this.label1.TabIndex = 12;
            this.label1.Text = "Welcome to Contoso Security Configuration && Analysis";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = DalriLin.LegacyModule.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(11, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(79, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // results_Page
            // 
            this.results_Page.BannerImage = null;
            this.results_Page.Controls.Add(this.llSolveMessenger);
            this.results_Page.Controls.Add(this.llSolveTelnet);
            this.results_Page.Controls.Add(this.llSolveRemoteAccess);
            this.results_Page.Controls.Add(this.llSolveRemoteRegistry);
            this.results_Page.Controls.Add(this.llSolveFirewall);
            this.results_Page.Controls.Add(this.llSolveWindowsUpdate);
            this.results_Page.Controls.Add(this.llSolveAVUpToDate);
            this.results_Page.Controls.Add(this.llSolveAVDisabled);
            this.results_Page.Controls.Add(this.llSolveAVNotPresent);
            this.results_Page.Controls.Add(this.llSolveGuestAccount);
            this.results_Page.Controls.Add(this.pbMessenger);
            this.results_Page.Controls.Add(this.label13);
            this.results_Page.Controls.Add(this.pbTIntSvr);
            this.results_Page.Controls.Add(this.label14);
            this.results_Page.Controls.Add(this.pbRemoteAccess);
            this.results_Page.Controls.Add(this.label12);
            this.results_Page.Controls.Add(this.pbRemoteRegistry);
            this.results_Page.Controls.Add(this.label11);
            this.results_Page.Controls.Add(this.label10);
            this.results_Page.Controls.Add(this.pbFirewall);
            this.results_Page.Controls.Add(this.label9);
            this.results_Page.Controls.Add(this.pbWindowsUpdate);
            this.results_Page.Controls.Add(this.label8);
            this.results_Page.Controls.Add(this.pbAVUpToDate);
            this.results_Page.Controls.Add(this.label7);
            this.results_Page.Controls.Add(this.lblScore);
            this.results_Page.Controls.Add(this.pbScore);
            this.results_Page.Controls.Add(this.label6);
            this.results_Page.Controls.Add(this.pbAVDisabled);
            this.results_Page.Controls.Add(this.pbAVNotPresent);
            this.results_Page.Controls.Add(this.pbGuest);
            this.results_Page.Controls.Add(this.label5);
            this.results_Page.Controls.Add(this.label4);
            this.results_Page.Controls.Add(this.label3);
            this.results_Page.DescriptionText = "A piece of description Text about this page";
            this.results_Page.FinishText = "A Sample Text informing that the Wizard has finished";
            this.results_Page.IsFinishPage = false;
            this.results_Page.Name = "results_Page";
            this.results_Page.ProceedText = "A sample text informing how to end the Wizard";
            this.results_Page.Text = "This is a sample Finish Page Text";
            this.results_Page.CloseFromBack += new BelsaVio.EventHandlers.PageEventHandler(this.results_Page_CloseFromBack);
            this.results_Page.ShowFromNext += new System.EventHandler(this.results_Page_ShowFromNext);
            // 
            // llSolveMessenger
            // 
            this.llSolveMessenger.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveMessenger.AutoSize = true;
            this.llSolveMessenger.BackColor = System.Drawing.Color.Transparent;
            this.llSolveMessenger.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveMessenger.Enabled = false;
            this.llSolveMessenger.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveMessenger.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveMessenger.Location = new System.Drawing.Point(302, 430);
            this.llSolveMessenger.Name = "llSolveMessenger";
            this.llSolveMessenger.Size = new System.Drawing.Size(45, 13);
            this.llSolveMessenger.TabIndex = 33;
            this.llSolveMessenger.TabStop = true;
            this.llSolveMessenger.Text = "Solve...";
            this.llSolveMessenger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveMessenger_LinkClicked);
            // 
            // llSolveTelnet
            // 
            this.llSolveTelnet.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveTelnet.AutoSize = true;
            this.llSolveTelnet.BackColor = System.Drawing.Color.Transparent;
            this.llSolveTelnet.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveTelnet.Enabled = false;
            this.llSolveTelnet.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveTelnet.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveTelnet.Location = new System.Drawing.Point(302, 387);
            this.llSolveTelnet.Name = "llSolveTelnet";
            this.llSolveTelnet.Size = new System.Drawing.Size(45, 13);
            this.llSolveTelnet.TabIndex = 32;
            this.llSolveTelnet.TabStop = true;
            this.llSolveTelnet.Text = "Solve...";
            this.llSolveTelnet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveTelnet_LinkClicked);
            // 
            // llSolveRemoteAccess
            // 
            this.llSolveRemoteAccess.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveRemoteAccess.AutoSize = true;
            this.llSolveRemoteAccess.BackColor = System.Drawing.Color.Transparent;
            this.llSolveRemoteAccess.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveRemoteAccess.Enabled = false;
            this.llSolveRemoteAccess.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveRemoteAccess.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveRemoteAccess.Location = new System.Drawing.Point(302, 345);
            this.llSolveRemoteAccess.Name = "llSolveRemoteAccess";
            this.llSolveRemoteAccess.Size = new System.Drawing.Size(45, 13);
            this.llSolveRemoteAccess.TabIndex = 31;
            this.llSolveRemoteAccess.TabStop = true;
            this.llSolveRemoteAccess.Text = "Solve...";
            this.llSolveRemoteAccess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveRemoteAccess_LinkClicked);
            // 
            // llSolveRemoteRegistry
            // 
            this.llSolveRemoteRegistry.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveRemoteRegistry.AutoSize = true;
            this.llSolveRemoteRegistry.BackColor = System.Drawing.Color.Transparent;
            this.llSolveRemoteRegistry.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveRemoteRegistry.Enabled = false;
            this.llSolveRemoteRegistry.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveRemoteRegistry.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveRemoteRegistry.Location = new System.Drawing.Point(302, 305);
            this.llSolveRemoteRegistry.Name = "llSolveRemoteRegistry";
            this.llSolveRemoteRegistry.Size = new System.Drawing.Size(45, 13);
            this.llSolveRemoteRegistry.TabIndex = 30;
            this.llSolveRemoteRegistry.TabStop = true;
            this.llSolveRemoteRegistry.Text = "Solve...";
            this.llSolveRemoteRegistry.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveRemoteRegistry_LinkClicked);
            // 
            // llSolveFirewall
            // 
            this.llSolveFirewall.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveFirewall.AutoSize = true;
            this.llSolveFirewall.BackColor = System.Drawing.Color.Transparent;
            this.llSolveFirewall.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveFirewall.Enabled = false;
            this.llSolveFirewall.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveFirewall.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveFirewall.Location = new System.Drawing.Point(302, 223);
            this.llSolveFirewall.Name = "llSolveFirewall";
            this.llSolveFirewall.Size = new System.Drawing.Size(45, 13);
            this.llSolveFirewall.TabIndex = 29;
            this.llSolveFirewall.TabStop = true;
            this.llSolveFirewall.Text = "Solve...";
            this.llSolveFirewall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveFirewall_LinkClicked);
            // 
            // llSolveWindowsUpdate
            // 
            this.llSolveWindowsUpdate.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveWindowsUpdate.AutoSize = true;
            this.llSolveWindowsUpdate.BackColor = System.Drawing.Color.Transparent;
            this.llSolveWindowsUpdate.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveWindowsUpdate.Enabled = false;
            this.llSolveWindowsUpdate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveWindowsUpdate.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveWindowsUpdate.Location = new System.Drawing.Point(302, 178);
            this.llSolveWindowsUpdate.Name = "llSolveWindowsUpdate";
            this.llSolveWindowsUpdate.Size = new System.Drawing.Size(45, 13);
            this.llSolveWindowsUpdate.TabIndex = 28;
            this.llSolveWindowsUpdate.TabStop = true;
            this.llSolveWindowsUpdate.Text = "Solve...";
            this.llSolveWindowsUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveWindowsUpdate_LinkClicked);
            // 
            // llSolveAVUpToDate
            // 
            this.llSolveAVUpToDate.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVUpToDate.AutoSize = true;
            this.llSolveAVUpToDate.BackColor = System.Drawing.Color.Transparent;
            this.llSolveAVUpToDate.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveAVUpToDate.Enabled = false;
            this.llSolveAVUpToDate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVUpToDate.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVUpToDate.Location = new System.Drawing.Point(302, 142);
            this.llSolveAVUpToDate.Name = "llSolveAVUpToDate";
            this.llSolveAVUpToDate.Size = new System.Drawing.Size(45, 13);
            this.llSolveAVUpToDate.TabIndex = 27;
            this.llSolveAVUpToDate.TabStop = true;
            this.llSolveAVUpToDate.Text = "Solve...";
            this.llSolveAVUpToDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveAVUpToDate_LinkClicked);
            // 
            // llSolveAVDisabled
            // 
            this.llSolveAVDisabled.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVDisabled.AutoSize = true;
            this.llSolveAVDisabled.BackColor = System.Drawing.Color.Transparent;
            this.llSolveAVDisabled.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveAVDisabled.Enabled = false;
            this.llSolveAVDisabled.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVDisabled.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVDisabled.Location = new System.Drawing.Point(302, 101);
            this.llSolveAVDisabled.Name = "llSolveAVDisabled";
            this.llSolveAVDisabled.Size = new System.Drawing.Size(45, 13);
            this.llSolveAVDisabled.TabIndex = 26;
            this.llSolveAVDisabled.TabStop = true;
            this.llSolveAVDisabled.Text = "Solve...";
            this.llSolveAVDisabled.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveAVDisabled_LinkClicked);
            // 
            // llSolveAVNotPresent
            // 
            this.llSolveAVNotPresent.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVNotPresent.AutoSize = true;
            this.llSolveAVNotPresent.BackColor = System.Drawing.Color.Transparent;
            this.llSolveAVNotPresent.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveAVNotPresent.Enabled = false;
            this.llSolveAVNotPresent.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVNotPresent.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveAVNotPresent.Location = new System.Drawing.Point(302, 61);
            this.llSolveAVNotPresent.Name = "llSolveAVNotPresent";
            this.llSolveAVNotPresent.Size = new System.Drawing.Size(45, 13);
            this.llSolveAVNotPresent.TabIndex = 25;
            this.llSolveAVNotPresent.TabStop = true;
            this.llSolveAVNotPresent.Text = "Solve...";
            this.llSolveAVNotPresent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveAVNotPresent_LinkClicked);
            // 
            // llSolveGuestAccount
            // 
            this.llSolveGuestAccount.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveGuestAccount.AutoSize = true;
            this.llSolveGuestAccount.BackColor = System.Drawing.Color.Transparent;
            this.llSolveGuestAccount.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.llSolveGuestAccount.Enabled = false;
            this.llSolveGuestAccount.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveGuestAccount.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llSolveGuestAccount.Location = new System.Drawing.Point(302, 24);
            this.llSolveGuestAccount.Name = "llSolveGuestAccount";
            this.llSolveGuestAccount.Size = new System.Drawing.Size(45, 13);
            this.llSolveGuestAccount.TabIndex = 24;
            this.llSolveGuestAccount.TabStop = true;
            this.llSolveGuestAccount.Text = "Solve...";
            this.llSolveGuestAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSolveGuestAccount_LinkClicked);
            // 
            // pbMessenger
            // 
            this.pbMessenger.BackColor = System.Drawing.Color.Transparent;
            this.pbMessenger.Image = DalriLin.LegacyModule.Properties.Resources.error;
            this.pbMessenger.Location = new System.Drawing.Point(264, 423);
            this.pbMessenger.Name = "pbMessenger";
            this.pbMessenger.Size = new System.Drawing.Size(32, 32);
            this.pbMessenger.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMessenger.TabIndex = 23;
            this.pbMessenger.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(88, 428);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(172, 16);
            this.label13.TabIndex = 22;
            this.label13.Text = "Windows Messenger Service";
            // 
            // pbTIntSvr
            // 
            this.pbTIntSvr.BackColor = System.Drawing.Color.Transparent;
            this.pbTIntSvr.Image = DalriLin.LegacyModule.Properties.Resources.error;
            this.pbTIntSvr.Location = new System.Drawing.Point(264, 381);
            this.pbTIntSvr.Name = "pbTIntSvr";
            this.pbTIntSvr.Size = new System.Drawing.Size(32, 32);
            this.pbTIntSvr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTIntSvr.TabIndex = 21;
            this.pbTIntSvr.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(170, 385);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 16);
            this.label14.TabIndex = 20;
            this.label14.Text = "Telnet Service";
            // 
            // pbRemoteAccess
            // 
            this.pbRemoteAccess.BackColor = System.Drawing.Color.Transparent;
            this.pbRemoteAccess.Image = DalriLin.LegacyModule.Properties.Resources.error;
            this.pbRemoteAccess.Location = new System.Drawing.Point(264, 338);
            this.pbRemoteAccess.Name = "pbRemoteAccess";
            this.pbRemoteAccess.Size = new System.Drawing.Size(32, 32);
            this.pbRemoteAccess.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRemoteAccess.TabIndex = 19;
            this.pbRemoteAccess.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(105, 343);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(155, 16);
            this.label12.TabIndex = 18;
            this.label12.Text = "Routing && Remote Access";
            // 
            // pbRemoteRegistry
            // 
            this.pbRemoteRegistry.BackColor = System.Drawing.Color.Transparent;
            this.pbRemoteRegistry.Image = DalriLin.LegacyModule.Properties.Resources.error;
            this.pbRemoteRegistry.Location = new System.Drawing.Point(264, 296);
            this.pbRemoteRegistry.Name = "pbRemoteRegistry";
            this.pbRemoteRegistry.Size = new System.Drawing.Size(32, 32);
            this.pbRemoteRegistry.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRemoteRegistry.TabIndex = 17;
            this.pbRemoteRegistry.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(112, 303);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(148, 16);
            this.label11.TabIndex = 16;
            this.label11.Text = "Remote Registry Service";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(66, 269);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(194, 16);
            this.label10.TabIndex = 15;
            this.label10.Text = "Unneeded services are running: ";
            // 
            // pbFirewall
            // 
            this.pbFirewall.BackColor = System.Drawing.Color.Transparent;
            this.pbFirewall.Image = DalriLin.LegacyModule.Properties.Resources.ok;
            this.pbFirewall.Location = new System.Drawing.Point(264, 214);
            this.pbFirewall.Name = "pbFirewall";
            this.pbFirewall.Size = new System.Drawing.Size(32, 32);
            this.pbFirewall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFirewall.TabIndex = 14;
            this.pbFirewall.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(155, 221);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 16);
            this.label9.TabIndex = 13;
            this.label9.Text = "Firewall Installed";
            // 
            // pbWindowsUpdate
            // 
            this.pbWindowsUpdate.BackColor = System.Drawing.Color.Transparent;
            this.pbWindowsUpdate.Image = DalriLin.LegacyModule.Properties.Resources.ok;
            this.pbWindowsUpdate.Location = new System.Drawing.Point(264, 173);
            this.pbWindowsUpdate.Name = "pbWindowsUpdate";
            this.pbWindowsUpdate.Size = new System.Drawing.Size(32, 32);
            this.pbWindowsUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWindowsUpdate.TabIndex = 12;
            this.pbWindowsUpdate.TabStop = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(61, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(199, 40);
            this.label8.TabIndex = 11;
            this.label8.Text = "Computer is Up To Date with last Windows Update";
            // 
            // pbAVUpToDate
            // 
            this.pbAVUpToDate.BackColor = System.Drawing.Color.Transparent;
            this.pbAVUpToDate.Image = DalriLin.LegacyModule.Properties.Resources.ok;
            this.pbAVUpToDate.Location = new System.Drawing.Point(264, 133);
            this.pbAVUpToDate.Name = "pbAVUpToDate";
            this.pbAVUpToDate.Size = new System.Drawing.Size(32, 32);
            this.pbAVUpToDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAVUpToDate.TabIndex = 10;
            this.pbAVUpToDate.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(67, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(193, 16);
            this.label7.TabIndex = 9;
            this.label7.Text = "Anti-virus software is up-to-date";
            // 
            // lblScore
            // 
            this.lblScore.AutoSize = true;
            this.lblScore.BackColor = System.Drawing.Color.Transparent;
            this.lblScore.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScore.ForeColor = System.Drawing.Color.White;
            this.lblScore.Location = new System.Drawing.Point(504, 222);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(73, 19);
            this.lblScore.TabIndex = 8;
            this.lblScore.Text = "Medium";
            // 
            // pbScore
            // 
            this.pbScore.BackColor = System.Drawing.Color.Transparent;
            this.pbScore.Image = DalriLin.LegacyModule.Properties.Resources.medium;
            this.pbScore.Location = new System.Drawing.Point(421, 198);
            this.pbScore.Name = "pbScore";
            this.pbScore.Size = new System.Drawing.Size(64, 64);
            this.pbScore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbScore.TabIndex = 7;
            this.pbScore.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(456, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 19);
            this.label6.TabIndex = 6;
            this.label6.Text = "Security Score";
            // 
            // pbAVDisabled
            // 
            this.pbAVDisabled.BackColor = System.Drawing.Color.Transparent;
            this.pbAVDisabled.Image = DalriLin.LegacyModule.Properties.Resources.ok;
            this.pbAVDisabled.Location = new System.Drawing.Point(264, 92);
            this.pbAVDisabled.Name = "pbAVDisabled";
            this.pbAVDisabled.Size = new System.Drawing.Size(32, 32);
            this.pbAVDisabled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAVDisabled.TabIndex = 5;
            this.pbAVDisabled.TabStop = false;
            // 
            // pbAVNotPresent
            // 
            this.pbAVNotPresent.BackColor = System.Drawing.Color.Transparent;
            this.pbAVNotPresent.Image = DalriLin.LegacyModule.Properties.Resources.error;
            this.pbAVNotPresent.Location = new System.Drawing.Point(264, 51);
            this.pbAVNotPresent.Name = "pbAVNotPresent";
            this.pbAVNotPresent.Size = new System.Drawing.Size(32, 32);
            this.pbAVNotPresent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAVNotPresent.TabIndex = 4;
            this.pbAVNotPresent.TabStop = false;
            // 
            // pbGuest
            // 
            this.pbGuest.BackColor = System.Drawing.Color.Transparent;
            this.pbGuest.Image = DalriLin.LegacyModule.Properties.Resources.ok;
            this.pbGuest.Location = new System.Drawing.Point(264, 12);
            this.pbGuest.Name = "pbGuest";
            this.pbGuest.Size = new System.Drawing.Size(32, 32);
            this.pbGuest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbGuest.TabIndex = 3;
            this.pbGuest.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(80, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Anti-virus software is disabled";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(75, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(185, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "Anti-virus software not present";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(123, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Guest account enabled";
            // 
            // fkSecurityConfigurationAnalysis
            // 
            this.ClientSize = new System.Drawing.Size(666, 541);
            this.Controls.Add(this.mainWizard);
            this.Name = "fkSecurityConfigurationAnalysis";
            this.Text = "Security Configuration & Analysis";
            ((System.ComponentModel.ISupportInitialize)(this.mainWizard)).EndInit();
            this.mainWizard.ResumeLayout(false);
            this.status_Page.ResumeLayout(false);
            this.status_Page.PerformLayout();
            this.welcome_Page.ResumeLayout(false);
            this.welcome_Page.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.results_Page.ResumeLayout(false);
            this.results_Page.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessenger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTIntSvr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoteAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoteRegistry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirewall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWindowsUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAVUpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAVDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAVNotPresent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGuest)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pbGuest;
        private System.Windows.Forms.PictureBox pbAVNotPresent;
        private System.Windows.Forms.PictureBox pbAVDisabled;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.PictureBox pbScore;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pbWindowsUpdate;
        private System.Windows.Forms.PictureBox pbAVUpToDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pbFirewall;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbRemoteRegistry;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pbTIntSvr;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pbRemoteAccess;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pbMessenger;
        private System.Windows.Forms.Label progressBarValue;
        private System.Windows.Forms.LinkLabel llSolveGuestAccount;
        private System.Windows.Forms.LinkLabel llSolveMessenger;
        private System.Windows.Forms.LinkLabel llSolveTelnet;
        private System.Windows.Forms.LinkLabel llSolveRemoteAccess;
        private System.Windows.Forms.LinkLabel llSolveRemoteRegistry;
        private System.Windows.Forms.LinkLabel llSolveFirewall;
        private System.Windows.Forms.LinkLabel llSolveWindowsUpdate;
        private System.Windows.Forms.LinkLabel llSolveAVUpToDate;
        private System.Windows.Forms.LinkLabel llSolveAVDisabled;
        private System.Windows.Forms.LinkLabel llSolveAVNotPresent;
        private System.Windows.Forms.Label statusAnalysis_label;
        private System.Windows.Forms.ProgressBar analysis_progressBar;
        private BelsaVio.Controls.Wizard mainWizard;
        private BelsaVio.Controls.WizardButton wizardButton2;
        private BelsaVio.Controls.WizardButton wizardButton3;
        private BelsaVio.Controls.WizardPage status_Page;
        private BelsaVio.Controls.WizardIntroductionPage welcome_Page;
        private BelsaVio.Controls.WizardButton wizardButton1;
        private BelsaVio.Controls.WizardFinishPage results_Page;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
