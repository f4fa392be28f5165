/*
 * Edits the 16 custom flash patterns, one table row each. FillControlValues copies every stored
 * pattern into its row's text box and two up-downs. Any edit calls WritePattern with that row's
 * index, which overwrites the description and both times and stores the pattern with
 * UpdateReason.UserInput.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Custom Display page: the 16 custom flash patterns an output can show (display options
    /// Custom00 to Custom15), each a description with its on and off times. Every edit is written
    /// back at once as the pattern's whole configuration.
    /// </summary>
    public class SetupCustomDisplayOption : SmcSettingsForm
    {
        private readonly TextBox[] descriptions = new TextBox[16];
        private readonly NumericUpDown[] onTimes = new NumericUpDown[16];
        private readonly NumericUpDown[] offTimes = new NumericUpDown[16];

        public SetupCustomDisplayOption(ISMCSettings sett) : base(sett)
        {
            InitializeComponent();
        }

        public override void FillControlValues()
        {
            for (int n = 0; n < 16; n++)
            {
                CustomDisplayOptionConfig cfg = settings.GetCustomFlashConfig(n);
                descriptions[n].Text = cfg.Description;
                SetNumericUpDown(cfg.OnTime, onTimes[n]);
                SetNumericUpDown(cfg.OffTime, offTimes[n]);
            }
        }

        private void WritePattern(int n)
        {
            if (selfChange)
                return;
            CustomDisplayOptionConfig cfg = settings.GetCustomFlashConfig(n);
            cfg.Description = descriptions[n].Text;
            // The up-downs run from 0 to 255 with no decimal places, so this cast keeps the whole
            // value.
            cfg.OnTime = (int)onTimes[n].Value;
            cfg.OffTime = (int)offTimes[n].Value;
            settings.SetCustomFlashConfig(n, cfg, UpdateReason.UserInput);
        }

        /// <summary>
        /// Each handler captures the copy pattern, not the for variable n. A lambda that captured n
        /// would see 16 once the loop ends.
        /// </summary>
        private void InitializeComponent()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 4, Padding = new Padding(6) };
            SuspendLayout();
            string[] headers = { "Display", "Description", "On Time", "Off Time" };
            for (int c = 0; c < headers.Length; c++)
                table.Controls.Add(new Label { Text = headers[c], AutoSize = true, Font = new Font(Font, FontStyle.Bold) }, c, 0);
            for (int n = 0; n < 16; n++)
            {
                int pattern = n;
                table.Controls.Add(new Label { Text = string.Format(CultureInfo.InvariantCulture, "Custom {0:00}", n), AutoSize = true, Anchor = AnchorStyles.Left }, 0, n + 1);
                // The description and both times are sent to the unit as 20 bytes and one byte each.
                descriptions[n] = new TextBox { MaxLength = 20, Width = 180 };
                descriptions[n].Leave += (s, e) => WritePattern(pattern);
                onTimes[n] = new NumericUpDown { Minimum = 0, Maximum = 255, Width = 70 };
                onTimes[n].ValueChanged += (s, e) => WritePattern(pattern);
                offTimes[n] = new NumericUpDown { Minimum = 0, Maximum = 255, Width = 70 };
                offTimes[n].ValueChanged += (s, e) => WritePattern(pattern);
                table.Controls.Add(descriptions[n], 1, n + 1);
                table.Controls.Add(onTimes[n], 2, n + 1);
                table.Controls.Add(offTimes[n], 3, n + 1);
            }
            Controls.Add(table);
            AutoScroll = true;
            ClientSize = new Size(420, 480);
            Text = "Custom Display";
            ResumeLayout(false);
        }
    }
}
