#region

using Bravilio.NH.Model;

#endregion

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IOffsiteService {
        /// <summary>
        /// Get offsite data
        /// </summary>
        /// <param name="inEventId">The ID of the event to get the survey for</param>
        /// <returns>OffsiteModel</returns>
        OffsiteModel GetSurvey(string inEventId);

        /// <summary>
        /// Get offsite data (cached)
        /// </summary>
        /// <param name="inEventId">The ID of the event to get the survey for</param>
        /// <returns>OffsiteModel</returns>
        OffsiteModel GetSurveyCached(string inEventId);

        /// <summary>
        /// Validate the complaint sample
        /// </summary>
        /// <returns>Yes/No/NotWorking</returns>
        string ValidateComplaintSample();

        /// <summary>
        /// Save the offsite data values of interest for an event
        /// </summary>
        /// <param name="inSurvey">the Model to save</param>
        /// <returns>OffsiteModel</returns>
        OffsiteModel SaveSurvey(OffsiteModel inSurvey);

        /// <summary>
        /// Save Staff Concern Data
        /// </summary>
        /// <param name="inConcern">Concern to save</param>
        /// <returns>Resulting concern</returns>
        OffsiteStaffConcernModel SaveOffsiteStaffConcern(OffsiteStaffConcernModel inConcern);

        /// <summary>
        /// Remove Staff Concern Data
        /// </summary>
        /// <param name="inConcern">Concern to remove</param>
        /// <returns>Removed successfully</returns>
        bool RemoveOffsiteStaffConcern(OffsiteStaffConcernModel inConcern);

    }
}
