using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using CloudCommunication;
using FOUA.XMLTools;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;

namespace FOUA
{
    /// <summary>
    /// How often the user uses his programs, from the UserAssist data Windows keeps, and what the
    /// scanners need to know of a program: its name, uninstall string, icons, footprint.
    /// </summary>
    public static partial class Frquency_of_Use
    {
        const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        const string RunOnceKey = @"Software\Microsoft\Windows\CurrentVersion\RunOnce";
        const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        const string WhiteListFile = "whitelist.xml";

        static List<UserAssistEntry> userAssistEntries = null;
        static List<string> messagesList = new List<string>();

        /// <summary>
        /// Log lines of the latest GetFrecuency and HasProcessUserLaunches calls.
        /// </summary>
        public static List<string> MessagesList
        {
            get { return messagesList; }
        }

        /// <summary>
        /// The UserAssist entries read by Initialize, or read now when not initialized.
        /// </summary>
        public static IEnumerable<UserAssistEntry> UserAssistEntries
        {
            get { return Entries; }
        }

        static List<UserAssistEntry> Entries
        {
            get { return userAssistEntries ?? UserAssistEntry.ReadAll(); }
        }

        /// <summary>
        /// Reads the UserAssist data once for the calls that follow; may be called again.
        /// </summary>
        public static void Initialize()
        {
            userAssistEntries = UserAssistEntry.ReadAll();
        }

        public static void UnInitialize()
        {
            userAssistEntries = null;
        }

        #region Frequency of use

        /// <summary>
        /// Bands the program by its UserAssist data of the last sampleDays days: by its share of
        /// the user's focus time (URTB) when Windows recorded its focus time, else by its launches
        /// per day of use (ULB).
        /// </summary>
        public static FrequencyInformation GetFrecuency(string imagePath, int sampleDays)
        {
            DateTime now = DateTime.Now;
            DateTime start = now.AddDays(-sampleDays);
            List<UserAssistEntry> used = UsedSince(start);
            UserAssistEntry program = used.Find(e => e.IsFor(imagePath));

            DateTime first = GetFirstDateTimeInUserAssistRegistry();
            if (first > start)
                start = first;

            DataFromPC data = new DataFromPC();
            data.SampleDays = Math.Max(1, (int)Math.Ceiling((now - start).TotalDays));
            // A day with a launch recorded counts as a session.
            data.SessionsNumber = used.Select(e => e.LastRun.Date).Distinct().Count();
            data.UserLaunched = program != null ? program.RunCount : 0;
            double focusHours = used.Sum(e => e.FocusTime.TotalHours);
            data.PC_OnTIme = focusHours > 0 ? focusHours : data.SampleDays * 24;
            messagesList.Add(string.Format("Sample days: {0}, sessions: {1}, PC on time: {2:0.##} hours, launches of {3}: {4}",
                data.SampleDays, data.SessionsNumber, data.PC_OnTIme, imagePath, data.UserLaunched));

            FrequencyInformation information;
            if (program != null && program.FocusTime > TimeSpan.Zero)
            {
                URTBInformation urtb = new URTBInformation();
                urtb.dataFromPC = data;
                urtb.totalUserBasedRunTime = program.FocusTime.TotalHours;
                information = new FrequencyInformation(urtb.FrequencyOfUse, "URTB");
                messagesList.Add("Run time: " + urtb.PercentProgramMemory + "% of the PC on time");
            }
            else
            {
                ULBInformation ulb = new ULBInformation();
                ulb.dataFromPC = data;
                information = new FrequencyInformation(ulb.FrequencyOfUse, "ULB");
                messagesList.Add("Launches per day of use: " + ulb.LaunchesPerUsedDay);
            }
            messagesList.Add("Frequency of use: " + information.FrequencyOfUse + " (" + information.GetMethodUsed + ")");
            return information;
        }

        /// <summary>
        /// Whether the user launched the program in the last sampleDays days.
        /// </summary>
        public static bool HasProcessUserLaunches(string imagePath, int sampleDays)
        {
            UserAssistEntry program = UsedSince(DateTime.Now.AddDays(-sampleDays)).Find(e => e.IsFor(imagePath));
            bool result = program != null && program.RunCount > 0;
            messagesList.Add(result ? "UserAssist: " + program.RunCount + " launches, the last at " + program.LastRun :
                                      "UserAssist: no launch of " + imagePath + " in the last " + sampleDays + " days");
            return result;
        }

