using System;
using System.Data.SqlTypes;

namespace Sydeza.SmcView.Extensions
{
    static class DateTimeExt
    {
      /// <summary>
      /// This is necessary because Entity Framework
      /// checks for the date against SQL not Sqlite
      /// </summary>
      /// <param name="x">Input date</param>
      /// <returns>A date later than SQL minimum</returns>
      internal static DateTime AtLeastMin(this DateTime x)
      {
        // For example, a default DateTime (year 1) becomes 1753-01-01.
        var sqlMin = (DateTime) SqlDateTime.MinValue;
        return x > sqlMin ? x : sqlMin;
      }
    }
}
