/*
 * Builds the status page from one fixed list of key names: a heading from the form's title, then
 * one AddValue row per key, in the order of the array below. Each row's caption comes from the key
 * name itself, so adding a status here needs only its KeyName constant.
 */
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// The last status values the SMC reported, read only.
    /// </summary>
    public class NewStatusView : KeySettingsForm
    {
        public NewStatusView(ISMCSettings settings) : base(settings, "Status")
        {
            AddHeading(Text);
            // Keys without the Status prefix, such as PSUMainVoltage, CurrentFaultStatus or
            // CyclesSinceInstall, pass their whole name to Words. The order of this array is the
            // order of the rows on the page.
            foreach (string key in new[] { KeyName.StatusMotorPosition, KeyName.StatusLearntSize, KeyName.StatusMotorSpeed,
                                           KeyName.StatusMotorCurrent, KeyName.StatusMotorPWM, KeyName.StatusMotorVoltage,
                                           KeyName.StatusPresentAction, KeyName.StatusMotionCtrlState, KeyName.StatusControlLoopState,
                                           KeyName.StatusExpiryMode, KeyName.StatusExpiryTime, KeyName.StatusDipSwitch,
                                           KeyName.StatusRTCDateTime, KeyName.StatusAmbientTemperature, KeyName.StatusCaseTemperature,
                                           KeyName.PSUMainVoltage, KeyName.PSUBatteryVoltage, KeyName.PSUTemperature, KeyName.PSUStatus,
                                           KeyName.CurrentSMCStatus, KeyName.CurrentFaultStatus, KeyName.CurrentInputStatus,
                                           KeyName.CurrentOutputStatus, KeyName.SafetyBeamState, KeyName.StatusInputActions,
                                           KeyName.StatusOutputStates, KeyName.StatusFaultsActive, KeyName.CyclesSinceInstall,
                                           KeyName.LastConnectedDateTime })
            {
                // "StatusMotorPosition" shows as "Motor Position".
                AddValue(Words(key.StartsWith("Status") ? key.Substring("Status".Length) : key), key);
            }
        }
    }
}
