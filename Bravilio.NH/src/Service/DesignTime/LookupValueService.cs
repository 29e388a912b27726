/*
 * Serves lookup rows from an in-memory list that the constructor builds once. Both query methods
 * filter that list by exact table and column name, and the blank variant just forwards to the
 * plain one. Each call returns a new LookupValuesList, and the stored list itself never changes
 * after construction.
 */
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    public class LookupValueService : ILookupValueService
    {
        /// <summary>
        /// Filled only by InitLookupValues. The query methods only read it and never add or remove
        /// rows.
        /// </summary>
        private List<LookupValueModel> _lookupvalues;

        public LookupValueService()
        {
            // Must run before any query. Without it _lookupvalues stays null and the Where call in
            // the lookup throws ArgumentNullException.
            InitLookupValues();
        }
        /// <summary>
        /// The rows of the table and column asked for (one list per table and column, keyed by
        /// code); the facility-type argument is ignored.
        /// </summary>
        public LookupValuesList GetLookupValuesForTableAndColumnAndAllowedType(string inTableName, string inColumnName, string inFacilityType = null)
        {
            // A new list is made on every call, so a table or column with no rows gives an empty
            // list rather than null.
            var myValues = new LookupValuesList();
            // Both names are compared with ordinal, case-sensitive ==, and AllowedTypes is never
            // tested. Matches come out in the order they were added. For example,
            // NGS_RSDNT_INTRVW_RSN with RSN_INTRVW_CD yields six rows, codes 01 to 06, while
            // NGS_RSDNT with SMPL_INCLD_CD yields one row, code 01 "Harm". A null table or column
            // name matches nothing, since every stored name is set.
            foreach (var lookup in _lookupvalues.Where(l => l.TableName == inTableName && l.ColumnName == inColumnName))
                myValues.Add(lookup);
            return myValues;
        }
        /// <summary>
        /// No blank row is added here despite the name; this returns the same rows as the
        /// non-blank variant.
        /// </summary>
        public LookupValuesList GetLookupValuesForTableAndColumnAndAllowedTypeWithBlank(string inTableName, string inColumnName, string inFacilityType = null)
        {
            // The facility type is passed through even though the called method never reads it.
            return GetLookupValuesForTableAndColumnAndAllowedType(inTableName, inColumnName, inFacilityType);
        }

        private void InitLookupValues()
        {
            // The capacity of 5 is only an initial size hint; the initializer adds eight entries
            // and the list grows to fit. Rows of different tables may share a code.
            _lookupvalues = new List<LookupValueModel>(5)
            {
                new LookupValueModel()
                {
                    // The first six rows share one table and column and differ only in code,
                    // description and the short label in Extra. The last two rows leave Extra
                    // unset, so it keeps the model's default.
                    TableName = "NGS_RSDNT_INTRVW_RSN",
                    ColumnName = "RSN_INTRVW_CD",
                    AllowedTypes = "02",
                    Value = "01",
                    ValDesc = "Offsite Sample",
                    Extra = "Offsite"
                },

                new LookupValueModel()
                {
                    TableName = "NGS_RSDNT_INTRVW_RSN",
                    ColumnName = "RSN_INTRVW_CD",
                    AllowedTypes = "02",
                    Value = "02",
                    ValDesc = "New Admissions",
                    Extra = "Added"
                },

                new LookupValueModel()
                {
                    TableName = "NGS_RSDNT_INTRVW_RSN",
                    ColumnName = "RSN_INTRVW_CD",
                    AllowedTypes = "02",
                    Value = "03",
                    ValDesc = "FRI",
                    Extra = "FRI"
                },

                new LookupValueModel()
                {
                    TableName = "NGS_RSDNT_INTRVW_RSN",
                    ColumnName = "RSN_INTRVW_CD",
                    AllowedTypes = "02",
                    Value = "04",
                    ValDesc = "Vulnerable Residents",
                    Extra = "Vulnerable"
                },

                new LookupValueModel()
                {
                    TableName = "NGS_RSDNT_INTRVW_RSN",
                    ColumnName = "RSN_INTRVW_CD",
                    AllowedTypes = "02",
                    Value = "05",
                    ValDesc = "Complaint Residents",
                    Extra = "Complaint"
                },

                new LookupValueModel()
                {
                    TableName = "NGS_RSDNT_INTRVW_RSN",
                    ColumnName = "RSN_INTRVW_CD",
                    AllowedTypes = "02",
                    Value = "06",
                    ValDesc = "Identified Concern",
                    Extra = "Concern"
                },

                new LookupValueModel()
                {
                    TableName = "NGS_RSDNT",
                    ColumnName = "SMPL_INCLD_CD",
                    AllowedTypes = "02",
                    Value = "01",
                    ValDesc = "Harm",
                },
 
                new LookupValueModel()
                {
                    TableName = "NGS_RSDNT",
                    ColumnName = "INTRVW_STUS_CD",
                    AllowedTypes = "02",
                    Value = "01",
                    ValDesc = "Interviewable",
                },
 
            };
        }
    }
}
