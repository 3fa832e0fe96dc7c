using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;

namespace FOUA
{
    /// <summary>
    /// One value of a UserAssist Count key as Windows writes it: the value name is the program's
    /// name in ROT13, the data holds its counters (72 bytes since Windows 7, 16 bytes on XP).
    /// </summary>
    public class UserAssistEntry
    {
        public const string UserAssistKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\UserAssist";

        public UserAssistEntry(string valueName, byte[] data)
        {
            ReadableName = Rot13(valueName);
            LastRun = DateTime.MinValue;
            if (data == null)
                return;

            if (data.Length >= 68)
            {
                // Windows 7 and later: run count at 4, focus count at 8, focus time (ms) at 12,
                // last run FILETIME at 60.
                RunCount = BitConverter.ToInt32(data, 4);
                FocusCount = BitConverter.ToInt32(data, 8);
                FocusTime = TimeSpan.FromMilliseconds(BitConverter.ToUInt32(data, 12));
                LastRun = FromFileTime(BitConverter.ToInt64(data, 60));
            }
            else if (data.Length >= 16)
            {
                // XP: session at 0, run count at 4 starting from 5, last run FILETIME at 8.
                RunCount = Math.Max(0, BitConverter.ToInt32(data, 4) - 5);
                LastRun = FromFileTime(BitConverter.ToInt64(data, 8));
            }
        }

        /// <summary>
        /// The decoded value name: "{KNOWNFOLDERID}\relative\path", a full path, or an AppID.
        /// </summary>
        public string ReadableName { get; private set; }

        public int RunCount { get; private set; }

        public int FocusCount { get; private set; }

        public TimeSpan FocusTime { get; private set; }

        /// <summary>
        /// Local time of the last launch; DateTime.MinValue when never.
        /// </summary>
        public DateTime LastRun { get; private set; }

        /// <summary>
        /// The counters of a program; false for the UEME_ bookkeeping values.
        /// </summary>
        public bool IsProgram
        {
            get { return !ReadableName.StartsWith("UEME_") || ReadableName.StartsWith("UEME_RUNPATH:"); }
        }

        /// <summary>
        /// Whether the entry names the file at path: the same full path, or, for a name under a
        /// known folder, a path ending with its relative part. Case and slashes don't count.
        /// </summary>
        public bool IsFor(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            string name = ReadableName.Replace('/', '\\');
            if (name.StartsWith("UEME_RUNPATH:"))
                name = name.Substring("UEME_RUNPATH:".Length);
            path = path.Replace('/', '\\');
            if (name.StartsWith("{") && name.IndexOf('}') > 0)
                return path.EndsWith(name.Substring(name.IndexOf('}') + 1), StringComparison.OrdinalIgnoreCase);
            return string.Equals(name, path, StringComparison.OrdinalIgnoreCase);
        }

        public static string Rot13(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c >= 'a' && c <= 'z')
                    sb.Append((char)('a' + (c - 'a' + 13) % 26));
                else if (c >= 'A' && c <= 'Z')
                    sb.Append((char)('A' + (c - 'A' + 13) % 26));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Every entry of the current user's UserAssist\{GUID}\Count keys.
        /// </summary>
        public static List<UserAssistEntry> ReadAll()
        {
            List<UserAssistEntry> entries = new List<UserAssistEntry>();
            using (RegistryKey userAssist = Registry.CurrentUser.OpenSubKey(UserAssistKey))
            {
                if (userAssist == null)
                    return entries;
                foreach (string guid in userAssist.GetSubKeyNames())
                {
                    using (RegistryKey count = userAssist.OpenSubKey(guid + @"\Count"))
                    {
                        if (count == null)
                            continue;
                        foreach (string valueName in count.GetValueNames())
                            entries.Add(new UserAssistEntry(valueName, count.GetValue(valueName) as byte[]));
                    }
                }
            }
            return entries;
        }

        static DateTime FromFileTime(long fileTime)
        {
            if (fileTime <= 0 || fileTime > DateTime.MaxValue.ToFileTimeUtc())
                return DateTime.MinValue;
            return DateTime.FromFileTime(fileTime);
        }
    }
}
