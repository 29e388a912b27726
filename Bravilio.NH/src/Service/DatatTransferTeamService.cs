/*
 * Joins two web services into one team-member model: the survey-team service holds each member's
 * record for an event, and the personnel service holds that member's server address. Reads fetch
 * both records for each staff id and merge them; SaveDataTransferTeam splits the model back into
 * the two records, saves each one and merges the two responses. The single stored server address
 * is shown either as an IP or as a host name, depending on whether it parses as an IP address, and
 * on save the two fields collapse back into one value, with the IP winning. Both clients belong to
 * the instance and are closed by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Bravilio.NH.NgsSrvyTeamServiceReference;
using Bravilio.NH.Model;
using Bravilio.NH.PersonnelServiceReference;
using NgsSrvyTeam = Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeam;

namespace Bravilio.NH.Service
{
    public class DatatTransferTeamService : IDataTransferTeamService, IDisposable
    {
        private PersonnelPortClient personnelPortClient = new PersonnelPortClient();
        private NgsSrvyTeamPortClient ngsSrvyTeamPortClient = new NgsSrvyTeamPortClient();

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DatatTransferTeamService()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool inDisposing)
        {
            if (inDisposing)
            {
                try
                {
                    personnelPortClient.Close();
                }
                catch
                {
                    personnelPortClient.Abort();
                }
                personnelPortClient = null;

                try
                {
                    ngsSrvyTeamPortClient.Close();
                }
                catch
                {
                    ngsSrvyTeamPortClient.Abort();
                }
                ngsSrvyTeamPortClient = null;
            }
        }
        #endregion

        /// <summary>
        /// Returns null when either the team record or the personnel record is missing, so a member
        /// is returned only when both services know the staff id. Both calls are made every time,
        /// even when the first finds nothing.
        /// </summary>
        public DataTransferTeamModel GetDataTransferTeamMember(string inEventId, string inStaffId)
        {
            var getNgsSrvyTeamRequest = new GetNgsSrvyTeamRequest();
            getNgsSrvyTeamRequest.eventId = inEventId;
            getNgsSrvyTeamRequest.staffId = inStaffId;
            var result = ngsSrvyTeamPortClient.GetNgsSrvyTeam(getNgsSrvyTeamRequest);

            var getUserRequest = new GetPersonnelRequest();
            getUserRequest.staffId = inStaffId;
            var user = personnelPortClient.GetPersonnel(getUserRequest);

            if (result.ngsSrvyTeam == null || user.personnel == null)
            {
                return null;
            }

            return Marshal(result.ngsSrvyTeam, user.personnel);
        }

        /// <summary>
        /// Makes one personnel call for each team record returned, so the number of service calls
        /// grows with the size of the team.
        /// </summary>
        public List<DataTransferTeamModel> GetDataTransferTeam(string inEventId)
        {
            var dataTransferTeams = new List<DataTransferTeamModel>();

            var getNgsSrvyTeamForEventIdRequest = new GetNgsSrvyTeamForEventIdRequest();
            getNgsSrvyTeamForEventIdRequest.eventId = inEventId;
            var result = ngsSrvyTeamPortClient.GetNgsSrvyTeamForEventId(getNgsSrvyTeamForEventIdRequest);

            foreach (var team in result)
            {
                var getUserRequest = new GetPersonnelRequest();
                getUserRequest.staffId = team.staffId;
                var user = personnelPortClient.GetPersonnel(getUserRequest);

                dataTransferTeams.Add(Marshal(team, user.personnel ?? new Personnel()));
            }

            return dataTransferTeams;
        }

        /// <summary>
        /// The team record is saved before the personnel record. The returned model is built from
        /// both responses, not from the input, so it reflects what the services stored.
        /// </summary>
        public DataTransferTeamModel SaveDataTransferTeam(DataTransferTeamModel inDataTransferTeam)
        {
            var saveNgsSrvyTeamRequest = new SaveNgsSrvyTeamRequest();
            saveNgsSrvyTeamRequest.ngsSrvyTeam = Marshal(inDataTransferTeam);
            var teamResult = ngsSrvyTeamPortClient.SaveNgsSrvyTeam(saveNgsSrvyTeamRequest);

            var saveUserRequest = new SavePersonnelRequest();
            saveUserRequest.personnel = MarshalP(inDataTransferTeam);
            var userResult = personnelPortClient.SavePersonnel(saveUserRequest);

            return Marshal(teamResult.ngsSrvyTeam, userResult.personnel);
        }

        /// <summary>
        /// Merges a team record with a personnel record; only the server address comes from the
        /// personnel record.
        /// </summary>
        private DataTransferTeamModel Marshal(NgsSrvyTeam src, Personnel psrc)
        {
            string ip = null;
            string host = null;
            // If it's an IP address, move it to IP address field; if not, move it to host
            IPAddress notUsed;
            if(IPAddress.TryParse(psrc.AseServerName, out notUsed))
            {
                ip = psrc.AseServerName;
            }
            else
            {
                host = psrc.AseServerName;
            }
            return new DataTransferTeamModel
            {
                NgsSrvyTeamId = src.ngsSrvyTeamId,
                EventId = src.eventId,
                StaffId = src.staffId,
                SurveyorName = src.surveyorName,
                LeaderSwitch = src.leaderSwitch,
                Notes = src.notes,
                SurveyorBlockNum = src.surveyorBlockNum,
                UseMachineSwitch = src.useMachineSwitch,
                RevisionNum = src.revisionNum,
                CreatedDate = src.createdDate,
                CreatedBy = src.createdBy,
                LastUpdatedDate = src.lastUpdatedDate,
                LastUpdatedBy = src.lastUpdatedBy,
                AseServerName = host,
                AseServerIP = ip
            };
        }

        /// <summary>
        /// Copies only the team fields; the server address belongs to the personnel record and is
        /// sent through MarshalP.
        /// </summary>
        private NgsSrvyTeam Marshal(DataTransferTeamModel src)
        {
            return new NgsSrvyTeam
            {
                ngsSrvyTeamId = src.NgsSrvyTeamId,
                eventId = src.EventId,
                staffId = src.StaffId,
                surveyorName = src.SurveyorName,
                leaderSwitch = src.LeaderSwitch,
                notes = src.Notes,
                surveyorBlockNum = src.SurveyorBlockNum,
                useMachineSwitch = src.UseMachineSwitch,
                revisionNum = src.RevisionNum,
                createdDate = src.CreatedDate,
                createdBy = src.CreatedBy,
                lastUpdatedDate = src.LastUpdatedDate,
                lastUpdatedBy = src.LastUpdatedBy
            };
        }

        /// <summary>
        /// Builds a personnel record that carries only the staff id and one server address.
        /// </summary>
        private Personnel MarshalP(DataTransferTeamModel src)
        {
            // The IP address takes precedence over the host name
            string combo = null;
            if (src.AseServerIP != null && src.AseServerIP.Length > 0)
            {
                combo = src.AseServerIP;
            }
            else if (!string.IsNullOrWhiteSpace(src.AseServerName))
            {
                combo = src.AseServerName;
            }
            return new Personnel
            {
                staffId = src.StaffId,
                AseServerName = combo
            };
        }
    }
}
