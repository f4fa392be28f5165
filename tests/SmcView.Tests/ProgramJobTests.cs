/*
 * Drives whole program features through their forms and helpers. The options window is edited and
 * confirmed with OK, and its values are checked after the stored settings are reloaded. The
 * compare view over two saved files is formatted to find which rows turn red. The drawing and
 * support-file exports must leave their files behind, and a note is added and then queried back
 * through the note repository. The test that touches program settings writes the old values back
 * in finally, so later runs start from the same state.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sydeza.SmcView;
using Sydeza.SmcView.Export;
using Sydeza.SmcView.GeneralNotes;
using Xunit;

namespace SmcView.Tests
{
    public class ProgramJobTests
    {
        /// <summary>
        /// Reaches the application's settings object by reflection, through the static Default
        /// property, so the test can call Reload on it.
        /// </summary>
        static ApplicationSettingsBase ProgramSettings =>
            (ApplicationSettingsBase)typeof(SmcViewSettings).Assembly.GetType("Sydeza.SmcView.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// Searches the whole control tree by name; Single throws if the name is missing or occurs
        /// more than once.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void OptionsSavedWithOkAreReadBackByANewSmcViewSettings()
        {
            var settings = new SmcViewSettings();
            settings.CheckFolders();
            // OK stores the edits for good, so the current values are kept here for the finally
            // block to restore and save.
            long period = settings.AutoStatusPeriod;
            string name = settings.ServiceName;
            int type = settings.DeviceType;
            try
            {
                Ui.Run(() =>
                {
                    var form = new SMCViewOptionsTab(settings);
                    form.Show();
                    Find<NumericUpDown>(form, "numericUpDownstatus").Value = 700;
                    Find<TextBox>(form, "textBoxServiceName").Text = "tester";
                    Find<ComboBox>(form, "comboBoxDeviceType").SelectedIndex = 2;
                    // Clicking OK runs the form's own save path, the same one a user triggers.
                    Find<Button>(form, "buttonOK").PerformClick();
                });
                // Reload reads the saved user settings file again, as a restart does.
                ProgramSettings.Reload();
                var read = new SmcViewSettings();
                Assert.Equal(700, read.AutoStatusPeriod);
                Assert.Equal("tester", read.ServiceName);
                Assert.Equal(2, read.DeviceType);
            }
            finally
            {
                settings.AutoStatusPeriod = period;
                settings.ServiceName = name;
                settings.DeviceType = type;
                settings.Save();
            }
        }

        [Fact]
        public void CompareViewMarksTheValueThatDiffersBetweenOpenTabs()
        {
            Ui.Run(() =>
            {
                var main = new MainCont(new[] { AppStartTests.SavedFile("Quay Street"), AppStartTests.SavedFile("Pier Four") });
                main.ChildForms.ShowFormCompareView();
                var grid = Application.OpenForms.OfType<CompareView>().Single().Controls.OfType<DataGridView>().Single();
                var marked = new HashSet<string>();
                // A red back colour exists only while a cell is being formatted, so the handler
                // records the first-column name of every row formatted red.
                grid.CellFormatting += (s, e) =>
                {
                    if (e.CellStyle.BackColor == Color.Red) marked.Add((string)grid.Rows[e.RowIndex].Cells[0].Value);
                };
                foreach (DataGridViewRow row in grid.Rows)
                    foreach (DataGridViewCell cell in row.Cells) { var shown = cell.FormattedValue; }
                Assert.Contains("InstNotesCustomerName", marked);
                Assert.DoesNotContain("InstNotesDoorHeight", marked);
            });
        }

        [Fact]
        public void HelpFilesAreWrittenWhenTheirViewerCannotStart()
        {
            // This machine has no xdg-open, so opening the drawing and the exports folder fails; the
            // failure is logged and the files stay written.
            new ExportDrawings(DrawingFile.Wiring).Show();
            new SmcSupportFiles().ShowMot();
            var drawing = Path.Combine(Path.GetDirectoryName(typeof(ExportDrawings).Assembly.Location), "SMC Input Wiring.pdf");
            var firmware = Path.Combine(new SmcViewSettings().ExportsFolder, "SMC_V2_2_15_514.mot");
            Assert.True(File.Exists(drawing) && File.Exists(firmware));
            // The files are deleted so that a later run cannot pass on files left over from this
            // one.
            File.Delete(drawing);
            File.Delete(firmware);
        }

        [FileJobTests.DatabaseFact]
        public void ANoteAddedIsFoundAgainByItsUnitsIdThroughTheDatabase()
        {
            var repo = GeneralNoteRepositoryFactory.Repository;
            // A fresh 12-character uppercase id keeps this note apart from any rows that earlier
            // runs left in the database.
            var uid = System.Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
            repo.Add(new GeneralNote { SMCUid = uid, CreateUser = "tester", NoteText = "Closer arm replaced" });
            repo.SubmitQuery(new NoteQuery(uid));
            // WaitFor polls Results while pumping messages until the new note shows up, or fails
            // after its default 20 seconds.
            Ui.WaitFor(() => repo.Results.Any(n => n.SMCUid == uid));
            Assert.Equal("Closer arm replaced", repo.Results.Single(n => n.SMCUid == uid).NoteText);
        }
    }
}
