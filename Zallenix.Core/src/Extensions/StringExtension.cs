using System;

namespace Zallenix.Core.Extensions
{
    /// <summary>
    /// Addin functions to string data type
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// Returns true if value conains RTF data
        /// </summary>
        public static bool IsRTF(this string inString)
        {
            if (inString == null || inString.Length < 6)
                return false;
            // Only the first six characters are compared, so leading whitespace makes this false.
            // Because case is ignored, "{\RTF1" also matches.
            return inString.Substring(0, 6).Equals(@"{\rtf1", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Returns true if value conains HTML data
        /// </summary>
        public static bool IsHTML(this string inString)
        {
            // Six is the length of the tags searched for, so shorter text cannot contain one.
            if (inString == null || inString.Length < 6)
                return false;
            // A tag anywhere in the text counts, but tags with attributes, such as "<body
            // class=x>", are not found.
            return (inString.IndexOf("<html>", StringComparison.CurrentCultureIgnoreCase) >= 0
                    || inString.IndexOf("<head>", StringComparison.CurrentCultureIgnoreCase) >= 0
                    || inString.IndexOf("<body>", StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>
        /// Returns true if value conains XML data
        /// </summary>
        public static bool IsXML(this string inString)
        {
            if (inString == null || inString.Length < 5)
                return false;
            // Only a declaration at position 0 counts, so text starting with "<root>" gives false.
            if (inString.Substring(0, 5).Equals("<?xml", StringComparison.CurrentCultureIgnoreCase))
                return true;
            return false;
        }

        /// <summary>
        /// Return the left part of the string to talk length
        /// </summary>
        public static string Left(this string inString, int length)
        {
            // inString must not be null and length must not be negative. For example,
            // "abcdef".Left(3) gives "abc", and "ab".Left(3) gives "ab".
            if (inString.Length < length)
                return inString;
            return inString.Substring(0, length);
        }
    }
}
