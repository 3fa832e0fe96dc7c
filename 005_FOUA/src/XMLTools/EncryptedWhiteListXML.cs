/*
 * Every read decrypts and parses the whole file again through Load, and a missing file counts as
 * an empty list. Adding a program first checks for a duplicate, then appends the element and
 * rewrites the entire file encrypted.
 */
using System;
using System.IO;
using System.Xml;
using ProcessManager.XMLTools;

namespace FOUA.XMLTools
{
    /// <summary>
    /// The programs the user said he uses, kept in an XML file encrypted with Cipher:
    /// &lt;WhiteList&gt;&lt;Program Name="..." Path="..." /&gt;&lt;/WhiteList&gt;.
    /// </summary>
    public class EncryptedWhiteListXML
    {
        private string fileName;

        public EncryptedWhiteListXML(string fileName)
        {
            this.fileName = fileName;
        }

        public void AddProgramToEncryptedFile(string appName, string imagePath)
        {
            // A pair that is already listed is skipped, so the file never holds duplicates, and
            // reading it twice per add costs two decryptions.
            if (IsProgramInEncryptedFile(appName, imagePath))
                return;
            XmlDocument doc = Load();
            XmlElement program = doc.CreateElement("Program");
            program.SetAttribute("Name", appName);
            program.SetAttribute("Path", imagePath);
            doc.DocumentElement.AppendChild(program);
            // Replaces the whole file with the new encrypted document rather than appending to it.
            Cipher.CreateFileEncrypt(doc.OuterXml, fileName);
        }

        public bool IsProgramInEncryptedFile(string appName, string imagePath)
        {
            foreach (XmlElement program in Load().DocumentElement.GetElementsByTagName("Program"))
            {
                // Names must match exactly, while paths ignore case, so "C:\App.exe" matches
                // "c:\app.exe".
                if (program.GetAttribute("Name") == appName &&
                    string.Equals(program.GetAttribute("Path"), imagePath, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            // Without a file, an empty root is returned, so the first add creates the file.
            if (File.Exists(fileName))
                doc.LoadXml(Cipher.GetPlainTextforDecryptFile(fileName));
            else
                doc.LoadXml("<WhiteList />");
            return doc;
        }
    }
}
