using System.ComponentModel;

namespace BelsaVio.Controls
{
	/// <summary>
	/// An inner page of a wizard, between the introduction and the finish pages.
	/// </summary>
	public class WizardPage : WizardBasePage
	{
		protected System.Drawing.Image  PTopBandImage;

		[Description("The image that will be displayed on the top band of the Wizard")]
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public System.Drawing.Image TopBandImage
		{
			get{ return(PTopBandImage);}
			set{ PTopBandImage = value;}
		}
	}
}
