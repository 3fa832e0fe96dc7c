/*
 * Tests FOUA's usage rules at three levels. The first is the band lookups and ULB/URTB arithmetic
 * on hand-built DataFromPC values. The second is UserAssistEntry decoding of names and byte
 * arrays, and the third is Frquency_of_Use reading entries written into the registry. The internal
 * helpers build and write UserAssist values under the test GUID's Count key and later remove that
 * whole GUID subtree; UsageScanTests uses them as well. Registry-based tests clean up in finally
 * blocks, so a failed assertion leaves no entries behind.
 */
using System;
using System.IO;
using FOUA;
using Microsoft.Win32;
using Xunit;

namespace DalriLin.Tests
{
    /// <summary>
    /// The usage job's rules: the ULB/URTB bands, the UserAssist data as Windows writes it, and
    /// what Frquency_of_Use reads from the registry. Entries go under a UserAssist key of the
    /// tests' own and are removed afterwards.
    /// </summary>
    public class UsageTests
    {
        internal const string TestGuid = "{F00A7E57-0000-4000-8000-000000000005}";
        const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\FouaTestProgram";

        internal static string CountKey
        {
            // Same layout as the UserAssist keys Windows writes: the GUID, then Count holding the
            // values.
            get { return UserAssistEntry.UserAssistKey + @"\" + TestGuid + @"\Count"; }
        }

        /// <summary>
        /// The 72-byte counters of Windows 7 and later.
        /// </summary>
        internal static byte[] UserAssistData(int runs, TimeSpan focus, DateTime lastRun)
        {
            // The run count goes to offsets 4 and 8, focus time in milliseconds as a uint at 12,
            // and the last run as a FILETIME at 60; the rest stays zero. 90 minutes is 5,400,000
            // ms, and the 1000 hours used elsewhere is 3,600,000,000 ms, still below uint's
            // 4,294,967,295.
            byte[] data = new byte[72];
            BitConverter.GetBytes(runs).CopyTo(data, 4);
            BitConverter.GetBytes(runs).CopyTo(data, 8);
            BitConverter.GetBytes((uint)focus.TotalMilliseconds).CopyTo(data, 12);
            BitConverter.GetBytes(lastRun.ToFileTime()).CopyTo(data, 60);
            return data;
        }

        internal static void WriteUserAssist(string readableName, byte[] data)
        {
            // Values are named by the Rot13 of the readable name, as UserAssistEntry expects to
            // read them.
            using (RegistryKey count = Registry.CurrentUser.CreateSubKey(CountKey))
                count.SetValue(UserAssistEntry.Rot13(readableName), data, RegistryValueKind.Binary);
        }

        internal static void DeleteUserAssist()
        {
            // OpenSubKey returns null when the UserAssist key is absent, and DeleteSubKeyTree with
            // false ignores a missing test GUID.
            using (RegistryKey userAssist = Registry.CurrentUser.OpenSubKey(UserAssistEntry.UserAssistKey, true))
                if (userAssist != null)
                    userAssist.DeleteSubKeyTree(TestGuid, false);
        }

        [Fact]
        public void BandsFollowTheThresholdsAfterRounding()
        {
            // ULB's lowest band ends between 0.13 and 0.14, and 5 starts Constantly. NaN falls to
            // Constantly for ULB but to Almost_Never for URTB.
            Assert.Equal(Frequency.Never_or_Almost_Never, ULBInformation.GetULBFrequencyByValue(0.13));
            Assert.Equal(Frequency.Almost_Never, ULBInformation.GetULBFrequencyByValue(0.14));
            Assert.Equal(Frequency.Very_Frequently, ULBInformation.GetULBFrequencyByValue(4.99));
            Assert.Equal(Frequency.Constantly, ULBInformation.GetULBFrequencyByValue(5));
            Assert.Equal(Frequency.Constantly, ULBInformation.GetULBFrequencyByValue(double.NaN));
            Assert.Equal(Frequency.Never_or_Almost_Never, URTBInformation.GetURTBFrequencyByValue(0.99));
            Assert.Equal(Frequency.Commonly, URTBInformation.GetURTBFrequencyByValue(15));
            Assert.Equal(Frequency.Constantly, URTBInformation.GetURTBFrequencyByValue(130));
            Assert.Equal(Frequency.Almost_Never, URTBInformation.GetURTBFrequencyByValue(double.NaN));

            // 12 launches over 48 hours of use: 6 a day.
            ULBInformation ulb = new ULBInformation();
            ulb.dataFromPC = new DataFromPC { SampleDays = 2, SessionsNumber = 2, UserLaunched = 12, PC_OnTIme = 48 };
            // 6 is at least 5, ULB's Constantly threshold, whose range runs up to int.MaxValue.
            // With PC_OnTIme at 0 the band drops to Never_or_Almost_Never.
            Assert.Equal(6, ulb.LaunchesPerUsedDay);
            Assert.Equal(Frequency.Constantly, ulb.FrequencyOfUse);
            Assert.Equal(new System.Collections.Generic.KeyValuePair<double, double>(5, int.MaxValue), ulb.GetRangeOfFrequency);
            ulb.dataFromPC.PC_OnTIme = 0;
            Assert.Equal(Frequency.Never_or_Almost_Never, ulb.FrequencyOfUse);

            // 3 hours run over 20 hours on, in 4 sessions: 15 percent.
            URTBInformation urtb = new URTBInformation();
            urtb.dataFromPC = new DataFromPC { SampleDays = 4, SessionsNumber = 4, UserLaunched = 4, PC_OnTIme = 20 };
            urtb.totalUserBasedRunTime = 3;
            Assert.Equal(15, urtb.PercentProgramMemory);
            Assert.Equal(Frequency.Commonly, urtb.FrequencyOfUse);
            // With no sessions, URTB gives the lowest band instead of a percentage.
            urtb.dataFromPC.SessionsNumber = 0;
            Assert.Equal(Frequency.Never_or_Almost_Never, urtb.FrequencyOfUse);

            // Callers sort by the band's integer, least used first.
            Assert.True(Frequency.Never_or_Almost_Never < Frequency.Rarely && Frequency.Rarely < Frequency.Constantly);
        }

        [Fact]
        public void UserAssistEntriesDecodeAsWindowsWritesThem()
        {
            DateTime lastRun = new DateTime(2024, 5, 6, 7, 8, 9);
            // ReadableName undoes the Rot13 of the stored name, and the counters come from the
            // 72-byte layout written by UserAssistData.
            UserAssistEntry seven = new UserAssistEntry("{6Q809377-6NS0-444O-8957-N3773S02200R}\\Gbbyf\\gbbyf.rkr",
                UserAssistData(7, TimeSpan.FromMinutes(90), lastRun));
            Assert.Equal("{6D809377-6AF0-444B-8957-A3773F02200E}\\Tools\\tools.exe", seven.ReadableName);
            Assert.Equal(7, seven.RunCount);
            Assert.Equal(TimeSpan.FromMinutes(90), seven.FocusTime);
            Assert.Equal(lastRun, seven.LastRun);
            // IsFor matches on the last folder and file name, whatever comes before them and
            // whichever separator is used; another folder with the same file name does not match.
            Assert.True(seven.IsFor("/opt/Tools/tools.exe"));
            Assert.True(seven.IsFor(@"C:\Program Files\Tools\tools.exe"));
            Assert.False(seven.IsFor(@"C:\Program Files\Other\tools.exe"));

            // XP: 16 bytes, the run count starting at 5.
            byte[] xp = new byte[16];
            // 8 is stored and 3 is read back, since 8 - 5 = 3; the XP layout keeps the last run at
            // offset 8.
            BitConverter.GetBytes(8).CopyTo(xp, 4);
            BitConverter.GetBytes(lastRun.ToFileTime()).CopyTo(xp, 8);
            UserAssistEntry old = new UserAssistEntry(UserAssistEntry.Rot13(@"UEME_RUNPATH:C:\Tools\tools.exe"), xp);
            Assert.Equal(3, old.RunCount);
            Assert.Equal(lastRun, old.LastRun);
            // The UEME_RUNPATH form counts as a program and is matched against a full path without
            // regard to case.
            Assert.True(old.IsProgram && old.IsFor(@"c:\tools\TOOLS.EXE"));
            Assert.False(new UserAssistEntry(UserAssistEntry.Rot13("UEME_CTLSESSION"), new byte[1612]).IsProgram);
        }

        [Fact]
        public void GetFrecuencyBandsTheRegistryDataOfTheSampledDays()
        {
            // The queries use /x/foua/... paths, which match these entries by folder and file name
            // alone.
            string often = @"{F00A7E57-0000-4000-8000-000000000005}\foua\often.exe";
            string rarely = @"{F00A7E57-0000-4000-8000-000000000005}\foua\rarely.exe";
            string old = @"{F00A7E57-0000-4000-8000-000000000005}\foua\old.exe";
            string noFocus = @"{F00A7E57-0000-4000-8000-000000000005}\foua\nofocus.exe";
            try
            {
                // Hours enough to stand out from other UserAssist data of the machine.
                WriteUserAssist(often, UserAssistData(40, TimeSpan.FromHours(1000), DateTime.Now.AddDays(-1)));
                WriteUserAssist(rarely, UserAssistData(2, TimeSpan.FromMinutes(2), DateTime.Now.AddDays(-10)));
                WriteUserAssist(old, UserAssistData(5, TimeSpan.FromHours(1), DateTime.Now.AddDays(-100)));
                WriteUserAssist(noFocus, UserAssistData(3, TimeSpan.Zero, DateTime.Now.AddDays(-2)));
                // Initialize runs after the entries are written, and UnInitialize in the finally
                // block pairs with it.
                Frquency_of_Use.Initialize();

                Assert.True(Frquency_of_Use.HasProcessUserLaunches("/x/foua/often.exe", 90));
                // old.exe last ran 100 days ago, so it is outside a 90-day sample and inside a
                // 360-day one; never.exe has no entry at all.
                Assert.False(Frquency_of_Use.HasProcessUserLaunches("/x/foua/old.exe", 90));
                Assert.True(Frquency_of_Use.HasProcessUserLaunches("/x/foua/old.exe", 360));
                Assert.False(Frquency_of_Use.HasProcessUserLaunches("/x/foua/never.exe", 360));
                Assert.True(Frquency_of_Use.GetFirstDateTimeInUserAssistRegistry() <= DateTime.Now.AddDays(-100));

                // Cleared first so the NotEmpty check only sees messages these GetFrecuency calls
                // add.
                Frquency_of_Use.MessagesList.Clear();
                FrequencyInformation oftenInfo = Frquency_of_Use.GetFrecuency("/x/foua/often.exe", 90);
                FrequencyInformation rarelyInfo = Frquency_of_Use.GetFrecuency("/x/foua/rarely.exe", 90);
                Assert.NotEmpty(Frquency_of_Use.MessagesList);
                // An entry with focus time is banded by URTB; nofocus.exe, with zero focus, falls
                // back to ULB.
                Assert.Equal("URTB", oftenInfo.GetMethodUsed);
                Assert.True(oftenInfo.FrequencyOfUse > rarelyInfo.FrequencyOfUse);
                Assert.Equal(Frequency.Never_or_Almost_Never, rarelyInfo.FrequencyOfUse);
                Assert.Equal("ULB", Frquency_of_Use.GetFrecuency("/x/foua/nofocus.exe", 90).GetMethodUsed);
            }
            finally
            {
                Frquency_of_Use.UnInitialize();
                DeleteUserAssist();
            }
        }

        [Fact]
        public void UninstallEntryAndRunKeyAreFoundForTheProgram()
        {
            string exe = Path.Combine(Path.GetTempPath(), "foua-uninstall-test", "tool.exe");
            string uninstall = "\"" + Path.Combine(Path.GetTempPath(), "foua-uninstall-test", "uninst.exe") + "\" /S";
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(UninstallKey))
                {
                    key.SetValue("DisplayName", "Foua Test Tool");
                    // DisplayIcon is the only value that ties the entry to exe, with a ,0 icon
                    // index after the path.
                    key.SetValue("DisplayIcon", exe + ",0");
                    key.SetValue("UninstallString", uninstall);
                }
                using (RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                    run.SetValue("FouaTestTool", "\"" + exe + "\" -tray");

                // The uninstall string comes back exactly as stored, quotes and /S included;
                // another file name finds no entry.
                Assert.Equal(uninstall, Frquency_of_Use.GetUninstallString(exe));
                Assert.Equal("Foua Test Tool", Frquency_of_Use.GetApplicationName(exe));
                Assert.Null(Frquency_of_Use.GetUninstallString(exe + ".other"));
                Assert.True(Frquency_of_Use.GetIfProcessLoadsAtStartup(exe));
                // False while the Uninstall entry exists, and true once it is deleted below.
                Assert.False(Frquency_of_Use.GetIfProgramWasUninstalled(uninstall));
                // Outside Program Files: callers must not delete the folder.
                Assert.Equal(string.Empty, Frquency_of_Use.ConvertToProgramFile(exe));

                Registry.CurrentUser.DeleteSubKeyTree(UninstallKey);
                Assert.True(Frquency_of_Use.GetIfProgramWasUninstalled(uninstall));
            }
            finally
            {
                // false keeps this from throwing when the body has already deleted the key.
                Registry.CurrentUser.DeleteSubKeyTree(UninstallKey, false);
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true))
                    if (run != null)
                        run.DeleteValue("FouaTestTool", false);
            }
        }
    }
}
