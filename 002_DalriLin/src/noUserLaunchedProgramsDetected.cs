using System;
using System.Windows.Forms;

namespace DalriLin
{
	/// <summary>
	/// Alert shown on the results page when the analysis found no program launched by the user.
	/// </summary>
	public class noUserLaunchedProgramsDetected : System.Windows.Forms.Form
	{
		public noUserLaunchedProgramsDetected()
		{
			autoRunProgramDetected.InitializeAlert(this, "No User Launched Programs Detected",
				"The analysis found no program launched by the user in the chosen period.");
		}
	}
}
