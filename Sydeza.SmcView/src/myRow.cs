using Sydeza.SelvoVel.SMCCodes;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Sydeza.SmcView
{
    /// <summary>
    /// One grid row built from a downloaded fault record, every column held as display text; a row
    /// with no record reads "Not downloaded" in the code column.
    /// </summary>
    public class myRow
    {
        //  The row number.
        public string Number { get; set; }
        //  The row date.
        public string Date { get; set; }
        //  The row time.
        public string Time { get; set; }
        //  the row fault code..
        public string Code { get; set; }
        //  The row amb temp.
        public string Amb { get; set; }
        //  The row case temp.
        public string Case { get; set; }

        //--------------------------------------------------------------------------------
        /// <summary>
        ///     Construct from scratch.</summary>
        //--------------------------------------------------------------------------------
        public myRow()
        {
            // Every column starts empty except the code column, so a row made without a record
            // still shows why it is blank.
            Number   = "";
            Date     = "";
            Time     = "";
            Code     = "Not downloaded";
            Amb      = "";
            Case     = ""; 
        }

        //--------------------------------------------------------------------------------
        /// <summary>
        ///     Construct from fault record.</summary>
        ///
        /// <param name="fr">
        ///     The fault record.</param>
        //--------------------------------------------------------------------------------
        public myRow(SMCFaultRecordN fr) : this()
        {
            // A null record leaves the defaults from the chained constructor in place.
            if (fr != null)
            {
                // Pads the index to four digits, so 7 shows as "0007".
                Number = fr.Index.ToString("d4");
                Date = fr.DateString;
                Time = fr.TimeString;
                Code = fr.FaultCode.ToString();
                // Invariant culture keeps the temperatures' decimal point the same whatever the
                // user's regional settings.
                Amb = string.Format(CultureInfo.InvariantCulture, "{0}", fr.AmbTemp);
                Case = string.Format(CultureInfo.InvariantCulture, "{0}", fr.CaseTemp);
            }
        }
    }
}
