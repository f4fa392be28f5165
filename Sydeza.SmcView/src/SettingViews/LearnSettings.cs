using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// How the door learns its size, and the learnt size.
    /// </summary>
    public class LearnSettings : KeySettingsForm
    {
        public LearnSettings(ISMCSettings settings) : base(settings, "Learn Settings")
        {
            AddHeading(Text);
            AddFlags(Flag323GlobalConfiguration.ManualLearn, Flag323GlobalConfiguration.UpdateLearnPosition,
                     Flag323GlobalConfiguration.IgnoreUpdateLearnOpen, Flag323GlobalConfiguration.IgnoreUpdateLearnClose,
                     Flag323GlobalConfiguration.FixedDoorSize, Flag323GlobalConfiguration.FixedLearnOpen,
                     Flag323GlobalConfiguration.LargerClosedTolerance);
            AddKey("Fixed Learn Size", KeyName.FixedLearnSize);
            // The tolerances are held as int but sent to the SMC as one byte each.
            AddKey("Open Close Tolerance A", KeyName.OpenCloseTolerenceA, 255);
            AddKey("Open Close Tolerance B", KeyName.OpenCloseTolerenceB, 255);
            AddKey("Learn Force", KeyName.LearnForce);
            AddValue("Learnt Door Size", KeyName.DoorSize);
            AddValue("Status Learnt Size", KeyName.StatusLearntSize);
        }
    }
}
