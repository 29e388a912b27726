/*
 * Wraps the survey-team web service client so callers receive NgsSrvyTeamModel and
 * NgsSrvyTeamWorkloadModel objects instead of service types. Each public method builds a request
 * from its ids and makes one call on the shared port client. The result then goes through the
 * Marshal overload that matches its service type, and thin results fill only the identity and role
 * fields. Workload results are also put in order: facility tasks by their default ordering, and
 * investigations by resident with those lacking a resident last. The port client is created with
 * the object and closed in Dispose, so calls are made before Dispose.
 */
using Bravilio.NH.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Bravilio.NH.Service {
    public class NgsSrvyTeamService : INgsSrvyTeamService {

        /// <summary>
        /// One client serves every call of this instance; Dispose closes it and sets the field to
        /// null.
        /// </summary>
        private NgsSrvyTeamServiceReference.NgsSrvyTeamPortClient ngsSrvyTeamPortClient = new NgsSrvyTeamServiceReference.NgsSrvyTeamPortClient();

        /// <summary>
        /// Implementation of the Dispose pattern
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases the client, and SuppressFinalize then keeps the finalizer
            // from running for an object that is already cleaned up.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safety net for the Dispose function
        /// </summary>
        ~NgsSrvyTeamService()
        {
            // Passes false so that nothing managed is touched from the finalizer thread, where the
            // client may already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// This is part of the dispose pattern
        /// </summary>
        protected virtual void Dispose(bool inDisposing)
        {
            // Only the explicit Dispose path closes the client; the finalizer path leaves it
            // alone.
            if (inDisposing) {
                // Clean up the managed objects here 
                try {
                    ngsSrvyTeamPortClient.Close();
                } catch (System.ServiceModel.CommunicationException) {
                    ngsSrvyTeamPortClient.Abort();
                } catch (TimeoutException) {
                    ngsSrvyTeamPortClient.Abort();
                }
                ngsSrvyTeamPortClient = null;
            }
        }

        /// <summary>
        /// Get the NgsSrvyTeam together with only the light version of surveyer info
        /// </summary>
        public NgsSrvyTeamModel GetNgsSrvyTeam(String inEventId, String inStaffId)
        {
            // Asks for the thin form, which carries no notes; GetSurveyorFullInfo is the call that
            // returns them.
            var getNgsSrvyTeamThinRequest = new NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest
            {
                eventId = inEventId,
                staffId = inStaffId
            };

            NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinResponse getNgsSrvyTeamThinResponse = ngsSrvyTeamPortClient.GetNgsSrvyTeamThin(getNgsSrvyTeamThinRequest);

            // A response without a team record yields null, not an empty model.
            if (getNgsSrvyTeamThinResponse.ngsSrvyTeamThin != null) {
                return Marshal(getNgsSrvyTeamThinResponse.ngsSrvyTeamThin);
            }

            return null;
        }

        /// <summary>
        /// Get full surveyer info including notes
        /// </summary>
        public NgsSrvyTeamModel GetSurveyorFullInfo(String inEventId, String inStaffId)
        {
            // Full form: Marshal copies the notes, the revision number and the created and updated
            // audit fields as well.
            var getNgsSrvyTeamRequest = new NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest
            {
                eventId = inEventId,
                staffId = inStaffId
            };

            NgsSrvyTeamServiceReference.GetNgsSrvyTeamResponse getNgsSrvyTeamResponse = ngsSrvyTeamPortClient.GetNgsSrvyTeam(getNgsSrvyTeamRequest);

            if (getNgsSrvyTeamResponse.ngsSrvyTeam != null) {
                return Marshal(getNgsSrvyTeamResponse.ngsSrvyTeam);
            }

            return null;
        }


        /// <summary>
        /// Get a List of NgsSrvyTeamModels that represent all the surveyors for the given eventId, this does not include notes!
        /// </summary>
        public List<NgsSrvyTeamModel> GetNgsSrvyTeamForEventId(String inEventId)
        {
            var getNgsSrvyTeamForEventIdThinRequest = new NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest
            {
                eventId = inEventId
            };

            // The thin records come back directly as an array rather than inside a response
            // wrapper, and each becomes a model with notes and audit fields unset.
            NgsSrvyTeamServiceReference.NgsSrvyTeamThin[] ngsSrvyTeamThins = ngsSrvyTeamPortClient.GetNgsSrvyTeamForEventIdThin(getNgsSrvyTeamForEventIdThinRequest);

            List<NgsSrvyTeamModel> ngsSrvyTeamList = new List<NgsSrvyTeamModel>();

            // The list keeps the order in which the service returned the surveyors.
            foreach (NgsSrvyTeamServiceReference.NgsSrvyTeamThin src in ngsSrvyTeamThins)
            {
                ngsSrvyTeamList.Add(Marshal(src));
            }

            return ngsSrvyTeamList;
        }

        /// <summary>
        /// Returns one workload model per array element, each holding its team member, counts,
        /// sorted investigations and sorted facility tasks, in the order the service sent them.
        /// </summary>
        public List<NgsSrvyTeamWorkloadModel> GetNgsSrvyWorkloadTeamForEventId(String inEventId) {
            var getNgsSrvyTeamWorkloadForEventIdRequest = new NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest {
                eventId = inEventId
            };
            NgsSrvyTeamServiceReference.NgsSurveyTeamWorkload[] ngsSrvyTeamWorkload = ngsSrvyTeamPortClient.GetNgsSrvyTeamWorkloadForEventId(getNgsSrvyTeamWorkloadForEventIdRequest);
            List<NgsSrvyTeamWorkloadModel> ngsSrvyTeamWorkloadList = new List<NgsSrvyTeamWorkloadModel>();
            foreach (NgsSrvyTeamServiceReference.NgsSurveyTeamWorkload src in ngsSrvyTeamWorkload) {
                ngsSrvyTeamWorkloadList.Add(Marshal(src));
            }
            return ngsSrvyTeamWorkloadList;
        }

        private NgsSrvyTeamWorkloadModel Marshal(NgsSrvyTeamServiceReference.NgsSurveyTeamWorkload inSrc) {
            // The three counts are copied as sent and are not recomputed from the lengths of
            // Investigations or FacilityTasks.
            NgsSrvyTeamWorkloadModel ngsSrvyTeamWorkload = new NgsSrvyTeamWorkloadModel {
                NgsSrvyTeam = Marshal(inSrc.ngsSrvyTeam),
                ResidentCount = inSrc.residentCount,
                InvestigationCount = inSrc.investigationCount,
                FacilityTaskCount = inSrc.facilityTaskCount,
                Investigations = Marshal(inSrc.investigations),
                FacilityTasks = inSrc.facilityTasks
            };
            // Null facility tasks stay null; otherwise Array.Sort reorders the array in place
            // using the elements' default comparison.
            if (ngsSrvyTeamWorkload.FacilityTasks != null) {
                Array.Sort(ngsSrvyTeamWorkload.FacilityTasks);
            }
            return ngsSrvyTeamWorkload;
        }

        /// <summary>
        /// A null array gives an empty collection, so callers can bind to Investigations without a
        /// null check.
        /// </summary>
        private ObservableCollection<WorkloadInvestigationModel> Marshal(NgsSrvyTeamServiceReference.WorkloadInvestigation[] investigations) {
            ObservableCollection<WorkloadInvestigationModel> investigationCollection = new ObservableCollection<WorkloadInvestigationModel>();
            if (investigations != null) {
                foreach (NgsSrvyTeamServiceReference.WorkloadInvestigation investigation in investigations) {
                    WorkloadInvestigationModel workloadInvestigation = new WorkloadInvestigationModel {
                        Resident = investigation.resident,
                        Room = investigation.room,
                        InvestigationArea = investigation.investigationArea
                    };
                    investigationCollection.Add(workloadInvestigation);
                }
                if (investigationCollection != null) {
                    // Sorting goes through a List because ObservableCollection has no Sort, and
                    // the sorted list then becomes a new collection instead of being re-added item
                    // by item.
                    List<WorkloadInvestigationModel> sortedWorkloadInvestigationList = new List<WorkloadInvestigationModel>(investigationCollection);
                    // Null items and null Residents sort after all non-null ones, so Residents B,
                    // null, A come out as A, B, null. List.Sort is not stable, so entries that
                    // compare equal may change places.
                    sortedWorkloadInvestigationList.Sort((x, y) => {
                        if (x?.Resident != null) {
                            return y?.Resident != null ? x.Resident.CompareTo(y.Resident) : -1;
                        }
                        return y?.Resident != null ? 1 : 0;
                    });
                    investigationCollection.Clear();
                    investigationCollection = new ObservableCollection<WorkloadInvestigationModel>(sortedWorkloadInvestigationList);
                }
            }
            return investigationCollection;
        }

        /// <summary>
        /// Save the notes of an Surveyer
        /// </summary>
        public void SaveNotes(String inEventId, String inStaffId, String inNotes)
        {
            // Sends the notes as given for one surveyor in one event; the method returns nothing,
            // and any error reaches the caller as an exception from the call.
            var saveNgsSurveyNotesRequest = new NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest
            {
                eventId = inEventId,
                staffId = inStaffId,
                notes = inNotes
            };

            ngsSrvyTeamPortClient.SaveNgsSrvyNotes(saveNgsSurveyNotesRequest);
        }

        /// <summary>
        /// Full mapping that copies all twelve fields, including notes and audit data.
        /// </summary>
        private NgsSrvyTeamModel Marshal(NgsSrvyTeamServiceReference.NgsSrvyTeam src)
        {
            return new NgsSrvyTeamModel {
                EventId = src.eventId,
                StaffId = src.staffId,
                SurveyorName = src.surveyorName,
                LeaderSwitch = src.leaderSwitch,
                Notes = src.notes,
                SurveyorBlockNum = src.surveyorBlockNum,
                NgsSrvyTeamId = src.ngsSrvyTeamId,
                RevisionNum = src.revisionNum,
                CreatedDate = src.createdDate,
                CreatedBy = src.createdBy,
                LastUpdatedDate = src.lastUpdatedDate,
                LastUpdatedBy = src.lastUpdatedBy
            };
        }


        /// <summary>
        /// Thin mapping of six identity and role fields; Notes, RevisionNum and the created and
        /// updated fields are not set here.
        /// </summary>
        private NgsSrvyTeamModel Marshal(NgsSrvyTeamServiceReference.NgsSrvyTeamThin src)
        {
            return new NgsSrvyTeamModel
            {
                EventId = src.eventId,
                StaffId = src.staffId,
                SurveyorName = src.surveyorName,
                LeaderSwitch = src.leaderSwitch,
                SurveyorBlockNum = src.surveyorBlockNum,
                NgsSrvyTeamId = src.ngsSrvyTeamId
            };
        }

    }
}
