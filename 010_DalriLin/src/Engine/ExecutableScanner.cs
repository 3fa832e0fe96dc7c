/*
 * Finds executable paths from UserAssist entries, running processes and configured folders, and
 * raises OnFileDiscovered for each, so subscribers such as the analysis engine handle each path as
 * it is found. RunScan dereferences ExecutableScannerOptions and StatusCallback without null
 * checks, so both must be set before it is called. A cancel flag, set through the shared
 * cancellation manager, is checked in every source loop and cleared at the end of RunScan.
 * Progress goes out through per-category StatusCallback counters and through directory events
 * during folder recursion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SecurityCloudLib;
using System.IO;
using Ninject;
using FOUA;
using System.Diagnostics;
using log4net;
using System.Runtime.InteropServices;

namespace DalriLin.Engine
{
    public class ExecutableScanner : IExecutableScanner
    {
        #region IExecutableScanner Members

        public event IntDelegate OnScanProgress;
        public event IntDelegate OnDirectoriesDiscovered;
        public event IntDelegate OnDirectoriesScanned;
        public event StringDelegate OnFileDiscovered;
        public event SimpleDelegate OnScanFinished;

        public ExecutableScannerOptions ExecutableScannerOptions { get; set; }

        [Inject]
        public IStatusCallback StatusCallback { get; set; }

        #endregion

        private ICancellationManager cancellationMgr = null;

        /// <summary>
        /// Written from the cancellation event and read by every loop here, so one Cancel stops
        /// whichever source is running.
        /// </summary>
        private bool cancel = false;

        /// <summary>
        /// Paths reported in the current scan, cleared at the start of each RunScan; UserAssist
        /// uses it to skip repeats and folder scans append to it.
        /// </summary>
        List<string> results = new List<string>();

        public ExecutableScanner()
        {
            cancellationMgr =
            KernelContainer.Kernel.Get<ICancellationManager>();

            if (cancellationMgr != null)
                cancellationMgr.OnCancelled +=
                    (obj, e) => { cancel = true; };
        }

        /// <summary>
        /// Sources are scanned in a fixed order: UserAssist always runs, then processes only if
        /// enabled, then the configured folders. OnScanFinished fires even after a cancel.
        /// Each scan reports every path it finds, whatever earlier scans found.
        /// </summary>
        public void RunScan()
        {
            results.Clear();
            FindExecutablesInUserAssist();

            if (this.ExecutableScannerOptions.ScanProcesses)
                FindExecutablesFromProcs();

            foreach(string folder in
              this.ExecutableScannerOptions.GetFoldersToScan())
            {
                FindExecutablesInFolder(folder);
            }

            if (OnScanFinished != null)
                OnScanFinished();

            this.StatusCallback.Reset();
            // Cleared only after every source has returned, so all sources of the cancelled scan
            // see it; a Cancel arriving between scans stays set into the next one.
            if (cancel)
                cancel = false;

        }

        private void FindExecutablesInUserAssist()
        {
            if (cancel)
                return;

            List<string> allPaths = new List<string>();

            Frquency_of_Use.Initialize();
            foreach (UserAssistEntry Programinfo in
                Frquency_of_Use.UserAssistEntries)
            {
                if (cancel)
                    break;

                string path = Programinfo.ReadableName;
                string takeindex = "";

                // Names starting with ':' are skipped, and names starting with '{' are read as a
                // braced known-folder GUID followed by a relative path. For a 38-character braced
                // GUID followed by "\tool.exe", the first '}' is at index 37, so index is 38, guid
                // takes those 38 characters and the known folder path is joined with "\tool.exe".
                // Names with neither prefix leave takeindex empty and fail the File.Exists check
                // below.
                if (path.StartsWith(":"))
                {
                    continue;
                }
                else if (path.StartsWith("{"))
                {
                    int index = path.IndexOf("}") + 1;
                    string guid = path.Substring(0, index);
                    path = path.Remove(0, index);
                    string knownfolderpath = GetKnownFolder(new Guid(guid));
                    takeindex = knownfolderpath + path;
                }
                if (!File.Exists(takeindex))
                {
                    continue;
                }
                allPaths.Add(takeindex);
            }

            // The remaining count covers all collected paths, including repeats that the loop
            // below skips.
            if(allPaths.Count > 0)
                StatusCallback.IncrementRemainingItems(
                  "UserAssist", allPaths.Count);

            foreach (string FilePath in allPaths)
            {
                // A program listed twice in UserAssist is raised only once.
                if (!results.Contains(FilePath))
                {
                    if (cancel)
                        return;

                    if (OnFileDiscovered != null)
                        OnFileDiscovered(FilePath);

                    results.Add(FilePath);
                }
            }
        }

        

        private void FindExecutablesInFolder(string folderPath)
        {
            if (cancel)
                return;

            if (string.IsNullOrEmpty(folderPath) ||
                !Directory.Exists(folderPath))
                return;

            if (!IsFolderIncluded(folderPath))
                return;

            try
            {
                FileInfo[] fileInfoList = 
                    new DirectoryInfo(folderPath).GetFiles("*.exe");

                // The remaining count uses every .exe found, before startup-item exclusion filters
                // any out.
                if (fileInfoList != null && fileInfoList.Length > 0)
                    this.StatusCallback.IncrementRemainingItems(
                      "Executables", fileInfoList.Length);

                for (int i = 0; i < fileInfoList.Length; i++)
                {
                    if (cancel)
                        return;

                    FileInfo fileInfo = fileInfoList[i];
                    if (!IsFileIncluded(fileInfo.FullName))
                        continue;

                    results.Add(fileInfo.FullName);

                    if (this.OnFileDiscovered != null)
                        this.OnFileDiscovered(fileInfo.FullName);

                    if (this.StatusCallback != null)
                        this.StatusCallback.ReportProgress(
                            "Executable scanner found: " + fileInfo.FullName);

                    this.StatusCallback.IncrementCompletedItem("Executables", 1);
                }
            }
            catch (Exception ex)
            {
                // An unreadable folder is logged, and its subfolders are still tried below.
                ILog logger = LogManager.GetLogger("");
                logger.Error(ex.ToString());
            }

            // Depth-first: each child folder's whole subtree is scanned before its next sibling,
            // and the folder and exclusion checks rerun at every level, so the children of an
            // excluded folder are never visited.
            if (this.ExecutableScannerOptions.IncludeChildDirectories)
            {
                try
                {
                    string[] list = Directory.GetDirectories(folderPath);

                    if (this.OnDirectoriesDiscovered != null)
                        this.OnDirectoriesDiscovered(list.Length);

                    for (int i = 0; i < list.Length; i++)
                    {
                        FindExecutablesInFolder(list[i]);

                        // Checked after each child returns, so a cancel deep in the tree unwinds
                        // every level without scanning more siblings.
                        if (cancel)
                            return;

                        if (this.OnDirectoriesScanned != null)
                            this.OnDirectoriesScanned(1);               
                    }
               
                }
                catch (Exception ex)
                {
                    ILog logger = LogManager.GetLogger("");
                    logger.Error(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Case-sensitive substring checks; any path containing either marker, and so every folder
        /// beneath it, is left out.
        /// </summary>
        private bool IsFolderIncluded(string path)
        {
            if (path.Contains("$hf_mig$"))
                return false;

            else if (path.Contains("ie7updates"))
                return false;

            return true;
        }

        private void FindExecutablesFromProcs()
        {
            if (cancel)
                return;

            Process[] processList = Process.GetProcesses();

            // The remaining count includes every process, even those whose module can't be read
            // below.
            if(processList != null && processList.Length > 0)
                this.StatusCallback.IncrementRemainingItems(
                  "Processes", processList.Length);

            List<string> list = new List<string>();

            foreach (Process p in processList)
            {
                try
                {
                    if (cancel)
                        return;

                    // Reading MainModule throws for processes that can't be inspected, such as
                    // ones the current account may not access; these are traced and skipped
                    // without counting them as completed.
                    list.Add(p.MainModule.FileName);

                    if (this.OnFileDiscovered != null)
                        this.OnFileDiscovered(p.MainModule.FileName);

                    this.StatusCallback.IncrementCompletedItem("Processes", 1);
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(
                        "Failed to inspect file: " + ex);
                }
            }
        }

        private bool IsFileIncluded(string path)
        {
            // A file is excluded only when the option is on and the startup check reports it; with
            // the option off, the startup check isn't called.
            if(ExecutableScannerOptions.ExcludeStartupItems &&
                Frquency_of_Use.GetIfProcessLoadsAtStartup(path))
                return false;

            return true;
        }


        /// <summary>
        /// Returns null when the lookup fails or shell32 lacks the entry point.
        /// </summary>
        public string GetKnownFolder(Guid id)
        {
            return Frquency_of_Use.GetKnownFolder(id);
        }

    }
}
