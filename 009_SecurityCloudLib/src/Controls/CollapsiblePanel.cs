/*
 * A WinForms user control that paints a one-pixel border over its full area and draws its title
 * text in the same color near the top-left corner, both during background painting; the
 * constructor sets the designer layout and then a top margin taken from the title height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurityCloudLib.Controls
{
    public class CollapsiblePanel : UserControl
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CollapsiblePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CollapsiblePanel";
            this.Size = new System.Drawing.Size(420, 373);
            this.ResumeLayout(false);

        }

        private Boolean collapsed = false;
        private String title = "Panel";

        private int titleHeight = 32;

        private Color borderColor = Color.FromArgb(171, 175, 218);

        public CollapsiblePanel()
        {
            InitializeComponent();

            // Reads titleHeight at construction, so the default gives a top margin of 32 pixels
            // and 1 on the other sides; changing titleHeight later does not update the margin.
            this.Margin = new Padding(1, titleHeight, 1, 1);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base fill runs first so the border and title drawn afterwards stay on top of the
            // background.
            base.OnPaintBackground(e);

            Graphics g = e.Graphics;

            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

            g.DrawRectangle(new Pen(borderColor), rect);

            // The title uses the control's Font and sits at a fixed 8-pixel offset from the
            // top-left corner.
            g.DrawString(title, this.Font, new SolidBrush(borderColor), new PointF(8, 8));
        }

    }
}
