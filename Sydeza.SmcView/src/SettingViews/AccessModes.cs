/*
 * Settings page built from shared KeySettingsForm rows: global configuration flags, two timed
 * keys, the partial mode checkboxes and three lock mode rows. FillControlValues copies the stored
 * partial mode byte into its checkboxes, and their events write it back through setValue. The two
 * checkboxes are handled here because they share the one PartialMode byte.
 */
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// The ways the door can be accessed besides normal use: lock modes (each set up on its own
    /// page below this one), partial mode, disabled door, forced auto open and fire door.
    /// </summary>
    public class AccessModes : KeySettingsForm
    {
        private readonly CheckBox partialRestore = new CheckBox { Text = "Restore Mode", AutoSize = true };
        private readonly CheckBox partialMomentary = new CheckBox { Text = "Momentary", AutoSize = true };

        public AccessModes(ISMCSettings settings) : base(settings, "Access Modes")
        {
            AddHeading(Text);
            AddFlags(Flag323GlobalConfiguration.LockModePriority, Flag323GlobalConfiguration.DisabledDoor,
                     Flag323GlobalConfiguration.ForcedAutoOpen, Flag323GlobalConfiguration.FireDoorMode,
                     Flag323GlobalConfiguration.NoPartialActions, Flag323GlobalConfiguration.PermanentPartialMode);
            AddKey("Disabled Door Use Time", KeyName.DisabledDoorUseTime);
            AddKey("Fire Time", KeyName.FireTime);
            AddRow("Partial Mode", partialRestore);
            AddRow(string.Empty, partialMomentary);
            // Both boxes share one handler, since a change to either rebuilds the whole byte.
            partialRestore.CheckedChanged += PartialChanged;
            partialMomentary.CheckedChanged += PartialChanged;

            AddHeading("Lock Modes");
            // Lock Mode 1, 2 and 3 show InstNoteKey(61), (62) and (63).
            for (int n = 1; n <= 3; n++)
                AddValue("Lock Mode " + n, InstallInformation.InstNoteKey(60 + n));
        }

        public override void FillControlValues()
        {
            base.FillControlValues();
            // The byte is read as flags; bits other than RestoreMode and Momentary show in neither
            // box.
            Flag7PartialConfiguration partial = (Flag7PartialConfiguration)(byte)getValue(KeyName.PartialMode).Data;
            partialRestore.Checked = (partial & Flag7PartialConfiguration.RestoreMode) != 0;
            partialMomentary.Checked = (partial & Flag7PartialConfiguration.Momentary) != 0;
        }

        private void PartialChanged(object sender, System.EventArgs e)
        {
            // Setting Checked raises CheckedChanged too, so while selfChange is set the handler
            // writes nothing back.
            if (selfChange)
                return;
            // The byte is rebuilt from both boxes, e.g. both ticked gives RestoreMode | Momentary
            // and neither gives None; any other stored bits are dropped.
            Flag7PartialConfiguration partial = (partialRestore.Checked ? Flag7PartialConfiguration.RestoreMode : Flag7PartialConfiguration.None)
                                              | (partialMomentary.Checked ? Flag7PartialConfiguration.Momentary : Flag7PartialConfiguration.None);
            setValue(KeyName.PartialMode, new Metadata<byte>((byte)partial));
        }
    }
}
