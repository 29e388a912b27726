/*
 * Keeps members in one list: reads filter it by event id, or by event and staff id, and a save
 * replaces any entry with the same pair before appending the given model, which is returned as is.
 */
using System.Collections.Generic;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Design-time data-transfer team, kept in memory: saving replaces the member of the same
    /// event and staff id.
    /// </summary>
    public class DatatTransferTeamService : IDataTransferTeamService
    {
        private readonly List<DataTransferTeamModel> team = new List<DataTransferTeamModel>();

        public DataTransferTeamModel GetDataTransferTeamMember(string inEventId, string inStaffId)
        {
            return team.Find(m => m.EventId == inEventId && m.StaffId == inStaffId);
        }

        public List<DataTransferTeamModel> GetDataTransferTeam(string inEventId)
        {
            return team.FindAll(m => m.EventId == inEventId);
        }

        public DataTransferTeamModel SaveDataTransferTeam(DataTransferTeamModel inDataTransferTeam)
        {
            // Removing first keeps at most one member per event and staff pair, so Find returns
            // the latest save.
            team.RemoveAll(m => m.EventId == inDataTransferTeam.EventId && m.StaffId == inDataTransferTeam.StaffId);
            team.Add(inDataTransferTeam);
            return inDataTransferTeam;
        }
    }
}
