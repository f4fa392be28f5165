/*
 * Defines the string keys for SMC configuration registers, live status readings, firmware parts
 * and setup counters, and builds ordered key sequences from them. The keys are plain strings, so
 * two constants with the same value name the same entry, and it is a constant's value, not its
 * name, that gets matched. InstallNoteKeys draws install-note keys from
 * InstallInformation.InstNoteKey by index. ConfigurationKeys chains ConfigurationOnlyKeys with the
 * key lists of the input, output, custom output and custom display option classes. LockModeConfig
 * picks one of the three lock mode keys by number.
 */
using System.Collections.Generic;


namespace Sydeza.SelvoVel.SMCCodes
{
	/// <summary>
	/// Provides the names for the specific configuration properties.
	/// </summary>	 	
	public class KeyName
	{
		/// <summary>
		/// None of the NxtControl keys are in ConfigurationOnlyKeys, so that list never yields
		/// them.
		/// </summary>
		public const string NxtControlPacketId = "NxtControlPacketId";												
		public const string NxtControlSwitchs = "NxtControlSwitchs";
		public const string NxtControlMotorSpeedSelector = "NxtControlMotorSpeedSelector";
		public const string NxtControlPidSpeedKp = "NxtControlPidSpeedKp";
		public const string NxtControlPidSpeedKi = "NxtControlPidSpeedKi";
		public const string NxtControlPidCurrentKp = "NxtControlPidCurrentKp";
		public const string NxtControlPidCurrentKi = "NxtControlPidCurrentKi";
		public const string NxtControlPfsMinPwm = "NxtControlPfsMinPwm";
		public const string NxtControlPfsMaxPwm = "NxtControlPfsMaxPwm";
		public const string NxtControlPfsA = "NxtControlPfsA";
		public const string NxtControlPfsB = "NxtControlPfsB";
		public const string NxtControlLast = "NxtControlLast";
		/// <summary>
		/// The values of the primary movement keys have no Primary suffix: lookups use
		/// "ExtMovementStart" and "ExtMovementEnd", while the secondary values below end in
		/// Secondary.
		/// </summary>
		public const string ExtMovementStartPrimary = "ExtMovementStart";
		public const string ExtMovementEndPrimary = "ExtMovementEnd";


		public const string ExtMovementStartSecondary = "ExtMovementStartSecondary";
		public const string ExtMovementEndSecondary = "ExtMovementEndSecondary";

		public const string DemagTime = "DemagTime";
		public const string DisabledDoorUseTime = "DisabledDoorUseTime";
		/// <summary>
		/// The stored key is "TotalNumberOfFaults", not the constant name, so searching for the
		/// string "ServiceRecordFaultCount" finds nothing.
		/// </summary>
		public const string ServiceRecordFaultCount = "TotalNumberOfFaults";
		public const string FireTime = "FireTime";
		/// <summary>
		/// Every primary CasMvt and Cascade key from here to CascadeMinSpeed is listed in
		/// ConfigurationOnlyKeys except CascadeParameterA and CascadeParameterB.
		/// </summary>
		public const string CasMvtOpenSpeed = "CasMvtOpenSpeed";
		public const string CasMvtOpenAcceleration = "CasMvtOpenAcceleration";
		public const string CasMvtOpenDeceleration = "CasMvtOpenDeceleration";
		public const string CasMvtOpenCreepDistance = "CasMvtOpenCreepDistance";
		public const string CasMvtCloseSpeed = "CasMvtCloseSpeed";
		public const string CasMvtCloseAcceleration = "CasMvtCloseAcceleration";
		public const string CasMvtCloseDeceleration = "CasMvtCloseDeceleration";
		public const string CasMvtCloseCreepDistance = "CasMvtCloseCreepDistance";
		public const string CasMvtOpenTime = "CasMvtOpenTime";
		public const string CasMvtEOpenTime = "CasMvtEOpenTime";
		public const string CasMvtHighLimit = "CasMvtHighLimit";
		public const string CasMvtOpenSoftLimit = "CasMvtOpenSoftLimit";
		public const string CasMvtCloseSoftLimit = "CasMvtCloseSoftLimit";
		public const string CasMvtCrashCurrent = "CasMvtCrashCurrent";
		public const string CasMvtLoopDelay = "CasMvtLoopDelay";
		public const string CasMvtPercentageOpen = "CasMvtPercentageOpen";
		public const string CasMvtLearnForce = "CasMvtLearnForce";
		public const string CascadeSpeedKi = "CascadeSpeedKi";
		public const string CascadeSpeedKp = "CascadeSpeedKp";
		public const string CascadeCurrentKi = "CascadeCurrentKi";
		public const string CascadeCurrentKp = "CascadeCurrentKp";
		public const string CascadeMinimumPWM = "CascadeMinimumPWM";
		public const string CascadeMinimumIref = "CascadeMinimumIref";
		public const string CascadeControlFlag = "CascadeControlFlag";
		public const string CascadeSetIref = "CascadeSetIref";
		public const string CascadeMaxSpeed = "CascadeMaxSpeed";
		public const string CascadeMinSpeed = "CascadeMinSpeed";
		public const string CascadeParameterA = "CascadeParameterA";
		public const string CascadeParameterB = "CascadeParameterB";

