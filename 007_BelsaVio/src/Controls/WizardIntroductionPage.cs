using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace BelsaVio.Controls
{
	/// <summary>
	/// Opening page of a wizard, with a banner image and an introduction text.
	/// </summary>
	public class WizardIntroductionPage : WizardSpecialPage
	{

		protected string PIntroductionText; 

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The text that informs the user of the purpose of the wizard.")]
		[Category("Appearance")]
		public string IntroductionText
		{
			get
			{ return(PIntroductionText); }
			// Repaints only while this page is showing. A hidden page picks up the new text when
			// it is next painted.
			set
			{ 
				PIntroductionText = value; 
				// if this is my current page, redraw me... Someone might change my text by code
				if (IsCurrentPage)
					this.Invalidate(); 
			}
		}


	}
}
