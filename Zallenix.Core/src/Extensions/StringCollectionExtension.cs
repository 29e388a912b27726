using System;
using System.Linq;
using System.Data;
using System.Collections.Specialized;

namespace Zallenix.Core.Extensions
{
  static public class StringCollectionExtension
  {
    static public void ParseString(this StringCollection sc, string inString)
    {
      ParseString(sc, inString, ",");
    }

    static public void ParseString(this StringCollection sc, string inString, string inSeparator)
    {
      string[] stringSeparators = new string[] { inSeparator };
      // Empty entries are kept: a,,b gives three items, and an empty input adds one empty string.
      string[] result = inString.Split(stringSeparators, StringSplitOptions.None);

      foreach (string value in result)
      {
        sc.Add(value);
      }
    }

    /// <summary>
    /// Returns comma delimited list of values in string collection
    /// </summary>
    /// <param name="sc">StringCollection object</param>
    /// <returns>Comma separated string of all elements in the string collection</returns>
    static public string ConvertToString(this StringCollection sc)
     {
     return ConvertToString(sc, ","); 
    }

    /// <summary>
    /// Returns a comma-delimited list of values (or another delimiter) in a string collection
    /// </summary>
    /// <param name="sc">The string collection</param>
    /// <param name="inSeperator">The delimiter to use (default is ',')</param>
    /// <returns>Delimited list of values in a string</returns>
    static public string ConvertToString(this StringCollection sc, string inSeperator)
    {
      string text = "";

      foreach (string temp in sc)
      {
        // A separator is added only after some text already exists, so leading empty items add no
        // separator, e.g. an empty item followed by a gives just a.
        if (text.Length > 0)
        {
          text += inSeperator;
        }
        text += temp;
      }

      return text;
    }

    /// <summary>
    /// Reads values from a datatable column and adds them one at a time to the string collection
    /// </summary>
    /// <param name="sc"></param>
    /// <param name="inTable"></param>
    /// <param name="inColumnName"></param>
    static public void ReadDataTable(this StringCollection sc, DataTable inTable, string inColumnName)
    {
      try
      {
        foreach (DataRow dr in inTable.Rows)
        {
          sc.Add(Convert.ToString(dr[inColumnName]));
        }
      }
      catch (Exception ex)
      {
        // Any failure, such as a missing column, is wrapped with the table and column names.
        throw new Exception("Unexpected exception in ReadDataTable for table " + inTable.TableName + " and column " + inColumnName, ex);
      }
    }

    /// <summary>
    /// Instantiates a new string collection from a datatable column
    /// </summary>
    /// <param name="inTable"></param>
    /// <param name="inColumnName"></param>
    /// <returns></returns>
    static public StringCollection InstantiateFromDataTable(this DataTable inTable, string inColumnName)
    {
      StringCollection stringCollection = new StringCollection();
      stringCollection.ReadDataTable(inTable, inColumnName);

      return stringCollection;
    }

    /// <summary>
    /// Simple helper method for trimming leading/trailing spaces from all elements in a string collection
    /// </summary>
    /// <param name="sc"></param>
    static public void TrimAll(this StringCollection sc)
    {
      // Rotates the list: each pass takes the first item, adds its trimmed copy at the end and
      // removes the original. After Count passes, the items are back in their first order.
      for (int i = sc.Count, x = 0; x < i; x++)
      {
        string value = sc[0].Trim();
        sc.Add(value);
        sc.RemoveAt(0);
      }
    }
  }
}
