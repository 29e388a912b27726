#region

using System.Collections.Generic;
using Bravilio.NH.Model;

#endregion

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface INgsSrvyTeamService {
        /// <summary>
        /// Get NgsSrvyTeam data
        /// </summary>
        /// <param name="inEventId">event ID</param>
        /// <param name="inStaffId">staff_ID</param>
        /// <returns>NgsSrvyTeamModel</returns>
        NgsSrvyTeamModel GetNgsSrvyTeam(string inEventId, string inStaffId);

        /// <summary>
        /// Get Surveyor Full Info
        /// </summary>
        /// <param name="inEventId">event ID</param>
        /// <param name="inStaffId">staff_ID</param>
        /// <returns>NgsSrvyTeamModel</returns>
        NgsSrvyTeamModel GetSurveyorFullInfo(string inEventId, string inStaffId);

        /// <summary>
        /// Get NgsSrvyTeam data
        /// </summary>
        /// <param name="inEventId">event ID</param>
        /// <returns>list of NgsSrvyTeamModel</returns>
        List<NgsSrvyTeamModel> GetNgsSrvyTeamForEventId(string inEventId);

        /// <summary>
        /// Get NgsSrvyTeam data
        /// </summary>
        /// <param name="inEventId">event ID</param>
        /// <returns>list of NgsSrvyTeamModel</returns>
        List<NgsSrvyTeamWorkloadModel> GetNgsSrvyWorkloadTeamForEventId(string inEventId);

        /// <summary>
        /// Save Notes
        /// </summary>
        /// <param name="inEventId">events ID</param>
        /// <param name="inStaffId">staff ID</param>
        /// <param name="inNotes">notes to save</param>
        void SaveNotes(string inEventId, string inStaffId, string inNotes);
    }
}