        /// <summary>
        /// The oldest last-launch time of the UserAssist entries; DateTime.MinValue when none.
        /// </summary>
        public static DateTime GetFirstDateTimeInUserAssistRegistry()
        {
            List<UserAssistEntry> used = UsedSince(DateTime.MinValue.AddTicks(1));
            return used.Count > 0 ? used.Min(e => e.LastRun) : DateTime.MinValue;
        }

        public static DateTime GetLastDateTimeInUserAssistRegistry()
        {
            List<UserAssistEntry> used = UsedSince(DateTime.MinValue.AddTicks(1));
            return used.Count > 0 ? used.Max(e => e.LastRun) : DateTime.MinValue;
        }

        static List<UserAssistEntry> UsedSince(DateTime start)
        {
            return Entries.FindAll(e => e.IsProgram && e.LastRun >= start);
        }

        #endregion

        #region Programs

        /// <summary>
        /// Whether a Run or RunOnce value of the machine or the user starts the program.
        /// </summary>
        public static bool GetIfProcessLoadsAtStartup(string path)
        {
            string program = Normalize(path);
            foreach (RegistryKey hive in new RegistryKey[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                foreach (string keyName in new string[] { RunKey, RunOnceKey })
                {
                    using (RegistryKey key = hive.OpenSubKey(keyName))
                    {
                        if (key == null)
                            continue;
                        foreach (string valueName in key.GetValueNames())
                        {
                            string command = key.GetValue(valueName) as string;
                            if (command != null && Normalize(command).IndexOf(program, StringComparison.OrdinalIgnoreCase) >= 0)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        public static bool IsProgramMarkedToForget(string appName, string imagePath)
        {
            bool result = false;
            try
            {
                EncryptedWhiteListXML xmlList = new EncryptedWhiteListXML(WhiteListFile);
                result = xmlList.IsProgramInEncryptedFile(appName, imagePath);
            }
            catch { };
            return result;
        }

        /// <summary>
        /// The user uses the program: later scans leave it out.
        /// </summary>
        public static void MarkProgramAsUsed(string appName, string imagePath)
        {
            try
            {
                EncryptedWhiteListXML xmlList = new EncryptedWhiteListXML(WhiteListFile);
                xmlList.AddProgramToEncryptedFile(appName, imagePath);
            }
            catch { };
        }

        /// <summary>
        /// The user doesn't use the program: one vote to the cloud, on a thread of its own.
        /// </summary>
        public static void MarkProgramAsDontUsed(string appName, string imagePath)
        {
            try
            {
                Thread myThread = new Thread(new ParameterizedThreadStart(HitProgramAsDontUsed));
                myThread.Start(appName);
            }
            catch { }
        }

        static void HitProgramAsDontUsed(object programName)
        {
            try
            {
                CommunicationTools.HitProgramAsDontUsed((string)programName);
            }
            catch { }
        }

        /// <summary>
        /// "WINDOWS" for programs of the Windows folder; else the display name of its Uninstall
        /// entry, its product name, or its file name without extension.
        /// </summary>
        public static string GetApplicationName(string imagePath)
        {
            if (GetIfIsInWindowsFolder(imagePath))
                return "WINDOWS";
            string name = GetUninstallValue(imagePath, "DisplayName");
            if (string.IsNullOrEmpty(name))
            {
                try
                {
                    name = FileVersionInfo.GetVersionInfo(imagePath).ProductName;
                }
                catch { }
            }
            if (string.IsNullOrEmpty(name))
                name = FileNameWithoutExtension(imagePath);
            return name.Trim();
        }

        /// <summary>
        /// The UninstallString of the program's Uninstall entry; null when it has none.
        /// </summary>
        public static string GetUninstallString(string imagePath)
        {
            return GetUninstallValue(imagePath, "UninstallString");
        }

        /// <summary>
        /// Asked after the uninstaller ran: true when no Uninstall entry holds the string any more.
        /// </summary>
        public static bool GetIfProgramWasUninstalled(string uninstallString)
        {
            return FindUninstallValue(key => uninstallString == key.GetValue("UninstallString") as string, "UninstallString") == null;
        }

        /// <summary>
        /// The program's own folder under Program Files (the first folder below it); empty for
        /// anything else, since callers delete the folder.
        /// </summary>
        public static string ConvertToProgramFile(string exePath)
        {
            string path = Normalize(exePath);
            foreach (string programFiles in new string[] { GetProgramFilesFolderPath(), GetProgramFilesx86FolderPath() })
            {
                if (string.IsNullOrEmpty(programFiles))
                    continue;
                string root = Normalize(programFiles).TrimEnd('\\') + "\\";
                if (!path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    continue;
                int end = path.IndexOf('\\', root.Length);
                if (end > root.Length)
                    return exePath.Substring(0, end);
            }
            return string.Empty;
        }

        public static Icon GetLargeIconFromProgram(string path)
        {
            try
            {
                return Icon.ExtractAssociatedIcon(path);
            }
            catch
            {
                return null;
            }
        }

        public static Icon GetSmallIconFromProgram(string path)
        {
            Icon large = GetLargeIconFromProgram(path);
            return large != null ? new Icon(large, 16, 16) : null;
        }

        /// <summary>
        /// Bytes on disk: the program's folder under Program Files, else the file itself.
        /// </summary>
        public static float GetTotalFootPrint(string imagePath)
        {
            string folder = ConvertToProgramFile(imagePath);
            if (!string.IsNullOrEmpty(folder))
                return Util.GetDirectorySize(folder);
            return File.Exists(imagePath) ? new FileInfo(imagePath).Length : 0;
        }

        /// <summary>
        /// The executables in folder and its subfolders; never null.
        /// </summary>
        public static List<string> GetProgramsInFolder(string folder)
        {
            List<string> programs = new List<string>();
            try
            {
                programs.AddRange(Directory.GetFiles(folder, "*.exe", SearchOption.AllDirectories));
            }
            catch { }
            return programs;
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// A process of a service account (SYSTEM, NETWORK SERVICE, LOCAL SERVICE) with no image
        /// or an image in the Windows folder.
        /// </summary>
        public static bool GetIfIsSystemProcess(IntPtr processHandle, string imagePath)
        {
            string user = string.Empty;
            IntPtr token = IntPtr.Zero;
            try
            {
                // TOKEN_QUERY
                if (OpenProcessToken(processHandle, 0x0008, out token))
                {
                    using (WindowsIdentity identity = new WindowsIdentity(token))
                        user = identity.Name.Substring(identity.Name.IndexOf('\\') + 1).ToLower();
                }
            }
            catch { }
            finally
            {
                if (token != IntPtr.Zero)
                    CloseHandle(token);
            }
            bool systemUser = user == "system" || user == "network service" || user == "servicio de red" ||
                              user == "local service" || user == "servicio local";
            return systemUser && (string.IsNullOrEmpty(imagePath) || GetIfIsInWindowsFolder(imagePath));
        }

        public static bool GetIfIsInWindowsFolder(string imagePath)
        {
            string windows = GetWindowsFolderPath();
            if (string.IsNullOrEmpty(windows) || string.IsNullOrEmpty(imagePath))
                return false;
            return Normalize(imagePath).StartsWith(Normalize(windows).TrimEnd('\\') + "\\", StringComparison.OrdinalIgnoreCase);
        }

        static string GetUninstallValue(string imagePath, string valueName)
        {
            return FindUninstallValue(key => IsUninstallEntryOf(key, imagePath), valueName);
        }

        /// <summary>
        /// The value of the first Uninstall entry, of the machine or the user, that matches.
        /// </summary>
        static string FindUninstallValue(Predicate<RegistryKey> match, string valueName)
        {
            foreach (RegistryKey hive in new RegistryKey[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                using (RegistryKey uninstall = hive.OpenSubKey(UninstallKey))
                {
                    if (uninstall == null)
                        continue;
                    foreach (string name in uninstall.GetSubKeyNames())
                    {
                        using (RegistryKey program = uninstall.OpenSubKey(name))
                        {
                            if (program != null && match(program))
                                return program.GetValue(valueName) as string;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// An entry whose DisplayIcon is the program, or whose InstallLocation holds it.
        /// </summary>
        static bool IsUninstallEntryOf(RegistryKey program, string imagePath)
        {
            string path = Normalize(imagePath);
            string icon = Normalize(program.GetValue("DisplayIcon") as string ?? string.Empty);
            if (icon.LastIndexOf(',') > icon.LastIndexOf('\\'))
                icon = icon.Substring(0, icon.LastIndexOf(','));
            if (string.Equals(icon.Trim('"'), path, StringComparison.OrdinalIgnoreCase))
                return true;
            string location = Normalize(program.GetValue("InstallLocation") as string ?? string.Empty).Trim('"').TrimEnd('\\');
            return location.Length > 0 && path.StartsWith(location + "\\", StringComparison.OrdinalIgnoreCase);
        }

        static string Normalize(string path)
        {
            return (path ?? string.Empty).Replace('/', '\\');
        }

        static string FileNameWithoutExtension(string path)
        {
            string name = Normalize(path).Substring(Normalize(path).LastIndexOf('\\') + 1);
            return name.LastIndexOf('.') < 0 ? name : name.Substring(0, name.LastIndexOf('.'));
        }

        public static double GetDoubleFromString(string s)
        {
            double value;
            if (s != null && double.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return 0;
        }

        #endregion

        #region Memory and disk

        /// <summary>
        /// MB of physical memory free.
        /// </summary>
        public static int GetAvailableRAM()
        {
            return (int)(new ComputerInfo().AvailablePhysicalMemory / 1024 / 1024);
        }

        /// <summary>
        /// MB of physical memory.
        /// </summary>
        public static long GetTotalMemory()
        {
            return (long)(new ComputerInfo().TotalPhysicalMemory / 1024 / 1024);
        }

        /// <summary>
        /// Percent of the physical memory the process uses.
        /// </summary>
        public static float GetMemoryUsage(Process p)
        {
            return (float)(p.WorkingSet64 * 100d / new ComputerInfo().TotalPhysicalMemory);
        }

        public static float GetMemoryUsageInMB(Process p)
        {
            return Util.Truncate(p.WorkingSet64 / 1024f / 1024f);
        }

        /// <summary>
        /// MB free on the Windows drive; 0 when it can't be read.
        /// </summary>
        public static int GetDiskFreeSpace()
        {
            try
            {
                return (int)(WindowsDrive().AvailableFreeSpace / 1024 / 1024);
            }
            catch
            {
                return 0;
            }
        }

        public static int GetTotalDiskSpace()
        {
            try
            {
                return (int)(WindowsDrive().TotalSize / 1024 / 1024);
            }
            catch
            {
                return 0;
            }
        }

        static DriveInfo WindowsDrive()
        {
            return new DriveInfo(Path.GetPathRoot(GetWindowsFolderPath()));
        }

        [DllImport("shell32.dll")]
        static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr pszPath);

        /// <summary>
        /// The shell's known folder of that FOLDERID. Returns null when the lookup fails or shell32
        /// lacks the entry point. On success, the COM-allocated buffer is freed after it has been
        /// copied into a managed string.
        /// </summary>
        public static string GetKnownFolder(Guid id)
        {
            try
            {
                IntPtr path;
                if (SHGetKnownFolderPath(id, 0, IntPtr.Zero, out path) == 0)
                {
                    string folder = Marshal.PtrToStringUni(path);
                    Marshal.FreeCoTaskMem(path);
                    return folder;
                }
            }
            catch (EntryPointNotFoundException)
            {
            }
            return null;
        }

        public static string GetProgramFilesFolderPath()
        {
            return GetKnownFolder(new Guid("905E63B6-C1BF-494E-B29C-65B732D3D21A")) ?? string.Empty;   // FOLDERID_ProgramFiles
        }

        public static string GetProgramFilesx86FolderPath()
        {
            return GetKnownFolder(new Guid("7C5A40EF-A0FB-4BFC-874A-C0F2E0B9FA8E")) ?? string.Empty;   // FOLDERID_ProgramFilesX86
        }

        public static string GetWindowsFolderPath()
        {
            return GetKnownFolder(new Guid("F38BF404-1D43-42F2-9305-67DE0B28FC23")) ?? string.Empty;   // FOLDERID_Windows
        }

        #endregion
    }
}
