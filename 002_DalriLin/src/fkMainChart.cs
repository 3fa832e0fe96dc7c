/*
 * Builds a pie chart of memory or disk space for a list of program results and offers to open an
 * uninstall wizard when free space is low. The constructor picks memory or disk figures from the
 * list and passes totals to CreateGraph, which converts them to rounded percentages and adds three
 * slices. A free share of 30% or less reveals the warning link, whose handler filters, sorts and
 * trims the programs before showing fkUninstallWizard. Programs removed there are exposed through
 * RemovedPrograms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;

namespace DalriLin
{
    public partial class fkMainChart : Form
    {       
        /// <summary>
        /// Programs passed in by the caller; read both for the chart totals and for picking removal
        /// candidates.
        /// </summary>
        protected List<ProgramResult> PPrograms;
        /// <summary>
        /// Selects the data source: the exact string "memory" uses memory figures, and any other
        /// value uses disk figures.
        /// </summary>
        protected string PType;
        /// <summary>
        /// Starts as an empty list so RemovedPrograms never returns null, even when the wizard is
        /// never opened.
        /// </summary>
        protected List<ProgramResult> PRemovedPrograms;
       

        public fkMainChart(List<ProgramResult> pPrograms, string pType)
        {
            InitializeComponent();
            // Repaints the whole form on resize so the gradient background is redrawn to the new
            // size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            PRemovedPrograms = new List<ProgramResult>();
            
            PPrograms = pPrograms;
            PType = pType;
            
            // With an empty program list these stay at zero and are passed to CreateGraph
            // unchanged.
            string title = string.Empty;
            double totalSpace=0;
            double freeSpace=0;
            double usage=0;
            string freeText;
            string restText;
            string comment=string.Empty;

            //Extract graph data from System Analyzer
            if (PType == "memory")
            {
                title = "Overall Memory Usage";
                freeText = "Available Free Memory";
                restText = "Other Programs";
                comment = "Analyzed Programs Usage";
                // System-wide totals are taken from the first entry only, on the assumption that
                // every entry carries the same machine figures.
                if (PPrograms.Count > 0)
                {
                    //get data from the first ProgramResult
                    ProgramResult tempProgram = PPrograms[0];

                    //Total memory size = TotalSystemMemory
                    totalSpace = tempProgram.TotalSystemMemory;

                    //Free memory size = AvailableSystemMemory
                    freeSpace = tempProgram.AvailableSystemMemory;

                    //Usage
                    double usageInternal = 0;
                    for (int i = 0; i < PPrograms.Count; i++)
                    {
                        ProgramResult tempResult = PPrograms[i];
                        usageInternal += tempResult.MemoryUsage;
                    }
                    // MemoryUsage is treated as a percentage of total memory, so the summed
                    // percentages are scaled back to an amount: entries of 5 and 10 with a total
                    // of 8000 give 15 * 8000 / 100 = 1200.
                    usage = usageInternal * totalSpace / 100;
                }
            }
            //Extract graph data from Storage information
            else
            {
                title = "Overall Disk Space Usage";
                freeText = "System Free Disk Space";
                restText = "Other Programs";
                comment = "Analyzed Programs Usage";
                if (PPrograms.Count > 0)
                {
                    //get data from the first ProgramResult
                    ProgramResult tempProgram = PPrograms[0];

                    //Total disk size = TotalDiskSpace
                    totalSpace = tempProgram.TotalDiskSpace;

                    //Free disk size = FreeDiskSpace
                    freeSpace = tempProgram.FreeDiskSpace;

                    //Usage
                    double usageInternal = 0;
                    for (int i = 0; i < PPrograms.Count; i++)
                    {
                        ProgramResult tempResult = PPrograms[i];
                        usageInternal += tempResult.TotalFootPrint;
                    }
                    // Unlike the memory case, footprints are already amounts in the same unit as
                    // the disk totals, so their sum is used directly.
                    usage = usageInternal;
                }
            }

            CreateGraph(title, totalSpace, freeSpace, usage, freeText, restText, comment);
        }

        
        /// <summary>
        /// Holds the wizard's removed programs after the warning flow; otherwise the empty list
        /// created in the constructor.
        /// </summary>
        public List<ProgramResult> RemovedPrograms
        {
            get { return PRemovedPrograms; }
        }

        //Apply background
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //create the LinearGradientBrush
            if ((ClientRectangle.Width > 0) && (ClientRectangle.Height > 0))
            {
                // A 90 degree angle runs the gradient from gray at the top to black at the bottom;
                // the size check above avoids creating the brush for an empty rectangle, which it
                // does not accept.
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
                    System.Drawing.Color.Gray, System.Drawing.Color.Black, 90.0f))
                {

                    // paint the background
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }

        /// <summary>
        /// Each slice is its share of pTotal in percent; the third slice is whatever remains after
        /// free space and analyzed usage are subtracted.
        /// </summary>
        private void CreateGraph(string pTitle, double pTotal, double pFree,
                        double pUsage, string pFreeText, string pRestText, string pUsageText)
        {
            
            GraphPane pane = mainChart.GraphPane;
    
            //create chart title

            pane.Title.Text = pTitle;
            pane.Title.FontSpec.IsBold = true;
            pane.Title.FontSpec.Size = 16;

            // The legend is stacked vertically in the bottom left, with each slice label including
            // its percentage.
            pane.Legend.Position = LegendPos.BottomFlushLeft;
            pane.Legend.FontSpec.IsBold = true;
            pane.Legend.FontSpec.Size = 16;
            pane.Legend.Border.IsVisible = false;
            pane.Legend.IsHStack = false;
            pane.Legend.Fill = new Fill(Color.White,
               Color.FromArgb(220, 220, 255), 45F);

            //create data

            double dataFree = (pFree / pTotal) *(100);
            //Round to two decimals
            dataFree = RoundNumber(dataFree);
            // Displacement pulls a slice out of the pie; smaller slices are pulled further so they
            // stay visible: 0.5% gets 0.8, 7% gets 0.3 and 40% gets 0.08.
            double itemFree = 0;
            //for better demonstration for the user
            if (dataFree <= 1)
                itemFree = 0.8;
            else if (dataFree <= 10)
                itemFree = 0.3;
            else
                itemFree = 0.08;
            // The percentage is appended to the legend text, so a 23.45% share reads as the free
            // text followed by (23.45%).
            pane.AddPieSlice(dataFree, Color.White, Color.Red, 45f, itemFree,
              pFreeText + "(" + dataFree + "%)");
            // The warning link stays hidden unless free space is at or below 30%, which is the
            // only way to reach the uninstall flow.
            if (dataFree <= 30)
                llWarning.Visible = true;

            double dataUsage = ((pUsage) / pTotal) *(100);
            //Round to two decimals
            dataUsage = RoundNumber(dataUsage);
            double itemUsage = 0;
            //for better demonstration for the user
            if (dataUsage <= 1)
                itemUsage = 0.8;
            else if (dataUsage <= 10)
                itemUsage = 0.3;
            else
                itemUsage = 0.08;
            pane.AddPieSlice(dataUsage, Color.White, Color.Blue, 45f, itemUsage,
             pUsageText + "(" + dataUsage + "%)");


            // Remainder share: total 1000, free 200 and usage 300 give (1000 - 200 - 300) / 1000 *
            // 100 = 50%.
            double dataRest = ((pTotal-pFree-pUsage) / pTotal) *(100);
            //Round to two decimals
            dataRest = RoundNumber(dataRest);
            double itemRest = 0;
            //for better demonstration for the user
            if (dataRest <= 1)
                itemRest = 0.8;
            else if (dataRest <= 10)
                itemRest = 0.3;
            else
                itemRest = 0.08;
            pane.AddPieSlice(dataRest, Color.White, Color.Green, 45f, itemRest,
             pRestText + "(" + dataRest + "%)");

           

            // Both the chart area and the outer pane get the same white to light blue gradient as
            // the legend.
            pane.Chart.Fill = new Fill(Color.White,
            Color.FromArgb(220, 220, 255), 45F);

            pane.Fill = new Fill(Color.White,
            Color.FromArgb(220, 220, 255), 45F);

             // Recalculates the pane's scales after the slices are added so the control draws the
             // new data.
             mainChart.AxisChange();
        }

        //Round to two decimals, adding decimals until the result is not zero
        protected double RoundNumber(double numberToRound)
        {
            // Precision grows until the rounded value is nonzero, so 0.0004 becomes 0.0004 at four
            // decimals instead of 0.
            double result = 0;
            try
            {
                int roundPart =2;

                // An input of exactly zero rounds to zero at every precision; once the digit count
                // passes 15 Math.Round throws, the empty catch ends the loop and 0 is returned.
                do
                {
                    result = Math.Round(numberToRound, roundPart);
                    roundPart++;
                } while(result == 0);
                
              
            }
            catch
            {
            }
            return result;
        }

        //Sorting by user frequency
        protected static int CompareFrequencies(ProgramResult p1, ProgramResult p2)
        {
            // Compares the numeric values of the frequency enumeration, so sorting with this puts
            // the lowest values first.
            int tempResult1 = (int)p1.FrequencyInformation.FrequencyOfUse;
            int tempResult2 = (int)p2.FrequencyInformation.FrequencyOfUse;
           
            return tempResult1.CompareTo(tempResult2);
        }

        //Sorting by user memory usage
        protected static int CompareMemUsages(ProgramResult p1, ProgramResult p2)
        {
            // Values are truncated to whole numbers before comparing, so usages of 3.7 and 3.2
            // compare as equal.
            float tempResult1 = (int)p1.MemoryUsage;
            float tempResult2 = (int)p2.MemoryUsage;

            return tempResult1.CompareTo(tempResult2);
        }

        //Sorting by user Footprint
        protected static int CompareFootPrints(ProgramResult p1, ProgramResult p2)
        {
            // Same truncation as CompareMemUsages, applied to footprints.
            float tempResult1 = (int)p1.TotalFootPrint;
            float tempResult2 = (int)p2.TotalFootPrint;

            return tempResult1.CompareTo(tempResult2);
        }

        //close the chart
        private void button1_Click(object sender, EventArgs e)
        {
            // Closing the form leaves RemovedPrograms readable by the caller after the dialog
            // returns.
            Close();
        }

        private void llWarning_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // Any exception in the prompt or the wizard is swallowed, so a failure simply ends the
            // flow with no message.
            try
            {

                // The message wording follows the same memory-or-disk choice made by PType in the
                // constructor.
                string warningMessage = PType == "memory" ? "Your available system memory is under 30%." +
                    "\n Would you like to remove the programs with more use?"
                    : "Your system free disk space is under 30%.\n Would you like to remove the programs with more use?";

                DialogResult dr = MessageBox.Show(warningMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dr == DialogResult.Yes)
                {
                    try
                    {

                        //Select up to 10 programs to be presented to the user
                        if (PPrograms.Count > 0)
                        {
                            List<ProgramResult> pSubPrograms = null;
                            int numOfPrograms;
                            
                            //For memory case remove programs with highest memory usage
                            if (PType == "memory")
                            {
                                // Candidates must use some memory and have a frequency no higher
                                // than Frequently in the enumeration's order.
                                pSubPrograms = PPrograms.FindAll(p => ((p.MemoryUsage > 0) && (p.FrequencyInformation.FrequencyOfUse <= FOUA.Frequency.Frequently)));
                                if ((pSubPrograms != null) && (pSubPrograms.Count > 0))
                                {
                                    //Sort by frequency
                                    pSubPrograms.Sort(CompareFrequencies);
                                    //Select the first 10 programs with less frequency
                                    numOfPrograms = Math.Min(10, pSubPrograms.Count);
                                    // Taking the first ten after the ascending frequency sort
                                    // keeps the least used programs; fewer than ten candidates are
                                    // all kept.
                                    pSubPrograms = pSubPrograms.GetRange(0, numOfPrograms);
                                    //Sort by memory usage (descending)
                                    pSubPrograms.Sort(CompareMemUsages);
                                    // The ascending memory sort is reversed so the wizard lists
                                    // the largest memory users first.
                                    pSubPrograms.Reverse();
                                }
                            }
                            //For other cases remove programs with highest footprints
                            else
                            {
                                // Disk variant of the same filter: candidates need a positive
                                // footprint and a frequency no higher than Frequently.
                                pSubPrograms = PPrograms.FindAll(p => ((p.TotalFootPrint > 0) && (p.FrequencyInformation.FrequencyOfUse <= FOUA.Frequency.Frequently)));
                                if ((pSubPrograms != null) && (pSubPrograms.Count > 0))
                                {
                                    //Sort by frequency
                                    pSubPrograms.Sort(CompareFrequencies);
                                    //Select the first 10 programs with less frequency
                                    numOfPrograms = Math.Min(10, pSubPrograms.Count);
                                    // Again keeps up to ten of the least frequently used
                                    // candidates.
                                    pSubPrograms = pSubPrograms.GetRange(0, numOfPrograms);
                                    //Sort by footprint (descending)
                                    pSubPrograms.Sort(CompareFootPrints);
                                    // Reversing the ascending footprint sort puts the largest
                                    // footprints first.
                                    pSubPrograms.Reverse();
                                }
                            }

                            //If we got any programs and the user decide to remove them
                            if ((pSubPrograms != null) && (pSubPrograms.Count > 0))
                            {
                                // The wizard receives only the trimmed, sorted subset, not the
                                // full program list.
                                fkUninstallWizard tempWizard = new fkUninstallWizard(pSubPrograms);
                                // Shown modally, so the removed list below is read only after the
                                // wizard closes.
                                tempWizard.ShowDialog();

                                // An empty result leaves any earlier removed list in place instead
                                // of replacing it.
                                if (tempWizard.RemovedPrograms.Count > 0)
                                    PRemovedPrograms = tempWizard.RemovedPrograms;
                            }
                            else
                                MessageBox.Show("Sorry, we don't have any recommended program to remove", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                        else
                            MessageBox.Show("Sorry, we don't have any recommended program to remove", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                    }

                }
            }
            catch
            {
            }
        }

    }
}
