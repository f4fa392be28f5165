/*
 * Edits one of three lock-mode configurations kept in the shared settings store: a packed
 * Flag322LockModeConfiguration word plus a free-text description. Loading unpacks the word into
 * the action combo box and check boxes. Every control change then repacks all controls into a new
 * word and writes it straight back through setValue. LockModeControlsChanged applies the
 * dependencies between controls before each repack, so options forced off by Ignore Action
 * functions are cleared before their bits are read. The description is stored under a separate
 * note key and saved only when its text box loses focus.
 */
using System;
using System.Globalization;

using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Form for viewing and changing lock mode settings.
    /// </summary>
    public partial class FormSetupLockModes : SmcSettingsForm
    {
        /// <summary>
        /// Selects the stored keys: 1, 2 or 3 pick LockMode1 to LockMode3 and note keys 61 to 63.
        /// Any other value falls back to the first set in both GetLockModeKey and DescKeyName.
        /// </summary>
        private int lmcount = 1;  // 1, 2, or 3
        /// <summary>
        /// FormSetupLockModes constructor.
        /// </summary>
        /// <param name="setts">Lock mode settings.</param>
        /// <param name="i">Lock mode instance to edit (1,2,3)</param>
        public FormSetupLockModes(ISMCSettings setts, int i) : base(setts)
        {
            // InitializeComponent runs first so the controls exist. The group box title it sets
            // reads Lock Mode 1 until FillValuesTabLockModes rewrites it from lmcount.
            InitializeComponent();
            lmcount = i;
        }
        /// <summary>
        /// Fills form changeable control backgrounds
        /// </summary>
        public override void FillControlStatus()
        {
        }
        /// <summary>
        /// Fills the form with stored settings values.
        /// </summary>
        public override void FillControlValues()
        {
            FillValuesTabLockModes();
        }

        /// <summary>
        /// Loads the description and flag word for the selected lock mode into the controls, then
        /// saves the word again as rebuilt from those controls.
        /// </summary>
        public void FillValuesTabLockModes()
        {
            // selfChange is a base-class flag held true for the whole fill and cleared at the end.
            // Setting controls below still raises their change events.
            selfChange = true;

            groupBoxLockModeEdit.Text = String.Format(CultureInfo.InvariantCulture, "Modifying: Lock Mode {0}", lmcount);
            // The stored description must be a string and the flag word a boxed uint; either cast
            // throws InvalidCastException otherwise.
            textBoxDesc.Text = (string)getValue(DescKeyName(lmcount)).Data;

            LockModeConfigToCheckBoxs((Flag322LockModeConfiguration)(uint)getValue(GetLockModeKey()).Data);

            // Each control whose value changed in the previous step raised its change event and
            // saved an intermediate word. This final call applies the dependencies and saves the
            // word built from the complete state, which can differ from the stored one. For
            // example, a stored word with both IgnoreActionFunctions and AllowStop comes back
            // without AllowStop.
            LockModeConfigCheckChanged();  // update the GUI 
            
            selfChange = false;
        }
        /// <summary>
        /// determine status of check box for this config flag
        /// </summary>
        private bool ControlValueForLockModeConfig(Flag322LockModeConfiguration x)
        {
            // Reads one flag's state from its control. This switch and
            // LockModeConfigToControlValue are the two halves of the flag-to-control mapping and
            // must gain a case together when a member is added.
            switch (x)
            {
                case Flag322LockModeConfiguration.None:
                    return false; // not enabled
                case Flag322LockModeConfiguration.Momentary:                               
                    // Index 0 is "Momentary" and 1 is "Latched", so latched or no selection (-1)
                    // yields false.
                    return comboBoxMomentary.SelectedIndex == 0;
                case Flag322LockModeConfiguration.LockonClose:
                    return cblmLockOnClose.Checked;
                
                case Flag322LockModeConfiguration.RestoreLockMode:
                    return cblmRestoreLockMode.Checked;
                case Flag322LockModeConfiguration.UseDemagTimer:
                    return cblmDemagTimer.Checked;
                case Flag322LockModeConfiguration.IgnoreObstacle:
                    return cblmIgnoreObstacle.Checked;
                case Flag322LockModeConfiguration.IgnoreActionFunctions:
                    return cblmIgnoreActionFunctions.Checked;
                case Flag322LockModeConfiguration.IgnoreSafetyBeams:
                    return cblmIgnoreSafetyOpen.Checked;
                case Flag322LockModeConfiguration.IgnoreEOpen:
                    return cblmIgnoreEOpen.Checked;
                case Flag322LockModeConfiguration.IgnoreFireFunction:
                    return cblmIgnoreFire.Checked;

                case Flag322LockModeConfiguration.AllowOpenCycleEntry:
                    return cblmAllowOpenCycleEntry.Checked;
                case Flag322LockModeConfiguration.AllowOpenCycleExit:
                    return cblmAllowOpenCycleExit.Checked;
                case Flag322LockModeConfiguration.AllowOpenCycleAux: 
                    return cblmAllowOpenCycleAux.Checked;

                case Flag322LockModeConfiguration.AllowHoldOpenEntry: 
                    return cblmAllowHoldOpenEntry.Checked;
                case Flag322LockModeConfiguration.AllowHoldOpenExit:
                    return cblmAllowHoldOpenExit.Checked;
                case Flag322LockModeConfiguration.AllowHoldOpenAux:
                    return cblmAllowHoldOpenAux.Checked;

                case Flag322LockModeConfiguration.AllowOpenOnly: 
                    return cblmAllowOpenOnly.Checked;
                case Flag322LockModeConfiguration.AllowCloseOnly: 
                    return cblmAllowCloseOnly.Checked;
                case Flag322LockModeConfiguration.AllowStop: 
                    return cblmAllowStop.Checked;
                case Flag322LockModeConfiguration.AllowForwards: 
                    return cblmAllowForwards.Checked;
                case Flag322LockModeConfiguration.AllowBackwards: 
                    return cblmAllowBackwards.Checked;

                case Flag322LockModeConfiguration.IgnoreSafetyStop:
                    return cblmIgnoreSafetyStop.Checked;
                case Flag322LockModeConfiguration.AllowedActionUnlock:
                    return checkBoxAllowActionUnlock.Checked;
                case Flag322LockModeConfiguration.UseExpireTimer:
                    return checkBoxLockExpireTimer.Checked;
            }
            // None and any member without a case fall through to false, so they never appear
            // in a flag word built here.
            return false;
        }
        /// <summary>
        /// Set the corresponding control value for the lock config
        /// </summary>
        private void LockModeConfigToControlValue(Flag322LockModeConfiguration x, bool val)
        {
            // Inverse of ControlValueForLockModeConfig. None has no case, so it is passed over
            // without touching any control.
            switch (x)
            {
                case Flag322LockModeConfiguration.Momentary:
                    // true picks "Momentary" (index 0) and false picks "Latched" (index 1).
                    comboBoxMomentary.SelectedIndex = val ? 0 : 1;
                    break;
                case Flag322LockModeConfiguration.LockonClose:
                    cblmLockOnClose.Checked = val;
                    break;
                
                case Flag322LockModeConfiguration.RestoreLockMode:
                    cblmRestoreLockMode.Checked = val;
                    break;
                case Flag322LockModeConfiguration.UseDemagTimer:
                    cblmDemagTimer.Checked = val;
                    break;
                case Flag322LockModeConfiguration.IgnoreObstacle:
                    cblmIgnoreObstacle.Checked = val;
                    break;
                case Flag322LockModeConfiguration.IgnoreActionFunctions:
                    cblmIgnoreActionFunctions.Checked = val;
                    break;
                case Flag322LockModeConfiguration.IgnoreSafetyBeams:
                    cblmIgnoreSafetyOpen.Checked = val;
                    break;
                case Flag322LockModeConfiguration.IgnoreEOpen:
                    cblmIgnoreEOpen.Checked = val;
                    break;
                case Flag322LockModeConfiguration.IgnoreFireFunction:
                    cblmIgnoreFire.Checked = val;
                    break;

                case Flag322LockModeConfiguration.AllowOpenCycleEntry:
                    cblmAllowOpenCycleEntry.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowOpenCycleExit:
                    cblmAllowOpenCycleExit.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowOpenCycleAux: 
                    cblmAllowOpenCycleAux.Checked = val;
                    break;

                case Flag322LockModeConfiguration.AllowHoldOpenEntry: 
                    cblmAllowHoldOpenEntry.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowHoldOpenExit:
                    cblmAllowHoldOpenExit.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowHoldOpenAux:
                    cblmAllowHoldOpenAux.Checked = val;
                    break;

                case Flag322LockModeConfiguration.AllowOpenOnly: 
                    cblmAllowOpenOnly.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowCloseOnly: 
                    cblmAllowCloseOnly.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowStop: 
                    cblmAllowStop.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowForwards: 
                    cblmAllowForwards.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowBackwards: 
                    cblmAllowBackwards.Checked = val;
                    break;

                case Flag322LockModeConfiguration.IgnoreSafetyStop:
                    cblmIgnoreSafetyStop.Checked = val;
                    break;
                case Flag322LockModeConfiguration.AllowedActionUnlock:
                    checkBoxAllowActionUnlock.Checked = val;
                    break;
                case Flag322LockModeConfiguration.UseExpireTimer:
                    checkBoxLockExpireTimer.Checked = val;
                    break;
            }
        }

        /// <summary>
        /// Unpacks the word by testing every enum member against it and setting that member's
        /// control either way, so controls left from an earlier load are overwritten.
        /// </summary>
        private void LockModeConfigToCheckBoxs(Flag322LockModeConfiguration inFlag)
        {
            // Do any of the control value match the requested lock mode config flag, if so set the corresponding check box value            
            foreach (Flag322LockModeConfiguration item in Enum.GetValues(typeof(Flag322LockModeConfiguration)))
            {
                // A member counts as set only when all its bits are present; None is 0 and always
                // tests true but has no control. Example: a word holding only Momentary and
                // IgnoreFireFunction selects "Momentary", ticks Ignore Fire and unticks every
                // other box.
                LockModeConfigToControlValue(item, (inFlag & item) == item );  // does the flag test true, then set the checkbox true, else set it false
            }
            // Runs after all controls are set so the dependencies see the final state, not a
            // half-loaded one.
            LockModeControlsChanged();
        }
        /// <summary>
        /// Build a lock mode config flag from the check value status
        /// </summary>
        private Flag322LockModeConfiguration CheckBoxsToLockModeConfig()
        {         
            // Dependencies are applied first so the Allow boxes cleared by Ignore Action functions
            // are read as unchecked.
            LockModeControlsChanged();  // check for any changees

            // Starts at zero and ORs in each member whose control reads true, so the result holds
            // only flags that have a control.
            Flag322LockModeConfiguration flags = 0;
            foreach (Flag322LockModeConfiguration item in Enum.GetValues(typeof(Flag322LockModeConfiguration)))
            {
                bool controlvalue = ControlValueForLockModeConfig(item);
                flags |= controlvalue ? item : 0;
            }       
            
            return flags;
        }
        /// <summary>
        /// handle control value changes, max one per change
        /// </summary>
        private void LockModeControlsChanged()
        {
            // SelectedIndex != 0 covers both latched and no selection. Disabling Close and lock
            // and Restore Lock Mode keeps their Checked state, so a ticked box still adds its bit
            // to the word.
            if (comboBoxMomentary.SelectedIndex != 0)
            {
                cblmLockOnClose.Enabled = false;
                cblmRestoreLockMode.Enabled = false;                
            }
            else
            {
                cblmLockOnClose.Enabled = true;
                cblmRestoreLockMode.Enabled = true;                
            }


            // Ignore Action functions disables and unticks seven Allow boxes. The three Open Cycle
            // boxes and Allow Close Only stay editable.
            if (cblmIgnoreActionFunctions.Checked)
            {
                cblmAllowHoldOpenAux.Enabled = false;
                cblmAllowHoldOpenEntry.Enabled = false;
                cblmAllowHoldOpenExit.Enabled = false;
                cblmAllowOpenOnly.Enabled = false;

                cblmAllowBackwards.Enabled = false;
                cblmAllowForwards.Enabled = false;
                cblmAllowStop.Enabled = false;

                // Each uncheck that changes a value raises CheckedChanged, which re-enters this
                // method through LockModeConfigCheckChanged. The nesting ends because boxes only
                // go from checked to unchecked here.
                cblmAllowHoldOpenAux.Checked = false;
                cblmAllowHoldOpenEntry.Checked = false;
                cblmAllowHoldOpenExit.Checked = false;
                cblmAllowOpenOnly.Checked = false;
                cblmAllowBackwards.Checked = false;
                cblmAllowForwards.Checked = false;
                cblmAllowStop.Checked = false;
            }
            else
            {
                // Clearing Ignore Action functions re-enables the boxes but does not restore their
                // earlier ticks.
                cblmAllowHoldOpenAux.Enabled = true;
                cblmAllowHoldOpenEntry.Enabled = true;
                cblmAllowHoldOpenExit.Enabled = true;
                cblmAllowOpenOnly.Enabled = true;

                cblmAllowBackwards.Enabled = true;
                cblmAllowForwards.Enabled = true;
                cblmAllowStop.Enabled = true;
            }

        }
        /// <summary>
        /// handle control checks changed
        /// </summary>
        private void LockModeConfigCheckChanged()
        {
            // Each control change writes the full rebuilt word at once, not just the bit for the
            // control that changed.
            LockModeControlsChanged();
                        
            // Save the updated lock mode config value
            setValue(GetLockModeKey(), new Metadata<uint>((uint)CheckBoxsToLockModeConfig()));
        }

        /// <summary>
        /// Maps lmcount to the settings key of the flag word.
        /// </summary>
        private string GetLockModeKey()
        {
            string k;
            switch (lmcount)
            {
                case 1:
                    k = "LockMode1";
                    break;
                case 2:
                    k = "LockMode2";
                    break;
                case 3:
                    k = "LockMode3";
                    break;
                default:
                    k = "LockMode1";
                    break;
            }
            return k;
        }
        /// <summary>
        /// All four handlers share one path: rebuild and save the whole word, whichever control
        /// changed.
        /// </summary>
        private void comboBoxMomentary_SelectedIndexChanged(object sender, EventArgs e)
        {
            LockModeConfigCheckChanged();
        }

        private void cblm_CheckedChanged(object sender, EventArgs e)
        {
            LockModeConfigCheckChanged();
        }
        private void checkBoxLockExpireTimer_CheckedChanged(object sender, EventArgs e)
        {
            LockModeConfigCheckChanged();
        }

        private void checkBoxAllowActionUnlock_CheckedChanged(object sender, EventArgs e)
        {
            LockModeConfigCheckChanged();
        }

        /// <summary>
        /// Saved only when focus leaves the box, not on each keystroke; the designer limits the
        /// text to 32 characters.
        /// </summary>
        private void textBoxDesc_Leave(object sender, EventArgs e)
        {
            // save the new value now
            setValue(DescKeyName(lmcount), new Metadata<string>(textBoxDesc.Text));
        }
        /// <summary>
        /// Descriptions live in install note slots 61 to 63, one per lock mode.
        /// </summary>
        private string DescKeyName(int x)
        {
            switch (x)
            {
                case 1:
                    return InstallInformation.InstNoteKey(61);
                case 2:
                    return InstallInformation.InstNoteKey(62);
                case 3:
                    return InstallInformation.InstNoteKey(63);
                default:
                    return InstallInformation.InstNoteKey(61);
            }
        }
    }
}
