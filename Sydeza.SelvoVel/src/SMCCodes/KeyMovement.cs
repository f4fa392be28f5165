/*
 * Names movement and cascade-control settings by their string keys. PrimarySecondary maps each
 * primary key to its secondary key, which is the same name with "Secondary" appended.
 * MovementSettings and MovementSettingsA yield primary keys in two groups. The map covers all
 * seventeen keys of MovementSettings and the first ten of MovementSettingsA. The map's
 * CascadeParameterA and CascadeParameterB keys are yielded by neither sequence.
 */
using System.Collections.Generic;

namespace Sydeza.SelvoVel.SMCCodes
{
  public class KeyMovement
  {
    public static Dictionary<string, string> PrimarySecondary()
    {
      // A new dictionary is built on each call. The collection initializer throws
      // ArgumentException on a repeated key, so each primary key can appear only once.
      return new Dictionary<string, string>() 
      {
        { "CasMvtOpenSpeed", "CasMvtOpenSpeedSecondary" },
        { "CasMvtOpenAcceleration", "CasMvtOpenAccelerationSecondary" },
        { "CasMvtOpenDeceleration", "CasMvtOpenDecelerationSecondary" },
        { "CasMvtOpenCreepDistance", "CasMvtOpenCreepDistanceSecondary" },
        { "CasMvtCloseSpeed", "CasMvtCloseSpeedSecondary" },
        { "CasMvtCloseAcceleration", "CasMvtCloseAccelerationSecondary" },
        { "CasMvtCloseDeceleration", "CasMvtCloseDecelerationSecondary" },
        { "CasMvtCloseCreepDistance", "CasMvtCloseCreepDistanceSecondary" },
        { "CasMvtOpenTime", "CasMvtOpenTimeSecondary" },
        { "CasMvtEOpenTime", "CasMvtEOpenTimeSecondary" },
        { "CasMvtHighLimit", "CasMvtHighLimitSecondary" },
        { "CasMvtOpenSoftLimit", "CasMvtOpenSoftLimitSecondary" },
        { "CasMvtCloseSoftLimit", "CasMvtCloseSoftLimitSecondary" },
        { "CasMvtCrashCurrent", "CasMvtCrashCurrentSecondary" },
        { "CasMvtLoopDelay", "CasMvtLoopDelaySecondary" },
        { "CasMvtPercentageOpen", "CasMvtPercentageOpenSecondary" },
        { "CasMvtLearnForce", "CasMvtLearnForceSecondary" },
        { "CascadeSpeedKi", "CascadeSpeedKiSecondary" },
        { "CascadeSpeedKp", "CascadeSpeedKpSecondary" },
        { "CascadeCurrentKi", "CascadeCurrentKiSecondary" },
        { "CascadeCurrentKp", "CascadeCurrentKpSecondary" },
        { "CascadeMinimumPWM", "CascadeMinimumPWMSecondary" },
        { "CascadeMinimumIref", "CascadeMinimumIrefSecondary" },
        { "CascadeControlFlag", "CascadeControlFlagSecondary" },
        { "CascadeSetIref", "CascadeSetIrefSecondary" },
        { "CascadeMaxSpeed", "CascadeMaxSpeedSecondary" },
        { "CascadeMinSpeed", "CascadeMinSpeedSecondary" },
        { "CascadeParameterA", "CascadeParameterASecondary" },
        { "CascadeParameterB", "CascadeParameterBSecondary" },
      };
    }

    /// <summary>
    /// Iterator: the seventeen names are produced lazily, in this fixed order, each time the
    /// sequence is enumerated.
    /// </summary>
    public static IEnumerable<string> MovementSettings()
    {
      yield return "CasMvtOpenSpeed";
      yield return "CasMvtOpenAcceleration";
      yield return "CasMvtOpenDeceleration";
      yield return "CasMvtOpenCreepDistance";

      yield return "CasMvtCloseSpeed";
      yield return "CasMvtCloseAcceleration";
      yield return "CasMvtCloseDeceleration";
      yield return "CasMvtCloseCreepDistance";

      yield return "CasMvtOpenTime";
      yield return "CasMvtEOpenTime";

      yield return "CasMvtHighLimit";
      yield return "CasMvtOpenSoftLimit";
      yield return "CasMvtCloseSoftLimit";
      yield return "CasMvtCrashCurrent";

      yield return "CasMvtLoopDelay";
      yield return "CasMvtPercentageOpen";
      yield return "CasMvtLearnForce";
    }

    /// <summary>
    /// Yields the twelve cascade-control names lazily and in this order, separately from the
    /// movement names above.
    /// </summary>
    public static IEnumerable<string> MovementSettingsA()
    {
      yield return "CascadeSpeedKi";
      yield return "CascadeSpeedKp";
      yield return "CascadeCurrentKi";
      yield return "CascadeCurrentKp";
      yield return "CascadeMinimumPWM";
      yield return "CascadeMinimumIref";
      yield return "CascadeControlFlag";
      yield return "CascadeSetIref";
      yield return "CascadeMaxSpeed";
      yield return "CascadeMinSpeed";
      // These last two names are not keys of PrimarySecondary, whose cascade entries end with
      // CascadeParameterA and CascadeParameterB instead.
      yield return "Cascade_A6_18_u16";
      yield return "Cascade_A6_20_u16";
    }
  }
}
