/*
 * Shows one lamp row for each SMC status flag except None, then rows of values read from the
 * settings object through stored delegates. Each refresh, through FillControlStatus and also
 * FillControlValues, sets every lamp from GetStatusFlag. It also reruns each delegate to fill its
 * row's second column, so the values are read fresh every time rather than kept.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.Properties;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Debug list: each SMC status flag with an on/off lamp, then a few values about the settings
    /// object itself.
    /// </summary>
    public class FormStatus : SmcSettingsForm
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly List<StatusControls> flags = new List<StatusControls>();
        private readonly Dictionary<ListViewItem, Func<string>> values = new Dictionary<ListViewItem, Func<string>>();

        public FormStatus(ISMCSettings settings) : base(settings)
        {
            Text = "Debug Status";
            list.Columns.Add("Status", 220);
            list.Columns.Add("Value", 200);
            // StatusControls reads the lamp as image 1 for on, 0 for off.
            list.SmallImageList = new ImageList();
            list.SmallImageList.Images.Add(Resources.led_light_off16);
            list.SmallImageList.Images.Add(Resources.led_light_on16);
            foreach (Flag324SMCStatus flag in Enum.GetValues(typeof(Flag324SMCStatus)))
            {
                // None is not given a row, so each row stands for a named flag.
                if (flag != Flag324SMCStatus.None)
                    flags.Add(new StatusControls(list.Items.Add(flag.ToString()), (int)flag));
            }
            // X6 pads to six hex digits, so a status of 0x1234 shows as 0x001234.
            AddValue("Current SMC Status", () => string.Format(CultureInfo.InvariantCulture, "0x{0:X6}", this.settings.getValue(KeyName.CurrentSMCStatus).Data));
            AddValue("Settings event handlers", () => this.settings.eventDebug.ToString(CultureInfo.InvariantCulture));
            AddValue("Saved", () => this.settings.isSaved.ToString());
            AddValue("Uploaded to SMC", () => this.settings.UploadedToSmc.ToString());
            AddValue("Setup packet counter", () => Convert.ToString(this.settings.getValue(KeyName.SetupPacketCounter).Data, CultureInfo.InvariantCulture));
            AddValue("Setup packet counter at download", () => Convert.ToString(this.settings.getValue(KeyName.SetupPacketCounterDownload).Data, CultureInfo.InvariantCulture));
            Controls.Add(list);
        }

        private void AddValue(string name, Func<string> value)
        {
            ListViewItem item = list.Items.Add(name);
            // The empty sub-item makes SubItems[1] exist for FillControlStatus to overwrite.
            item.SubItems.Add(string.Empty);
            values.Add(item, value);
        }

        public override void FillControlValues()
        {
            // Values and status come from the same reads here, so a fill just runs the status
            // refresh.
            FillControlStatus();
        }

        public override void FillControlStatus()
        {
            // The flag number stored in each StatusControls is cast back to the enum to look up
            // its state.
            foreach (StatusControls flag in flags)
                flag.Indicator = settings.GetStatusFlag((Flag324SMCStatus)flag.Flag);
            foreach (KeyValuePair<ListViewItem, Func<string>> kv in values)
                kv.Key.SubItems[1].Text = kv.Value();
        }
    }
}
