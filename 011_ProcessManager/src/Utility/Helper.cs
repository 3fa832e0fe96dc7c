using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ProcessManager;

namespace Utility
{
	/// <summary>
	/// Accesos directos (.lnk) del escritorio y del menú de inicio, del usuario y comunes
	/// </summary>
	public static class Helper
	{
		/// <summary>
		/// Dame los accesos directos del escritorio
		/// </summary>
		public static List<ShortcutDetails> ShortcutFilesDesktop
		{
			get
			{
				return GetShortcuts(Environment.SpecialFolder.DesktopDirectory, Environment.SpecialFolder.CommonDesktopDirectory);
			}
		}

		/// <summary>
		/// Dame los accesos directos del menú de inicio
		/// </summary>
		public static List<ShortcutDetails> ShortcutFilesStartMenu
		{
			get
			{
				return GetShortcuts(Environment.SpecialFolder.StartMenu, Environment.SpecialFolder.CommonStartMenu);
			}
		}

		static List<ShortcutDetails> GetShortcuts(params Environment.SpecialFolder[] folders)
		{
			List<ShortcutDetails> shortcuts = new List<ShortcutDetails>();
			foreach (Environment.SpecialFolder folder in folders)
			{
				string path = Environment.GetFolderPath(folder);
				if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
					continue;
				foreach (string file in Directory.GetFiles(path, "*.lnk", SearchOption.AllDirectories))
					shortcuts.Add(ReadShortcut(file));
			}
			return shortcuts;
		}

		/// <summary>
		/// Lee el destino y la descripción del acceso directo con WScript.Shell; sin él quedan vacíos
		/// </summary>
		static ShortcutDetails ReadShortcut(string file)
		{
			ShortcutDetails details = new ShortcutDetails();
			details.Name = Path.GetFileNameWithoutExtension(file);
			details.ShortcutPath = Path.GetDirectoryName(file);
			try
			{
				Type shellType = Type.GetTypeFromProgID("WScript.Shell");
				object shell = Activator.CreateInstance(shellType);
				object link = shellType.InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { file });
				details.Target = (string)link.GetType().InvokeMember("TargetPath", BindingFlags.GetProperty, null, link, null);
				details.Description = (string)link.GetType().InvokeMember("Description", BindingFlags.GetProperty, null, link, null);
			}
			catch { }
			return details;
		}
	}
}
