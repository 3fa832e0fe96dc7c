using System;
using System.Collections;
using System.Windows.Forms;
using FOUA;

namespace DalriLin
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
	class ListViewItemComparer : IComparer
	{
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
		protected int PCol;

        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
		protected SortOrder POrder;

		/// <summary>
		/// When true, the column text is read as a Frequency name instead of being compared as
		/// plain text.
		/// </summary>
		protected bool PCompareFrequencies;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
		public ListViewItemComparer()
		{
			PCol = 0;
			POrder = SortOrder.Ascending;
			PCompareFrequencies = false;
		}

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        /// <param name="column">The column is being sorted</param>
        /// <param name="order">The sorting order for the column</param>
        /// <param name="comparFrequencies">Whether the column holds frequency names</param>
		public ListViewItemComparer(int column, SortOrder order, bool comparFrequencies)
		{
			PCol = column;
			POrder = order;
			PCompareFrequencies = comparFrequencies;
		}

        /// <summary>
        /// This method performs the actual comparison.
        /// </summary>
        /// <param name="x">ListViewItem 1</param>
        /// <param name="y">ListViewItem 2</param>
        /// <returns>0 if x = y, 1 if x > y, and -1 if x < y.</returns>
		public int Compare(object x, object y)
		{
			int returnVal = 0;
			// Frequency order follows the enum's integer values, not the alphabetical order of the
			// names.
			if (PCompareFrequencies)
			{
				// Both items must be ListViewItems with at least PCol+1 subitems, or the cast or
				// index throws.
				Frequency freq1 = GetFrequency(((ListViewItem) x).SubItems[PCol].Text);
				Frequency freq2 = GetFrequency(((ListViewItem) y).SubItems[PCol].Text);
				int value1 = (int) freq1;
				int value2 = (int) freq2;
				if (value1 == value2)
					returnVal = 0;
				else if (value1 > value2)
					returnVal = 1;
				else
					returnVal = -1;
			}
			else
			{
				// Culture-sensitive text comparison; a null text sorts before any other text.
				returnVal = String.Compare(((ListViewItem) x).SubItems[PCol].Text, ((ListViewItem) y).SubItems[PCol].Text);
			}

            // Determine whether the sort order is descending.
			if (POrder == SortOrder.Descending)
				// Invert the value returned by the comparison.
				returnVal *= -1;

			// Any order other than Descending, including None, sorts ascending.
			return returnVal;
		}

		/// <summary>
		/// Converts a frequency name to its frequency value
		/// </summary>
		/// <param name="frequencyText">the name of the frequency</param>
		/// <returns></returns>
		protected Frequency GetFrequency(string frequencyText)
		{
			// Sets the default frequency of the file to almost never.
            Frequency returnVal = Frequency.Almost_Never;
			// Matching is exact and case-sensitive, with underscores as in the enum names; any
			// other text, including an empty string, falls back to Almost_Never.
			switch(frequencyText)
			{
				case "Constantly":
					returnVal = Frequency.Constantly;
					break;
				case "Very_Frequently":
					returnVal = Frequency.Very_Frequently;
					break;
				case "Frequently":
					returnVal = Frequency.Frequently;
					break;
				case "Commonly":
					returnVal = Frequency.Commonly;
					break;
				case "Regularly":
					returnVal = Frequency.Regularly;
					break;
				case "Occasionally":
					returnVal = Frequency.Occasionally;
					break;
				case "Infrequently":
					returnVal = Frequency.Infrequently;
					break;
				case "Rarely":
					returnVal = Frequency.Rarely;
					break;
				case "Very_Rarely":
					returnVal = Frequency.Very_Rarely;
					break;
				case "Almost_Never":
					returnVal = Frequency.Almost_Never;
					break;
				case "Never_or_Almost_Never":
					returnVal = Frequency.Never_or_Almost_Never;
					break;
			}
			return returnVal;
		}
	}
}
