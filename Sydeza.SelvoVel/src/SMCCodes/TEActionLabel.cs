/*
 * Pairs each Code2TimedEventsAction offered for timed events with a caption, as a fixed list of
 * eight entries, and maps a code back to its caption by scanning that list. The entries come in
 * pairs: open/close, activate/deactivate and enable/disable.
 */
using System.Collections.Generic;

namespace Sydeza.SelvoVel.SMCCodes
{
  public class TEActionLabel
  {
    #region Data Members
    private string name;
    private Code2TimedEventsAction code;
    #endregion

    #region Constructors
    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="inCode">the Smc value</param>
    /// <param name="inName">the caption</param>
    public TEActionLabel(Code2TimedEventsAction inCode, string inName)
    {
      this.code = inCode;
      this.name = inName;
    }
    #endregion

    #region Properties

    public string Name
    {
      get { return this.name; }
    }

    public Code2TimedEventsAction Code
    {
      get { return this.code; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// gets list of available objects
    /// </summary>
    /// <returns></returns>
    public static List<TEActionLabel> GetList()
    {
      // Callers receive the entries in the order they are added below.
      List<TEActionLabel> outputList = new List<TEActionLabel>();
     
      outputList.Add(new TEActionLabel(Code2TimedEventsAction.OpenOnly, "Open Only"));
      outputList.Add(new TEActionLabel(Code2TimedEventsAction.CloseOnly, "Close Only"));
      outputList.Add(new TEActionLabel(Code2TimedEventsAction.LockMode1Activate, "Activate Lock Mode 1"));
      outputList.Add(new TEActionLabel(Code2TimedEventsAction.LockMode1Deactivate, "Deactivate Lock Mode 1"));
      outputList.Add(new TEActionLabel(Code2TimedEventsAction.Input4Enable, "Enable Input 4"));
      outputList.Add(new TEActionLabel(Code2TimedEventsAction.Input4Disable, "Disable Input 4"));
      outputList.Add(new TEActionLabel(Code2TimedEventsAction.Input5Enable, "Enable Input 5"));
      outputList.Add(new TEActionLabel(Code2TimedEventsAction.Input5Disable, "Disable Input 5"));
      
      return outputList;
    }

    /// <summary>
    /// Builds the list again and checks every entry. A code that is not among the eight returns
    /// string.Empty. Example: Input4Disable returns "Disable Input 4".
    /// </summary>
    public static string NameForCode(Code2TimedEventsAction x)
    {
      string result = string.Empty;

      foreach (TEActionLabel eachLabel in TEActionLabel.GetList())
      {
        // The loop does not stop at a match, so if two entries shared a code, the later caption
        // would be returned.
        if (x == eachLabel.Code)
        {
          result = eachLabel.Name;
        }
      }

      return result;
    }
    #endregion
  }
}
