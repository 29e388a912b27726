/*
 * Formats DateTime values as culture-invariant month/day/year strings, with or without a 12-hour
 * time, and drops the millisecond part of a value.
 */
using System;
using System.Globalization;

namespace Zallenix.Core.Extensions
{
  public static class DateTimeExtension
  {
    public static string DATE_FORMAT = "MM/dd/yyyy";
    public static string DATE_TIME_FORMAT = "MM/dd/yyyy hh:mm:ss tt";

    public static string ToDateString(this DateTime inDateTime)
    {
      // don't use "ToString()" method as it gives current culture date/time format
      string text = null;

      // Only an exact midnight gets the short form, and milliseconds are ignored. A value at
      // 14:30:05 takes the long format and ends in "02:30:05 PM".
      if ((inDateTime.Hour == 0 && inDateTime.Minute == 0 && inDateTime.Second == 0))
      {
        text = inDateTime.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
      }
      else
      {
        text = inDateTime.ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture);
      }

      return text;
    }

    public static string ToDateOnlyString(this DateTime inDateTime)
    {
      return inDateTime.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
    }
    public static string ToDateTimeString(this DateTime inDateTime)
    {
      return inDateTime.ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture);
    }

    public static DateTime ClearMillisecond(this DateTime inDateTime)
    {
      int millisecond = inDateTime.Millisecond;

      // Subtracts the current millisecond component, so 12:00:00.750 becomes 12:00:00.000. Ticks
      // finer than a millisecond are kept.
      return inDateTime.AddMilliseconds(-millisecond);
    }

  }
}
