using System.Xml;

namespace ProcessManager.XMLTools
{
	/// <summary>
	/// Archivo XML por secciones: &lt;profile&gt;&lt;section name="S"&gt;&lt;entry name="E"&gt;valor&lt;/entry&gt;...
	/// </summary>
	public class Xml
	{
		protected string PFileName;
		protected XmlDocument PDocument = new XmlDocument();

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="fileName">El archivo local, leído cuando no hay contenido</param>
		/// <param name="fileContent">El contenido XML (de la nube) o vacío</param>
		public Xml(string fileName, string fileContent)
		{
			PFileName = fileName;
			if (string.IsNullOrEmpty(fileContent))
				PDocument.Load(fileName);
			else
				PDocument.LoadXml(fileContent);
		}

		/// <summary>
		/// Dame el valor de una entrada de una sección
		/// </summary>
		/// <returns>El texto de la entrada, o null si no existe</returns>
		public object GetValue(string section, string entry)
		{
			XmlNode node = PDocument.SelectSingleNode(EntryPath(section, entry));
			return node == null ? null : node.InnerText;
		}

		/// <summary>
		/// Cambia (o crea) el valor de una entrada y guarda el archivo
		/// </summary>
		public void SetValue(string section, string entry, object value)
		{
			XmlElement root = PDocument.DocumentElement;
			if (root == null)
				root = (XmlElement)PDocument.AppendChild(PDocument.CreateElement("profile"));
			XmlElement sectionNode = (XmlElement)root.SelectSingleNode("section[@name='" + section + "']");
			if (sectionNode == null)
			{
				sectionNode = (XmlElement)root.AppendChild(PDocument.CreateElement("section"));
				sectionNode.SetAttribute("name", section);
			}
			XmlElement entryNode = (XmlElement)sectionNode.SelectSingleNode("entry[@name='" + entry + "']");
			if (entryNode == null)
			{
				entryNode = (XmlElement)sectionNode.AppendChild(PDocument.CreateElement("entry"));
				entryNode.SetAttribute("name", entry);
			}
			entryNode.InnerText = value == null ? string.Empty : value.ToString();
			PDocument.Save(PFileName);
		}

		static string EntryPath(string section, string entry)
		{
			return "/profile/section[@name='" + section + "']/entry[@name='" + entry + "']";
		}
	}
}
