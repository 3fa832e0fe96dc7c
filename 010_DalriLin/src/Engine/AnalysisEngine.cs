/*
 * Runs each file path through the registered analyzers in registration order, reporting progress
 * and logging analyzer failures. The engine subscribes to the scanner's file-discovered event, so
 * every path the scanner raises is analyzed synchronously before the scanner moves on. A shared
 * cancellation manager sets a private flag that stops the analyzer loop for the current file, and
 * analyzer names act as unique keys for registration and lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SecurityCloudLib;
using Ninject.Extensions.Logging;
using Ninject;

namespace DalriLin.Engine
{
    public class AnalysisEngine : SecurityCloudLib.IAnalysisEngine
    {
        private IExecutableScanner exeScanner;
        private ICancellationManager cancellationMgr = null;

        [Inject]
        public IStatusCallback StatusCallback { get; set; }

        [Inject]
        public ILogger Logger { get; set; }

        private List<IFileAnalyzer> analyzers =
            new List<IFileAnalyzer>();
        
        /// <summary>
        /// Set by the cancellation event and read between analyzers; it is cleared when acted on,
        /// so it ends only one file's loop.
        /// </summary>
        private bool cancel = false;

        /// <summary>
        /// Resolving from the kernel here requires DalriLinModule to be loaded first. Because of the
        /// singleton bindings, this engine and the scanner share one cancellation manager, so one
        /// Cancel call sets both flags.
        /// </summary>
        public AnalysisEngine()
        {
            exeScanner = KernelContainer.Kernel.Get<IExecutableScanner>();
            exeScanner.OnFileDiscovered += new StringDelegate(exeScanner_OnFileDiscovered);

            cancellationMgr = KernelContainer.Kernel.Get<ICancellationManager>();
            cancellationMgr.OnCancelled +=
                (obj, e) => { cancel = true; };     
        }

        void exeScanner_OnFileDiscovered(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;

            AnalyzeFile(path);
        }

        #region IAnalysisEngine Members

        public void AnalyzeFile(string path)
        {
            // A cancel from before this file belongs to an earlier file or scan.
            cancel = false;
            foreach (IFileAnalyzer analyzer in analyzers)
            {
                try
                {
                    // Checked before each analyzer, so a cancel lets the running analyzer finish
                    // and skips the rest; with three analyzers and a cancel during the first, the
                    // second and third don't run.
                    if (cancel)
                    {
                        cancel = false;
                        break;
                    }

                    string str = string.Format("Analyzing {0} using {1}", 
                       path, analyzer.AnalyzerName);

                    if (this.StatusCallback != null)
                        this.StatusCallback.ReportProgress(str);
                    
                    analyzer.AnalyzeFile(path);
                }
                catch (Exception ex)
                {
                  // A failing analyzer is logged and the loop goes on to the next one, so one
                  // fault doesn't stop the others for this file.
                  Logger.Error(ex, "Analyzer error");
                }
            }
        }
      
        public void RegisterAnalyzer(IFileAnalyzer analyzer)
        {
            if (analyzer == null)
                throw new ArgumentNullException("analyzer");

            // This uniqueness check keeps GetAnalyzerByName's SingleOrDefault from ever seeing two
            // matches.
            if (GetAnalyzerByName(analyzer.AnalyzerName) != null)
                throw new ArgumentException("analyzer with the name registered");

            analyzers.Add(analyzer);
        }

        public void UnregisterAnalyzer(IFileAnalyzer analyzer)
        {
            if (analyzer == null)
                throw new ArgumentNullException("analyzer");

            if (analyzers.Contains(analyzer))
                analyzers.Remove(analyzer);
        }

        public IFileAnalyzer GetAnalyzerByName(string name)
        {
            return analyzers.SingleOrDefault(a => a.AnalyzerName == name);
        }

        #endregion
    }
}
