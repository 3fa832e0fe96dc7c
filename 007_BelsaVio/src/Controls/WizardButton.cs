using System.Windows.Forms;

namespace BelsaVio.Controls
{
	/// <summary>
	/// A Back, Next or Cancel button of a Wizard. The renderer places it in the footer.
	/// </summary>
	public class WizardButton : Button
	{
	}
}
