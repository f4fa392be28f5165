using System;

namespace Sydeza.SelvoVel.SMCCodes {
    /// <summary>
    /// Output Display
    /// </summary>
    public enum Code11OutputDisplayOption {
        /// <summary>
        /// Values 0x40 to 0x5F are the Code3InputFunction codes with 0x40 added, so CloseOnly 0x00
        /// becomes 0x40 and LearnClosed 0x1F becomes 0x5F. Custom00 to Custom15 take 0x10 to 0x1F
        /// and sit below that block. Keep the offset if either enum changes.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// On
        /// </summary>
        On = 0x01,
        /// <summary>
        /// Off
        /// </summary>
        Off = 0x02,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom00 = 0x10,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom01 = 0x11,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom02 = 0x12,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom03 = 0x13,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom04 = 0x14,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom05 = 0x15,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom06 = 0x16,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom07 = 0x17,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom08 = 0x18,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom09 = 0x19,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom10 = 0x1A,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom11 = 0x1B,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom12 = 0x1C,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom13 = 0x1D,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom14 = 0x1E,
        /// <summary>
        /// Reserved
        /// </summary>
        Custom15 = 0x1F,
        /// <summary>
        /// CloseOnly
        /// </summary>
        CloseOnly = 0x40,
        /// <summary>
        /// OpenOnly
        /// </summary>
        OpenOnly = 0x41,
        /// <summary>
        /// OpenCycleEntry
        /// </summary>
        OpenCycleEntry = 0x42,
        /// <summary>
        /// OpenCycleExit
        /// </summary>
        OpenCycleExit = 0x43,
        /// <summary>
        /// OpenCycleAux
        /// </summary>
        OpenCycleAux = 0x44,
        /// <summary>
        /// HoldOpenEntry
        /// </summary>
        HoldOpenEntry = 0x45,
        /// <summary>
        /// HoldOpenExit
        /// </summary>
        HoldOpenExit = 0x46,
        /// <summary>
        /// HoldOpenAux
        /// </summary>
        HoldOpenAux = 0x47,
        /// <summary>
        /// SafetyBeamOpen
        /// </summary>
        SafetyBeamOpen = 0x48,
        /// <summary>
        /// LockMode3
        /// </summary>
        LockMode3 = 0x49,
        /// <summary>
        /// LockMode2
        /// </summary>
        LockMode2 = 0x4A,
        /// <summary>
        /// LockMode1
        /// </summary>
        LockMode1 = 0x4B,
        /// <summary>
        /// EOpen
        /// </summary>
        EOpen = 0x4C,
        /// <summary>
        /// Fire
        /// </summary>
        Fire = 0x4D,
        /// <summary>
        /// PartialMode
        /// </summary>
        PartialMode = 0x4E,
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 0x4F,
        /// <summary>
        /// Stop
        /// </summary>
        Stop = 0x50,
        /// <summary>
        /// Forwards
        /// </summary>
        Forwards = 0x51,
        /// <summary>
        /// Backwards
        /// </summary>
        Backwards = 0x52,
        /// <summary>
        /// ContCycle
        /// </summary>
        ContCycle = 0x53,
        /// <summary>
        /// Secondary
        /// </summary>
        Secondary = 0x54,
        /// <summary>
        /// DemagMode
        /// </summary>
        DemagMode = 0x55,
        /// <summary>
        /// Unlocked
        /// </summary>
        Unlocked = 0x56,
        /// <summary>
        /// SafetyBeamStop
        /// </summary>
        SafetyBeamStop = 0x57,
        /// <summary>
        /// ExternalClose
        /// </summary>
        ExternalClose = 0x58,
        /// <summary>
        /// ServiceMode
        /// </summary>
        ServiceMode = 0x59,
        /// <summary>
        /// StopAndLearn
        /// </summary>
        StopAndLearn = 0x5A,
        /// <summary>
        /// OpenEntryHold
        /// </summary>
        OpenEntryHold = 0x5B,
        /// <summary>
        /// OpenExitHold
        /// </summary>
        OpenExitHold = 0x5C,
        /// <summary>
        /// OpenAuxHold
        /// </summary>
        OpenAuxHold = 0x5D,
        /// <summary>
        /// LearnOpen
        /// </summary>
        LearnOpen = 0x5E,
        /// <summary>
        /// LearnClosed
        /// </summary>
        LearnClosed = 0x5F,
    }
    /// <summary>
    /// InterSMC
    /// </summary>
    public enum Code12InterSMCState {
        /// <summary>
        /// Zero means no role has been assigned. Slave is 1 and Master is 2.
        /// </summary>
        None = 0,
        /// <summary>
        /// Slave
        /// </summary>
        Slave = 1,
        /// <summary>
        /// Master
        /// </summary>
        Master = 2,
    }
    /// <summary>
    /// Request Subcommands
    /// </summary>
    public enum Code13InterSMCCommand {
        /// <summary>
        /// The subcommands are 0x01 to 0x05, plus Hi at 0x48, which lies well outside that
        /// sequence.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Update PWM
        /// </summary>
        SetPWM = 0x01,
        /// <summary>
        /// Update MCS
        /// </summary>
        SetMCS = 0x02,
        /// <summary>
        /// Report Error
        /// </summary>
        Error = 0x03,
        /// <summary>
        /// Toggle Master
        /// </summary>
        Master = 0x04,
        /// <summary>
        /// Toggle Slave
        /// </summary>
        Slave = 0x05,
        /// <summary>
        /// StopSignalFromOtherlock
        /// </summary>
        Hi = 0x48,
    }
    /// <summary>
    /// Fault event
    /// </summary>
    public enum Code1FaultStatus {
        /// <summary>
        /// Zero means no fault. Fault codes run from 0x01 to 0x11.
        /// </summary>
        NoFault = 0x00,
        FailedClose = 0x01,
        Failedtoopen = 0x02,
        Fuse = 0x03,
        Halleffect = 0x04,
        UnderVoltage = 0x05,
        OverVoltage = 0x06,
        OverTemp = 0x07,
        UnderTemp = 0x08,
        DoorFailedtomove = 0x09,
        FailedtoLearn = 0x0A,
        ForceApplied = 0x0B,
        SMCPowerOn = 0x0C,
        ServiceExpiry = 0x0D,
        SerivceSlow = 0x0E,
        TemperatureSensor = 0x0F,
        EepromMemory = 0x10,
        ResetToDefaults = 0x11,
    }
    /// <summary>
    /// Timed Events
    /// </summary>
    public enum Code2TimedEventsAction {
        /// <summary>
        /// The codes come in pairs, with an even value to activate or enable and the next odd value
        /// to deactivate or disable. OpenOnly and CloseOnly take 0x02 and 0x03.
        /// </summary>
        LockMode1Activate = 0x00,
        LockMode1Deactivate = 0x01,
        OpenOnly = 0x02,
        CloseOnly = 0x03,
        Input4Enable = 0x04,
        Input4Disable = 0x05,
        Input5Enable = 0x06,
        Input5Disable = 0x07,
    }
    /// <summary>
    /// Input Functions
    /// </summary>
    public enum Code3InputFunction {
        /// <summary>
        /// CloseOnly
        /// </summary>
        CloseOnly = 0x00,
        /// <summary>
        /// OpenOnly
        /// </summary>
        OpenOnly = 0x01,
        /// <summary>
        /// OpenCycleEntry
        /// </summary>
        OpenCycleEntry = 0x02,
        /// <summary>
        /// OpenCycleExit
        /// </summary>
        OpenCycleExit = 0x03,
        /// <summary>
        /// OpenCycleAux
        /// </summary>
        OpenCycleAux = 0x04,
        /// <summary>
        /// HoldOpenEntry
        /// </summary>
        HoldOpenEntry = 0x05,
        /// <summary>
        /// HoldOpenExit
        /// </summary>
        HoldOpenExit = 0x06,
        /// <summary>
        /// HoldOpenAux
        /// </summary>
        HoldOpenAux = 0x07,
        /// <summary>
        /// SafetyBeamOpen
        /// </summary>
        SafetyBeamOpen = 0x08,
        /// <summary>
        /// LockMode3
        /// </summary>
        LockMode3 = 0x09,
        /// <summary>
        /// LockMode2
        /// </summary>
        LockMode2 = 0x0A,
        /// <summary>
        /// LockMode1
        /// </summary>
        LockMode1 = 0x0B,
        /// <summary>
        /// EOpen
        /// </summary>
        EOpen = 0x0C,
        /// <summary>
        /// Fire
        /// </summary>
        Fire = 0x0D,
        /// <summary>
        /// PartialMode
        /// </summary>
        PartialMode = 0x0E,
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 0x0F,
        /// <summary>
        /// Stop
        /// </summary>
        Stop = 0x10,
        /// <summary>
        /// Forwards
        /// </summary>
        Forwards = 0x11,
        /// <summary>
        /// Backwards
        /// </summary>
        Backwards = 0x12,
        /// <summary>
        /// ContCycle
        /// </summary>
        ContCycle = 0x13,
        /// <summary>
        /// Secondary
        /// </summary>
        Secondary = 0x14,
        /// <summary>
        /// DemagMode
        /// </summary>
        DemagMode = 0x15,
        /// <summary>
        /// Unlocked
        /// </summary>
        Unlocked = 0x16,
        /// <summary>
        /// SafetyBeamStop
        /// </summary>
        SafetyBeamStop = 0x17,
        /// <summary>
        /// ExternalClose
        /// </summary>
        ExternalClose = 0x18,
        /// <summary>
        /// ServiceMode
        /// </summary>
        ServiceMode = 0x19,
        /// <summary>
        /// StopAndLearn
        /// </summary>
        StopAndLearn = 0x1A,
        /// <summary>
        /// OpenEntryHold
        /// </summary>
        OpenEntryHold = 0x1B,
        /// <summary>
        /// OpenExitHold
        /// </summary>
        OpenExitHold = 0x1C,
        /// <summary>
        /// OpenAuxHold
        /// </summary>
        OpenAuxHold = 0x1D,
        /// <summary>
        /// LearnOpen
        /// </summary>
        LearnOpen = 0x1E,
        /// <summary>
        /// LearnClosed
        /// </summary>
        LearnClosed = 0x1F,
        /// <summary>
        /// NoAction
        /// </summary>
        NoAction = 0x20,
        /// <summary>
        /// The functions from here on have no SMC code: the app names them for its icons and
        /// tool bar, and the values only follow on from NoAction.
        /// </summary>
        Courtesy = 0x21,
        Cycle = 0x22,
        Cycle1 = 0x23,
        Cycle2 = 0x24,
        CycleClosing = 0x25,
        Defender = 0x26,
        DefenderReversing = 0x27,
        EntrypointAccess = 0x28,
        ExternalLock = 0x29,
        ExternalLockWhenClosed = 0x2A,
        ExternalLockWhenOpen = 0x2B,
        Test = 0x2C,
        STOPReverseOnOpening = 0x2D,
        STOPReverseOnClosing = 0x2E,
        Pause = 0x2F,
        OpenCommand = 0x30,
        CloseCommand = 0x31,
        ReedSwitch = 0x32,
        BeamPhaseControl = 0x33,
        PauseWhichClosedOnly = 0x34,
        DefenderOpenOnly = 0x35,
        DefenderInHolidayMode = 0x36,
        DefenderClosingInHolidayMode = 0x37,
        ReverseOnlyClosingNoHoldOpen = 0x38,
        ReverseOnlyOpeningNoHoldOpen = 0x39,
        Hold = 0x3A,
        Add = 0x3B,
        Subtract = 0x3C,
        CloseAuto = 0x3D,
        OpenAuto = 0x3E,
        OpenCoil = 0x3F,
        CollapseCoil = 0x40,
        OpenClose = 0x41,
        OpenCloseSpeed = 0x42,
        ReversingEdgeTest = 0x43,
        ConsoleButton = 0x44,
        Mode1 = 0x45,
        Mode2 = 0x46,
        Mode3 = 0x47,
        MakeToStop = 0x48,
        HoldToRun = 0x49,
        CloseToStop = 0x4A,
        OpenToStop = 0x4B,
        ToControls = 0x4C,
        RunModeStatus = 0x4D,
    }
    public enum Code3InputFunctionAction {
        /// <summary>
        /// Activate
        /// </summary>
        Activate = 0x00,
        /// <summary>
        /// Deactivate
        /// </summary>
        Deactivate = 0x01,
        /// <summary>
        /// Pulse
        /// </summary>
        Pulse = 0x02,
    }
    /// <summary>
    /// Output Configuration
    /// </summary>
    public enum Code4OutputConfiguration {
        /// <summary>
        /// Status sources run from 0x00 to 0x28, while Input1 to Input8 map to 0x40 to 0x47. Input
        /// n is 0x3F + n. For example, Input3 is 0x42.
        /// </summary>
        DoorOpened = 0x00,
        DoorClosed = 0x01,
        DoorStopped = 0x02,
        FireAlarmSet = 0x03,
        Normal = 0x04,
        PartialMode = 0x05,
        LockMode1Active = 0x06,
        LockMode2Active = 0x07,
        LockMode3Active = 0x08,
        LockedAndLockMode1 = 0x09,
        LockedAndLockMode2 = 0x0A,
        LockedAndLockMode3 = 0x0B,
        LockedAnyLockMode = 0x0C,
        FaultAnyFault = 0x0D,
        FaultFailToClose = 0x0E,
        FaultFailToOpen = 0x0F,
        FaultFuse = 0x10,
        FaultOverTemperature = 0x11,
        FaultUnderTemperature = 0x12,
        FaultHallEffect = 0x13,
        FaultFailedToMove = 0x14,
        FaultForceApplied = 0x15,
        Vacant = 0x16,
        DemagLocked = 0x17,
        DemagUnLocking = 0x18,
        ServiceMode = 0x19,
        OverVolatge = 0x1A,
        UnderVoltage = 0x1B,
        PartialyOpen = 0x1C,
        Held = 0x1D,
        Learning = 0x1E,
        OnBatteries = 0x1F,
        Moving = 0x20,
        Engaged = 0x21,
        OneMinuteWarning = 0x22,
        SmcExpired = 0x23,
        OneHourExpiryWarning = 0x24,
        DemagUnlockingTimer = 0x25,
        DemagUnlockingInput = 0x26,
        DoorOpening = 0x27,
        DoorClosing = 0x28,
        /// <summary>
        /// The inputs start at 0x40, leaving 0x29 to 0x3F unassigned.
        /// </summary>
        Input1 = 0x40,
        Input2 = 0x41,
        Input3 = 0x42,
        Input4 = 0x43,
        Input5 = 0x44,
        Input6 = 0x45,
        Input7 = 0x46,
        Input8 = 0x47,
        /// <summary>
        /// Custom codes occupy 0xE0 to 0xEF, which is CustomCode00 plus n.
        /// </summary>
        CustomCode00 = 0xE0,
        CustomCode01 = 0xE1,
        CustomCode02 = 0xE2,
        CustomCode03 = 0xE3,
        CustomCode04 = 0xE4,
        CustomCode05 = 0xE5,
        CustomCode06 = 0xE6,
        CustomCode07 = 0xE7,
        CustomCode08 = 0xE8,
        CustomCode09 = 0xE9,
        CustomCode10 = 0xEA,
        CustomCode11 = 0xEB,
        CustomCode12 = 0xEC,
        CustomCode13 = 0xED,
        CustomCode14 = 0xEE,
        CustomCode15 = 0xEF,
    }
    /// <summary>
    /// FireAlarm
    /// </summary>
    public enum Code5FireAlarm {
        /// <summary>
        /// Egress
        /// </summary>
        Egress = 0x00,
        /// <summary>
        /// Smoke
        /// </summary>
        Smoke = 0x01,
    }
    /// <summary>
    /// Hardware Type
    /// </summary>
    public enum Code6SMCHardware {
        /// <summary>
        /// Version40
        /// </summary>
        Version40 = 0,
        /// <summary>
        /// Version45
        /// </summary>
        Version45 = 1,
        /// <summary>
        /// Version50
        /// </summary>
        Version50 = 2,
    }
    public enum Code7LCDHardware {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// LCD
        /// </summary>
        LCD = 1,
    }
    public enum Code8ExpansionBoardHardware {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// Expansion
        /// </summary>
        Expansion = 1,
    }
    /// <summary>
    /// ExpiryMode
    /// </summary>
    public enum Code9ExpiryMode {
        /// <summary>
        /// NoExpiry
        /// </summary>
        NoExpiry = 0x00,
        /// <summary>
        /// ServiceModeExpiry
        /// </summary>
        ServiceModeExpiry = 0x01,
        /// <summary>
        /// SlowModeExpiry
        /// </summary>
        SlowModeExpiry = 0x02,
    }
    /// <summary>
    /// ActionBytes
    /// </summary>
    public enum CodeActionOne {
        /// <summary>
        /// The action-one bytes (0xA2 to 0xA5, 0xDE, 0xF2, 0xF3) do not overlap the CodeActionZero
        /// bytes (0xE1 to 0xE6, 0xEF). That keeps a value distinguishable even when the enum type
        /// is not known.
        /// </summary>
        None = 0x00,
        Learn = 0xa2,
        LearnSafetyBeam = 0xa3,
        TestCycle = 0xa4,
        ContinuousCycle = 0xa5,
        ContData = 0xf2,
        DataRate = 0xf3,
        BreakEeprom = 0xde,
    }
    /// <summary>
    /// ActionBytesZero
    /// </summary>
    public enum CodeActionZero {
        /// <summary>
        /// The reset codes run from 0xE1 to 0xE6, and then jump to 0xEF for ResetFactory.
        /// </summary>
        None = 0x00,
        ResetInstallation = 0xe1,
        ResetFaultRecords = 0xe2,
        ResetOnTimeRecord = 0xe3,
        ResetServiceRecord = 0xe4,
        ResetToDefaults = 0xe5,
        ResetSMC = 0xe6,
        ResetFactory = 0xef,
    }
    /// <summary>
    /// These keys are zero-based (Output1 = 0), while CodeOutput is one-based (output1 = 1).
    /// </summary>
    public enum CodeDataKey {
        Output1 = 0x00,
        Output2 = 0x01,
        Output3 = 0x02,
    }
    /// <summary>
    /// The events are numbered 1 to 4, and there is no zero member.
    /// </summary>
    public enum CodeDefaultEventDeprecatedk {
        event1 = 0x01,
        event2 = 0x02,
        event3 = 0x03,
        event4 = 0x04,
    }
    public enum CodeHolds {
        HoldEntry = 0x00,
        HoldExit = 0x01,
        HoldAux = 0x02,
    }
    /// <summary>
    /// Inputbytes
    /// </summary>
    public enum CodeInput {
        /// <summary>
        /// Input numbers are 1-based, and 0 is not a valid input.
        /// </summary>
        input1 = 0x01,
        input2 = 0x02,
        input3 = 0x03,
        input4 = 0x04,
        input5 = 0x05,
        input6 = 0x06,
        input7 = 0x07,
        input8 = 0x08,
    }
    /// <summary>
    /// Outputs
    /// </summary>
    public enum CodeOutput {
        /// <summary>
        /// Outputs are numbered 1 to 12. Flag2OutputStatus only has bits for outputs 1 to 6.
        /// </summary>
        output1 = 0x01,
        output2 = 0x02,
        output3 = 0x03,
        output4 = 0x04,
        output5 = 0x05,
        output6 = 0x06,
        output7 = 0x07,
        output8 = 0x08,
        output9 = 0x09,
        output10 = 0x0A,
        output11 = 0x0B,
        output12 = 0x0C,
    }
    public enum CodeSetupOneChange {
        /// <summary>
        /// Set
        /// </summary>
        set = 0x00,
        /// <summary>
        /// Inc
        /// </summary>
        inc = 0x01,
        /// <summary>
        /// Dec
        /// </summary>
        dec = 0x02,
    }
    /// <summary>
    /// Setup1BytesMinOffset
    /// </summary>
    public enum CodeSetupOneCmd {
        /// <summary>
        /// The setup-one command bytes share one range with CodeSetupOneFlag. 0xC6 and 0xC7 are
        /// taken there and fill the gap between ConstantPushForce 0xC5 and StopDeceleration 0xC8.
        /// 0xB5 is unused. A new command must avoid values used by either enum.
        /// </summary>
        none = 0X00,
        OpenSpeedExtra = 0xb0,
        OpenSpeed = 0xb1,
        OpenAcceleration = 0xb2,
        OpenDecceleration = 0xb3,
        OpenCreep = 0xb4,
        CloseSpeed = 0xb6,
        CloseAcceleration = 0xb7,
        CloseDecceleration = 0xb8,
        CloseCreep = 0xb9,
        OpenForce = 0xba,
        CloseForce = 0xbb,
        OpenTime = 0xc3,
        PercentageOpen = 0xc4,
        ConstantPushForce = 0xc5,
        StopDeceleration = 0xc8,
        MinimumPWMDuty = 0xc9,
        NoSpeedCurrentLimit = 0xca
    }
    /// <summary>
    /// Setup1BytesMax
    /// </summary>
    public enum CodeSetupOneFlag {
        /// <summary>
        /// ForcedAutoOpen and ManualLearn use values that sit inside the CodeSetupOneCmd range.
        /// </summary>
        None = 0x00,
        ForcedAutoOpen = 0xc6,
        ManualLearn = 0xc7,
    }
    public enum Control_State {
        /// <summary>
        /// CS_COAST
        /// </summary>
        CS_COAST = 0,
        /// <summary>
        /// CS_FORWARDS
        /// </summary>
        CS_FORWARDS = 1,
        /// <summary>
        /// CS_BACKWARDS
        /// </summary>
        CS_BACKWARDS = 2,
        /// <summary>
        /// CS_STOPPED
        /// </summary>
        CS_STOPPED = 3,
        /// <summary>
        /// CS_LOCKED
        /// </summary>
        CS_LOCKED = 4,
    }
    public enum Door_Motion_State {
        /// <summary>
        /// DS_CLOSED
        /// </summary>
        DS_CLOSED = 0,
        /// <summary>
        /// DS_OPENED
        /// </summary>
        DS_OPENED = 1,
        /// <summary>
        /// DS_PAUSED
        /// </summary>
        DS_PAUSED = 2,
        /// <summary>
        /// DS_CLOSING
        /// </summary>
        DS_CLOSING = 3,
        /// <summary>
        /// DS_OPENING
        /// </summary>
        DS_OPENING = 4,
        /// <summary>
        /// These two states were added after DS_OPENING, so values 0 to 4 stay as they are.
        /// </summary>
        DS_PARTIALLY_OPENED = 5,
        DS_PARTIALLY_CLOSED = 6,
    }
    /// <summary>
    /// PackageStatusMask
    /// </summary>
    [Flags]
    public enum Flag10PSUStatus {
        /// <summary>
        /// The power supply status fits in one byte, and bits 5 to 7 are unused.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// MainsOK
        /// </summary>
        MainsOK = 0x01,
        /// <summary>
        /// BatteryConnect
        /// </summary>
        BatteryConnect = 0x02,
        /// <summary>
        /// FanOn
        /// </summary>
        FanOn = 0x04,
        /// <summary>
        /// UnderVoltage
        /// </summary>
        UnderVoltage = 0x08,
        /// <summary>
        /// Connected
        /// </summary>
        Connected = 0x10,
    }
    [Flags]
    public enum Flag11DipSwitch {
        /// <summary>
        /// The names are one higher than the bit positions: Switch2 is bit 0 and Switch6 is bit 4.
        /// Bit 5 is Currents, bit 7 is Default, and bit 6 has no name.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Switch2
        /// </summary>
        Switch2 = 0x01,
        /// <summary>
        /// Switch3
        /// </summary>
        Switch3 = 0x02,
        /// <summary>
        /// Switch4
        /// </summary>
        Switch4 = 0x04,
        /// <summary>
        /// Switch5
        /// </summary>
        Switch5 = 0x08,
        /// <summary>
        /// Switch6
        /// </summary>
        Switch6 = 0x10,
        /// <summary>
        /// Currents
        /// </summary>
        Currents = 0x20,
        /// <summary>
        /// Default
        /// </summary>
        Default = 0x80,
    }
    /// <summary>
    /// Input Status
    /// </summary>
    [Flags]
    public enum Flag1InputStatus {
        /// <summary>
        /// Input n maps to bit 1 &lt;&lt; (n - 1), matching the 1-based CodeInput values. For
        /// example, input5 (0x05) is bit 0x10.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Input1
        /// </summary>
        Input1 = 0x01,
        /// <summary>
        /// Input2
        /// </summary>
        Input2 = 0x02,
        /// <summary>
        /// Input3
        /// </summary>
        Input3 = 0x04,
        /// <summary>
        /// Input4
        /// </summary>
        Input4 = 0x08,
        /// <summary>
        /// Input5
        /// </summary>
        Input5 = 0x10,
        /// <summary>
        /// Input6
        /// </summary>
        Input6 = 0x20,
        /// <summary>
        /// Input7
        /// </summary>
        Input7 = 0x40,
        /// <summary>
        /// Input8
        /// </summary>
        Input8 = 0x80,
    }
    /// <summary>
    /// Output Status
    /// </summary>
    [Flags]
    public enum Flag2OutputStatus {
        /// <summary>
        /// There is one bit per output for outputs 1 to 6, from bit 0 (0x01) to bit 5 (0x20).
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Output1
        /// </summary>
        Output1 = 0x01,
        /// <summary>
        /// Output2
        /// </summary>
        Output2 = 0x02,
        /// <summary>
        /// Output3
        /// </summary>
        Output3 = 0x04,
        /// <summary>
        /// Output4
        /// </summary>
        Output4 = 0x08,
        /// <summary>
        /// Output5
        /// </summary>
        Output5 = 0x10,
        /// <summary>
        /// Output6
        /// </summary>
        Output6 = 0x20,
    }
    /// <summary>
    /// Halt and Hold Release
    /// </summary>
    [Flags]
    public enum Flag321HaltandHoldRelease {
        /// <summary>
        /// The values go past 16 bits. HeldTimerRelease is 0x10000, so a full mask needs at least
        /// three bytes.
        /// </summary>
        None = 0x00,
        Halt = 0x01,
        HoldOpenEntry = 0x02,
        HoldOpenExit = 0x04,
        HoldOpenAux = 0x08,
        OpenCycleEntry = 0x10,
        OpenCycleExit = 0x20,
        OpenCycleAux = 0x40,
        OpenOnly = 0x80,
        CloseOnly = 0x100,
        Normal = 0x200,
        Stop = 0x400,
        Forwards = 0x800,
        Backwards = 0x1000,
        OpenEntryHold = 0x2000,
        OpenExitHold = 0x4000,
        OpenAuxHold = 0x8000,
        HeldTimerRelease = 0x10000,
    }
    /// <summary>
    /// LockMode Configuration
    /// </summary>
    [Flags]
    public enum Flag322LockModeConfiguration {
        /// <summary>
        /// Only the lower 28 bits are used, and the enum is int-backed, unlike
        /// Flag323GlobalConfiguration, which is uint.
        /// </summary>
        None = 0x00,
        ///<summary>
        /// Momentary
        ///</summary>
        Momentary = 0x01,
        ///<summary>
        /// LockonClose
        ///</summary>
        LockonClose = 0x02,
        ///<summary>
        /// RestoreLockMode
        ///</summary>
        RestoreLockMode = 0x04,
        ///<summary>
        /// UseDemagTimer
        ///</summary>
        UseDemagTimer = 0x08,
        ///<summary>
        /// IgnoreObstacle
        ///</summary>
        IgnoreObstacle = 0x10,
        ///<summary>
        /// IgnoreActionFunctions
        ///</summary>
        IgnoreActionFunctions = 0x20,
        ///<summary>
        /// IgnoreSafetyBeams
        ///</summary>
        IgnoreSafetyBeams = 0x40,
        ///<summary>
        /// IgnoreEOpen
        ///</summary>
        IgnoreEOpen = 0x80,
        ///<summary>
        /// IgnoreFireFunction
        ///</summary>
        IgnoreFireFunction = 0x100,
        ///<summary>
        /// AllowOpenCycleEntry
        ///</summary>
        AllowOpenCycleEntry = 0x200,
        ///<summary>
        /// AllowOpenCycleExit
        ///</summary>
        AllowOpenCycleExit = 0x400,
        ///<summary>
        /// AllowOpenCycleAux
        ///</summary>
        AllowOpenCycleAux = 0x800,
        ///<summary>
        /// AllowHoldOpenEntry
        ///</summary>
        AllowHoldOpenEntry = 0x1000,
        ///<summary>
        /// AllowHoldOpenExit
        ///</summary>
        AllowHoldOpenExit = 0x2000,
        ///<summary>
        /// AllowHoldOpenAux
        ///</summary>
        AllowHoldOpenAux = 0x4000,
        ///<summary>
        /// AllowOpenOnly
        ///</summary>
        AllowOpenOnly = 0x8000,
        ///<summary>
        /// AllowCloseOnly
        ///</summary>
        AllowCloseOnly = 0x10000,
        ///<summary>
        /// AllowStop
        ///</summary>
        AllowStop = 0x20000,
        ///<summary>
        /// AllowForwards
        ///</summary>
        AllowForwards = 0x40000,
        ///<summary>
        /// AllowBackwards
        ///</summary>
        AllowBackwards = 0x80000,
        ///<summary>
        /// IgnoreSafetyStop
        ///</summary>
        IgnoreSafetyStop = 0x100000,
        ///<summary>
        /// AllowedActionUnlock
        ///</summary>
        AllowedActionUnlock = 0x200000,
        ///<summary>
        /// UseExpireTimer
        ///</summary>
        UseExpireTimer = 0x400000,
        ///<summary>
        /// AllowOpenEntryHold
        ///</summary>
        AllowOpenEntryHold = 0x800000,
        ///<summary>
        /// AllowOpenExitHold
        ///</summary>
        AllowOpenExitHold = 0x1000000,
        ///<summary>
        /// AllowOpenAuxHold
        ///</summary>
        AllowOpenAuxHold = 0x2000000,
        /// <summary>
        /// This flag and NoCloseOnActive use bits 26 and 27. The enum stays int-backed, so bit 31
        /// is the last one it could take.
        /// </summary>
        IgnoreNormalMode = 0x4000000,
        NoCloseOnActive = 0x8000000,
    }
    /// <summary>
    /// Global Configuration
    /// </summary>
    [Flags]
    public enum Flag323GlobalConfiguration : uint {
        /// <summary>
        /// The enum is backed by uint because SafetyBeamMod uses bit 31 (0x80000000), which does
        /// not fit a signed int enum. All 32 bits are assigned, so a new flag cannot be added
        /// without widening the type.
        /// </summary>
        None = 0x00,
        DisabledDoor = 0x01,
        ///<summary>
        /// ForcedAutoOpen
        ///</summary>
        ForcedAutoOpen = 0x02,
        ///<summary>
        /// ConstantPressure
        ///</summary>
        ConstantPressure = 0x04,
        ///<summary>
        /// UpdateLearnPosition
        ///</summary>
        UpdateLearnPosition = 0x08,
        ///<summary>
        /// ManualLearn
        ///</summary>
        ManualLearn = 0x10,
        ///<summary>
        /// DemagRoutine
        ///</summary>
        DemagRoutine = 0x20,
        ///<summary>
        /// HoldPosition
        ///</summary>
        HoldPosition = 0x40,
        ///<summary>
        /// SafetyBeamFunction
        ///</summary>
        SafetyBeamFunction = 0x80,
        ///<summary>
        /// CreepModeClose
        ///</summary>
        CreepModeClose = 0x100,
        ///<summary>
        /// CreepModeOpen
        ///</summary>
        CreepModeOpen = 0x200,
        ///<summary>
        /// LockModePriority
        ///</summary>
        LockModePriority = 0x400,
        FireDoorMode = 0x800,
        OpenCycleAuxMod = 0x1000,
        NoPartialActions = 0x2000,
        ///<summary>
        /// DemagUseExternalLock
        ///</summary>
        DemagUseExternalLock = 0x4000,
        ObstacleStop = 0x8000,
        UseExternalClosedInput = 0x10000,
        ObstacleDelayZero = 0x20000,
        LargerClosedTolerance = 0x40000,
        ConstantPushClose = 0x80000,
        IgnoreUpdateLearnOpen = 0x100000,
        IgnoreUpdateLearnClose = 0x200000,
        FixedDoorSize = 0x400000,
        FixedLearnOpen = 0x800000,
        PermanentDemagMode = 0x1000000,
        PermanentPartialMode = 0x2000000,
        UseEOpenDwellTime = 0x4000000,
        ConstantPushLocked = 0x8000000,
        NoMotorLocking = 0x10000000,
        CreepBeginOpening = 0x20000000,
        CreepBeginClosing = 0x40000000,
        SafetyBeamMod = 0x80000000,
    }
    /// <summary>
    /// SMC Status
    /// </summary>
    [Flags]
    public enum Flag324SMCStatus {
        /// <summary>
        /// The highest flag is Held at 0x800000, so the status spans 24 bits.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Opened
        /// </summary>
        Opened = 0x01,
        /// <summary>
        /// Closed
        /// </summary>
        Closed = 0x02,
        /// <summary>
        /// Moving
        /// </summary>
        Moving = 0x04,
        /// <summary>
        /// Stopped
        /// </summary>
        Stopped = 0x08,
        /// <summary>
        /// Opening
        /// </summary>
        Opening = 0x10,
        /// <summary>
        /// Closing
        /// </summary>
        Closing = 0x20,
        /// <summary>
        /// Fire
        /// </summary>
        Fire = 0x40,
        /// <summary>
        /// Learning
        /// </summary>
        Learning = 0x80,
        /// <summary>
        /// Locked
        /// </summary>
        Locked = 0x100,
        /// <summary>
        /// LockMode1
        /// </summary>
        LockMode1 = 0x200,
        /// <summary>
        /// LockMode2
        /// </summary>
        LockMode2 = 0x400,
        /// <summary>
        /// LockMode3
        /// </summary>
        LockMode3 = 0x800,
        /// <summary>
        /// PartialMode
        /// </summary>
        PartialMode = 0x1000,
        /// <summary>
        /// ConstantPush
        /// </summary>
        ConstantPush = 0x2000,
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 0x4000,
        /// <summary>
        /// FactoryReset
        /// </summary>
        FactoryReset = 0x8000,
        /// <summary>
        /// ObstacleMode
        /// </summary>
        ObstacleMode = 0x10000,
        /// <summary>
        /// ObstacleOpen
        /// </summary>
        ObstacleOpen = 0x20000,
        /// <summary>
        /// ObstacleClose
        /// </summary>
        ObstacleClose = 0x40000,
        /// <summary>
        /// ResetHeader
        /// </summary>
        ResetHeader = 0x80000,
        /// <summary>
        /// MemoryMapIDWrong
        /// </summary>
        MemoryMapIDWrong = 0x100000,
        /// <summary>
        /// LearntOpen
        /// </summary>
        LearntOpen = 0x200000,
        /// <summary>
        /// LearntClose
        /// </summary>
        LearntClose = 0x400000,
        /// <summary>
        /// Held is the top assigned bit (bit 23).
        /// </summary>
        Held = 0x800000,
    }
    /// <summary>
    /// SMC Hardware Configuration
    /// </summary>
    [Flags]
    public enum Flag3SMCHardwareConfiguration {
        /// <summary>
        /// BrakingOption0 and BrakingOption1 are two adjacent bits (0x08 and 0x10), so they can be
        /// set in any of four combinations.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// GearBox
        /// </summary>
        GearBox = 0x01,
        /// <summary>
        /// MotorSize
        /// </summary>
        MotorSize = 0x02,
        /// <summary>
        /// Direction
        /// </summary>
        Direction = 0x04,
        /// <summary>
        /// BrakingOption0
        /// </summary>
        BrakingOption0 = 0x08,
        /// <summary>
        /// BrakingOption1
        /// </summary>
        BrakingOption1 = 0x10,
        /// <summary>
        /// LearnOption
        /// </summary>
        LearnOption = 0x20,
        /// <summary>
        /// CanBusTerminated
        /// </summary>
        CanBusTerminated = 0x40,
    }
    /// <summary>
    /// Enabled and days of week
    /// </summary>
    [Flags]
    public enum Flag4TimedEventEnabledandDaysofWeek {
        /// <summary>
        /// One byte holds both the day mask in bits 0 to 6 and the enable bit 7. Mask with 0x7F to
        /// read only the days.
        /// </summary>
        None = 0x00,
        Sunday = 0x01,
        Monday = 0x02,
        Tuesday = 0x04,
        Wednesday = 0x08,
        Thursday = 0x10,
        Friday = 0x20,
        Saturday = 0x40,
        TimedEventEnabled = 0x80,
        /// <summary>
        /// AllWeekDays
        /// </summary>
        WeekDays = 0x3e,
        /// <summary>
        /// 0x41 is Sunday (0x01) plus Saturday (0x40). WeekDays 0x3E is Monday through Friday: 0x02
        /// + 0x04 + 0x08 + 0x10 + 0x20. These combined values overlap the single-day flags, so a
        /// Flags ToString of a mask may print them in place of the days.
        /// </summary>
        WeekendDays = 0x41,
    }
    /// <summary>
    /// Input Options
    /// </summary>
    [Flags]
    public enum Flag5InputOptions {
        None = 0x00,
        ///<summary>
        /// Enabled
        ///</summary>
        Enabled = 0x01,
        ///<summary>
        /// NormallyOpen
        ///</summary>
        NormallyOpen = 0x02,
    }
    /// <summary>
    /// Output Options
    /// </summary>
    [Flags]
    public enum Flag6OutputOptions {
        None = 0x00,
        /// <summary>
        /// Enabled
        /// </summary>
        Enabled = 0x01,
        /// <summary>
        /// NormallyOpen
        /// </summary>
        NormallyOpen = 0x02,
        /// <summary>
        /// 1Hz toggling is a separate bit from NormallyOpen, so both can be set at once.
        /// </summary>
        Toggle1Hz = 0x04,
        /// <summary>
        /// Advanced
        /// </summary>
        Advanced = 0x08,
    }
    [Flags]
    public enum Flag7PartialConfiguration {
        None = 0x00,
        RestoreMode = 0x01,
        Momentary = 0x02,
    }
    /// <summary>
    /// SafetyBeamStatus
    /// </summary>
    [Flags]
    public enum Flag8SafetyBeamStatus {
        /// <summary>
        /// Bits 0 and 1 report beams 0 and 1, and bits 2 and 3 are the matching ignore flags. Beam
        /// n's ignore bit is its status bit shifted left by 2.
        /// </summary>
        None = 0x00,
        SafetyBeam0 = 0x01,
        SafetyBeam1 = 0x02,
        IgnoreSafetyBeam0 = 0x04,
        IgnoreSafetyBeam1 = 0x08,
    }
    /// <summary>
    /// Cascade Control
    /// </summary>
    [Flags]
    public enum Flag9CascadeCtrl {
        /// <summary>
        /// Bits 5 to 7 are named only b5, b6 and b7.
        /// </summary>
        None = 0x00,
        Continuous = 0x01,
        BrakeControl = 0x02,
        CurrentLimitControl = 0x04,
        PWMControl = 0x08,
        Obstacle = 0x10,
        b5 = 0x20,
        b6 = 0x40,
        b7 = 0x80,
    }
    /// <summary>
    /// Motion Ctrl State
    /// </summary>
    public enum Motion_Ctrl_State {
        /// <summary>
        /// moINI
        /// </summary>
        moINI = 0,
        /// <summary>
        /// moOPEN
        /// </summary>
        moOPEN = 1,
        /// <summary>
        /// moCLOSE
        /// </summary>
        moCLOSE = 2,
        /// <summary>
        /// moSTOP
        /// </summary>
        moSTOP = 3,
        /// <summary>
        /// moPARTIAL
        /// </summary>
        moPARTIAL = 4
    }
    /// <summary>
    /// Motion Mode
    /// </summary>
    public enum Motion_Mode {
        /// <summary>
        /// mdFREE
        /// </summary>
        mdFREE = 0,
        /// <summary>
        /// mdPUSH
        /// </summary>
        mdPUSH = 1,
        /// <summary>
        /// mdLOCK
        /// </summary>
        mdLOCK = 2,
        /// <summary>
        /// mdUNLOCK
        /// </summary>
        mdUNLOCK = 3,
        /// <summary>
        /// Partial mode has value 4, which is the same number as moPARTIAL in Motion_Ctrl_State.
        /// </summary>
        mdPARTIAL = 4
    }
    /// <summary>
    /// Only None is defined, so any action command byte other than 0 has no name here.
    /// </summary>
    public enum PacketActionCommands {
        None = 0x00,
    }
    /// <summary>
    /// Packet headers
    /// </summary>
    public enum PacketHeaders {
        /// <summary>
        /// The headers sit high in the byte range, from 0xF9 to 0xFD, and 0xFB is not assigned.
        /// None (0) is not a header value.
        /// </summary>
        None = 0x00,
        /// <summary>
        /// Action
        /// </summary>
        Action = 0xF9,
        /// <summary>
        /// Setup
        /// </summary>
        Setup = 0xFA,
        /// <summary>
        /// Request
        /// </summary>
        Request = 0xFC,
        /// <summary>
        /// Information
        /// </summary>
        Information = 0xFD,
    }
    public enum PacketInformationCommands {
        None = 0x00,
    }
    public enum PacketRequestCommands {
        None = 0x00,
    }
    /// <summary>
    /// Setup Commands
    /// </summary>
    public enum PacketSetupCommands {
        None = 0x00,
        /// <summary>
        /// SMCFunctions
        /// </summary>
        Function = 0xA1,
        /// <summary>
        /// 0xA2 is not assigned between Function (0xA1) and InputConfig (0xA3). Status and record
        /// requests use 0xB1 to 0xB4, and ping uses 0xC1.
        /// </summary>
        InputConfig = 0xA3,
        OutputConfig = 0xA4,
        TimedEvents = 0xA5,
        CurrentStatus = 0xb1,
        ServiceRecord = 0xb2,
        IDFirmware = 0xb3,
        FaultRecords = 0xb4,
        PingRequest = 0xc1,
    }
    public enum SMC_Func {
        /// <summary>
        /// smcINI at 0 comes first, and the functions follow it in order up to 0x11.
        /// </summary>
        smcINI = 0x00,
        smcCLOSE_ONLY = 0x01,
        smcOPEN_ONLY = 0x02,
        smcOPEN_CYCLE = 0x03,
        smcHOLD_OPEN_CYCLE = 0x04,
        smcSAFETY_BEAM = 0x05,
        smcSAFETY_STOP = 0x06,
        smcE_OPEN = 0x07,
        smcFIRE = 0x08,
        smcOBSTACLE = 0x09,
        smcSTOP = 0x0A,
        smcFORWARDS = 0x0B,
        smcBACKWARDS = 0x0C,
        smcDEMAG = 0x0D,
        smcSTOP_LEARN = 0x0E,
        smcOPEN_CYCLE_HOLD = 0x0F,
        smcLEARN_OPEN = 0x10,
        smcLEARN_CLOSE = 0x11,
    }
}
