/*
 * Turns an output function code into its caption in three steps: first the fixed table of status
 * captions, then arithmetic on the consecutive Input and CustomCode ranges, then the enum's own
 * text. SMCHelperFunctions.OutputFunctionString passes straight through to this method.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Sydeza.SelvoVel.SMCCodes
{
  /// <summary>
  /// The one list of captions for the output functions (status sources, inputs and custom codes).
  /// </summary>
  public static class OutputFunctionLabelMaster
  {
    #region Data Members
    /// <summary>
    /// Each code may appear only once, because a duplicate key makes the initializer throw a
    /// TypeInitializationException when the class is first used. Captions need not match member
    /// names: for example, OverVolatge reads Over Voltage and PartialyOpen reads Partially Open.
    /// </summary>
    private static readonly Dictionary<Code4OutputConfiguration, string> descriptions = new Dictionary<Code4OutputConfiguration, string>
    {
      { Code4OutputConfiguration.DoorOpened, "Door Opened" },
      { Code4OutputConfiguration.DoorClosed, "Door Closed" },
      { Code4OutputConfiguration.DoorStopped, "Door Stopped" },
      { Code4OutputConfiguration.FireAlarmSet, "Fire Alarm Set" },
      { Code4OutputConfiguration.Normal, "Normal" },
      { Code4OutputConfiguration.PartialMode, "Partial Mode" },
      { Code4OutputConfiguration.LockMode1Active, "Lock Mode 1 Active" },
      { Code4OutputConfiguration.LockMode2Active, "Lock Mode 2 Active" },
      { Code4OutputConfiguration.LockMode3Active, "Lock Mode 3 Active" },
      { Code4OutputConfiguration.LockedAndLockMode1, "Locked And Lock Mode 1" },
      { Code4OutputConfiguration.LockedAndLockMode2, "Locked And Lock Mode 2" },
      { Code4OutputConfiguration.LockedAndLockMode3, "Locked And Lock Mode 3" },
      { Code4OutputConfiguration.LockedAnyLockMode, "Locked Any Lock Mode" },
      { Code4OutputConfiguration.FaultAnyFault, "Fault: Any Fault" },
      { Code4OutputConfiguration.FaultFailToClose, "Fault: Fail To Close" },
      { Code4OutputConfiguration.FaultFailToOpen, "Fault: Fail To Open" },
      { Code4OutputConfiguration.FaultFuse, "Fault: Fuse" },
      { Code4OutputConfiguration.FaultOverTemperature, "Fault: Over Temperature" },
      { Code4OutputConfiguration.FaultUnderTemperature, "Fault: Under Temperature" },
      { Code4OutputConfiguration.FaultHallEffect, "Fault: Hall Effect" },
      { Code4OutputConfiguration.FaultFailedToMove, "Fault: Failed To Move" },
      { Code4OutputConfiguration.FaultForceApplied, "Fault: Force Applied" },
      { Code4OutputConfiguration.Vacant, "Vacant" },
      { Code4OutputConfiguration.DemagLocked, "Demag Locked" },
      { Code4OutputConfiguration.DemagUnLocking, "Demag Unlocking" },
      { Code4OutputConfiguration.ServiceMode, "Service Mode" },
      { Code4OutputConfiguration.OverVolatge, "Over Voltage" },
      { Code4OutputConfiguration.UnderVoltage, "Under Voltage" },
      { Code4OutputConfiguration.PartialyOpen, "Partially Open" },
      { Code4OutputConfiguration.Held, "Held" },
      { Code4OutputConfiguration.Learning, "Learning" },
      { Code4OutputConfiguration.OnBatteries, "On Batteries" },
      { Code4OutputConfiguration.Moving, "Moving" },
      { Code4OutputConfiguration.Engaged, "Engaged" },
      { Code4OutputConfiguration.OneMinuteWarning, "One Minute Warning" },
      { Code4OutputConfiguration.SmcExpired, "SMC Expired" },
      { Code4OutputConfiguration.OneHourExpiryWarning, "One Hour Expiry Warning" },
      { Code4OutputConfiguration.DemagUnlockingTimer, "Demag Unlocking Timer" },
      { Code4OutputConfiguration.DemagUnlockingInput, "Demag Unlocking Input" },
      { Code4OutputConfiguration.DoorOpening, "Door Opening" },
      { Code4OutputConfiguration.DoorClosing, "Door Closing" },
    };
    #endregion

    #region Methods
    /// <summary>
    /// Input1 to Input8 read "Input 1" to "Input 8" and CustomCode00 to CustomCode15 read
    /// "Custom Code 0" to "Custom Code 15", the index used by the custom output code packets.
    /// Any other code with no caption is shown by its enum name, or by its number.
    /// </summary>
    public static string DescriptionForCode(Code4OutputConfiguration x)
    {
      string result;
      // The table is tried first, so giving an Input or CustomCode member an entry here overrides
      // the numbered caption below.
      if (descriptions.TryGetValue(x, out result))
        return result;
      // Both range checks assume the members between the bounds are consecutive enum values; for
      // example, Input3 gives Input3 - Input1 + 1 = 3, which reads Input 3.
      if (x >= Code4OutputConfiguration.Input1 && x <= Code4OutputConfiguration.Input8)
        return string.Format(CultureInfo.InvariantCulture, "Input {0}", x - Code4OutputConfiguration.Input1 + 1);
      // Numbering here starts at 0: CustomCode05 - CustomCode00 = 5 gives Custom Code 5, the same
      // text that CustomOutputCodeConfig uses as the default description of code 5.
      if (x >= Code4OutputConfiguration.CustomCode00 && x <= Code4OutputConfiguration.CustomCode15)
        return string.Format(CultureInfo.InvariantCulture, "Custom Code {0}", x - Code4OutputConfiguration.CustomCode00);
      // A member added to the enum without a table entry falls through to this line, so it shows
      // its raw identifier until a caption is added.
      return x.ToString();
    }
    #endregion
  }
}
