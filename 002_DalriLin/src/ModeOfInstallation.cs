namespace DalriLin
{
	/// <summary>
	/// How the program was installed: a Consumer installation must be registered before use.
	/// </summary>
	public enum ModeOfInstallation
	{
		Consumer,
		OEM
	}
}
