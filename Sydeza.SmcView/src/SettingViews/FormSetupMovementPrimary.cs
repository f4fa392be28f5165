using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Movement 1 (primary) or 2 (secondary): the movement and cascade control keys that
    /// KeyMovement pairs, one row each.
    /// </summary>
    public class FormSetupMovementPrimary : KeySettingsForm
    {
        public FormSetupMovementPrimary(ISMCSettings settings, int movement)
            : base(settings, movement == 1 ? "Primary Movement" : "Secondary Movement")
        {
            AddHeading(Text);
            foreach (KeyValuePair<string, string> pair in KeyMovement.PrimarySecondary())
            {
                if (pair.Key == KeyName.CascadeSpeedKi)
                    AddHeading("Cascade Control");
                // Both movements are labelled from the primary key without its prefix, for
                // example "CasMvtOpenSpeed" shows as "Open Speed".
                AddKey(Words(Regex.Replace(pair.Key, "^(CasMvt|Cascade)", string.Empty)),
                       movement == 1 ? pair.Key : pair.Value,
                       pair.Key == KeyName.CasMvtPercentageOpen ? 100 : (decimal?)null);
            }
        }
    }

    /// <summary>
    /// Base for the pages that show settings values one per row: a numeric input for a key, a
    /// check box for a global configuration flag, or a read-only value. Each edit is written
    /// straight back to the settings in the type the key already holds.
    /// </summary>
    public class KeySettingsForm : SmcSettingsForm
    {
        protected readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(6) };
        private readonly Dictionary<string, NumericUpDown> keyInputs = new Dictionary<string, NumericUpDown>();
        private readonly Dictionary<string, Label> valueLabels = new Dictionary<string, Label>();
        private readonly Dictionary<Flag323GlobalConfiguration, CheckBox> flagInputs = new Dictionary<Flag323GlobalConfiguration, CheckBox>();

        public KeySettingsForm(ISMCSettings settings, string title) : base(settings)
        {
            Text = title;
            AutoScroll = true;
            Controls.Add(table);
        }

        /// <summary>
        /// Splits a name into words, for example "PSUMainVoltage" gives "PSU Main Voltage".
        /// </summary>
        protected static string Words(string name)
        {
            return Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        protected void AddRow(string text, Control input)
        {
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(input);
        }

        protected void AddHeading(string text)
        {
            Label heading = new Label { Text = text, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 10, 3, 3) };
            table.Controls.Add(heading);
            table.SetColumnSpan(heading, 2);
        }

        /// <summary>
        /// The input takes the range of the type the key holds, or 0 to max when max is given. A
        /// key the settings do not hold shows disabled.
        /// </summary>
        protected void AddKey(string text, string key, decimal? max = null)
        {
            NumericUpDown input = new NumericUpDown { Width = 100, Tag = max };
            input.ValueChanged += delegate { if (!selfChange) WriteKey(key, input.Value); };
            keyInputs.Add(key, input);
            AddRow(text, input);
        }

        protected void AddValue(string text, string key)
        {
            Label value = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            valueLabels.Add(key, value);
            AddRow(text, value);
        }

        protected void AddFlags(params Flag323GlobalConfiguration[] flags)
        {
            foreach (Flag323GlobalConfiguration flag in flags)
            {
                CheckBox box = new CheckBox { Text = Words(flag.ToString()), AutoSize = true };
                box.CheckedChanged += delegate { if (!selfChange) setGlobalConfigurationFlag(flag, box.Checked); };
                flagInputs.Add(flag, box);
                table.Controls.Add(box);
                table.SetColumnSpan(box, 2);
            }
        }

        public override void FillControlValues()
        {
            foreach (KeyValuePair<string, NumericUpDown> kv in keyInputs)
            {
                kv.Value.Enabled = settings.DataContainsKey(kv.Key);
                if (!kv.Value.Enabled)
                    continue;
                Type type = getValue(kv.Key).DataType;
                kv.Value.Minimum = kv.Value.Tag == null ? Convert.ToDecimal(type.GetField("MinValue").GetValue(null)) : 0;
                kv.Value.Maximum = (decimal?)kv.Value.Tag ?? Convert.ToDecimal(type.GetField("MaxValue").GetValue(null));
                SetNumericUpDown(gd(kv.Key), kv.Value);
            }
            foreach (KeyValuePair<Flag323GlobalConfiguration, CheckBox> kv in flagInputs)
                kv.Value.Checked = gf(kv.Key);
            FillControlStatus();
        }

        public override void FillControlStatus()
        {
            foreach (KeyValuePair<string, Label> kv in valueLabels)
                kv.Value.Text = settings.DataContainsKey(kv.Key) ? Convert.ToString(getValue(kv.Key).Data, CultureInfo.InvariantCulture) : "-";
        }

        /// <summary>
        /// Stores the value as the type the key already holds (byte, ushort, int...).
        /// </summary>
        private void WriteKey(string key, decimal value)
        {
            Type type = getValue(key).DataType;
            setValue(key, (IMetadata)Activator.CreateInstance(typeof(Metadata<>).MakeGenericType(type),
                                                              Convert.ChangeType(value, type, CultureInfo.InvariantCulture)));
        }
    }
}
