namespace Sydeza.SelvoVel.SMCCodes
{
  /// <summary>
  /// Pairs an input function code with the caption shown for it in the GUI.
  /// </summary>
  public class InputFunctionLabel
  {
    #region Data Members
    private Code3InputFunction code;
    #endregion

    #region Constructors
    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="inCode">the Smc value; the caption comes from InputFunctionLabelMaster</param>
    public InputFunctionLabel(Code3InputFunction inCode)
    {
      this.code = inCode;
    }
    #endregion

    #region Properties
    public string Name
    {
      get { return InputFunctionLabelMaster.DescriptionForCode(this.code); }
    }
    #endregion
  }
}
