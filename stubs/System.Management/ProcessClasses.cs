// Stand-in for System.Management (WMI): Win32_Process and Win32_Processor of root\cimv2,
// answered from this machine's /proc.
// Win32_Process: ProcessId, ParentProcessId, Name, ExecutablePath, CommandLine, Priority (the
// Windows base priority of the process's nice value); methods SetPriority (renices the process
// through Process.PriorityClass, whose values are WMI's) and GetOwner (the owner's user name,
// the machine as domain). A program run by Mono is named and located by its .exe, as Windows
// would show it. Win32_Processor: one instance, Name, LoadPercentage (busy share of all CPUs
// over a quarter second, from /proc/stat).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.Management
{
    internal class ProcessClasses : InstanceSource
    {
        private static readonly ProcessClasses source = new ProcessClasses();

        internal static bool Serves(string space, string className)
        {
            return string.Equals(space, "root\\cimv2", StringComparison.OrdinalIgnoreCase)
                && (string.Equals(className, "Win32_Process", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(className, "Win32_Processor", StringComparison.OrdinalIgnoreCase));
        }

        internal static List<ManagementObject> GetInstances(WqlQuery query)
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            if (string.Equals(query.ClassName, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                instances.Add(GetProcessor());
                return instances;
            }
            // A query for one ProcessId reads only that process.
            List<string> ids = new List<string>();
            if (query.Where.Count == 1 && query.Where[0].Count == 1 && query.Where[0][0].Equal
                && string.Equals(query.Where[0][0].Property, "ProcessId", StringComparison.OrdinalIgnoreCase))
                ids.Add(query.Where[0][0].Value);
            else
                foreach (string dir in Directory.GetDirectories("/proc"))
                    ids.Add(Path.GetFileName(dir));
            foreach (string id in ids)
            {
                int pid;
                if (!int.TryParse(id, out pid))
                    continue;
                ManagementObject process = GetProcess(pid);
                if (process != null)
                    instances.Add(process);
            }
            return instances;
        }

        private static ManagementObject GetProcess(int pid)
        {
            string dir = "/proc/" + pid + "/";
            string stat;
            try
            {
                stat = File.ReadAllText(dir + "stat");
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            // After "pid (comm) ": state ppid pgrp session tty tpgid flags minflt cminflt majflt
            // cmajflt utime stime cutime cstime priority nice ...
            int close = stat.LastIndexOf(')');
            string comm = stat.Substring(stat.IndexOf('(') + 1, close - stat.IndexOf('(') - 1);
            string[] fields = stat.Substring(close + 2).Split(' ');
            string[] arguments = ReadText(dir + "cmdline").TrimEnd('\0').Split('\0');
            string executable = ReadLink(dir + "exe");

            if (executable != null && Path.GetFileName(executable).StartsWith("mono"))
            {
                for (int i = 1; i < arguments.Length; i++)
                {
                    if (arguments[i].StartsWith("-"))
                        continue;
                    if (arguments[i].EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                    {
                        string cwd = ReadLink(dir + "cwd");
                        executable = cwd == null ? arguments[i] : Path.GetFullPath(Path.Combine(cwd, arguments[i]));
                    }
                    break;
                }
            }

            ManagementObject process = new ManagementObject();
            process.ClassName = "Win32_Process";
            process.Source = source;
            process.Key = pid;
            process.Values["ProcessId"] = (uint)pid;
            process.Values["ParentProcessId"] = uint.Parse(fields[1]);
            // Where the exe link can't be read, Name falls back to the kernel's comm, which Linux
            // cuts to 15 characters; WMI gives the full executable file name.
            process.Values["Name"] = executable != null ? Path.GetFileName(executable) : comm;
            process.Values["ExecutablePath"] = executable;
            // The arguments are joined with single spaces and no quotes, so an argument holding a
            // space can't be told apart, whereas WMI gives the command line as the process was
            // started. Under Mono it still begins with the mono command, unlike Name and
            // ExecutablePath.
            process.Values["CommandLine"] = arguments[0].Length == 0 ? null : string.Join(" ", arguments);
            process.Values["Priority"] = BasePriority(int.Parse(fields[16]));
            return process;
        }

        /// <summary>
        /// The Windows base priority of the priority class that Mono gives a nice value.
        /// </summary>
        private static uint BasePriority(int nice)
        {
            if (nice < -15)
                return 24;
            if (nice < -10)
                return 13;
            if (nice < 0)
                return 10;
            if (nice == 0)
                return 8;
            if (nice < 15)
                return 6;
            return 4;
        }

        private static ManagementObject GetProcessor()
        {
            long[] before = ReadCpuTimes();
            Thread.Sleep(250);
            long[] after = ReadCpuTimes();
            long total = after[0] - before[0];
            long idle = after[1] - before[1];

            string name = "";
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                if (line.StartsWith("model name"))
                {
                    name = line.Substring(line.IndexOf(':') + 1).Trim();
                    break;
                }
            }

            ManagementObject processor = new ManagementObject();
            processor.ClassName = "Win32_Processor";
            processor.Source = source;
            // DeviceID is always CPU0, and all CPUs are summed into this one instance, while WMI
            // gives one Win32_Processor per processor socket (CPU0, CPU1, ...).
            processor.Values["DeviceID"] = "CPU0";
            processor.Values["Name"] = name;
            processor.Values["LoadPercentage"] = (ushort)(total <= 0 ? 0 : (total - idle) * 100 / total);
            return processor;
        }

        /// <summary>
        /// The total and idle (idle + iowait) ticks of all CPUs.
        /// </summary>
        private static long[] ReadCpuTimes()
        {
            string[] fields = File.ReadAllLines("/proc/stat")[0].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            long total = 0;
            for (int i = 1; i < fields.Length && i <= 8; i++)
                total += long.Parse(fields[i]);
            return new long[] { total, long.Parse(fields[4]) + long.Parse(fields[5]) };
        }

        internal override string[][] GetMethodSignature(string className, string methodName)
        {
            if (className != "Win32_Process")
                return null;
            if (methodName == "SetPriority")
                return new string[][] { new string[] { "Priority" }, new string[0] };
            if (methodName == "GetOwner")
                return new string[][] { new string[0], new string[] { "User", "Domain" } };
            return null;
        }

        internal override uint Invoke(ManagementObject instance, string methodName, ManagementBaseObject inParameters, ManagementBaseObject outParameters)
        {
            if (methodName == "SetPriority")
            {
                // 21: invalid parameter, 2: access denied, 8: unknown failure (the process ended).
                int priority = Convert.ToInt32(inParameters["Priority"]);
                if (!Enum.IsDefined(typeof(ProcessPriorityClass), priority))
                    return 21;
                try
                {
                    Process.GetProcessById(instance.Key).PriorityClass = (ProcessPriorityClass)priority;
                    return 0;
                }
                catch (Win32Exception)
                {
                    return 2;
                }
                catch (ArgumentException)
                {
                    return 8;
                }
            }
            // GetOwner
            string uid = null;
            foreach (string line in ReadText("/proc/" + instance.Key + "/status").Split('\n'))
                if (line.StartsWith("Uid:"))
                    uid = line.Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
            if (uid == null)
                return 2;
            outParameters.Values["User"] = uid;
            outParameters.Values["Domain"] = Environment.MachineName;
            // Where /etc/passwd has no line for the uid, User stays the number itself, whereas
            // WMI's GetOwner gives an account name.
            foreach (string line in File.ReadAllLines("/etc/passwd"))
            {
                string[] entry = line.Split(':');
                if (entry.Length > 2 && entry[2] == uid)
                {
                    outParameters.Values["User"] = entry[0];
                    break;
                }
            }
            return 0;
        }

        private static string ReadText(string path)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception)
            {
                return "";
            }
        }

        [DllImport("libc", EntryPoint = "readlink", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>
        /// The target of a /proc link, or null where this user may not read it.
        /// </summary>
        private static string ReadLink(string path)
        {
            byte[] buffer = new byte[4096];
            int length = readlink(path, buffer, buffer.Length);
            return length <= 0 ? null : Encoding.UTF8.GetString(buffer, 0, length);
        }
    }
}
