using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// The extended ("Frankenstein") range and the extended movement start and end keys.
    /// </summary>
    public class ExtendedSettings : KeySettingsForm
    {
        public ExtendedSettings(ISMCSettings settings) : base(settings, "Extended Settings")
        {
            AddHeading(Text);
            // Held as int but sent to the SMC as one byte each.
            AddKey("Frankenstein Start", KeyName.FrankensteinStart, 255);
            AddKey("Frankenstein End", KeyName.FrankensteinEnd, 255);
            AddKey("Movement Start Primary", KeyName.ExtMovementStartPrimary);
            AddKey("Movement End Primary", KeyName.ExtMovementEndPrimary);
            AddKey("Movement Start Secondary", KeyName.ExtMovementStartSecondary);
            AddKey("Movement End Secondary", KeyName.ExtMovementEndSecondary);
        }
    }
}
