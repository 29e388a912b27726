/////////////////////////////////////////////////////////////
///              Dumb, No Database Test Service            //
/////////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Keeps an in-memory sample survey team and answers lookups from it; nothing is persisted, so
    /// notes saved here last only as long as this instance.
    /// </summary>
    public class NgsSrvyTeamService : INgsSrvyTeamService
    {

        /// <summary>
        /// Filled once by the constructor; every member gets the App.EventId value read at that
        /// moment, so event lookups match only that value.
        /// </summary>
        private List<NgsSrvyTeamModel> ngssrvyteam;
        private List<NgsSrvyTeamWorkloadModel> ngssrvyteamworkload;

        #region Constructors

        /// <summary>
        /// Every method reads the lists built here; without this call, Find would run on a null
        /// list and throw.
        /// </summary>
        public NgsSrvyTeamService()
        {
            InitNgsSrvyTeam();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the first member whose event id and staff id both equal the arguments under
        /// string.Equals, which is ordinal and case sensitive, or null when none match; for
        /// example, App.EventId with "12345" yields the member with block number 1.
        /// </summary>
        public NgsSrvyTeamModel GetNgsSrvyTeam(string inEventId, string inStaffId)
        {
            return ngssrvyteam.Find(ngsSrvyTeamMember => ngsSrvyTeamMember.EventId.Equals(inEventId) && ngsSrvyTeamMember.StaffId.Equals(inStaffId));
        }

        public NgsSrvyTeamModel GetSurveyorFullInfo(string inEventId, string inStaffId)
        {
            // The sample members already carry every field, so the full record is the same one.
            return GetNgsSrvyTeam(inEventId, inStaffId);
        }

        /// <summary>
        /// FindAll gives a new list and never null; with the sample data, App.EventId returns all
        /// three members and any other id returns an empty list.
        /// </summary>
        public List<NgsSrvyTeamModel> GetNgsSrvyTeamForEventId(string inEventId)
        {
            return ngssrvyteam.FindAll(ngsSrvyTeamMember => ngsSrvyTeamMember.EventId.Equals(inEventId));
        }

        /// <summary>
        /// Hands back the field itself rather than a copy, so a caller that edits the list changes
        /// what later calls return.
        /// </summary>
        public List<NgsSrvyTeamWorkloadModel> GetNgsSrvyWorkloadTeamForEventId(string inEventId)
        {
            return ngssrvyteamworkload;
        }

        public void SaveNotes(string inEventId, string inStaffId, string inNotes)
        {
            // The member found is the stored instance, so setting Notes changes the sample data in
            // place; an unknown pair is ignored without error, and the workload entry holds its
            // own model object whose Notes stay unchanged.
            var member = GetNgsSrvyTeam(inEventId, inStaffId);
            if (member != null)
                member.Notes = inNotes;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Builds three members with block numbers 1 to 3, only the first flagged by LeaderSwitch,
        /// then a workload list whose single entry repeats the first member's values in a separate
        /// object.
        /// </summary>
        private void InitNgsSrvyTeam()
        {
            ngssrvyteam = new List<NgsSrvyTeamModel>();
            ngssrvyteam.Add(new NgsSrvyTeamModel
            {
                EventId = App.EventId,
                StaffId = "12345",
                SurveyorName = "MORGAN, DANA",
                Notes = "Sample notes for Dana",
                LeaderSwitch = 1,
                SurveyorBlockNum = 1,
                RevisionNum = 0,
                CreatedDate = new DateTime(1999, 3, 17),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = new DateTime(2017, 1, 3),
                LastUpdatedBy = "ZALLENIX"
            });
            ngssrvyteam.Add(new NgsSrvyTeamModel
            {
                EventId = App.EventId,
                StaffId = "RWEST",
                SurveyorName = "WEST, ROBIN",
                Notes = "Sample notes for Robin",
                LeaderSwitch = 0,
                SurveyorBlockNum = 2,
                RevisionNum = 0,
                CreatedDate = new DateTime(1999, 3, 17),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = new DateTime(2017, 1, 3),
                LastUpdatedBy = "ZALLENIX"
            });
            ngssrvyteam.Add(new NgsSrvyTeamModel
            {
                EventId = App.EventId,
                StaffId = "23456",
                SurveyorName = "HALE, PAT",
                Notes = "Sample notes for Pat",
                LeaderSwitch = 0,
                SurveyorBlockNum = 3,
                RevisionNum = 0,
                CreatedDate = new DateTime(1999, 3, 17),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = new DateTime(2017, 1, 3),
                LastUpdatedBy = "ZALLENIX"
            });
            ngssrvyteamworkload = new List<NgsSrvyTeamWorkloadModel>();

            // Investigations is left null, so readers of this entry must handle null; the
            // FacilityTaskCount of 1 agrees with the one-element FacilityTasks array.
            ngssrvyteamworkload.Add(new NgsSrvyTeamWorkloadModel() { 
                NgsSrvyTeam = new NgsSrvyTeamModel
                {
                    EventId = App.EventId,
                    StaffId = "12345",
                    SurveyorName = "MORGAN, DANA",
                    Notes = "Sample notes for Dana",
                    LeaderSwitch = 1,
                    SurveyorBlockNum = 1,
                    RevisionNum = 0,
                    CreatedDate = new DateTime(1999, 3, 17),
                    CreatedBy = "ZALLENIX",
                    LastUpdatedDate = new DateTime(2017, 1, 3),
                    LastUpdatedBy = "ZALLENIX"
                },
                ResidentCount = 2,
                FacilityTaskCount = 1,
                InvestigationCount = 4,
                Investigations = null,
                FacilityTasks = new string[] {"Dining"}
            });
        }

        #endregion

    }
}
