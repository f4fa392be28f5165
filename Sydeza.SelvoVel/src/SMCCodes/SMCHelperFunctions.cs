using System.Globalization;
using System.Text.RegularExpressions;

namespace Sydeza.SelvoVel.SMCCodes
{
  /// <summary>
  /// Conversions between the SMC codes, settings keys and the captions used in the GUI and exports.
  /// </summary>
  public static class SMCHelperFunctions
  {
    #region Inputs and outputs
    /// <summary>
    /// The wire byte for an output is its 1-based number, as in the setup and information packets.
    /// </summary>
    public static byte byteForCodeOutput(CodeOutput x)
    {
      return (byte)x;
    }

    /// <summary>
    /// Legacy files name each input config by a key holding the input number; the last number in
    /// the key is taken as the 1-based input number.
    /// </summary>
    public static CodeInput CodeInputForOldKey(string key)
    {
      return (CodeInput)NumberInKey(key);
    }

    /// <summary>
    /// The last number in the key is taken as the 1-based output number.
    /// </summary>
    public static CodeOutput CodeOutputForKey(string key)
    {
      return (CodeOutput)NumberInKey(key);
    }

    private static int NumberInKey(string key)
    {
      return int.Parse(Regex.Match(key, "[0-9]+", RegexOptions.RightToLeft).Value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Input n has the status bit 1 &lt;&lt; (n - 1), so the bit's position plus one is the input.
    /// </summary>
    public static CodeInput CodeInputForFlag1Input(Flag1InputStatus x)
    {
      int n = 1;
      for (int bit = (int)x; bit > 1; bit >>= 1)
      {
        n++;
      }

      return (CodeInput)n;
    }

    public static CodeInput CodeInputForFlag1InputStatus(Flag1InputStatus x)
    {
      return CodeInputForFlag1Input(x);
    }

    public static string OutputFunctionString(Code4OutputConfiguration x)
    {
      return OutputFunctionLabelMaster.DescriptionForCode(x);
    }
    #endregion

    #region Lock modes
    /// <summary>
    /// Momentary reads "Momentary" or "Latched", as in the lock mode form; every other flag reads
    /// "Enabled" or "Disabled".
    /// </summary>
    public static string LockModeStringForFlagXAndBoolValue(Flag322LockModeConfiguration x, bool value)
    {
      if (x == Flag322LockModeConfiguration.Momentary)
        return value ? "Momentary" : "Latched";
      return value ? "Enabled" : "Disabled";
    }

    /// <summary>
    /// Captions of the lock mode form's controls. Flags that have no control there return
    /// "Unknown", which the export skips.
    /// </summary>
    public static string LockModeLabelForFlag(Flag322LockModeConfiguration x)
    {
      switch (x)
      {
        case Flag322LockModeConfiguration.Momentary:
          return "Lock Mode Action";
        case Flag322LockModeConfiguration.LockonClose:
          return "Close and lock";
        case Flag322LockModeConfiguration.RestoreLockMode:
          return "Restore Lock Mode";
        case Flag322LockModeConfiguration.UseDemagTimer:
          return "Demag Timer";
        case Flag322LockModeConfiguration.IgnoreObstacle:
          return "Ignore Obstacle";
        case Flag322LockModeConfiguration.IgnoreActionFunctions:
          return "Ignore Action functions";
        case Flag322LockModeConfiguration.IgnoreSafetyBeams:
          return "Ignore Safety Open";
        case Flag322LockModeConfiguration.IgnoreEOpen:
          return "Ignore Emergency Open";
        case Flag322LockModeConfiguration.IgnoreFireFunction:
          return "Ignore Fire";
        case Flag322LockModeConfiguration.AllowOpenCycleEntry:
          return "Allow Open Cycle Entry";
        case Flag322LockModeConfiguration.AllowOpenCycleExit:
          return "Allow Open Cycle Exit";
        case Flag322LockModeConfiguration.AllowOpenCycleAux:
          return "Allow Open Cycle Aux";
        case Flag322LockModeConfiguration.AllowHoldOpenEntry:
          return "Allow Hold Open Entry";
        case Flag322LockModeConfiguration.AllowHoldOpenExit:
          return "Allow Hold Open Exit";
        case Flag322LockModeConfiguration.AllowHoldOpenAux:
          return "Allow Hold Open Aux";
        case Flag322LockModeConfiguration.AllowOpenOnly:
          return "Allow Open Only";
        case Flag322LockModeConfiguration.AllowCloseOnly:
          return "Allow Close Only";
        case Flag322LockModeConfiguration.AllowStop:
          return "Allow Stop";
        case Flag322LockModeConfiguration.AllowForwards:
          return "Allow Forwards";
        case Flag322LockModeConfiguration.AllowBackwards:
          return "Allow Backwards";
        case Flag322LockModeConfiguration.IgnoreSafetyStop:
          return "Ignore Safety Stop";
        case Flag322LockModeConfiguration.AllowedActionUnlock:
          return "Allowed Action Unlock";
        case Flag322LockModeConfiguration.UseExpireTimer:
          return "Use Lock Expire Timer";
        default:
          return "Unknown";
      }
    }
    #endregion

    #region Holds
    /// <summary>
    /// The caption of the hold being edited.
    /// </summary>
    public static string HoldStringFromCodeHolds(CodeHolds x)
    {
      switch (x)
      {
        case CodeHolds.HoldEntry:
          return "Hold Open Entry";
        case CodeHolds.HoldExit:
          return "Hold Open Exit";
        default:
          return "Hold Open Aux";
      }
    }

    /// <summary>
    /// The settings key holding the hold's Flag321HaltandHoldRelease value.
    /// </summary>
    public static string HoldKeyFromCodeHolds(CodeHolds x)
    {
      switch (x)
      {
        case CodeHolds.HoldEntry:
          return KeyName.HoldEntryEnableRelease;
        case CodeHolds.HoldExit:
          return KeyName.HoldExitEnableRelease;
        default:
          return KeyName.HoldAuxEnableRelease;
      }
    }

    /// <summary>
    /// Captions of the hold form's check boxes. None returns "Unknown", which the export skips.
    /// </summary>
    public static string LabelForFlag321(Flag321HaltandHoldRelease x)
    {
      switch (x)
      {
        case Flag321HaltandHoldRelease.Halt:
          return "Enable Halt";
        case Flag321HaltandHoldRelease.HoldOpenEntry:
          return "Hold Open Entry";
        case Flag321HaltandHoldRelease.HoldOpenExit:
          return "Hold Open Exit";
        case Flag321HaltandHoldRelease.HoldOpenAux:
          return "Hold Open Aux";
        case Flag321HaltandHoldRelease.OpenCycleEntry:
          return "Open Cycle Entry";
        case Flag321HaltandHoldRelease.OpenCycleExit:
          return "Open Cycle Exit";
        case Flag321HaltandHoldRelease.OpenCycleAux:
          return "Open Cycle Aux";
        case Flag321HaltandHoldRelease.OpenOnly:
          return "Open Only";
        case Flag321HaltandHoldRelease.CloseOnly:
          return "Close Only";
        case Flag321HaltandHoldRelease.Normal:
          return "Normal";
        case Flag321HaltandHoldRelease.Stop:
          return "Stop";
        case Flag321HaltandHoldRelease.Forwards:
          return "Forwards";
        case Flag321HaltandHoldRelease.Backwards:
          return "Backwards";
        case Flag321HaltandHoldRelease.OpenEntryHold:
          return "Open Entry Hold";
        case Flag321HaltandHoldRelease.OpenExitHold:
          return "Open Exit Hold";
        case Flag321HaltandHoldRelease.OpenAuxHold:
          return "Open Aux Hold";
        case Flag321HaltandHoldRelease.HeldTimerRelease:
          return "Held Timer Release";
        default:
          return "Unknown";
      }
    }

    /// <summary>
    /// "Enabled" when every bit of code is set in config.
    /// </summary>
    public static string StateStringForFlag321(Flag321HaltandHoldRelease config, Flag321HaltandHoldRelease code)
    {
      return (config & code) == code ? "Enabled" : "Disabled";
    }
    #endregion
  }
}
