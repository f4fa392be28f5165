/*
 * Builds a page, through the KeySettingsForm row helpers, of the two shared PWM keys and five
 * global configuration flags, which that base fills and writes back. Two buttons call the
 * settings' methods that copy keys between the primary and secondary movement.
 */
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Settings shared by both movements, and copying one movement's keys onto the other.
    /// </summary>
    public class FormSetupMovementSettings : KeySettingsForm
    {
        public FormSetupMovementSettings(ISMCSettings settings) : base(settings, "Movement Settings")
        {
            AddHeading(Text);
            AddKey("Lock Mode PWM", KeyName.LockModePWM);
            AddKey("Soft Start PWM", KeyName.SoftStartPWM);
            AddFlags(Flag323GlobalConfiguration.CreepModeOpen, Flag323GlobalConfiguration.CreepModeClose,
                     Flag323GlobalConfiguration.CreepBeginOpening, Flag323GlobalConfiguration.CreepBeginClosing,
                     Flag323GlobalConfiguration.NoMotorLocking);

            AddHeading("Copy Movement");
            Button toSecondary = new Button { Text = "Primary to Secondary", AutoSize = true };
            toSecondary.Click += delegate { this.settings.PrimaryToSecondary(); };
            Button toPrimary = new Button { Text = "Secondary to Primary", AutoSize = true };
            toPrimary.Click += delegate { this.settings.SecondaryToPrimary(); };
            AddRow("Copy all movement keys", toSecondary);
            // The empty label puts the second button in the value column under the first.
            AddRow(string.Empty, toPrimary);
        }
    }
}
