/*
 * Builds, in a scrolling flow of group boxes, a list of SMC and PSU flag lamps, a readings list,
 * and grids of lamps for inputs, outputs and the 32 input action codes. FillControlValues only
 * labels the input and output lamps with their configured names. FillControlStatus sets every lamp
 * and rebuilds the readings. Each lamp's ActionControls keeps the code that picks its
 * configuration or its status bit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.Properties;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Status page: door state flags, readings (state, temperatures, PSU, faults), input and output
    /// lamps and the active input actions. SmcSettingsForm refills the status on each status packet
    /// (UpdateReason.Connected), so it follows the unit live while the settings are the connected
    /// one's.
    /// </summary>
    public class FormStatusView : SmcSettingsForm
    {
        /// <summary>
        /// Holds the SMC status flags first, then the five PSU flags.
        /// </summary>
        private readonly ListView listViewFlags = new ListView();
        private readonly ListView listViewReadings = new ListView();
        private readonly List<StatusControls> smcFlags = new List<StatusControls>();
        private readonly List<StatusControls> psuFlags = new List<StatusControls>();
        private readonly List<ActionControls> inputs = new List<ActionControls>();
        private readonly List<ActionControls> outputs = new List<ActionControls>();
        private readonly List<ActionControls> actions = new List<ActionControls>();

        public FormStatusView(ISMCSettings sett) : base(sett)
        {
            InitializeComponent();
        }

        public override void FillControlValues()
        {
            // Input 3 named Door, for example, shows as "3: Door".
            foreach (ActionControls ac in inputs)
                ac.Label.Text = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", ac.Code, settings.GetInputConfig((CodeInput)ac.Code).Name);
            foreach (ActionControls ac in outputs)
                ac.Label.Text = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", ac.Code, settings.getOutputConfig((CodeOutput)ac.Code).Name);
        }

        public override void FillControlStatus()
        {
            foreach (StatusControls sc in smcFlags)
                sc.Indicator = settings.GetStatusFlag((Flag324SMCStatus)sc.Flag);
            PSUStatus psu = settings.GetPSUStatus();
            // psuFlags holds the PSU flags in the order InitializeComponent adds them (Connected,
            // MainsOK, BatteryConnect, FanOn, UnderVoltage), so these indexes must follow that
            // order.
            psuFlags[0].Indicator = psu.PSUConnected;
            psuFlags[1].Indicator = psu.PSUMainsOK;
            psuFlags[2].Indicator = psu.PSUBatteryConnect;
            psuFlags[3].Indicator = psu.PSUFanOn;
            psuFlags[4].Indicator = psu.PSUUnderVoltage;

            listViewReadings.BeginUpdate();
            // The readings are rebuilt on each refresh so they keep a fixed order, and BeginUpdate
            // holds off redrawing until EndUpdate.
            listViewReadings.Items.Clear();
            AddReading("Present action", ((SMC_Func)settings.getByte("StatusPresentAction")).ToString());
            AddReading("Motion state", ((Motion_Ctrl_State)settings.getByte("StatusMotionCtrlState")).ToString());
            AddReading("Control loop", ((Control_State)settings.getByte("StatusControlLoopState")).ToString());
            AddReading("Door position", gd("DoorCurrentPosition").ToString(CultureInfo.InvariantCulture));
            AddReading("Door size", gd(KeyName.DoorSize).ToString(CultureInfo.InvariantCulture));
            AddReading("Fault status", ((Code1FaultStatus)settings.getByte(KeyName.CurrentFaultStatus)).ToString());
            AddReading("Faults", settings.FaultCount.ToString(CultureInfo.InvariantCulture));
            AddReading("Ambient temperature", gd(KeyName.StatusAmbientTemperature) + " °C");
            AddReading("Case temperature", gd(KeyName.StatusCaseTemperature) + " °C");
            AddReading("Gearbox temperature", gd("GearBoxTemperature") + " °C");
            AddReading("PSU mains voltage", psu.PSUMainVoltage.ToString(CultureInfo.InvariantCulture));
            AddReading("PSU battery voltage", psu.PSUBatteryVoltage.ToString(CultureInfo.InvariantCulture));
            AddReading("PSU temperature", psu.PSUTemperature + " °C");
            listViewReadings.EndUpdate();

            // Inputs read through GetInputState, so a disabled or normally closed input shows its
            // active state, not its raw contact.
            foreach (ActionControls ac in inputs)
                InputPictures.SetPictureBoxSmall(ac.Indicator, settings.GetInputState((Flag1InputStatus)(1 << (ac.Code - 1))));
            // Outputs 1 to 6 are the bits of the output status, outputs 7 to 12 those of the fake
            // output status.
            int outBits = settings.getByte(KeyName.CurrentOutputStatus) | (settings.getByte(KeyName.CurrentFakeOutputStatus) << 6);
            // With an output status of 5 and a fake output status of 2, outBits is 5 | 2 << 6 =
            // 133. Outputs 1 and 3 (bits 0 and 2) and output 8 (bit 7) light, and the rest show
            // disconnected.
            foreach (ActionControls ac in outputs)
                InputPictures.SetPictureBoxSmall(ac.Indicator, ((outBits >> (ac.Code - 1)) & 1) == 1 ? InputState.active : InputState.disconnected);
            // One bit of StatusInputActions per input function code 0x00 to 0x1F.
            uint actionBits = (uint)gd(KeyName.StatusInputActions);
            // Unlike inputs and outputs, action codes start at 0 and read their own bit number:
            // actionBits 0x20 lights only code 5.
            foreach (ActionControls ac in actions)
                InputPictures.SetPictureBoxSmall(ac.Indicator, ((actionBits >> ac.Code) & 1) == 1 ? InputState.active : InputState.disconnected);
        }

        private void AddReading(string name, string value)
        {
            listViewReadings.Items.Add(name).SubItems.Add(value);
        }

        /// <summary>
        /// Returns the box so the caller can fill it.
        /// </summary>
        private GroupBox AddGroup(FlowLayoutPanel page, string title, int width, int height)
        {
            var box = new GroupBox { Text = title, Size = new Size(width, height) };
            page.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Adds a lamp and its label to the group, in columns of the given number of rows.
        /// </summary>
        private ActionControls AddLamp(GroupBox box, int i, int rows, int code, string text)
        {
            var ac = new ActionControls { Code = code };
            // Lamps fill a column top to bottom, then move right 180 pixels: with 8 rows, i = 9
            // lands in the second column, second row, at (188, 40).
            ac.Indicator = new PictureBox { Size = new Size(16, 16), Location = new Point(8 + (i / rows) * 180, 20 + (i % rows) * 20) };
            // The label sits 4 pixels right of its lamp and 1 pixel lower, to line up with the
            // image.
            ac.Label = new Label { AutoSize = true, Text = text, Location = new Point(ac.Indicator.Right + 4, ac.Indicator.Top + 1) };
            // Every lamp starts disconnected until the first status refresh.
            InputPictures.SetPictureBoxSmall(ac.Indicator, InputState.disconnected);
            box.Controls.Add(ac.Indicator);
            box.Controls.Add(ac.Label);
            return ac;
        }

        /// <summary>
        /// Inputs use 8 rows in one column. Outputs use 6 rows, so the seventh output starts a
        /// second column. The 32 action lamps use 11 rows, giving three columns, with the code
        /// itself as the position.
        /// </summary>
        private void InitializeComponent()
        {
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            SuspendLayout();

            var images = new ImageList();
            // StatusControls shows "off" as image 0 and "on" as image 1.
            images.Images.Add(Resources.led_light_off16);
            images.Images.Add(Resources.led_light_on16);
            listViewFlags.SmallImageList = images;
            listViewFlags.View = View.List;
            listViewFlags.Dock = DockStyle.Fill;
            foreach (Flag324SMCStatus flag in Enum.GetValues(typeof(Flag324SMCStatus)))
                if (flag != Flag324SMCStatus.None)
                    smcFlags.Add(new StatusControls(listViewFlags.Items.Add(flag.ToString(), 0), (int)flag));
            foreach (Flag10PSUStatus flag in new[] { Flag10PSUStatus.Connected, Flag10PSUStatus.MainsOK, Flag10PSUStatus.BatteryConnect, Flag10PSUStatus.FanOn, Flag10PSUStatus.UnderVoltage })
                psuFlags.Add(new StatusControls(listViewFlags.Items.Add("PSU " + flag, 0), (int)flag));
            AddGroup(page, "Door State", 300, 330).Controls.Add(listViewFlags);

            listViewReadings.View = View.Details;
            listViewReadings.Dock = DockStyle.Fill;
            listViewReadings.Columns.Add("Reading", 140);
            listViewReadings.Columns.Add("Value", 130);
            AddGroup(page, "Readings", 300, 330).Controls.Add(listViewReadings);

            GroupBox box = AddGroup(page, "Inputs", 200, 190);
            foreach (CodeInput inp in InputConfig.Indices)
                inputs.Add(AddLamp(box, inputs.Count, 8, (int)inp, string.Empty));
            box = AddGroup(page, "Outputs", 380, 150);
            foreach (CodeOutput opt in OutputConfig.OutputCodes)
                outputs.Add(AddLamp(box, outputs.Count, 6, (int)opt, string.Empty));
            box = AddGroup(page, "Active Input Actions", 560, 250);
            var labels = new InputFunctionLabelFactory();
            for (int code = 0; code < 32; code++)
                actions.Add(AddLamp(box, code, 11, code, labels.NameForCode(code)));

            Controls.Add(page);
            ClientSize = new Size(640, 900);
            Text = "Status";
            ResumeLayout(false);
        }
    }
}
