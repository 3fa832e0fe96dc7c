namespace DalriLin
{
    partial class fkMainChart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fkMainChart));
            this.mainChart = new ZedGraph.ZedGraphControl();
            this.button1 = new System.Windows.Forms.Button();
            this.llWarning = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // mainChart
            // 
            this.mainChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainChart.Location = new System.Drawing.Point(12, 12);
            this.mainChart.Name = "mainChart";
            this.mainChart.ScrollGrace = 0;
            this.mainChart.ScrollMaxX = 0;
            this.mainChart.ScrollMaxY = 0;
            this.mainChart.ScrollMaxY2 = 0;
            this.mainChart.ScrollMinX = 0;
            this.mainChart.ScrollMinY = 0;
            this.mainChart.ScrollMinY2 = 0;
            this.mainChart.Size = new System.Drawing.Size(903, 660);
            this.mainChart.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(430, 688);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // llWarning
            // 
            this.llWarning.ActiveLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llWarning.BackColor = System.Drawing.Color.Transparent;
            this.llWarning.LinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llWarning.Location = new System.Drawing.Point(844, 693);
            this.llWarning.Name = "llWarning";
            this.llWarning.Size = new System.Drawing.Size(71, 18);
            this.llWarning.TabIndex = 2;
            this.llWarning.TabStop = true;
            this.llWarning.Text = "WARNING!!!";
            this.llWarning.Visible = false;
            this.llWarning.VisitedLinkColor = System.Drawing.SystemColors.ControlLightLight;
            this.llWarning.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWarning_LinkClicked);
            // 
            // fkMainChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 720);
            this.Controls.Add(this.llWarning);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.mainChart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fkMainChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalriLin Charts";
            this.ResumeLayout(false);

        }

        #endregion

        private ZedGraph.ZedGraphControl mainChart;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.LinkLabel llWarning;
    }
}
