using System;
using System.Linq;
using System.IO;

namespace Zallenix.Core
{
  public static class Utility
  {
    public static string GenerateUUID()
    {
      //NOTE: Guids aren't valid if they don't have the hyphens.
      return System.Guid.NewGuid().ToString("D").ToUpper();
    }

    /// <summary>
    /// The .NET date format is to de-capitalize the 'MM', etc
    /// </summary>
    /// <param name="inOracleFormat"></param>
    /// <returns></returns>
    public static string ConvertOracleDateFormatToNet(string inOracleFormat)
    {
      // The order matters: months become MM before mi becomes mm, otherwise the minutes would then
      // be turned into months as well.
      String formatString = inOracleFormat;

      formatString = formatString.Replace("mm", "MM");
      formatString = formatString.Replace("mi", "mm");
      formatString = formatString.Replace("am", "tt");

      return formatString;
    }

    /// <summary>
    /// Converts .NET culture date format to Oracle date format
    /// .NET and Oracle use the same capitalized/capitalized tokens for date units...
    /// ...only Time is different
    /// </summary>
    /// <param name="inNetFormat"></param>
    /// <returns></returns>
    public static string ConvertNetDateFormatToOracle(string inNetFormat)
    {
      String formatString = inNetFormat;
      
      // De-capitalize date and time tokens
      formatString = formatString.Replace("mm", "mi");
      formatString = formatString.Replace("MM", "mm");
      formatString = formatString.Replace("tt", "am");

      return formatString;
    }

    public static DriveInfo[] GetDrives(DriveType inDriveType)
    {
      // Query for drives of a given type, then convert to an array
      return DriveInfo.GetDrives().Where(drive => drive.DriveType == inDriveType).ToArray();
    }

    public static string CalculateScopeSeverity(string scope, string severity)
    {
      try
      {
        // Convert.ToInt32 turns a null string into 0; text that is not a number throws and is
        // wrapped.
        return CalculateScopeSeverity(Convert.ToInt32(scope), Convert.ToInt32(severity));
      }
      catch (Exception e)
      {
        throw new Exception("Unable to calculate scope/severity", e);
      }
    }
    public static string CalculateScopeSeverity(int scope, int severity)
    {
      try
      {
        string colors = "ABCDEFGHIJKLQ";
        // Maps to an index 0 to 12 in colors: severity 1 and scope 1 give 0, which is A; severity
        // 2 and scope 3 give 5, which is F.
        int pos = severity * 3 + scope - 3 - 1;
        if ((pos > 12)
        || (pos < 0))
        {
          // Any index outside the table gives a single space rather than an exception.
          return " ";
        }

        return colors.Substring(pos, 1);
      }
      catch (Exception e)
      {
        throw new Exception("Unable to calculate scope/severity", e);
      }

    }

    public static string NumberToText(long inNumberToConvert)
    {
      if (inNumberToConvert == 0)
        return "zero";

      string[] unitsMap = { "", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
      string[] teensMap = { "", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
      string[] tensMap = { "", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
      string[] bigNumsMap = { "", "thousand", "million", "billion", "trillion", "quadrillion", "quintillion", "sextillion", "septillion", "octillion" };

      // The sign is kept here because the value is made positive below; Math.Abs throws
      // OverflowException for long.MinValue.
      string num2Letters = (inNumberToConvert < 0) ? "minus " : "";
      string output = "";

      int srtPos = 0;
      inNumberToConvert = Math.Abs(inNumberToConvert);

      // start big num loop
      while (inNumberToConvert > 0)
      {
        // Works on groups of three digits, lowest first, and adds each group before the text
        // already built up, e.g. 342 gives three hundred and forty-two followed by a trailing
        // space.
        int currNum = (int)(inNumberToConvert % 1000); // fetch 3-digit number parts for conversion

        if (currNum > 0)
        {
          int hundrets = currNum / 100;
          int remainder = currNum - (hundrets * 100);
          int tens = remainder / 10;
          int units = (currNum - (hundrets * 100)) - (tens * 10);

          // 3-digit num -> num3toText
          string num3toText = ((hundrets > 0) ? (unitsMap[hundrets] + " hundred" + ((tens > 0 | units > 0) ? " and " : "")) : "")
                  + ((tens > 0) ? ((tens == 1 && units > 0) ? teensMap[units] :
                  tensMap[tens] + ((units > 0) ? "-" : "")) : "")
                  + ((tens != 1) ? unitsMap[units] : "");

          // add "," between thousands and "and" between hundreds
          num3toText = ((inNumberToConvert > 1000 && hundrets == 0 && srtPos == 0) ? " and " :
            ((inNumberToConvert > 1000) ? ", " : "")) + num3toText;

          // output = converted 1 - 3 digit num + thousands part from 'bigNumsMap'
          output = (num3toText) + " " + bigNumsMap[srtPos] + output;
        }

        // get rid of last 3 digits from 'inNumberToConvert' and redefine 'srtPos' to get the next 3-digit part
        inNumberToConvert /= 1000;
        srtPos += 1;
      }

      return num2Letters + output;
    }

    public static int EventIDCharToInt(char inChar)
    {
      string s = "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
      // The index is zero-based, so 1 maps to 1, A maps to 10 and Z maps to 35.
      int i = s.IndexOf(inChar);

      if (i < 0)
      {
        throw new Exception("Event ID sequence character is invalid");
      }

      return i + 1;
    }

    public static char EventIDIntToChar(int inInt)
    {
      string s = "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"; // 1 through 9 then A through Z

      // Only the upper bound is checked; values below 1 fail when the string is indexed.
      if (inInt > 35)
      {
        throw new Exception("There is no valid character representation of that EventID sequence");
      }

      return s[inInt - 1];
    }

    public static bool IsFileExtensionExecutable(string inFileExtension)
    {
      // Matching is case-insensitive and ignores surrounding spaces and leading dots, so .exe and
      // EXE both match.
      var ext = inFileExtension.ToUpper();
      ext = ext.Trim();
      ext = ext.TrimStart(new char[]{ '.' });

      switch (ext)
      {
        case "BAT":
        case "BIN":
        case "CMD":
        case "COM":
        case "CPL":
        case "EXE":
        case "GADGET":
        case "INF":
        case "INS":
        case "INX":
        case "ISU":
        case "JOB":
        case "JSE":
        case "LNK":
        case "MSC":
        case "MSI":
        case "MSP":
        case "MST":
        case "PAF":
        case "PIF":
        case "PS1":
        case "REG":
        case "RGS":
        case "SCR":
        case "SCT":
        case "SHB":
        case "SHS":
        case "U3P":
        case "VB":
        case "VBE":
        case "VBS":
        case "VBSCRIPT":
        case "WS":
        case "WSF":
        case "WSH":
          return true;
        default:
          return false;
      }
    }
  }
}
