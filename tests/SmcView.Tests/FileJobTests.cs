/*
 * Drives the main window's settings file jobs on the UI thread through Ui.Run, much as its menus
 * call MainCont. Settings files come from AppStartTests.SavedFile or are written with
 * SMCFileAccessWithZip, and results are checked either on the open SMCSettings or by reading the
 * file back from disk. Message boxes raised during a step are answered by a timer in Answering,
 * which also counts them. Tests that change the stored SmcViewSettings keep the old values and put
 * them back and save them in finally. Reflection reaches the view's protected OnDragOver and the
 * settings finder's cache.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView;
using Xunit;

namespace SmcView.Tests
{
    /// <summary>
    /// The settings file jobs of the main window, through MainCont and MainView as the menus call them.
    /// </summary>
    public class FileJobTests
    {
        /// <summary>The settings cache needs SQLite.Interop, which is served for x86_64 only.</summary>
        internal class DatabaseFactAttribute : FactAttribute
        {
            /// <summary>
            /// Setting Skip in the constructor makes xUnit report these tests as skipped, not
            /// failed, on other process architectures.
            /// </summary>
            public DatabaseFactAttribute()
            {
                if (RuntimeInformation.ProcessArchitecture != Architecture.X64) Skip = "no SQLite.Interop for " + RuntimeInformation.ProcessArchitecture;
            }
        }

        /// <summary>
        /// Searches every nested control; Single throws unless exactly one control has the name.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Picks the one open MainView with a tab whose text is the file name, e.g. a tab "x.smc"
        /// for the file "/tmp/x.smc".
        /// </summary>
        static MainView ViewOf(string file) =>
            Application.OpenForms.OfType<MainView>().Single(v => v.SettingsView.TabPages.Cast<TabPage>().Any(t => t.Text == Path.GetFileName(file)));

        /// <summary>Runs act, answering every message box it shows with answer; returns how many were shown.</summary>
        static int Answering(DialogResult answer, Action act)
        {
            int shown = 0;
            // This is the Windows Forms timer, so Tick runs on the UI thread while a modal message
            // box is pumping messages inside act.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches first, because setting DialogResult closes the box and
                // changes OpenForms during the loop.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown++;
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            // Stopping in finally keeps the timer from answering boxes in later steps when act
            // throws.
            try { act(); }
            finally { timer.Stop(); }
            return shown;
        }

        static string Read(string file, string key)
        {
            // A fresh SMCSettings reads what is on disk, not the copy held open by MainCont.
            var read = new SMCSettings();
            new SMCFileAccessWithZip().ReadFromLocation(read, file);
            return read.GetInstallInformation(key);
        }

        [Fact]
        public void SavedValuesComeBackWhenTheFileIsOpenedAgain()
        {
            Ui.Run(() =>
            {
                var file = AppStartTests.SavedFile("Quay Street");
                var main = new MainCont(new string[0]);
                main.FileOpen(file);
                var opened = main.OpenSettings.Single();
                opened.SetInstallInformation(InstallInformation.JobName, "Harbour Job", UpdateReason.Gui);
                opened.setDecimal(KeyName.DemagTime, 7, UpdateReason.Gui);
                // After the save, a second MainCont opens the file again from its path.
                main.SettingsSave(opened);

                // Showing the new tab must neither change a value nor mark the file unsaved.
                var again = new MainCont(new[] { file }).OpenSettings.Single();
                Assert.Equal("Harbour Job", again.GetInstallInformation(InstallInformation.JobName));
                Assert.Equal(7m, again.getDecimal(KeyName.DemagTime));
                Assert.True(again.isSaved);
            });
        }

        [Fact]
        public void OpenRefusesFilesWithoutSettingsWithAMessageAndAnEighteenthFileSilently()
        {
            Ui.Run(() =>
            {
                var main = new MainCont(new string[0]);
                // Three files without settings: text that is not XML, XML of another shape, and a
                // .txt file. Each one must raise exactly one box.
                var noSettings = new[] { ("not xml", ".smc"), ("<foo><bar/></foo>", ".smc"), ("notes", ".txt") }.Select(c =>
                {
                    var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + c.Item2);
                    File.WriteAllText(file, c.Item1);
                    return file;
                }).ToList();
                Assert.Equal(3, Answering(DialogResult.OK, () => noSettings.ForEach(main.FileOpen)));
                Assert.Empty(main.OpenSettings);

                // OpenSettings is empty at this point, so 18 valid files give 17 open and the
                // eighteenth is refused without a box.
                var files = Enumerable.Range(0, 18).Select(i => AppStartTests.SavedFile("Unit " + i)).ToList();
                Assert.Equal(0, Answering(DialogResult.OK, () => files.ForEach(main.FileOpen)));
                Assert.Equal(17, main.OpenSettings.Count);
            });
        }

        [Fact]
        public void ReloadPutsBackTheSavedConfigurationOfASmczFile()
        {
            Ui.Run(() =>
            {
                var saved = new SMCSettings();
                // The file holds DemagTime 7; the open copy is then set to 3, and the reload must
                // bring 7 back from the file.
                saved.setDecimal(KeyName.DemagTime, 7, UpdateReason.Gui);
                var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".smcz");
                new SMCFileAccessWithZip().WriteToLocation(saved, file);
                var main = new MainCont(new string[0]);
                main.FileOpen(file);
                var opened = main.OpenSettings.Single();
                opened.setDecimal(KeyName.DemagTime, 3, UpdateReason.Gui);

                main.SettingsReload(opened);
                Assert.Equal(7m, opened.getDecimal(KeyName.DemagTime));
            });
        }

        [Fact]
        public void ExitAndCloseTabDoWhatTheSaveQuestionIsAnswered()
        {
            Ui.Run(() =>
            {
                var file = AppStartTests.SavedFile("Quay Street");
                var main = new MainCont(new[] { file });
                var opened = main.OpenSettings.Single();

                opened.SetInstallInformation(InstallInformation.CustomerName, "Pier Four", UpdateReason.Gui);
                // The same MainCont holds the unsaved customer name through all three questions:
                // Cancel keeps the window open with the file unchanged, No closes it without
                // saving, and Yes saves "Pier Four".
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Assert.Equal(1, Answering(DialogResult.Cancel, () => main.ViewClosing(closing)));
                Assert.True(closing.Cancel);
                Assert.Equal("Quay Street", Read(file, InstallInformation.CustomerName));

                closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Answering(DialogResult.No, () => main.ViewClosing(closing));
                Assert.False(closing.Cancel);
                Assert.Equal("Quay Street", Read(file, InstallInformation.CustomerName));

                closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Answering(DialogResult.Yes, () => main.ViewClosing(closing));
                Assert.False(closing.Cancel);
                Assert.Equal("Pier Four", Read(file, InstallInformation.CustomerName));

                opened.SetInstallInformation(InstallInformation.CustomerName, "Dock Nine", UpdateReason.Gui);
                // Closing one tab and answering No removes it and leaves the file as the Yes
                // answer above saved it.
                Assert.Equal(1, Answering(DialogResult.No, () => main.SettingsClose(opened)));
                Assert.Empty(main.OpenSettings);
                Assert.Equal("Pier Four", Read(file, InstallInformation.CustomerName));
            });
        }

        [Fact]
        public void DraggingATabOverAnotherMovesItAndKeepsEveryTab()
        {
            Ui.Run(() =>
            {
                var files = new[] { "One", "Two", "Three" }.Select(c => AppStartTests.SavedFile(c)).ToArray();
                new MainCont(files);
                var view = ViewOf(files[0]);
                var tabs = view.SettingsView;
                var dragged = tabs.TabPages[0];
                // Five pixels inside the third tab's rectangle, turned into screen coordinates
                // because DragEventArgs takes them so.
                var over = tabs.PointToScreen(Point.Add(tabs.GetTabRect(2).Location, new Size(5, 5)));
                var drag = new DragEventArgs(new DataObject(dragged), 0, over.X, over.Y, DragDropEffects.All, DragDropEffects.None);
                // OnDragOver is protected, so it is called through reflection; the view's own
                // handling of it then runs.
                typeof(Control).GetMethod("OnDragOver", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { drag });

                Assert.Equal(3, tabs.TabCount);
                Assert.Same(dragged, tabs.TabPages[2]);
            });
        }

        [Fact]
        public void TemplateChangesTheOpenSettingsButNotTheUnitsIds()
        {
            var settings = new SmcViewSettings();
            settings.CheckFolders();
            // Kept so that the finally block can put the stored templates folder back.
            string templates = settings.TemplatesFolder;
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // The template carries values of both kinds: the applied file must take DemagTime and
            // the customer name but keep its own unique id and have an empty serial number.
            var template = new SMCSettings();
            template.setDecimal(KeyName.DemagTime, 9, UpdateReason.Gui);
            template.SetInstallInformation(InstallInformation.CustomerName, "Template Co", UpdateReason.Gui);
            template.SetInstallInformation(InstallInformation.SMCSerialNumber, "TPL-1", UpdateReason.Gui);
            template.setValue(KeyName.UniqueID, new Metadata<string>("AABBCCDDEEFF"), UpdateReason.Gui);
            new SMCFileAccessWithZip().WriteToLocation(template, Path.Combine(folder, "door.smc"));
            try
            {
                // The Apply Template menu lists the templates folder when the main window is made.
                settings.TemplatesFolder = folder;
                Ui.Run(() =>
                {
                    var file = AppStartTests.SavedFile("Quay Street");
                    var main = new MainCont(new[] { file });
                    var opened = main.OpenSettings.Single();
                    string uid = opened.uid.ToString();
                    var tools = (ToolStripMenuItem)ViewOf(file).MainMenuStrip.Items["toolsToolStripMenuItem"];
                    var apply = (ToolStripMenuItem)tools.DropDownItems["toolStripMenuItemApplyTemplates"];
                    // Applies the template the way a user would, by clicking the entry named after
                    // the template file.
                    apply.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "door.smc").PerformClick();

                    Assert.Equal(9m, opened.getDecimal(KeyName.DemagTime));
                    Assert.Equal("Template Co", opened.GetInstallInformation(InstallInformation.CustomerName));
                    Assert.Equal(uid, opened.uid.ToString());
                    Assert.Equal("", opened.GetInstallInformation(InstallInformation.SMCSerialNumber));
                });
            }
            finally
            {
                // SmcViewSettings is saved, so the old folder must be written back as well as set.
                settings.TemplatesFolder = templates;
                settings.Save();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WebPageExportHoldsTheSettingsValuesAndItsStyles()
        {
            Ui.Run(() =>
            {
                var file = AppStartTests.SavedFile("Quay Street");
                var main = new MainCont(new[] { file });
                // Only CreepModeOpen is set, so the page must show it Enabled and Creep Mode
                // Disabled, which proves the two flags are written separately.
                main.OpenSettings.Single().SetGlobalConfigurationFlag(Flag323GlobalConfiguration.CreepModeOpen, true, UpdateReason.Gui);
                // This machine has nothing to show the page with: that failure is logged, the page stays.
                main.SettingsExport(main.OpenSettings.Single(), ExportType.Html);
                // The page is expected in ExportsFolder under the settings file's name with .html,
                // e.g. "unit.smc" gives "unit.html".
                var page = Path.Combine(main.ProgramSettings.ExportsFolder, Path.GetFileNameWithoutExtension(file) + ".html");
                try
                {
                    var html = File.ReadAllText(page);
                    Assert.Contains("Quay Street", html);
                    Assert.Contains(".tablearea", html);
                    Assert.Contains("Creep Mode Open <TD>Enabled", html);
                    Assert.Contains("Creep Mode <TD>Disabled", html);
                }
                finally { File.Delete(page); }
            });
        }

        [DatabaseFact]
        public void ConnectingOpensTheUnitsFileFoundInTheCacheOnlyWhileTheCacheIsOn()
        {
            var settings = new SmcViewSettings();
            settings.CheckFolders();
            // Every stored setting this test changes, including the UseFindSettings box on the
            // Options page, is kept for the finally block.
            string configuration = settings.ConfigrationFolder, socket = settings.SocketSettings;
            int type = settings.DeviceType;
            bool useFind = settings.UseFindSettings;
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            var unit = new SMCSettings();
            // The file carries the simulator's unique id, so the cache can match it to the unit
            // that connects.
            unit.setValue(KeyName.UniqueID, new Metadata<string>(Simulator.UniqueID), UpdateReason.Gui);
            var file = Path.Combine(folder, "unit.smc");
            new SMCFileAccessWithZip().WriteToLocation(unit, file);
            using (var sim = new Simulator())
            {
                try
                {
                    settings.ConfigrationFolder = folder;
                    settings.DeviceType = 2;
                    settings.SocketSettings = "127.0.0.1," + sim.Port;
                    Ui.Run(() =>
                    {
                        // The same settings object runs both rounds: first with the cache on, then
                        // with it off.
                        foreach (bool useCache in new[] { true, false })
                        {
                            // The cache is switched on or off and filled from the configuration folder on the Options page.
                            var options = new SMCViewOptionsTab(settings);
                            options.Show();
                            Find<CheckBox>(options, "checkBoxUseFindSettings").Checked = useCache;
                            Find<Button>(options, "buttonRefresh").PerformClick();
                            // The worker's end is posted to the test run's first UI thread, not seen here: the cache itself is watched.
                            var finder = typeof(MainCont).Assembly.GetType("Sydeza.SmcView.FindSettings.FindSmcSettingsFactory").GetMethod("GetFinder").Invoke(null, null);
                            // Reads the finder's FileInfos by reflection until one entry's
                            // FileLocation is the test file; with the cache off, nothing is waited
                            // for.
                            if (useCache) Ui.WaitFor(() => ((IEnumerable)finder.GetType().GetProperty("FileInfos").GetValue(finder)).Cast<object>()
                                .Any(i => (string)i.GetType().GetProperty("FileLocation").GetValue(i) == file));
                            // Pressing OK may raise a box, which is answered with OK.
                            Answering(DialogResult.OK, () => Find<Button>(options, "buttonOK").PerformClick());

                            var main = new MainCont(new string[0]);
                            Ui.WaitFor(() => main.ConnectedSettings != null);
                            // The link is closed before the next round makes a new MainCont
                            // against the same simulator.
                            main.Communicator.Close();
                            // The connected unit's file must be the test file exactly when the
                            // cache is on.
                            Assert.Equal(useCache, main.ConnectedSettings.FileLocation == file);
                        }
                    });
                }
                finally
                {
                    settings.ConfigrationFolder = configuration;
                    settings.DeviceType = type;
                    settings.SocketSettings = socket;
                    settings.UseFindSettings = useFind;
                    settings.Save();
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
