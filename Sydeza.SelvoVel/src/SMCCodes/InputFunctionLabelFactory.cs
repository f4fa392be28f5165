/*
 * Exposes every Code3InputFunction value to the GUI: it counts them, names each one through
 * InputFunctionLabelMaster, and wraps each one in an InputFunctionLabel. Every member reads the
 * enum's values on each call, so the results follow the enum's definition.
 */
using System;
using System.Collections.Generic;

namespace Sydeza.SelvoVel.SMCCodes
{
  /// <summary>
  /// Providing labels to support Input Function combo cow in the GUI.  
  /// </summary>
  public class InputFunctionLabelFactory
  {
    #region Properties
    public Int32 Count
    {
      get { return Enum.GetValues(typeof(Code3InputFunction)).Length; }
    }
    #endregion
    #region Methods
    /// <summary>
    /// The int is cast to the enum with no range check, and the lookup below decides the text.
    /// </summary>
    public String NameForCode(int x)
    {
      return this.NameForCode((Code3InputFunction)x);
    }

    public String NameForCode(Code3InputFunction x)
    {
      return InputFunctionLabelMaster.DescriptionForCode(x);
    }

    public IList<InputFunctionLabel> GetList()
    {
      List<InputFunctionLabel> outputList = new List<InputFunctionLabel>();

      foreach (Code3InputFunction eachValue in Enum.GetValues(typeof(Code3InputFunction)))
      {
        outputList.Add(new InputFunctionLabel(eachValue));
      }

      return outputList;
    }
    #endregion
  }
}
