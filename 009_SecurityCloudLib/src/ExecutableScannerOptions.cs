/*
 * Collects scan roots and flags for an executable scanner. Callers add folders singly or in groups
 * (Program Files, the Start Menu programs folder, the system folder, every logical drive) and read
 * them back with GetFoldersToScan. By default child directories and processes are included and
 * startup items are not excluded. Nothing removes duplicates, so calling two adders that cover the
 * same folder lists it twice.
 */
using System;
using System.Collections.Generic;

namespace SecurityCloudLib
{
    public class ExecutableScannerOptions
    {
        // Directories to scan
        private List<string> foldersToScan = new List<string>();

        // Scan the child folders?
        private bool childDirs = true;

        // Include processes in the analysis
        private bool scanProcs = true;

        public bool IncludeChildDirectories
        {
            get
            {
                return childDirs;
            }
            set
            {
                childDirs = value;
            }
        }

        public bool ScanProcesses
        {
            get
            {
                return scanProcs;
            }
            set
            {
                scanProcs = value;
            }
        }

        public bool ExcludeStartupItems { get; set; }

        public ExecutableScannerOptions()
        {
            ExcludeStartupItems = false;
        }

        public void AddFolder(string path)
        {
            foldersToScan.Add(path);
        }

        public void AddProgramFolders()
        {
            // In a 32-bit process on 64-bit Windows this reports the "(x86)" folder; removing the
            // last 6 characters, the space plus "(x86)", turns "C:\Program Files (x86)" into
            // "C:\Program Files".
            string programFolders = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            foldersToScan.Add(programFolders);

            // When the "(x86)" folder is reported, also add the plain "Program Files" folder
            if (programFolders.EndsWith("(x86)"))
                foldersToScan.Add(programFolders.Remove(programFolders.Length - 6));

            // Also adds the current user's Start Menu Programs folder.
            foldersToScan.Add(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
        }

        public void AddWindowsFolder()
        {
            foldersToScan.Add(Environment.GetFolderPath(Environment.SpecialFolder.System));
        }
        
        public void AddAllDrives()
        {
            // Each drive root such as "C:\" is added as is, with no check that the drive is ready.
            string[] drives = Environment.GetLogicalDrives();

            foreach (string d in drives)
            {
                foldersToScan.Add(d);
            }
        }

        /// <summary>
        /// Returns the list field itself, so a caller's changes to it change these options.
        /// </summary>
        public List<string> GetFoldersToScan()
        {
            return foldersToScan;
        }
    }
}
