/*
 * Checks Utility's conversions: event ID characters, the scope and severity grid, numbers written
 * as words, executable extensions, date formats between Oracle and .NET, and UUID form. Also
 * checks the StringCollection, DataTable, string and DateTime extension methods.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Xunit;
using Zallenix.Core;
using Zallenix.Core.Extensions;

namespace Zallenix.Core.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void EventIdCharactersRoundTripOverTheWholeAlphabet()
        {
            Assert.Equal(1, Utility.EventIDCharToInt('1'));
            Assert.Equal(35, Utility.EventIDCharToInt('Z'));
            // Each value from 1 to 35 maps to a character and back unchanged; 36 and the character
            // '0' fall outside and throw.
            for (int i = 1; i <= 35; i++)
                Assert.Equal(i, Utility.EventIDCharToInt(Utility.EventIDIntToChar(i)));
            Assert.Throws<Exception>(() => Utility.EventIDIntToChar(36));
            Assert.Throws<Exception>(() => Utility.EventIDCharToInt('0'));
        }

        [Fact]
        public void ScopeSeverityNumbersAndExtensionsFollowTheirTables()
        {
            // Accepts numbers or numeric strings: (1, 1) gives "A" and (3, 2) gives "F", (3, 5)
            // gives a single space, and a non-numeric string throws.
            Assert.Equal("A", Utility.CalculateScopeSeverity(1, 1));
            Assert.Equal("F", Utility.CalculateScopeSeverity("3", "2"));
            Assert.Equal(" ", Utility.CalculateScopeSeverity(3, 5));
            Assert.Throws<Exception>(() => Utility.CalculateScopeSeverity("x", "1"));

            Assert.Equal("zero", Utility.NumberToText(0));
            // Non-zero results end with a trailing space and use "and" after hundreds; zero
            // returns "zero" with no space.
            Assert.Equal("minus three hundred and forty-two ", Utility.NumberToText(-342));
            Assert.Equal("twelve thousand, five hundred and eleven ", Utility.NumberToText(12511));

            // Surrounding spaces and a leading dot are tolerated.
            Assert.True(Utility.IsFileExtensionExecutable(" .exe"));
            Assert.False(Utility.IsFileExtensionExecutable("pdf"));
            // Oracle "mm", "mi" and "am" become .NET "MM", "mm" and "tt", and the reverse call
            // maps them back.
            Assert.Equal("MM/dd/yyyy hh:mm tt", Utility.ConvertOracleDateFormatToNet("mm/dd/yyyy hh:mi am"));
            Assert.Equal("mm/dd/yyyy hh:mi am", Utility.ConvertNetDateFormatToOracle("MM/dd/yyyy hh:mm tt"));
            // The UUID comes back in upper-case hex with dashes in 8-4-4-4-12 groups.
            Assert.Matches("^[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}$", Utility.GenerateUUID());
        }
    }

    public class ExtensionTests
    {
        [Fact]
        public void StringCollectionsParseTrimJoinAndReadTables()
        {
            var sc = new StringCollection();
            // ParseString splits on commas and keeps the empty item between them; TrimAll then
            // trims each item, giving "a", "" and "b".
            sc.ParseString(" a,,b ");
            sc.TrimAll();
            Assert.Equal(new[] { "a", "", "b" }, new[] { sc[0], sc[1], sc[2] });
            Assert.Equal("a;;b", sc.ConvertToString(";"));

            var table = new DataTable("T");
            table.Columns.Add("NAME");
            table.Rows.Add("x");
            table.Rows.Add(DBNull.Value);
            StringCollection read = table.InstantiateFromDataTable("NAME");
            // A DBNull cell is read as an empty string, and ConvertToString joins with a comma by
            // default.
            Assert.Equal("x,", read.ConvertToString());
            Assert.Equal(2, StringCollectionExtension.InstantiateFromDataTable(table, "NAME").Count);
            // Naming a column the table lacks throws.
            Assert.Throws<Exception>(() => read.ReadDataTable(table, "MISSING"));
        }

        [Fact]
        public void StringAndDateExtensionsRecogniseTheirForms()
        {
            Assert.True(@"{\RTF1\ansi}".IsRTF());
            // IsRTF accepts the "{\rtf" opening in any case, but only at the very start.
            Assert.False(@" {\rtf1".IsRTF());
            Assert.True("text <BODY> text".IsHTML());
            // IsHTML finds a bare <body> tag anywhere, in any case, but not a tag with attributes.
            Assert.False("<body class=x>".IsHTML());
            Assert.True("<?xml version=\"1.0\"?><a/>".IsXML());
            Assert.Equal("abc", "abcdef".Left(3));
            // Left returns the whole string when it is shorter than the count.
            Assert.Equal("ab", "ab".Left(3));

            // The invariant culture fixes the date and time format the assertions expect.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            var midnight = new DateTime(2024, 3, 5);
            // A value at midnight prints as the date alone; any other time adds a 12-hour time
            // with seconds and AM/PM.
            Assert.Equal("03/05/2024", midnight.ToDateString());
            Assert.Equal("03/05/2024 02:07:09 PM", midnight.AddHours(14).AddMinutes(7).AddSeconds(9).ToDateString());
            Assert.Equal(0, midnight.AddMilliseconds(1234).ClearMillisecond().Millisecond);
        }
    }
}
