// Stand-in for the DalriLin cloud service, which cannot be had here: the operations of
// IDalriLinServiceInterface, worked out from the data files of one folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using DalriLin_Contracts.Interfaces;
using DalriLin_Contracts.Messages.Objects;

namespace CloudService
{
    /// <summary>
    /// One instance serves every call, one call at a time.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class DalriLinService : IDalriLinServiceInterface
    {
        /// <summary>The categories XML, in the format of ProcessManager's local Categories.xml.</summary>
        public const string CategoriesFileName = "Categories.xml";
        /// <summary>Crapware hashes, one a line; lines starting with # are comments.</summary>
        public const string HashesFileName = "CrapwareHashes.txt";
        /// <summary>"Don't use" hits, one program a line: count, a tab, the application name.</summary>
        public const string HitsFileName = "DontUsedHits.txt";
        /// <summary>Saved results, one a line, as DataContractSerializer XML.</summary>
        public const string ResultsFileName = "Results.txt";

        protected string PDataFolder;
        protected Dictionary<string, int> PHits = new Dictionary<string, int>();
        protected List<object> PResults = new List<object>();

        public DalriLinService(string dataFolder)
        {
            PDataFolder = dataFolder;
            if (File.Exists(DataFile(HitsFileName)))
                foreach (string line in File.ReadAllLines(DataFile(HitsFileName)))
                {
                    string[] parts = line.Split(new char[] { '\t' }, 2);
                    if (parts.Length == 2)
                        PHits[parts[1]] = int.Parse(parts[0]);
                }
        }

        public XElement GetCategoriesFile()
        {
            return XElement.Load(DataFile(CategoriesFileName));
        }

        public string[] GetHashesCrapware()
        {
            return File.ReadAllLines(DataFile(HashesFileName))
                .Select(line => line.Trim())
                .Where(line => line.Length > 0 && !line.StartsWith("#"))
                .ToArray();
        }

        /// <summary>
        /// The hit counts of the given names; names never hit are left out.
        /// </summary>
        public Dictionary<string, int> GetNumberUnUsedReports(string[] processes)
        {
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (string name in processes)
                if (PHits.ContainsKey(name))
                    counts[name] = PHits[name];
            return counts;
        }

        public bool HitProgramAsDontUsed(string programName)
        {
            PHits[programName] = PHits.ContainsKey(programName) ? PHits[programName] + 1 : 1;
            File.WriteAllLines(DataFile(HitsFileName), PHits.Select(hit => hit.Value + "\t" + hit.Key));
            return true;
        }

        public bool SaveProgramAnalyzerResult(ProgramAnalyzerResult pResult)
        {
            return Keep(pResult);
        }

        public bool SaveSecurityScanResult(SecurityAnalyzerResult pResult)
        {
            return Keep(pResult);
        }

        public bool SaveCrapwareAnalyzerResult(UnwantedAnalyzerResult pResult)
        {
            return Keep(pResult);
        }

        protected bool Keep(object result)
        {
            PResults.Add(result);
            StringWriter text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new DataContractSerializer(result.GetType()).WriteObject(writer, result);
            // Line breaks inside values become character references, so each result stays on one line.
            File.AppendAllText(DataFile(ResultsFileName), text.ToString().Replace("\r", "&#xD;").Replace("\n", "&#xA;") + Environment.NewLine);
            return true;
        }

        protected string DataFile(string fileName)
        {
            return Path.Combine(PDataFolder, fileName);
        }
    }
}
