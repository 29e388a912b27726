/*
 * Reads lookup lists (codes with their descriptions) from the lookup values web service and
 * turns them into LookupValuesList, keyed by code.
 */
using System;
using Bravilio.NH.LookupValuesServiceReference;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service class that wraps services interface for Lookup value calls
    /// </summary>
    public class LookupValueService : ILookupValueService, IDisposable {
        private LookupValuesPortClient lookupValuesPortClient = new LookupValuesPortClient();

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~LookupValueService() {
            Dispose(false);
        }

        protected virtual void Dispose(bool inDisposing) {
            if (inDisposing) {
                try {
                    lookupValuesPortClient.Close();
                } catch {
                    lookupValuesPortClient.Abort();
                }
                lookupValuesPortClient = null;
            }
        }

        /// <summary>
        /// Values of a table's column; with a facility type, only the values allowed for it.
        /// </summary>
        public LookupValuesList GetLookupValuesForTableAndColumnAndAllowedType(string inTableName, string inColumnName, string inFacilityType = null) {
            LookupValue[] values;
            if (inFacilityType == null) {
                var request = new GetLookupValuesForTableAndColumnRequest();
                request.tableName = inTableName;
                request.columnName = inColumnName;
                values = lookupValuesPortClient.GetLookupValuesForTableAndColumn(request);
            } else {
                var request = new GetLookupValuesForTableAndColumnAndAllowedTypesRequest();
                request.tableName = inTableName;
                request.columnName = inColumnName;
                request.allowedTypes = inFacilityType;
                values = lookupValuesPortClient.GetLookupValuesForTableAndColumnAndAllowedTypes(request);
            }

            var list = new LookupValuesList(values == null ? 5 : values.Length + 1);
            if (values != null) {
                foreach (var value in values) {
                    list.Add(Marshal(value));
                }
            }
            return list;
        }

        /// <summary>
        /// The same values with a blank entry (empty code and description) first.
        /// </summary>
        public LookupValuesList GetLookupValuesForTableAndColumnAndAllowedTypeWithBlank(string inTableName, string inColumnName, string inFacilityType = null) {
            var list = GetLookupValuesForTableAndColumnAndAllowedType(inTableName, inColumnName, inFacilityType);
            if (!list.ContainsKey("")) {
                list.Add(new LookupValueModel { TableName = inTableName, ColumnName = inColumnName, Value = "", ValDesc = "" });
            }
            return list;
        }

        private static LookupValueModel Marshal(LookupValue inSrc) {
            return new LookupValueModel {
                TableName = inSrc.tableName,
                ColumnName = inSrc.columnName,
                Value = inSrc.value,
                ValDesc = inSrc.valDesc,
                Extra = inSrc.extra,
                AllowedTypes = inSrc.allowedTypes
            };
        }
    }
}
