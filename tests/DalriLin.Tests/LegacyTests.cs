/*
 * Opens the legacy wizards fkUninstallWizard and fkProgramUseAnalyzer on the test thread and
 * drives their pages through private fields and methods reached by reflection. A 50 ms Windows
 * Forms timer fires whenever messages are pumped, which includes the loop of a modal message box.
 * Each tick records and closes any open uninstall wizard and records and answers each message box.
 * UserAssist entries are written as ROT13-named binary values under a key of the tests' own GUID,
 * and an uninstall entry under the test product code. Dispose deletes both keys and the temporary
 * folder, and the cmd.exe and msiexec programs in stubs/bin are put first on PATH.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FOUA;
using Microsoft.Win32;
using Xunit;

namespace DalriLin.Tests
{
    /// <summary>
    /// The legacy wizards (002) through their own pages. Message boxes are answered Yes (or OK)
    /// and their texts kept; the UserAssist input lives under a key of these tests' own.
    /// </summary>
    public class LegacyTests : IDisposable
    {
        /// <summary>
        /// Subkey under UserAssistEntry.UserAssistKey that holds the tests' launch entries.
        /// </summary>
        const string UserAssistGuid = "{5E6A1E6A-0002-4C3E-9A11-1E6AC7E57002}";
        /// <summary>
        /// Names the uninstall entry and is the argument of its MsiExec /X string.
        /// </summary>
        const string ProductCode = "{5E6A1E6A-0002-4C3E-9A11-1E6AC7E57003}";
        const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\" + ProductCode;
        readonly string dir = Path.Combine(Path.GetTempPath(), "legacytests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Texts of the message boxes in the order they were shown, read by the assertions.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Program names listed by each uninstall wizard the analyzer opens.
        /// </summary>
        readonly List<string> offered = new List<string>();
        readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };

        public LegacyTests()
        {
            Directory.CreateDirectory(dir);
            // The uninstall strings run through the cmd.exe and msiexec stand-ins (stubs/bin).
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "bin"));
            string path = Environment.GetEnvironmentVariable("PATH");
            if (!path.Contains(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
            answerer.Tick += delegate
            {
                // Copied to a list because closing a form changes Application.OpenForms while it
                // is enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is fkUninstallWizard)
                    {
                        // Records what the uninstall wizard offers and closes it, so an analyzer
                        // test never has to work that wizard.
                        offered.AddRange(Get<ListView>(f, "programs_listView").Items.Cast<ListViewItem>().Select(i => i.Text));
                        f.Close();
                    }
                    // Only forms whose type is named MessageBoxForm are read and answered; others
                    // are left open.
                    if (f.GetType().Name != "MessageBoxForm")
                        continue;
                    // The message text is read from the form's private msgbox_text field.
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    Button answer = null;
                    foreach (Control c in f.Controls)
                        if (c is Button && (answer == null || c.Text.Replace("&", "") == "Yes"))
                            answer = (Button)c;
                    answer.PerformClick();
                }
            };
            answerer.Start();
        }

        public void Dispose()
        {
            answerer.Dispose();
            foreach (string key in new[] { UserAssistEntry.UserAssistKey + "\\" + UserAssistGuid, UninstallKey })
                if (Registry.CurrentUser.OpenSubKey(key) != null)
                    Registry.CurrentUser.DeleteSubKeyTree(key);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Walks up the base types because GetField with NonPublic does not return private fields
        /// declared on a base class; throws MissingFieldException when no type has the field.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Finds the private instance method on the object's own type only and returns what it
        /// returns.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Pumps messages every 20 ms for up to 60 seconds, then asserts the condition, so a
        /// timeout fails the test.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// A two-byte file starting with MZ under the given name in the test folder.
        /// </summary>
        string Program(string name)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "MZ");
            return path;
        }

        /// <summary>A UserAssist entry (Windows 7 layout): launches and the last launch.</summary>
        static void Launched(string path, int runs, DateTime lastRun)
        {
            // 72 bytes: the run count as an int at offset 4 and the last launch as a FILETIME at
            // offset 60; the value name is the ROT13 of the path.
            byte[] data = new byte[72];
            BitConverter.GetBytes(runs).CopyTo(data, 4);
            BitConverter.GetBytes(lastRun.ToFileTime()).CopyTo(data, 60);
            using (RegistryKey count = Registry.CurrentUser.CreateSubKey(UserAssistEntry.UserAssistKey + "\\" + UserAssistGuid + "\\Count"))
                count.SetValue(UserAssistEntry.Rot13(path), data, RegistryValueKind.Binary);
        }

        static ProgramResult Result(string path)
        {
            // Only the name (file name without extension) and the path differ between programs;
            // the other arguments are the same for each.
            return new ProgramResult(Path.GetFileNameWithoutExtension(path), null, path, new FrequencyInformation(),
                false, true, null, null, 0, 1, 0, 0, 1000, 1000, 4000, 4000, string.Empty);
        }

        [Fact]
        public void UninstallWizardRemovesTheCheckedProgramsAndReportsOnlyThoseRemoved()
        {
            // kept is left unchecked, removed is a real file, and missing is never created.
            string kept = Program("kept.exe"), removed = Program("removed.exe");
            string missing = Path.Combine(dir, "missing.exe");
            // An installed product: msiexec (stubs/bin, on PATH) removes its folder and its entry.
            Directory.CreateDirectory(Path.Combine(dir, "product"));
            string installed = Program(Path.Combine("product", "installed.exe"));
            using (RegistryKey entry = Registry.CurrentUser.CreateSubKey(UninstallKey))
            {
                entry.SetValue("InstallLocation", Path.Combine(dir, "product"));
                // The same uninstall string as the product result below, so the wizard's uninstall
                // goes through msiexec from stubs/bin.
                entry.SetValue("UninstallString", "MsiExec.exe /X" + ProductCode);
            }
            ProgramResult product = Result(installed);
            product.UninstallString = "MsiExec.exe /X" + ProductCode;
            var programs = new List<ProgramResult> { Result(kept), Result(removed), Result(missing), product };
            using (var wizard = new fkUninstallWizard(programs))
            {
                wizard.Show();
                var list = Get<ListView>(wizard, "programs_listView");
                // Next with nothing checked shows the first recorded message and stays on the
                // page.
                Get<Button>(wizard, "next_wizardButton").PerformClick();
                Assert.Equal("You need to select one program at least.", messages[0]);

                // Checks removed, missing and the product, leaving only kept unchecked.
                list.Items[1].Checked = list.Items[2].Checked = list.Items[3].Checked = true;
                Get<Button>(wizard, "next_wizardButton").PerformClick();

                // missing could not be removed, so it is not in RemovedPrograms and stays listed
                // next to kept; the label counts 2 removed and 1 failed.
                Assert.Equal(new[] { programs[1], product }, wizard.RemovedPrograms);
                Assert.False(File.Exists(removed));
                Assert.False(Directory.Exists(Path.Combine(dir, "product")));
                Assert.True(File.Exists(kept));
                Assert.Equal(new[] { "kept", "missing" }, new[] { list.Items[0].Text, list.Items[1].Text });
                Assert.Equal("2 program(s) removed. 1 program(s) could not be removed.", Get<Label>(wizard, "results_label").Text);
            }
        }

        [Fact]
        public void UsageAnalyzerOffersTheRunningLeastUsedProgramsForRemovalBiggestFirst()
        {
            // Every analyzer test writes this entry before opening the wizard.
            Launched("C:\\legacytests\\old.exe", 1, DateTime.Now.AddDays(-40));
            using (var analyzer = new fkProgramUseAnalyzer())
            {
                analyzer.Show();
                // Builds a result whose name doubles as its path, with a frequency band and the
                // memory and disk figures given.
                Func<string, Frequency, float, float, ProgramResult> result = (name, band, memory, disk) =>
                    new ProgramResult(name, null, name, new FrequencyInformation(band, "ULB"), false, true, null, null, memory, disk, 0, 0, 0, 0, 0, 0, string.Empty);
                // Fills the private result list directly, so no scan is run.
                Get<List<ProgramResult>>(analyzer, "PResults").AddRange(new[] {
                    result("small", Frequency.Never_or_Almost_Never, 1, 10), result("rarely", Frequency.Rarely, 1, 10),
                    result("stopped", Frequency.Never_or_Almost_Never, 0, 10), result("WINDOWS", Frequency.Never_or_Almost_Never, 1, 10),
                    result("big", Frequency.Never_or_Almost_Never, 1, 500) });
                Call(analyzer, "uninstallButton_Click", analyzer, EventArgs.Empty);
                // Each program left out differs from small by one thing: a Rarely band, zero
                // memory, or the name WINDOWS; the two offered come biggest disk first.
                Assert.Equal(new[] { "big", "small" }, offered);
            }
        }

        [Fact]
        public void UsageAnalyzerPagesCheckTheirInput()
        {
            Launched("C:\\legacytests\\old.exe", 1, DateTime.Now.AddDays(-40));
            Launched("C:\\legacytests\\recent.exe", 1, DateTime.Now);
            using (var analyzer = new fkProgramUseAnalyzer())
            {
                analyzer.Show();
                var wizard = Get<BelsaVio.Controls.Wizard>(analyzer, "talnenia_wizard");
                // A start date after the end date gives the first message on Next.
                Get<ComboBox>(analyzer, "sampleDays_comboBox").SelectedIndex = 0;
                Get<DateTimePicker>(analyzer, "start_dateTimePicker").Value = DateTime.Now.AddDays(-2);
                Get<DateTimePicker>(analyzer, "end_dateTimePicker").Value = DateTime.Now.AddDays(-10);
                wizard.Next();
                // With a valid date range but all three standard options cleared, Next gives the
                // second message.
                Get<DateTimePicker>(analyzer, "start_dateTimePicker").Value = DateTime.Now.AddDays(-20);
                Get<ComboBox>(analyzer, "sampleDays_comboBox").SelectedIndex = 1;
                Get<CheckBox>(analyzer, "standardIncludeRunningProcesses_checkBox").Checked = false;
                Get<CheckBox>(analyzer, "standardIncludeProgramFiles_checkBox").Checked = false;
                Get<CheckBox>(analyzer, "standardIncludeWindows_checkBox").Checked = false;
                wizard.Next();
                // Choosing a single folder leads to the folder page; Next with no folder gives the
                // third message and the wizard stays there.
                Get<RadioButton>(analyzer, "singleFolder_radioButton").Checked = true;
                wizard.Next();
                wizard.Next();

                Assert.Equal(new[] { "Please verify that the Start Date be earlier than End Date.",
                    "You need to select one option at least.", "You need to select a folder to scan." }, messages);
                Assert.True(Get<BelsaVio.Controls.WizardPage>(analyzer, "scanSingleFolder_Page").IsCurrentPage);
            }
        }

        [Fact]
        public void UsageAnalyzerOneProgramScanShowsTheFootprintInMegabytes()
        {
            string program = Program("legacyone.exe");
            // Grows the file to 3 MiB, shown as 3Mb in the sixth column.
            using (FileStream file = File.OpenWrite(program))
                file.SetLength(3 * 1024 * 1024);
            Launched("C:\\legacytests\\old.exe", 1, DateTime.Now.AddDays(-40));
            Launched(program, 12, DateTime.Now.AddHours(-1));
            using (var analyzer = new fkProgramUseAnalyzer())
            {
                analyzer.Show();
                var wizard = Get<BelsaVio.Controls.Wizard>(analyzer, "talnenia_wizard");
                var results = Get<ListView>(analyzer, "results_listView");
                Get<ComboBox>(analyzer, "sampleDays_comboBox").SelectedIndex = 1;
                Get<RadioButton>(analyzer, "singleProgram_radioButton").Checked = true;
                wizard.Next();
                // What the browse button's file dialog sets.
                typeof(fkProgramUseAnalyzer).GetField("PScanSingleProgramImagePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(analyzer, program);
                wizard.Next();
                // The scan finishes asynchronously, so messages are pumped until the results page
                // is current and holds a row.
                WaitFor(() => Get<BelsaVio.Controls.WizardFinishPage>(analyzer, "results_Page").IsCurrentPage && results.Items.Count > 0);
                Assert.Equal("3Mb", results.Items[0].SubItems[5].Text);
            }
        }

        [Fact]
        public void UsageAnalyzerFolderScanListsLaunchedProgramsWritesTheReportAndForgetsOnRequest()
        {
            string used = Program("legacyused.exe"), unused = Program("legacyunused.exe");
            Launched("C:\\legacytests\\old.exe", 1, DateTime.Now.AddDays(-40));
            Launched(used, 12, DateTime.Now.AddHours(-1));
            // An existing whitelist.xml is moved aside so it cannot hide programs, and is moved
            // back in the finally block.
            string whitelist = Path.GetFullPath("whitelist.xml"), saved = whitelist + ".legacytests";
            if (File.Exists(whitelist))
                File.Move(whitelist, saved);
            try
            {
                using (var analyzer = new fkProgramUseAnalyzer())
                {
                    analyzer.Show();
                    var wizard = Get<BelsaVio.Controls.Wizard>(analyzer, "talnenia_wizard");
                    var results = Get<ListView>(analyzer, "results_listView");
                    var resultsPage = Get<BelsaVio.Controls.WizardFinishPage>(analyzer, "results_Page");
                    Get<ComboBox>(analyzer, "sampleDays_comboBox").SelectedIndex = 1;
                    Get<RadioButton>(analyzer, "singleFolder_radioButton").Checked = true;
                    wizard.Next();
                    // The folder holds legacyused and legacyunused, but only legacyused has a
                    // UserAssist entry, so it is the only row; its second column is the path.
                    Get<TextBox>(analyzer, "folderToScan_textBox").Text = dir;
                    wizard.Next();
                    WaitFor(() => resultsPage.IsCurrentPage && results.Items.Count > 0);

                    Assert.Single(results.Items);
                    Assert.Equal(used, results.Items[0].SubItems[1].Text);
                    string report = Path.Combine(dir, "report.html");
                    // Calls the private report writer directly with a path in the test folder.
                    Call(analyzer, "SaveHTMLReport", report);
                    string html = File.ReadAllText(report);
                    Assert.Contains("<th>Usage Frequency</th>", html);
                    Assert.Contains(">" + used + "</td>", html);

                    results.Items[0].Selected = true;
                    // Ignoring the selected program removes its row at once.
                    Get<ToolStripMenuItem>(analyzer, "doNotDetectThisApplicationFurtherToolStripMenuItem").PerformClick();
                    Assert.Empty(results.Items);

                    // Restarting keeps the folder chosen above, so the two Next calls repeat the
                    // same scan, which now finds nothing and opens noUserLaunchedProgramsDetected.
                    wizard.StartWizard();
                    wizard.Next();
                    wizard.Next();
                    WaitFor(() => resultsPage.IsCurrentPage);
                    Assert.Empty(results.Items);
                    Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is noUserLaunchedProgramsDetected);
                }
            }
            finally
            {
                // Removes the whitelist this test wrote and puts back any earlier one.
                File.Delete(whitelist);
                if (File.Exists(saved))
                    File.Move(saved, whitelist);
            }
        }
    }
}
