/*
 * A special wizard page that keeps a finish text; setting it repaints the page only while it is
 * the current one.
 */
using System.ComponentModel;

namespace BelsaVio.Controls
{
	public class WizardFinishPage : WizardSpecialPage
	{
		
		protected string PFinishText;

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The text that informs the user that they have completed the wizard.")]
		public string FinishText
		{
			get
			{ return(PFinishText); }
			set
			{ 
				PFinishText = value; 
				if (IsCurrentPage)
					this.Invalidate(); 
			}
		}
	}
}
