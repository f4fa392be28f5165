/*
 * Holds the input numbers 0 to 12 as number/caption pairs for selection lists, and maps a number
 * back to its caption by scanning that list. Each caption is the decimal text of its own number.
 */
using System.Collections.Generic;

namespace Sydeza.SelvoVel.SMCCodes
{
  public class InputNumberLabel
  {
    #region Data Members
    private string name;
    private byte number;
    #endregion

    #region Constructors
    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="inCode">the Smc value</param>
    /// <param name="inName">the caption</param>
    public InputNumberLabel(byte inCode, string inName)
    {
      this.number = inCode;
      this.name = inName;
    }
    #endregion

    #region Properties
    public string Name
    {
      get { return this.name; }
    }

    public byte Number
    {
      get { return this.number; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// gets list of available objects.
    /// </summary>
    /// <returns></returns>
    public static List<InputNumberLabel> GetList()
    {
      // A new list of thirteen entries is built on each call, in ascending order.
      List<InputNumberLabel> outputList = new List<InputNumberLabel>();

      outputList.Add(new InputNumberLabel(0, "0"));
      outputList.Add(new InputNumberLabel(1, "1"));
      outputList.Add(new InputNumberLabel(2, "2"));
      outputList.Add(new InputNumberLabel(3, "3"));
      outputList.Add(new InputNumberLabel(4, "4"));
      outputList.Add(new InputNumberLabel(5, "5"));
      outputList.Add(new InputNumberLabel(6, "6"));
      outputList.Add(new InputNumberLabel(7, "7"));
      outputList.Add(new InputNumberLabel(8, "8"));
      outputList.Add(new InputNumberLabel(9, "9"));
      outputList.Add(new InputNumberLabel(10, "10"));
      outputList.Add(new InputNumberLabel(11, "11"));
      outputList.Add(new InputNumberLabel(12, "12"));

      return outputList;
    }

    /// <summary>
    /// Rebuilds the full list and compares x with every entry's Number. Example: 7 returns "7",
    /// while 13 or 255 match nothing and return string.Empty.
    /// </summary>
    public static string NameForNumber(byte x)
    {
      // Stays empty when no entry matches.
      string result = string.Empty;

      foreach (InputNumberLabel eachLabel in InputNumberLabel.GetList())
      {
        if (x == eachLabel.Number)
        {
          result = eachLabel.Name;
        }
      }
      
      return result;
    }
    #endregion  
  }
}
