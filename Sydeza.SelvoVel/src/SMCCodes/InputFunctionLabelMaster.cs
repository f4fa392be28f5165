/*
 * Maps each input function code to the caption the GUI shows for it, and falls back to the code's
 * own name when no caption is listed.
 */
using System.Collections.Generic;

namespace Sydeza.SelvoVel.SMCCodes
{
  /// <summary>
  /// The one list of captions for the input functions, used by the combo boxes, tool tips,
  /// packet descriptions and exports.
  /// </summary>
  public static class InputFunctionLabelMaster
  {
    #region Data Members
    /// <summary>
    /// The dictionary is built once, when the class is first used. A repeated key in this
    /// initializer would throw on Add, and every later use of the class would then fail with a
    /// TypeInitializationException. The order of the entries has no effect on lookups, and a code
    /// left out of the list is not an error, since it is shown by its enum name.
    /// </summary>
    private static readonly Dictionary<Code3InputFunction, string> descriptions = new Dictionary<Code3InputFunction, string>
    {
      { Code3InputFunction.CloseOnly, "Close Only" },
      { Code3InputFunction.OpenOnly, "Open Only" },
      { Code3InputFunction.OpenCycleEntry, "Open Cycle Entry" },
      { Code3InputFunction.OpenCycleExit, "Open Cycle Exit" },
      { Code3InputFunction.OpenCycleAux, "Open Cycle Aux" },
      { Code3InputFunction.HoldOpenEntry, "Hold Open Entry" },
      { Code3InputFunction.HoldOpenExit, "Hold Open Exit" },
      { Code3InputFunction.HoldOpenAux, "Hold Open Aux" },
      { Code3InputFunction.SafetyBeamOpen, "Safety Beam Open" },
      { Code3InputFunction.LockMode3, "Lock Mode 3" },
      { Code3InputFunction.LockMode2, "Lock Mode 2" },
      { Code3InputFunction.LockMode1, "Lock Mode 1" },
      { Code3InputFunction.EOpen, "Emergency Open" },
      { Code3InputFunction.Fire, "Fire" },
      { Code3InputFunction.PartialMode, "Partial Mode" },
      { Code3InputFunction.Normal, "Normal" },
      { Code3InputFunction.Stop, "Stop" },
      { Code3InputFunction.Forwards, "Forwards" },
      { Code3InputFunction.Backwards, "Backwards" },
      { Code3InputFunction.ContCycle, "Continuous Cycle" },
      { Code3InputFunction.Secondary, "Secondary" },
      { Code3InputFunction.DemagMode, "Demag Mode" },
      { Code3InputFunction.Unlocked, "Unlocked" },
      { Code3InputFunction.SafetyBeamStop, "Safety Beam Stop" },
      { Code3InputFunction.ExternalClose, "External Close" },
      { Code3InputFunction.ServiceMode, "Service Mode" },
      { Code3InputFunction.StopAndLearn, "Stop And Learn" },
      { Code3InputFunction.OpenEntryHold, "Open Entry Hold" },
      { Code3InputFunction.OpenExitHold, "Open Exit Hold" },
      { Code3InputFunction.OpenAuxHold, "Open Aux Hold" },
      { Code3InputFunction.LearnOpen, "Learn Open" },
      { Code3InputFunction.LearnClosed, "Learn Closed" },
      { Code3InputFunction.NoAction, "No Action" },
    };
    #endregion

    #region Methods
    /// <summary>
    /// A code with no caption in the list is shown by its enum name, or by its number when it has
    /// no enum member.
    /// </summary>
    public static string DescriptionForCode(Code3InputFunction x)
    {
      string result;
      // TryGetValue does a single lookup and leaves result null on a miss, which is why the
      // conditional uses x.ToString() in that case. For example, OpenOnly gives "Open Only", while
      // a listed code is never shown by its enum name.
      return descriptions.TryGetValue(x, out result) ? result : x.ToString();
    }
    #endregion
  }
}
