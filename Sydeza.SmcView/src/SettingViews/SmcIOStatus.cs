/*
 * Enums for controller states and commands: control state, motion command, motion control state
 * and function. Every member has an explicit value, contiguous from zero, so an integer in range
 * casts straight to a member. A number past the last value still casts but matches no named
 * member, for example (Motion_Command)10.
 */
namespace Sydeza.SmcView.SettingViews
{
    enum Control_State
    {
        CS_COAST = 0,
        CS_FORWARDS = 1,
        CS_BACKWARDS = 2,
        CS_STOPPED = 3,
        CS_LOCKED = 4,
    }

    enum Motion_Command
    {
        cmdCOAST = 0,
        cmdOPEN = 1,
        cmdCLOSE = 2,
        cmdSTOP = 3,
        cmdLOCK = 4,
        cmdUNLOCK = 5,
        cmdPARTIAL_OPEN = 6,
        cmdSTOP_LEARN = 7,
        cmdLEARN_OPEN = 8,
        cmdLEARN_CLOSE = 9,
    }

    enum Motion_Ctrl_State
    {
        moINI = 0,
        moOPEN = 1,
        moCLOSE = 2,
        moSTOP = 3,
        moPARTIAL_OPEN = 4,
    }

    /// <summary>
    /// Eighteen members, numbered 0 to 17.
    /// </summary>
    enum SMC_Func
    {
        smcINI = 0,
        smcCLOSE_ONLY = 1,
        smcOPEN_ONLY = 2,
        smcOPEN_CYCLE = 3,
        smcHOLD_OPEN_CYCLE = 4,
        smcSAFETY_BEAM_OPEN = 5,
        smcSAFETY_STOP = 6,
        smcE_OPEN = 7,
        smcFIRE = 8,
        smcOBSTACLE = 9,
        smcSTOP = 10,
        smcFORWARDS = 11,
        smcBACKWARDS = 12,
        smcDEMAG = 13,
        smcSTOP_LEARN = 14,
        smcOPEN_CYCLE_HOLD = 15,
        smcLEARN_OPEN = 16,
        smcLEARN_CLOSE = 17,
    }
}
