/*
 * Holds the option sets that drive a transfer run, plus a static helper for comparing and
 * formatting field values. TransferParameters carries the direction and flags shared by every run.
 * TransferSurveyParameters adds collections that gather the facility IDs, CLIA results and LTCSP
 * surveys handled so far, along with flags for attachments and general tables.
 * TransferDBPatchParameters adds a log writer. TransferHelper converts values to strings and ints,
 * tests emptiness and equality, brackets names for Access, encodes numbers as two base-36
 * characters and merges delimited lists.
 */
using System;
using Zallenix.Core.Extensions;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Base option set made of plain get/set properties over protected fields, so subclasses can
    /// also read and write the fields directly.
    /// </summary>
    public class TransferParameters
    {
        protected GeneralTransferType _transferType;
        protected bool _newTransferFile;
        protected bool _alwaysUseSource;
        protected bool _isQIS;
        protected bool _IsLTCSP;
        protected bool _checkQIS;

        #region Properties

        public GeneralTransferType TransferType
        {
            get
            {
                return _transferType;
            }
            set
            {
                _transferType = value;
            }
        }

        public bool NewTransferFile
        {
            get
            {
                return _newTransferFile;
            }
            set
            {
                _newTransferFile = value;
            }
        }

        /// <summary>
        /// Only GeneralTransferType.Import maps to "Import"; any other value of the enum is
        /// reported as "Export".
        /// </summary>
        public string GetTransferTypeDesc()
        {
            switch (_transferType)
            {
                case (GeneralTransferType.Import):
                    return "Import";
                default:
                    return "Export";
            }
        }

        public bool AlwaysUseSource
        {
            get
            {
                return _alwaysUseSource;
            }
            set
            {
                _alwaysUseSource = value;
            }
        }

        public bool IsQIS
        {
            get
            {
                return _isQIS;
            }
            set
            {
                _isQIS = value;
            }
        }

        public bool IsLTCSP
        {
            get
            {
                return _IsLTCSP;
            }
            set
            {
                _IsLTCSP = value;
            }
        }

        public bool CheckQIS
        {
            get { return _checkQIS; }
            set { _checkQIS = value; }
        }

        #endregion
    }

    /// <summary>
    /// The collections start out empty rather than null, so callers can add to them straight away;
    /// setters store whatever is passed, null included.
    /// </summary>
    public class TransferSurveyParameters : TransferParameters
    {
        protected System.Collections.Specialized.StringCollection _transferredFacIDs = new System.Collections.Specialized.StringCollection();
        protected System.Collections.Generic.List<Zallenix.Transfer.CLIATransferInfo> _successfulCLIATransfers = new System.Collections.Generic.List<CLIATransferInfo>();

        /// <summary>
        /// Starts true, unlike the other flags here, which start false.
        /// </summary>
        protected bool _AttachmentsShouldBeTransferred = true;

        protected bool _LTCSPSurveyShellsShouldBeTranfered;

        protected System.Collections.Specialized.StringCollection _LTCSPSurveys = new System.Collections.Specialized.StringCollection();

        protected bool _generalTablesHaveBeenTransferred;


        #region Properties

        public System.Collections.Specialized.StringCollection TransferredFacIDs
        {
            get
            {
                return _transferredFacIDs;
            }
            set
            {
                _transferredFacIDs = value;
            }
        }

        public System.Collections.Generic.List<Zallenix.Transfer.CLIATransferInfo> SuccessfulCLIATransfers
        {
            get
            {
                return _successfulCLIATransfers;
            }
            set
            {
                _successfulCLIATransfers = value;
            }
        }

        public bool AttachmentsShouldBeTransferred
        {
            get
            {
                return _AttachmentsShouldBeTransferred;
            }
            set
            {
                _AttachmentsShouldBeTransferred = value;
            }
        }

        public bool LTCSPSurveyShellsShouldBeTranfered
        {
            get
            {
                return _LTCSPSurveyShellsShouldBeTranfered;
            }
            set
            {
                _LTCSPSurveyShellsShouldBeTranfered = value;
            }
        }

        public System.Collections.Specialized.StringCollection LTCSPSurveysBeingTransfered
        {
            get
            {
                return _LTCSPSurveys;
            }
            set
            {
                _LTCSPSurveys = value;
            }
        }

        public bool GeneralTablesHaveBeenTransferred
        {
            get
            {
                return _generalTablesHaveBeenTransferred;
            }
            set
            {
                _generalTablesHaveBeenTransferred = value;
            }
        }

        #endregion
     }


    public static class TransferHelper
    {
        #region Member Variables

        /// <summary>
        /// Digits come first, then uppercase letters, so each character's index is its base-36
        /// digit value; IntToAlpha2Char and Alpha2CharToInt both rely on this order.
        /// </summary>
        public static string CONTID_CHAR_VALUES = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        #endregion

        #region Methods

        /// <summary>
        /// Dates go through ToDateString and lose their time part. Decimals use up to 25 optional
        /// fraction digits, so there is no exponent and no trailing zeros: 1.50m gives "1.5" and
        /// 2.000m gives "2". Anything else goes through Convert.ToString, which returns "" for
        /// null.
        /// </summary>
        public static string ConvertToString(object inField)
        {
            try
            {
                //Format Dates to remove the time (if any)
                if (inField is System.DateTime)
                {
                    System.DateTime theDate = (System.DateTime)inField;
                    // ToDateString comes from Zallenix.Core.Extensions and is used here so dates
                    // compare and display without their time part.
                    return theDate.ToDateString();
                }
                else if (inField is decimal)
                { //make sure we do not show scientific notation
                    decimal theDecimal = (decimal)inField;
                    return theDecimal.ToString("0.#########################");
                }
                else
                {
                    return Convert.ToString(inField);
                }
            }
            catch (Exception ex)
            {
                // Any conversion failure is rethrown wrapped, with the original exception kept as
                // the inner one.
                throw new Exception("Error while concerting to string", ex);
            }
        }

        /// <summary>
        /// Returns 0 whenever Convert.ToInt32 fails, for example on "abc" or on a value outside the
        /// int range, so a failure looks the same as a real zero. Null also converts to 0, and a
        /// double is rounded to even, so 2.5 gives 2.
        /// </summary>
        public static int ConvertToInt(object inField)
        {
            int intTemp = 0;

            try
            {
                intTemp = Convert.ToInt32(inField);
            }
            catch (Exception)
            {
                intTemp = 0;
            }

            return intTemp;
        }

        /// <summary>
        /// Null, DBNull and zero-length strings count as empty. A whitespace-only string such as "
        /// " does not, and neither does any non-string value such as 0.
        /// </summary>
        public static bool IsEmpty(object inObj)
        {
            if (inObj == null)
            {
                return true;
            }
            else if (inObj is DBNull)
            {
                return true;
            }
            else if (inObj is string)
            {
                string theString = (string)inObj;
                return theString.Length == 0;
            }

            return false;
        }

        /// <summary>
        /// Two decimals compare by value, so 1.0m equals 1.00m. Two strings compare after Trim,
        /// case-sensitively. Any other pairing compares the ConvertToString text, so decimal 5m
        /// matches int 5 ("5"), null matches "", and two DateTimes on the same day match whatever
        /// their times.
        /// </summary>
        public static bool IsEqual(object obj1, object obj2)
        {
            if (obj1 is decimal && obj2 is decimal)
            {
                decimal decObj1 = (decimal)obj1;
                decimal decObj2 = (decimal)obj2;
                return (decObj1.CompareTo(decObj2) == 0);
            }
            else if (obj1 is string && obj2 is string)
            {
                string strObj1 = (string)obj1;
                string strObj2 = (string)obj2;
                strObj1 = strObj1.Trim();
                strObj2 = strObj2.Trim();
                return string.Equals(strObj1, strObj2);
            }
            else
            {
                return TransferHelper.ConvertToString(obj1).Equals(TransferHelper.ConvertToString(obj2));
            }
        }

        /// <summary>
        /// Builds a new collection and leaves the input as it is. For Access each name is wrapped
        /// in brackets, for example Order Date becomes [Order Date]; other database types copy
        /// names unchanged.
        /// </summary>
        public static System.Collections.Specialized.StringCollection FormatForDatabase(System.Collections.Specialized.StringCollection inCollection,
            Zallenix.Db.DatabaseTypes inDBType)
        {
            System.Collections.Specialized.StringCollection outCollection = new System.Collections.Specialized.StringCollection();

            foreach (string str in inCollection)
            {
                string formattedStr;

                if (inDBType == Zallenix.Db.DatabaseTypes.Access)
                {
                    //In Access use [ ] to handle keywords and/or names with spaces
                    formattedStr = "[" + str + "]";
                }
                else
                {
                    formattedStr = str;
                }
                outCollection.Add(formattedStr);
            }

            return outCollection;
        }

        /// <summary>
        /// Encodes 0..1295 as two base-36 characters, high digit first. For example, 100 gives
        /// 100/36 = 2 and 100%36 = 28, which is "2S", and 1295 = 35*36+35 gives "ZZ". Only the
        /// upper bound is checked here.
        /// </summary>
        public static string IntToAlpha2Char(int inNumber)
        {
            if (inNumber > 1295)
            {
                throw new Exception("Can not create a 2 digit alphanumeric for a value greater than 1295.");
            }
            return String.Format("{0}{1}", CONTID_CHAR_VALUES[inNumber/36], CONTID_CHAR_VALUES[inNumber % 36]);
        }

        /// <summary>
        /// Reverses IntToAlpha2Char using only the first two characters; "2S" gives 2*36+28 = 100.
        /// The string needs at least two characters, and lowercase or any character outside
        /// CONTID_CHAR_VALUES yields -1.
        /// </summary>
        public static int Alpha2CharToInt(string inString)
        {
            if ((CONTID_CHAR_VALUES.IndexOf(inString[0]) < 0) || (CONTID_CHAR_VALUES.IndexOf(inString[1]) < 0))
            {
                return -1;
            }
            return CONTID_CHAR_VALUES.IndexOf(inString[0]) * 36 + CONTID_CHAR_VALUES.IndexOf(inString[1]);
        }

        /// <summary>
        /// Returns the union of the items in both lists, each appearing once, e.g. "a,b" and "b,c"
        /// give a, b and c. StringDictionary keys are case-insensitive and come back lowercased, so
        /// "A" and "a" collapse to "a", and the output order follows the dictionary rather than the
        /// inputs.
        /// </summary>
        public static string MergeDelimitedList(string source, string destination, char seperator)
        {
            string[] sourceArray = source.Split(seperator);
            string[] destArray = destination.Split(seperator);
            System.Collections.Specialized.StringDictionary stringDict = new System.Collections.Specialized.StringDictionary();

            foreach (string item in sourceArray)
            {
                stringDict[item] = item;
            }

            foreach (string item in destArray)
            {
                stringDict[item] = item;
            }

            // Every key is followed by the separator, and TrimEnd then strips the trailing
            // separators from the joined text.
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder(50);
            foreach (string item in stringDict.Keys)
            {
                strBuilder.Append(item);
                strBuilder.Append(seperator);
            }

            string result = strBuilder.ToString();
            result = result.TrimEnd(seperator);

            return result;
        }

        /// <summary>
        /// Same merge with a comma as the separator.
        /// </summary>
        public static string MergeDelimitedList(string source, string destination)
        {
            return MergeDelimitedList(source, destination, ',');
        }

        #endregion
    }

    /// <summary>
    /// Adds a log writer for patch runs; this class neither opens nor closes it, so whoever sets it
    /// is responsible for it.
    /// </summary>
    public class TransferDBPatchParameters : TransferParameters
    {
        protected System.IO.StreamWriter _logFile;

        #region Properties

        public System.IO.StreamWriter LogFile
        {
            get
            {
                return _logFile;
            }
            set
            {
                _logFile = value;
            }
        }

        #endregion
    }
}
