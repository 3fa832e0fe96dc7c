using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using Ninject.Extensions.Logging;
using FOUA;
using SecurityCloudLib;
using DalriLin_Contracts.Messages.Objects;
using System.Drawing;
using CloudCommunication;

namespace DalriLin.FrequencyUsageModule
{
    /// <summary>
    /// Analyzer that records usage frequency, icon, uninstall command and disk and memory footprint
    /// for programs launched within the sampling window.
    /// </summary>
    public class FrequencyAnalyzer : IFileAnalyzer
    {
        public event StringDelegate OnFileAnalyzed;

        public event StringDelegate OnStartingUploadingResults;

        public event StringDelegate OnFinishedUploadingResults;

        [Ninject.Inject]
        public ILogger Logger { get; set; }

        [Ninject.Inject]
        public ICancellationManager CancellationMgr { get; set; }

        public int DaysToSample { get; set; }

        private bool cancel = false;

        private Dictionary<string, FrequencyResult> analysisResults = new Dictionary<string, FrequencyResult>();

        /// <summary>
        /// Defaults to a 90-day window. Injection must run before the cancellation hook is
        /// attached, since CancellationMgr is set by the kernel.
        /// </summary>
        public FrequencyAnalyzer()
        {
            this.DaysToSample = 90;
            KernelContainer.Inject(this);
            if(this.CancellationMgr != null)
                this.CancellationMgr.OnCancelled += (e, p) => { this.cancel = true; }; 
        }

        public string AnalyzerName
        {
            get { return "FrequencyAnalyzer"; }
        }

        /// <summary>
        /// Adds a result only for programs with user launches in the window that are not marked to
        /// forget. Any failure is logged and the program is skipped, but OnFileAnalyzed is raised
        /// in every case.
        /// </summary>
        public void AnalyzeFile(string path)
        {

            FrequencyResult result = new FrequencyResult();

            try
            {

                bool hasProcessLaunches = Frquency_of_Use.HasProcessUserLaunches(path, this.DaysToSample);

                if (hasProcessLaunches)
                {

                    result.Name = Frquency_of_Use.GetApplicationName(path);
                    result.Path = path;

                    // "Programs to Forget" are those programs that the user has marked to be forgotten and will not appear in the report
                    if (!Frquency_of_Use.IsProgramMarkedToForget(result.Name, result.Path))
                    {

                        result.ResultDate = DateTime.Now;

                        // Falls back to the large icon when no small icon is found.
                        Icon programIconSmall = Frquency_of_Use.GetSmallIconFromProgram(path);

                        if (programIconSmall == null)
                            programIconSmall = Frquency_of_Use.GetLargeIconFromProgram(path);

                        result.Icon = programIconSmall.ToBitmap();
                        FrequencyInformation freqInfo = Frquency_of_Use.GetFrecuency(path, this.DaysToSample);
                        result.FrequencyOfUse = freqInfo.FrequencyOfUse;
                        result.MethodUsed = freqInfo.GetMethodUsed;

                        result.UninstallString = Frquency_of_Use.GetUninstallString(path);
                        result.AppFootprint = Frquency_of_Use.GetTotalFootPrint(path);

                        // Converts bytes to megabytes, e.g. 5,242,880 bytes becomes 5. Zero or
                        // negative totals are left unconverted.
                        if (result.AppFootprint > 0)
                            result.AppFootprint = Util.Truncate((result.AppFootprint / 1024f) / 1024f);

                        // Memory is summed over all running processes whose name matches the file
                        // name without extension; with none running the sum is 0.
                        var processes = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path));
                        var frequency = processes.Sum(p => Frquency_of_Use.GetMemoryUsageInMB(p));

                        result.MemFootprint = frequency;
 
                        // Dictionary.Add throws on a path analyzed twice in one scan; the catch
                        // below logs it and the earlier result stays.
                        this.analysisResults.Add(path, result);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error("Frequency analysis failed" + ex.ToString());
            }

            if (this.OnFileAnalyzed != null)
                this.OnFileAnalyzed(path);
        }

        public object GetAnalysisResults(string path)
        {

            // Returns null when the path produced no result, including skipped or failed programs.
            if (this.analysisResults.ContainsKey(path))
                return this.analysisResults[path];

            return null;
        }

        public List<object> GetFullAnalysisResults()
        {

            List<object> results = null;

            // Returns a new list, so callers may change it without touching the stored results.
            results = new List<object>(analysisResults.Values.ToArray());

            return results;

        }


        /// <summary>
        /// Builds a report from all stored results and uploads it, raising start and finish events
        /// with a status message. Each event is followed by a pause only when a handler is
        /// attached. The results are then dropped, so the next scan starts from none.
        /// </summary>
        public void SaveResults()
        {

            if (this.OnStartingUploadingResults != null)
            {
                this.OnStartingUploadingResults("Uploading Results Started");
                System.Threading.Thread.Sleep(1500);
            }

            ProgramAnalyzerResult report = new ProgramAnalyzerResult();

            string hostName = Dns.GetHostName();
            // Uses the first address the host name resolves to, whatever its address family.
            string IP = Dns.GetHostAddresses(hostName).GetValue(0).ToString();

            report.UserIP = IP;

            string scanTime = DateTime.Now.ToString();
            report.ScannerDateTime = scanTime;

            List<DalriLin_Contracts.Messages.Objects.ProgramResult> reportPrograms = new List<DalriLin_Contracts.Messages.Objects.ProgramResult>();
            DalriLin_Contracts.Messages.Objects.ProgramResult program;

            foreach (FrequencyResult result in this.analysisResults.Values)
            {
                program = new DalriLin_Contracts.Messages.Objects.ProgramResult();
                program.ProgramName = result.Name;
                program.ProgramPath = result.Path;
                program.FrequencyResult = result.FrequencyOfUse.ToString();
                program.MethodUsed = result.MethodUsed;

                reportPrograms.Add(program);
            }

            report.Programs = reportPrograms.ToArray();
            this.analysisResults.Clear();

            // The finish message reports the count of programs sent, or a failure if the upload
            // returns false.
            string msgToShow = CommunicationTools.SaveFrequencyResults(report) ? "Results uploaded correctly(" + reportPrograms.Count.ToString() + " programs)!!!" : "Uploading results failed!!!";

            if (this.OnFinishedUploadingResults != null)
            {
                this.OnFinishedUploadingResults(msgToShow);
                System.Threading.Thread.Sleep(2000);
            }

        }

    }
}