		/// <summary>
		/// Each secondary value is its primary counterpart's value with Secondary appended. None of
		/// them is in ConfigurationOnlyKeys, so that list covers only the primary set.
		/// </summary>
		public const string CasMvtOpenSpeedSecondary = "CasMvtOpenSpeedSecondary";
		public const string CasMvtOpenAccelerationSecondary = "CasMvtOpenAccelerationSecondary";
		public const string CasMvtOpenDecelerationSecondary = "CasMvtOpenDecelerationSecondary";
		public const string CasMvtOpenCreepDistanceSecondary = "CasMvtOpenCreepDistanceSecondary";
		public const string CasMvtCloseSpeedSecondary = "CasMvtCloseSpeedSecondary";
		public const string CasMvtCloseAccelerationSecondary = "CasMvtCloseAccelerationSecondary";
		public const string CasMvtCloseDecelerationSecondary = "CasMvtCloseDecelerationSecondary";
		public const string CasMvtCloseCreepDistanceSecondary = "CasMvtCloseCreepDistanceSecondary";
		public const string CasMvtOpenTimeSecondary = "CasMvtOpenTimeSecondary";
		public const string CasMvtEOpenTimeSecondary = "CasMvtEOpenTimeSecondary";
		public const string CasMvtHighLimitSecondary = "CasMvtHighLimitSecondary";
		public const string CasMvtOpenSoftLimitSecondary = "CasMvtOpenSoftLimitSecondary";
		public const string CasMvtCloseSoftLimitSecondary = "CasMvtCloseSoftLimitSecondary";
		public const string CasMvtCrashCurrentSecondary = "CasMvtCrashCurrentSecondary";
		public const string CasMvtLoopDelaySecondary = "CasMvtLoopDelaySecondary";
		public const string CasMvtPercentageOpenSecondary = "CasMvtPercentageOpenSecondary";
		public const string CasMvtLearnForceSecondary = "CasMvtLearnForceSecondary";
		public const string CascadeSpeedKiSecondary = "CascadeSpeedKiSecondary";
		public const string CascadeSpeedKpSecondary = "CascadeSpeedKpSecondary";
		public const string CascadeCurrentKiSecondary = "CascadeCurrentKiSecondary";
		public const string CascadeCurrentKpSecondary = "CascadeCurrentKpSecondary";
		public const string CascadeMinimumPWMSecondary = "CascadeMinimumPWMSecondary";
		public const string CascadeMinimumIrefSecondary = "CascadeMinimumIrefSecondary";
		public const string CascadeControlFlagSecondary = "CascadeControlFlagSecondary";
		public const string CascadeSetIrefSecondary = "CascadeSetIrefSecondary";
		public const string CascadeMaxSpeedSecondary = "CascadeMaxSpeedSecondary";
		public const string CascadeMinSpeedSecondary = "CascadeMinSpeedSecondary";
		public const string CascadeParameterASecondary = "CascadeParameterASecondary";
		public const string CascadeParameterBSecondary = "CascadeParameterBSecondary";


