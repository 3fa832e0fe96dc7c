// Stand-in for System.Management (WMI): the classes that only Windows has (Security Center
// products, services, user accounts) are kept in a plain XML state file, read at each query and
// written by Put and by the methods, so a second query sees the change.
// The file: the environment variable DALRILIN_WMI_STATE, else wmi-state.xml in the working
// folder, else wmi-state.xml beside this assembly (the build puts the shipped one there).
// Its form: <wmi><namespace name="root\SecurityCenter2"><AntiVirusProduct displayName="..."
// productState="266240" />...</namespace>...</wmi>: one element per instance, named by its class,
// one attribute per property. True/False are read as booleans, digits as uint32, the rest as
// strings. Methods: Win32_Service.StopService (a running service becomes Stopped).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Management
{
    internal class StateFile : InstanceSource
    {
        private static readonly StateFile source = new StateFile();

        private static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("DALRILIN_WMI_STATE");
                if (!string.IsNullOrEmpty(path))
                    return path;
                if (File.Exists("wmi-state.xml"))
                    return Path.GetFullPath("wmi-state.xml");
                string assembly = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
                return Path.Combine(Path.GetDirectoryName(assembly), "wmi-state.xml");
            }
        }

        internal static List<ManagementObject> GetInstances(string space, string className)
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            int key = 0;
            foreach (XElement element in XDocument.Load(FilePath).Root.Descendants())
            {
                key++;
                if (element.Parent.Name.LocalName != "namespace"
                    || !string.Equals((string)element.Parent.Attribute("name"), space, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(element.Name.LocalName, className, StringComparison.OrdinalIgnoreCase))
                    continue;
                ManagementObject instance = new ManagementObject();
                instance.ClassName = element.Name.LocalName;
                instance.Source = source;
                instance.Key = key;
                foreach (XAttribute attribute in element.Attributes())
                    instance.Values[attribute.Name.LocalName] = Parse(attribute.Value);
                instances.Add(instance);
            }
            return instances;
        }

        private static object Parse(string value)
        {
            bool flag;
            uint number;
            if (bool.TryParse(value, out flag))
                return flag;
            if (value.Length > 0 && value.All(char.IsDigit) && uint.TryParse(value, out number))
                return number;
            return value;
        }

        internal override string[][] GetMethodSignature(string className, string methodName)
        {
            if (className == "Win32_Service" && methodName == "StopService")
                return new string[][] { new string[0], new string[0] };
            return null;
        }

        internal override uint Invoke(ManagementObject instance, string methodName, ManagementBaseObject inParameters, ManagementBaseObject outParameters)
        {
            // StopService; 6: the service is not active.
            if (!string.Equals(instance.Values["State"] as string, "Running", StringComparison.OrdinalIgnoreCase))
                return 6;
            instance.Values["State"] = "Stopped";
            instance.Values["Started"] = false;
            Put(instance);
            return 0;
        }

        internal override void Put(ManagementObject instance)
        {
            string path = FilePath;
            XDocument document = XDocument.Load(path);
            XElement element = document.Root.Descendants().ElementAt(instance.Key - 1);
            foreach (KeyValuePair<string, object> value in instance.Values)
                element.SetAttributeValue(value.Key, value.Value == null ? "" : value.Value.ToString());
            document.Save(path);
        }
    }
}
