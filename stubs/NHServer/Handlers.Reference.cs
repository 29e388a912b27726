// NHServer (stand-in for the survey server): Personnel and LookupValues ports.
using System;
using System.Linq;
using Bravilio.NH.LookupValuesServiceReference;
using Bravilio.NH.PersonnelServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        /// <summary>The personnel records of a list of staff ids ("S1,S2" or "'S1','S2'").</summary>
        Personnel[] GetPersonnelForStaffIdIn(GetPersonnelForStaffIdInRequest request)
        {
            var ids = (request.staffIds ?? "").Split(',').Select(s => s.Trim().Trim('\'', '"')).Where(s => s.Length > 0).ToList();
            return _store.Query(typeof(Personnel), o => ids.Contains(((Personnel)o).staffId, StringComparer.OrdinalIgnoreCase)).Cast<Personnel>().ToArray();
        }

        /// <summary>The values of a column that allow the type asked for (a value that names no allowed types allows all).</summary>
        LookupValue[] GetLookupValuesForTableAndColumnAndAllowedTypes(GetLookupValuesForTableAndColumnAndAllowedTypesRequest request) =>
            _store.Query(typeof(LookupValue), o =>
            {
                var v = (LookupValue)o;
                return string.Equals(v.tableName, request.tableName, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(v.columnName, request.columnName, StringComparison.OrdinalIgnoreCase)
                    && (string.IsNullOrEmpty(v.allowedTypes) || string.IsNullOrEmpty(request.allowedTypes)
                        || request.allowedTypes.Any(c => v.allowedTypes.IndexOf(c) >= 0));
            }).Cast<LookupValue>().ToArray();
    }
}
