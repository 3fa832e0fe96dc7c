using System.IO;
using System.Linq;
using System.Xml.Linq;
using CloudCommunication;
using DalriLin_Contracts.Messages.Objects;
using Xunit;

namespace DalriLin.Tests
{
    [Collection("CloudService")]
    public class CommunicationToolsTests
    {
        readonly CloudServiceFixture cloud;

        public CommunicationToolsTests(CloudServiceFixture cloud)
        {
            this.cloud = cloud;
        }

        [Fact]
        public void CategoriesXmlIsTheServiceDataFile()
        {
            File.WriteAllText(cloud.DataFile("Categories.xml"),
                "<profile><section name=\"Crapware\"><entry name=\"Threshold\">50</entry></section>" +
                "<section name=\"WeightedValues\"><entry name=\"ProcessLoadsAtStartup\">0,10</entry></section></profile>");

            XElement served = XElement.Parse(CommunicationTools.GetXMLFromWebService());
            // The SOAP body adds xmlns="" to the element it carries.
            served.Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
            Assert.True(XNode.DeepEquals(XElement.Load(cloud.DataFile("Categories.xml")), served));
        }

        [Fact]
        public void CrapwareHashesAreTheHashFileLines()
        {
            File.WriteAllLines(cloud.DataFile("CrapwareHashes.txt"),
                new[] { "# comment", "0cc175b9c0f1b6a831c399e269772661", "", "92eb5ffee6ae2fec3ad71c777531578f" });

            // The comment line and the empty line are expected to be left out, and the hashes are
            // expected to keep their file order.
            Assert.Equal(new[] { "0cc175b9c0f1b6a831c399e269772661", "92eb5ffee6ae2fec3ad71c777531578f" },
                CommunicationTools.GetHashesCrapware());
        }

        [Fact]
        public void DontUseHitsAreCountedAndSurviveARestart()
        {
            Assert.True(CommunicationTools.HitProgramAsDontUsed("Game Launcher"));
            Assert.True(CommunicationTools.HitProgramAsDontUsed("Game Launcher"));
            // The restart between the two hits and the read shows that the count of 2 is stored,
            // not held only in the running process. A name never hit is absent from the result
            // rather than counted as 0.
            cloud.Stop();
            cloud.Start();

            var counts = CommunicationTools.GetNumberUnUsedReports(new[] { "Game Launcher", "Text Editor" });
            Assert.Equal(2, counts["Game Launcher"]);
            Assert.False(counts.ContainsKey("Text Editor"));
        }

        [Fact]
        public void SavedResultsAreWrittenToTheResultsFile()
        {
            Assert.True(CommunicationTools.SaveCrapwareResults(new UnwantedAnalyzerResult
            {
                Programs = new[] { new ProcessResult { ProcessName = "toolbar", CrapwarePercent = 100 } }
            }));
            Assert.True(CommunicationTools.SaveFrequencyResults(new ProgramAnalyzerResult
            {
                Programs = new[] { new DalriLin_Contracts.Messages.Objects.ProgramResult { ProgramName = "editor", FrequencyResult = "Rarely" } }
            }));
            Assert.True(CommunicationTools.SaveSecurityResults(new SecurityAnalyzerResult { Result = new SecurityResult { Telnet = true } }));

            string[] lines = File.ReadAllLines(cloud.DataFile("Results.txt"));
            // There is one line per save, in the order of the calls: crapware, frequency, then
            // security, with each result written as XML on its own line.
            Assert.Equal(3, lines.Length);
            Assert.Contains("<CrapwarePercent>100</CrapwarePercent>", lines[0]);
            Assert.Contains("<FrequencyResult>Rarely</FrequencyResult>", lines[1]);
            Assert.Contains("<Telnet>true</Telnet>", lines[2]);
        }

        [Fact]
        public void EveryCallReturnsItsFailureValueWhileTheServiceIsStopped()
        {
            cloud.Stop();
            try
            {
                // The failure values are an empty string for the XML, null for the hashes and the
                // counts, and false for each call that sends.
                Assert.Equal(string.Empty, CommunicationTools.GetXMLFromWebService());
                Assert.Null(CommunicationTools.GetHashesCrapware());
                Assert.Null(CommunicationTools.GetNumberUnUsedReports(new[] { "Text Editor" }));
                Assert.False(CommunicationTools.HitProgramAsDontUsed("Text Editor"));
                Assert.False(CommunicationTools.SaveCrapwareResults(new UnwantedAnalyzerResult()));
                Assert.False(CommunicationTools.SaveFrequencyResults(new ProgramAnalyzerResult()));
                Assert.False(CommunicationTools.SaveSecurityResults(new SecurityAnalyzerResult()));
            }
            finally
            {
                // The restart is in finally so that a failed assertion still leaves the service
                // running for the other tests of the collection.
                cloud.Start();
            }
        }
    }
}
