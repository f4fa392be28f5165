/*
 * Pairs a display string with a Code9ExpiryMode value, so the three expiry modes can be offered as
 * a list and the chosen Mode read back as the value for the settings packet.
 */
using System.Collections.Generic;

namespace Sydeza.SelvoVel.SMCCodes
{
  public class ExpiryModeLabel
  {
    #region Properties
    public string Label { get; set; } // for UI

    public Code9ExpiryMode Mode { get; set; } // actual value for the settings packet
    #endregion

    #region Constructors
    public ExpiryModeLabel(string lbl, Code9ExpiryMode mde)
    {
      this.Label = lbl;
      this.Mode = mde;
    }
    #endregion

    #region Methods
    /// <summary>
    /// A new list is built on each call, so callers may change it freely; entries keep the order
    /// they are added in below.
    /// </summary>
    static public List<ExpiryModeLabel> GetList()
    {
      List<ExpiryModeLabel> retList = new List<ExpiryModeLabel>();

      retList.Add(new ExpiryModeLabel("No Expiry", Code9ExpiryMode.NoExpiry));
      retList.Add(new ExpiryModeLabel("Service Mode Expiry", Code9ExpiryMode.ServiceModeExpiry));
      retList.Add(new ExpiryModeLabel("Slow Mode Expiry", Code9ExpiryMode.SlowModeExpiry));

      return retList;
    }
    #endregion
  }
}