		/// <summary>
		/// Of these eight keys, only Cascade_A6_18_u16 and Cascade_A6_20_u16 are in
		/// ConfigurationOnlyKeys; it does not yield the other six.
		/// </summary>
		public const string Cascade_A6_18_u16 = "Cascade_A6_18_u16";
		public const string Cascade_A6_20_u16 = "Cascade_A6_20_u16";
		public const string Cascade_A6_22_u16 = "Cascade_A6_22_u16";
		public const string Cascade_A6_24_u16 = "Cascade_A6_24_u16";
		public const string Cascade_A6_26_u16 = "Cascade_A6_26_u16";
		public const string Cascade_A6_28_u16 = "Cascade_A6_28_u16";
		public const string Cascade_A6_30_u16 = "Cascade_A6_30_u16";
		public const string Cascade_A6_32_u16 = "Cascade_A6_32_u16";






		public const string NxtMovement_A8_0_u8  = "NxtMovement_A8_0_u8";
		public const string NxtMovement_A8_1_u8  = "NxtMovement_A8_1_u8";
		public const string NxtMovement_A8_99_u8 = "NxtMovement_A8_99_u8";


		/// <summary>
		/// The power supply keys are not part of ConfigurationOnlyKeys.
		/// </summary>
		public const string PSUMainVoltage  = "PSUMainVoltage";
		public const string PSUBatteryVoltage  = "PSUBatteryVoltage";
		public const string PSUTemperature  = "PSUTemperature";
		public const string PSUStatus  = "PSUStatus";

		/// <summary>
		/// Flag323GlobalConfiguration and the three Hold...Flag321 constants hold the same strings
		/// as BitFlagsGlobalConfig and the Hold...EnableRelease constants further down, so either
		/// name reaches the same entry. Changing one value without the other would split them into
		/// two keys.
		/// </summary>
		public const string Flag323GlobalConfiguration = "BitFlagsGlobalConfig";
		public const string HoldAuxFlag321 = "HoldAuxEnableRelease";
		public const string HoldEntryFlag321 = "HoldEntryEnableRelease";
		public const string HoldExitFlag321 = "HoldExitEnableRelease";
		/// <summary>
		/// These register keys differ from InstallInformation.LockMode1 to LockMode3, whose values
		/// carry the InstNotes prefix, so a lock mode register and its install note never share a
		/// key.
		/// </summary>
		public const string LockMode1 = "LockMode1";
		public const string LockMode2 = "LockMode2";
		public const string LockMode3 = "LockMode3";
		public const string PartialMode = "PartialMode";
		public const string ActivatedDays = "ActivatedDays";
		/// <summary>
		/// None of the keys from CurrentFaultStatus through FittedHardware is in
		/// ConfigurationOnlyKeys.
		/// </summary>
		public const string CurrentFaultStatus = "CurrentFaultStatus";
		public const string CurrentInputStatus = "CurrentInputStatus";
		public const string CurrentOutputStatus = "CurrentOutputStatus";
		public const string CurrentFakeOutputStatus = "CurrentFakeOutputStatus";
		public const string CurrentSMCStatus = "CurrentSMCStatus";
		public const string SafetyBeamState = "SafetyBeamState";
		public const string FittedHardware = "FittedHardware";

		/// <summary>
		/// The firmware version is held as four separate keys. None of them is in
		/// ConfigurationOnlyKeys.
		/// </summary>
		public const string SMCFirmwareUpper = "SMCFirmwareUpper";
		public const string SMCFirmwareMiddle = "SMCFirmwareMiddle";
		public const string SMCFirmwareLower = "SMCFirmwareLower";
		public const string SMCFirmwareBuild = "SMCFirmwareBuild";

		public const string UniqueID = "UniqueID";
		public const string LastServiceRTCDateTime = "LastServiceRTCDateTime";
		public const string LastConnectedDateTime = "LastConnectedDateTime";
		public const string CyclesSinceInstall = "CyclesSinceInstall";

		public const string StpFuncOpenHoldTimer = "StpFuncOpenHoldTimer";

