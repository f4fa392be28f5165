/*
 * Checks that edits made on settings pages reach the saved file, and that the raw settings grid
 * and setDecimal keep values within each key's type. The page tests share one helper. It shows a
 * page over a new SMCSettings, applies the edit, and closes the page. It then writes the settings
 * to a temporary .smc file and returns what a second SMCSettings reads from that file. Tests that
 * create forms run through Ui.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.SettingViews;
using Xunit;

namespace SmcView.Tests
{
    public class SettingsPageTests
    {
        /// <summary>
        /// Returns every descendant control depth first, each parent before its children, so tests
        /// can find controls nested inside containers.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>Shows the page (its Load fills it), lets the body edit it, then saves and opens as MainCont does.</summary>
        static SMCSettings EditSaveOpen(Func<ISMCSettings, Form> page, Action<Form> edit)
        {
            var settings = new SMCSettings();
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".smc");
            try
            {
                // The form is disposed before the write, so only what the page has already pushed
                // into the settings gets saved.
                using (var form = page(settings))
                {
                    form.Show();
                    edit(form);
                }
                // The write and read use the same zip file access as the program's own open path,
                // so the returned object shows what a user would see after reopening.
                new SMCFileAccessWithZip().WriteToLocation(settings, file);
                var read = new SMCSettings();
                new SMCFileAccessWithZip().ReadFromLocation(read, file);
                return read;
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void InputNameAndFunctionEditedOnTheInputsPageSurviveSaveAndOpen()
        {
            Ui.Run(() =>
            {
                var read = EditSaveOpen(s => new FormSetupInputs(s), form =>
                {
                    var name = All(form).OfType<TextBox>().First();
                    name.Text = "Front Door";
                    // OnLeave is protected, so it is invoked by reflection to act as focus leaving
                    // the box; the test relies on this to commit the typed name.
                    typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                   .Invoke(name, new object[] { EventArgs.Empty });
                    // The combo box holds display labels, so the item is chosen by the label the
                    // factory gives for the function code.
                    All(form).OfType<ComboBox>().First().SelectedItem = new InputFunctionLabelFactory().NameForCode(Code3InputFunction.HoldOpenExit);
                });
                Assert.Equal("Front Door", read.GetInputConfig(CodeInput.input1).Name);
                Assert.Equal(Code3InputFunction.HoldOpenExit, read.GetInputConfig(CodeInput.input1).InputFunction);
            });
        }

        [Fact]
        public void LockModeBoxTickedOnItsPageSurvivesSaveAndOpen()
        {
            Ui.Run(() =>
            {
                var read = EditSaveOpen(s => new FormSetupLockModes(s, 2),
                                        form => All(form).OfType<CheckBox>().Single(c => c.Text == "Allow Stop").Checked = true);
                Assert.True(read.GetLockModeFlag(2, Flag322LockModeConfiguration.AllowStop));
                // Only Allow Stop was ticked, but lock mode 2 is also expected to keep
                // AllowOpenCycleAux set, so both flags are checked.
                Assert.True(read.GetLockModeFlag(2, Flag322LockModeConfiguration.AllowOpenCycleAux));
            });
        }

        [Fact]
        public void RawViewRefusesAValueOutOfTheKeysTypeAndKeepsOneInIt()
        {
            Ui.Run(() =>
            {
                var settings = new SMCSettings();
                using (var form = new FormSetupAllSettings(settings, "Task"))
                {
                    form.Show();
                    var grid = All(form).OfType<DataGridView>().Single();
                    // Column 0 holds the key name and column 2 the editable value, so the edit
                    // targets the DemagTime value cell.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == KeyName.DemagTime).Cells[2];

                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "300";
                    // 300 is outside the key's byte range, so EndEdit fails, the row shows an
                    // error and the stored value stays at its default of 20.
                    Assert.False(grid.EndEdit());
                    Assert.NotEmpty(grid.CurrentRow.ErrorText);
                    Assert.Equal(20m, settings.getDecimal(KeyName.DemagTime));

                    grid.EditingControl.Text = "255";
                    // 255, the largest byte value, is accepted and stored as a byte, not as a
                    // decimal.
                    Assert.True(grid.EndEdit());
                    Assert.Equal((byte)255, settings.getValue(KeyName.DemagTime).Data);
                }
            });
        }

        [Fact]
        public void SetDecimalKeepsTheLargestValueOfTheKeysType()
        {
            var settings = new SMCSettings();
            // Each call passes the top value of its key's type, 255 for a byte and 65535 for a
            // ushort; the stored Data must keep both that type and that value.
            settings.setDecimal(KeyName.DemagTime, 255, UpdateReason.UserInput);
            settings.setDecimal(KeyName.CasMvtOpenSpeed, 65535, UpdateReason.UserInput);
            Assert.Equal((byte)255, settings.getValue(KeyName.DemagTime).Data);
            Assert.Equal((ushort)65535, settings.getValue(KeyName.CasMvtOpenSpeed).Data);
        }

        [Fact]
        public void EveryPrimaryAndSecondaryMovementKeyHasADefaultOfItsPartnersType()
        {
            var settings = new SMCSettings();
            // PrimarySecondary pairs each primary movement key with its secondary, and the default
            // values of each pair must share one DataType.
            Assert.All(KeyMovement.PrimarySecondary(), kv =>
                Assert.Equal(settings.getValue(kv.Key).DataType, settings.getValue(kv.Value).DataType));
        }
    }
}
