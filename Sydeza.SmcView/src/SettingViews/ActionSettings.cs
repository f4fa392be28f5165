/*
 * Settings page listing timing keys and global configuration flags, followed by a grid of 32
 * lamps, one per input function code. The constructor builds the lamps once; FillControlStatus
 * then reads the StatusInputActions bit mask and sets each lamp to the on or off image. Lamp names
 * come from InputFunctionLabelFactory by code.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.Properties;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Settings that shape the door's actions (the hold releases are the pages below this one),
    /// and which input actions the SMC last reported active.
    /// </summary>
    public class ActionSettings : KeySettingsForm
    {
        /// <summary>
        /// One entry per code 0 to 31, so a status update reaches each lamp without searching the
        /// table.
        /// </summary>
        private readonly List<ActionControls> actions = new List<ActionControls>();

        public ActionSettings(ISMCSettings settings) : base(settings, "Action Settings")
        {
            AddHeading(Text);
            AddKey("Hold Open Time", KeyName.StpFuncOpenHoldTimer);
            AddKey("Demag Time", KeyName.DemagTime);
            AddFlags(Flag323GlobalConfiguration.HoldPosition, Flag323GlobalConfiguration.SafetyBeamFunction,
                     Flag323GlobalConfiguration.SafetyBeamMod, Flag323GlobalConfiguration.ObstacleStop,
                     Flag323GlobalConfiguration.ObstacleDelayZero, Flag323GlobalConfiguration.OpenCycleAuxMod,
                     Flag323GlobalConfiguration.UseEOpenDwellTime, Flag323GlobalConfiguration.ConstantPressure,
                     Flag323GlobalConfiguration.ConstantPushClose, Flag323GlobalConfiguration.ConstantPushLocked,
                     Flag323GlobalConfiguration.UseExternalClosedInput, Flag323GlobalConfiguration.DemagRoutine,
                     Flag323GlobalConfiguration.DemagUseExternalLock, Flag323GlobalConfiguration.PermanentDemagMode);

            AddHeading("Active Actions");
            // Four columns hold two indicator and label pairs per row, so the 32 codes take 16
            // rows.
            TableLayoutPanel lamps = new TableLayoutPanel { AutoSize = true, ColumnCount = 4 };
            InputFunctionLabelFactory names = new InputFunctionLabelFactory();
            // StatusInputActions holds one bit per input function code, 0 to 31.
            for (int code = 0; code < 32; code++)
            {
                // Code is kept so FillControlStatus knows which bit of the mask drives this lamp.
                ActionControls action = new ActionControls
                {
                    Indicator = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize },
                    Label = new Label { Text = names.NameForCode(code), AutoSize = true, Anchor = AnchorStyles.Left },
                    Code = code
                };
                lamps.Controls.Add(action.Indicator);
                lamps.Controls.Add(action.Label);
                actions.Add(action);
            }
            table.Controls.Add(lamps);
            // The lamp grid spans both columns of the form's table.
            table.SetColumnSpan(lamps, 2);
        }

        public override void FillControlStatus()
        {
            base.FillControlStatus();
            // The stored Data must be a boxed uint; unboxing throws for any other type.
            uint active = (uint)getValue(KeyName.StatusInputActions).Data;
            // Bit n lights lamp n, e.g. active = 5 (binary 101) lights codes 0 and 2 and leaves
            // the rest off.
            foreach (ActionControls action in actions)
                action.Indicator.Image = ((active >> action.Code) & 1) != 0 ? Resources.led_light_on16 : Resources.led_light_off16;
        }
    }
}