		/// <summary>
		/// Get the correct lock mode config register name for the selected lock mode
		/// </summary>
		/// <param name="n">1 to 3 for this lock mode</param>
		public static string LockModeConfig(int n)
		{
			// Any n outside 1 to 3 falls to the default, so 0, 4 or -1 all return "LockMode1"
			// instead of failing. A result of LockMode1 therefore does not show whether n was 1.
			switch ( n )
			{
				case 1:
					return LockMode1;
				case 2:
					return LockMode2;
				case 3:
					return LockMode3;
				default:
					return LockMode1;
			}
		}

		/// <summary>
		/// None of the live status keys in this group appears in ConfigurationOnlyKeys.
		/// </summary>
		public const string StatusOutputStates = "StatusOutputStates";
		public const string StatusInputActions = "StatusInputActions";
		public const string StatusFaultsActive = "StatusFaultsActive";
		public const string StatusMotorPosition = "StatusMotorPosition";
		public const string StatusLearntSize = "StatusLearntSize";
		public const string StatusMotorSpeed = "StatusMotorSpeed";
		public const string StatusMotorCurrent = "StatusMotorCurrent";
		public const string StatusMotorPWM = "StatusMotorPWM";
		public const string StatusPresentAction = "StatusPresentAction";
		public const string StatusMotionCtrlState = "StatusMotionCtrlState";
		public const string StatusControlLoopState = "StatusControlLoopState";
		public const string StatusRTCDateTime = "StatusRTCDateTime";
		public const string PresentMotionPoint = "PresentMotionPoint";
		public const string StatusExpiryMode = "StatusExpiryMode";
		public const string StatusExpiryTime = "StatusExpiryTime";
		public const string StatusDipSwitch = "StatusDipSwitch";
		public const string StatusMotorVoltage= "StatusMotorVoltage";
		/// <summary>
		/// The two temperature values have no Status prefix: they are "AmbientTemperature" and
		/// "CaseTemperature".
		/// </summary>
		public const string StatusAmbientTemperature = "AmbientTemperature";
        public const string StatusCaseTemperature = "CaseTemperature";

		public const string LockModePWM = "LockModePWM";
		public const string SoftStartPWM = "SoftStartPWM";

		/// <summary>
		/// LearnForce, OpenTime and PercentageOpen are separate keys from their CasMvt versions,
		/// and ConfigurationOnlyKeys lists both sets.
		/// </summary>
		public const string LearnForce = "LearnForce";
		public const string OpenTime = "OpenTime";
		public const string PercentageOpen = "PercentageOpen";

		/// <summary>
		/// Of each equal pair, ConfigurationOnlyKeys names these four constants, not the Flag321
		/// and Flag323 aliases.
		/// </summary>
		public const string BitFlagsGlobalConfig = "BitFlagsGlobalConfig";
		public const string HoldAuxEnableRelease = "HoldAuxEnableRelease";
		public const string HoldEntryEnableRelease = "HoldEntryEnableRelease";
		public const string HoldExitEnableRelease = "HoldExitEnableRelease";
		public const string SetupPacketCounter = "SetupPacketCounter";
		/// <summary>
		/// The value ends in AtDownload, unlike the constant name.
		/// </summary>
		public const string SetupPacketCounterDownload = "SetupPacketCounterAtDownload";
		/// <summary>
		/// FixedLearnSize and both tolerance keys are in ConfigurationOnlyKeys; DoorSize through
		/// FrankensteinEnd are not.
		/// </summary>
		public const string FixedLearnSize = "FixedLearnSize";
		public const string OpenCloseTolerenceA = "OpenCloseTolerenceA";
		public const string OpenCloseTolerenceB = "OpenCloseTolerenceB";
		public const string DoorSize = "DoorSize";
		public const string UploadedBy = "UploadedBy";
		public const string FactoryResetState = "FactoryResetState";
		public const string FrankensteinStart = "FrankensteinStart";
		public const string FrankensteinEnd = "FrankensteinEnd";

