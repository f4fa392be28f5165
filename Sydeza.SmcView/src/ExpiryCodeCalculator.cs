/*
 * Groups the inputs for an expiry code as independent auto-properties: an identifier, a
 * Code9ExpiryMode, an hour count and a start and finish date. Nothing checks the values against
 * each other.
 */
using System;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView
{
    class ExpiryCodeCalculator
    {
         public string UniqueID { get; set; }

         public Code9ExpiryMode ExpiryMode { get; set; }

         /// <summary>
         /// Unsigned 16-bit, so the hour count can range from 0 to 65535.
         /// </summary>
         public ushort HoursToExpiry { get; set; }

         public string ExpiryCode
         {
             get
             {
                 var retVal = string.Empty;
                 return retVal;
             }
         }

         public DateTime StartDate { get; set; }
         public DateTime FinishDate { get; set; }
         public ushort TotalHours
         {
             get
             {
                 ushort totAdd = 0;
                 return totAdd;
             }
         }
    }
}
