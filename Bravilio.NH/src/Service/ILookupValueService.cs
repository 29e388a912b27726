using Bravilio.NH.Model;
using System;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface ILookupValueService
    {
        /// <summary>
        /// Gets all lookup values corresponding to a specified table and column
        /// </summary>
        /// <param name="inTableName">Table Name</param>
        /// <param name="inColumnName">Column Name</param>
        /// <param name="inFacilityType">Type of Facility</param>
        /// <returns>list of LookupValues</returns>
        LookupValuesList GetLookupValuesForTableAndColumnAndAllowedType(string inTableName, string inColumnName, string inFacilityType = null);

        /// <summary>
        /// Gets all lookup values corresponding to a specified table and column
        /// </summary>
        /// <param name="inTableName">Table Name</param>
        /// <param name="inColumnName">Column Name</param>
        /// <returns>list of LookupValues (prepended with blank)</returns>
        LookupValuesList GetLookupValuesForTableAndColumnAndAllowedTypeWithBlank(string inTableName, string inColumnName, string inFacilityType = null);
    }
}
