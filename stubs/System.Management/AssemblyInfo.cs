// Stand-in for System.Management (WMI): the version the program's references ask for.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]
