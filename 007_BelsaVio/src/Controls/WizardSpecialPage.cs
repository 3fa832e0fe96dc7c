/*
 * Base for wizard pages that carry a banner image; setting the image repaints the owning wizard,
 * if there is one, so it is redrawn.
 */
using System.ComponentModel;

namespace BelsaVio.Controls
{
	public class WizardSpecialPage : WizardBasePage
	{
		protected System.Drawing.Image  PBannerImage;

		[Description("The image that will be displayed on the left region of the Wizard")]
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public System.Drawing.Image BannerImage
		{
			get{ return(PBannerImage);}
			set
			{ 
				PBannerImage = value; 
				if (OwnerWizard != null)
					OwnerWizard.Invalidate();
			}
		}
	}
}
