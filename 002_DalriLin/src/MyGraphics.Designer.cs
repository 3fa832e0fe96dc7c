namespace DalriLin {
    
    
    public partial class MyGraphics : System.Windows.Forms.UserControl {
        public double MaxValue = 100;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // MyGraphics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MyGraphics";
            this.Size = new System.Drawing.Size(73, 267);
            this.ResumeLayout(false);

        }

        #endregion

        public double Value;

        public MyGraphics() {
            InitializeComponent();
        }
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) {
            base.OnPaintBackground(e);
            System.Drawing.Graphics g = e.Graphics;
            double newValue = 0;
            if (this.MaxValue != 0)
                newValue = this.Value / this.MaxValue;
            int newHeight = (int)(this.Height * newValue);

            newHeight = System.Math.Min(newHeight, this.Height);
            newHeight = System.Math.Max(1, newHeight);
            g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(192, 0, 0)), new System.Drawing.Rectangle(0, this.Height - newHeight - 5, this.Height, newHeight));

        }



    }
}
