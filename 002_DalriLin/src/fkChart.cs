/*
 * Shows a total split into three pie slices: free, usage, and the rest, which is the total minus
 * both. The constructor builds the designer controls and then calls CreateGraph. CreateGraph turns
 * each amount into a rounded percentage of the total, chooses how far the slice sits from the
 * center, and adds labelled ZedGraph slices. The form paints a gray-to-black gradient behind the
 * chart, and its OK button closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing.Drawing2D;

namespace DalriLin
{
    public class fkChart : System.Windows.Forms.Form
    {
        private ZedGraph.ZedGraphControl mainChart;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fkChart(	string pTitle,
						double pTotal,
						double pFree,
						double pUsage,
						string pFreeText,
						string pRestText,
						string pUsageText)
        {
            InitializeComponent();			
			// With ResizeRedraw the whole form is repainted on resize, so the gradient stretches
			// to the new size instead of being painted only on newly exposed areas.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			
            //
            // Plot the graph
            //

            CreateGraph(
				pTitle,
				pTotal,
				pFree,
				pUsage,
				pFreeText,
				pRestText,
				pUsageText);
        }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// A zero-sized client area, such as a minimized form, is skipped because
			// LinearGradientBrush rejects an empty rectangle.
			if(this.ClientRectangle.Width > 0 && this.ClientRectangle.Height > 0)
				using(LinearGradientBrush backBrush = new LinearGradientBrush(
							this.ClientRectangle, 
							Color.Gray, 
							Color.Black, 
							90F))
				{
					e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
				}
		}

        private void CreateGraph(
                string pTitle,
                double pTotal,
                double pFree,
                double pUsage,
                string pFreeText,
                string pRestText,
                string pUsageText)
        {

            //
            // Setup principal variables
            //

            GraphPane myPane = mainChart.GraphPane;
            myPane.Title.Text = pTitle;
            myPane.Title.FontSpec.IsBold = true;
            myPane.Title.FontSpec.Size = 16;
            myPane.Legend.Position = LegendPos.TopCenter;
            myPane.Legend.FontSpec.IsBold = true;
            myPane.Legend.FontSpec.Size = 16;
            myPane.Legend.Border.IsVisible = false;
            myPane.Legend.IsHStack = false;
            myPane.Legend.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);

            //
            // Calculate percentages used
            //
            double freePercentage = ((pFree / pTotal) * 100);
            freePercentage = this.RoundNumber(freePercentage);
            // Smaller slices are pulled further from the center so they stay visible: 0.8 up to
            // 1%, 0.3 above 1% up to 10%, and 0.08 above 10%. For example, pFree 25 of pTotal 200
            // gives 12.5%, so the offset is 0.08.
            double freeOffset = .8;
            if (freePercentage > 1)
                freeOffset = .3;
            if (freePercentage > 10)
                freeOffset = .08;

            double usagePercentage = ((pUsage / pTotal) * 100);
            usagePercentage = this.RoundNumber(usagePercentage);
            double usageOffset = .8;
            if (usagePercentage > 1)
                usageOffset = .3;
            if (usagePercentage > 10)
                usageOffset = .08;

            // The rest is whatever free and usage leave over. For example, a total of 200 with 25
            // free and 150 used leaves 25, which is 12.5%.
            double restPercentage = (((pTotal - pFree - pUsage) / pTotal) * 100);
            restPercentage = this.RoundNumber(restPercentage);
            double restOffset = .8;
            if (restPercentage > 1)
                restOffset = .3;
            if (restPercentage > 10)
                restOffset = .08;

            //
            // Create plot's parts
            //
            myPane.AddPieSlice(freePercentage, Color.White, Color.Red, 45.0f, freeOffset, pFreeText + "(" + freePercentage + "%)");
            myPane.AddPieSlice(usagePercentage, Color.White, Color.Blue, 45.0f, usageOffset, pUsageText + "(" + usagePercentage + "%)");
            myPane.AddPieSlice(restPercentage, Color.White, Color.Green, 45.0f, restOffset, pRestText + "(" + restPercentage + "%)");

            myPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);
            myPane.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);

            // AxisChange recalculates the pane's layout after the slices are added.
            mainChart.AxisChange();
        }


        /// <summary>
        /// This method rounds a given number, keeping enough decimals for it not to become zero
        /// </summary>
        /// <param name="numberToRound"></param>
        /// <returns></returns>
        protected double RoundNumber(double numberToRound)
        {
            double result = 0;

            try
            {
                // Round the cumulative frequency, 2 is designated
                // to be the starting decimal of all numbers
                // E.g. 0.xx
                int numberofDigitsToReturn = 2;
                // Rounding starts at two decimals and adds one each time the result is zero. For
                // example, 0.004 rounds to 0 at two decimals and to 0.004 at three. An input of
                // exactly 0 keeps looping until Math.Round throws once the digit count passes 15,
                // and the empty catch then returns 0.
                do
                {
                    result = Math.Round(numberToRound, numberofDigitsToReturn);
                    numberofDigitsToReturn++;
                } while (result == 0);
            }
            catch { }

            return result;
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if( components != null )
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
                  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fkChart));
                  this.mainChart = new ZedGraph.ZedGraphControl();
                  this.button1 = new System.Windows.Forms.Button();
                  this.SuspendLayout();
                  // 
                  // mainChart
                  // 
                  this.mainChart.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                              | System.Windows.Forms.AnchorStyles.Left)
                              | System.Windows.Forms.AnchorStyles.Right));
                  this.mainChart.Location = new System.Drawing.Point(12, 12);
                  this.mainChart.Name = "mainChart";
                  this.mainChart.ScrollGrace = 0;
                  this.mainChart.ScrollMaxX = 0;
                  this.mainChart.ScrollMaxY = 0;
                  this.mainChart.ScrollMaxY2 = 0;
                  this.mainChart.ScrollMinX = 0;
                  this.mainChart.ScrollMinY = 0;
                  this.mainChart.ScrollMinY2 = 0;
                  this.mainChart.Size = new System.Drawing.Size(921, 682);
                  this.mainChart.TabIndex = 0;
                  // 
                  // button1
                  // 
                  this.button1.Location = new System.Drawing.Point(417, 703);
                  this.button1.Name = "button1";
                  this.button1.Size = new System.Drawing.Size(75, 23);
                  this.button1.TabIndex = 1;
                  this.button1.Text = "OK";
                  this.button1.UseVisualStyleBackColor = true;
                  this.button1.Click += new System.EventHandler(this.button1_Click);
                  // 
                  // fkChart
                  // 
                  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                  this.ClientSize = new System.Drawing.Size(945, 735);
                  this.Controls.Add(this.button1);
                  this.Controls.Add(this.mainChart);
                  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                  this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                  this.Name = "fkChart";
                  this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                  this.Text = "DalriLin Charts";
                  this.ResumeLayout(false);

		}
		#endregion
    }
}