		/// <summary>
		/// Returns the keys for the extra info that is stored in
		/// a file for this job. The Info is stored as a string
		/// under these keys, so the actual "extras" can be anything
		/// from a date/time to a person's name or install notes.
		/// The extras are integers to define.
		/// </summary>
		public static IEnumerable<string> InstallNoteKeys
		{
			// The getter is an iterator, so keys are produced lazily and InstNoteKey runs again on
			// every enumeration.
			get
			{
				//this number of extras is hardcoded
				for ( int i = 0 ; i < 12 ; i++ )
					yield return InstallInformation.InstNoteKey( i );
				// Indexes 0 to 11 give SANumber through GearBoxSN. Index 12, SMCSerialNumber, is
				// skipped.
				for ( int i = 13 ; i < 24 ; i++ )
					yield return InstallInformation.InstNoteKey( i );

				// Indexes 24 to 28 are skipped. That leaves out the commissioning and service
				// entries named in InstallInformation.CommissionInfo and ServiceInfo, plus the
				// generated key InstNotesString26. For 29 to 60, InstNoteKey returns generated
				// keys such as InstNotesString29, and 61 to 63 give the three install-note lock
				// modes. The full sequence holds 12 + 11 + 35 = 58 keys.
				for ( int i = 29 ; i < 64 ; i++ )
					yield return InstallInformation.InstNoteKey( i );
			}
		}

		/// <summary>
		/// Returns the keys for the supported configuration registers.
		/// This advises to indicate how configs are attempted to be
		/// read at installation(see ConfigurationForJobDlg). Keys and field names
		/// in structures.
		/// </summary>
		public static IEnumerable<string> ConfigurationKeys
		{
			// The sequence is built lazily. Keys come out in the order of the loops below, and
			// duplicates across the source lists are not removed.
			get
			{
				// Configuration-only keys come first, so a consumer walking the sequence meets
				// that set before any input or output key.
				foreach ( string c in ConfigurationOnlyKeys )
					yield return c;

				foreach ( string c in InputConfig.InputsKeys )
					yield return c;
				foreach ( string c in OutputConfig.OutputsKeys )
					yield return c;
				foreach ( string c in CustomOutputCodeConfig.CustomOutputstrings )
					yield return c;
                foreach (string c in CustomDisplayOptionConfig.CustomDisplayOptionKeys)
                    yield return c;
			}
		}

		/// <summary>
		/// Returns the keys for the supported configuration registers excluding
		/// the input and output config. It is present to suit the flash saving
		/// which has no input nor output config.
		/// Keys and field names in structures.
		/// </summary>
		public static IEnumerable<string> ConfigurationOnlyKeys
		{
			get
			{
				// A new array of 49 keys is built on every get, so a caller that casts it and
				// changes it alters only its own copy. ConfigurationKeys yields these keys in the
				// order written here.
				return new[]
				       	{
				       		StpFuncOpenHoldTimer,

				       		DemagTime,
				       		DisabledDoorUseTime,
				       		FireTime,
				       		BitFlagsGlobalConfig,
				       		HoldAuxEnableRelease,
				       		HoldEntryEnableRelease,
				       		HoldExitEnableRelease,
				       		LockMode1, LockMode2, LockMode3,
				       		PartialMode,
					   		LearnForce,
					   		OpenTime,
					   		PercentageOpen,
				       		CascadeSpeedKi,
				       		CascadeSpeedKp,
				       		CascadeCurrentKi,
				       		CascadeCurrentKp,
				       		CascadeMinimumPWM,
				       		CascadeMinimumIref,
				       		CascadeControlFlag,
				       		CascadeSetIref,
				       		CasMvtOpenSpeed,
				       		CasMvtOpenAcceleration,
				       		CasMvtOpenDeceleration,
				       		CasMvtOpenCreepDistance,
				       		CasMvtCloseSpeed,
				       		CasMvtCloseAcceleration,
				       		CasMvtCloseDeceleration,
				       		CasMvtCloseCreepDistance,
				       		CasMvtOpenTime,
				       		CasMvtEOpenTime,
				       		CasMvtHighLimit,
				       		CasMvtOpenSoftLimit,
				       		CasMvtCloseSoftLimit,
				       		CasMvtCrashCurrent,
				       		CasMvtPercentageOpen,
				       		CasMvtLearnForce,
				       		CasMvtLoopDelay,
				       		LockModePWM, SoftStartPWM,
						   	FixedLearnSize,
				       		OpenCloseTolerenceA, OpenCloseTolerenceB,
				       		CascadeMaxSpeed, CascadeMinSpeed,
							Cascade_A6_18_u16, Cascade_A6_20_u16
				       	};
			}
		}
	}
}
