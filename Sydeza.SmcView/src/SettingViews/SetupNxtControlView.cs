/*
 * Lays out the Nxt control page: a heading, the packet id as a value, the ten keys below through
 * AddKey, and then the last value, in that order.
 */
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// The Nxt control keys, which are held once the SMC has sent its Nxt control packet.
    /// </summary>
    public class SetupNxtControlView : KeySettingsForm
    {
        public SetupNxtControlView(ISMCSettings settings) : base(settings, "Nxt Control")
        {
            AddHeading(Text);
            AddValue("Packet Id", KeyName.NxtControlPacketId);
            foreach (string key in new[] { KeyName.NxtControlSwitchs, KeyName.NxtControlMotorSpeedSelector,
                                           KeyName.NxtControlPidSpeedKp, KeyName.NxtControlPidSpeedKi,
                                           KeyName.NxtControlPidCurrentKp, KeyName.NxtControlPidCurrentKi,
                                           KeyName.NxtControlPfsMinPwm, KeyName.NxtControlPfsMaxPwm,
                                           KeyName.NxtControlPfsA, KeyName.NxtControlPfsB })
            {
                // Every key in the array must begin with NxtControl, because Substring removes
                // that many characters without checking them.
                AddKey(Words(key.Substring("NxtControl".Length)), key);
            }
            AddValue("Last", KeyName.NxtControlLast);
        }
    }
}
