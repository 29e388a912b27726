using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    public class LookupValueService : ILookupValueService
    {
        private LookupValuesList _lookupvalues;

        public LookupValueService()
        {
            InitLookupValues();
        }
        /// <summary>
        /// The table, column and facility-type arguments are ignored, so callers receive rows from
        /// every table, including interview reasons, sample inclusion and interview status mixed
        /// together.
        /// </summary>
        public LookupValuesList GetLookupValuesForTableAndColumnAndAllowedType(string inTableName, string inColumnName, string inFacilityType = null)
        {
            // The shared field is handed out directly, so a caller that adds or removes items
            // changes what every later call sees.
            var myValues = _lookupvalues;
            return myValues;
        }
        /// <summary>
        /// No blank row is added here despite the name; this returns the very same list instance as
        /// the non-blank variant.
        /// </summary>
        public LookupValuesList GetLookupValuesForTableAndColumnAndAllowedTypeWithBlank(string inTableName, string inColumnName, string inFacilityType = null)
        {
            var myValues = _lookupvalues;
            return myValues;
        }

        private void InitLookupValues()
        {
            // The capacity of 5 is only an initial size hint; the initializer adds eight entries
            // and the list grows to fit.
            _lookupvalues = new LookupValuesList(5)
            {
                new LookupValueModel()
                {
                    // Six interview-reason codes, 01 to 06, each with a short Extra label
                    // alongside the display text.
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
