using System.Windows.Forms.Design;

namespace BelsaVio.DesignTime
{
	/// <summary>
	/// Designer of the Wizard, named by its Designer attribute. Pages and buttons dropped on the
	/// wizard become its child controls.
	/// </summary>
	public class WizardDesigner : ParentControlDesigner
	{
	}
}
