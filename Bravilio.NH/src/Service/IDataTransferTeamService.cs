using System.Collections.Generic;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for the survey team's data-transfer settings (team record and server address)
    /// </summary>
    interface IDataTransferTeamService {
        /// <summary>
        /// One team member of an event
        /// </summary>
        DataTransferTeamModel GetDataTransferTeamMember(string inEventId, string inStaffId);

        /// <summary>
        /// Every team member of an event
        /// </summary>
        List<DataTransferTeamModel> GetDataTransferTeam(string inEventId);

        /// <summary>
        /// Saves a team member's record and server address
        /// </summary>
        DataTransferTeamModel SaveDataTransferTeam(DataTransferTeamModel inDataTransferTeam);
    }
}
