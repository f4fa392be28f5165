using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// The Nxt movement profile bytes sent in the Nxt movement setup packet.
    /// </summary>
    public class SetupNxtMovementView : KeySettingsForm
    {
        public SetupNxtMovementView(ISMCSettings settings) : base(settings, "Nxt Movement")
        {
            AddHeading(Text);
            AddKey("Byte 0", KeyName.NxtMovement_A8_0_u8);
            AddKey("Byte 1", KeyName.NxtMovement_A8_1_u8);
            AddKey("Byte 99", KeyName.NxtMovement_A8_99_u8);
        }
    }
}
