/*
 * Supplies the facility-task screens with server data. Each public method builds a request from
 * its arguments and the App's current EventId and StaffId. It then calls the facility task port,
 * or the resident port for interview documents, and turns the generated wire types into
 * FacilityTaskModel types through overloaded Marshal methods, or back again for saves. Saves often
 * copy the server's ids, revisions, combined notes or highest values onto the object passed in, so
 * the caller's copy stays in step. GetFacilityTaskCEs and the CE answer saves share the per-CE
 * unpacking done by the probe and answer-group Marshal overloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.Model;
using Bravilio.NH.FacilityTaskServiceReference;
using Bravilio.NH.ResidentServiceReference;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Wraps one FacilityTaskPortClient, in the manner of InvestigateService: the facility tasks of
    /// the event, their CEs (held as probes, answer group "1", resident council group "2"),
    /// answers and tags, surveyors and notes, matrices, MedAdmin/MedStorage data and the task
    /// residents. The residents' interview documents come from the resident port.
    /// </summary>
    public partial class FacilityTaskService : IFacilityTaskService
    {
        /// <summary>The task whose detail carries the MedAdmin data.</summary>
        private const string MedAdminTaskId = "MEDADMIN";

        /// <summary>
        /// Shared by every facility-task call and created when the service is constructed.
        /// </summary>
        private FacilityTaskPortClient _m_facTaskPortClient = new FacilityTaskPortClient();
        /// <summary>
        /// Used only by the three interview-documentation methods.
        /// </summary>
        private ResidentPortClient _m_residentPortClient = new ResidentPortClient();

        #region Public API Methods

        /// <summary>
        /// Reads MedAdmin through the detail call for the MEDADMIN task, for the staff id given
        /// rather than App.StaffId.
        /// </summary>
        public FacilityTaskModel.MedAdmin GetMedAdmin(string inStaffID)
        {
            GetFacilityTaskDetailResponse resp = GetDetail(MedAdminTaskId, inStaffID);
            // Without MedAdmin data in the reply, a blank record for this event and staff is
            // marshalled instead. Through Marshal's defaults the caller then gets a "" key and
            // zero counts, never null.
            return Marshal(resp.medAdminData ?? new MedAdminData { eventId = App.EventId, staffId = inStaffID });
        }

        /// <summary>
        /// The current user's tasks for the current event.
        /// </summary>
        public List<FacilityTaskModel> GetFacilityTasks()
        {
            GetFacilityTasksRequest req = new GetFacilityTasksRequest();
            req.eventId = App.EventId;
            req.staffId = App.StaffId;

            // A null reply becomes an empty list. Select(Marshal) resolves to the FacilityTask
            // overload, which maps a null element to a null entry.
            return (_m_facTaskPortClient.GetFacilityTasks(req) ?? new FacilityTask[] { }).Select(Marshal).ToList();
        }

        /// <summary>
        /// The matrix rows of one task for one staff member; a null reply becomes an empty list.
        /// </summary>
        public List<FacilityTaskModel.TaskMatrix> GetTaskMatrix(string inEventId, string inTaskId, string inStaffId)
        {
            GetFacilityTaskMatrixRequest req = new GetFacilityTaskMatrixRequest();
            req.eventId = inEventId;
            req.taskId = inTaskId;
            req.staffId = inStaffId;

            return (_m_facTaskPortClient.GetFacilityTaskMatrix(req) ?? new FacTaskMatrix[] { }).Select(Marshal).ToList();
        }

        /// <summary>
        /// Passes the three keys through and returns only the reply's count field.
        /// </summary>
        public int GetCountOfMatrixAndResponseByTaskIdAndStaffId(string inEventId, string inTaskId, string inStaffId)
        {
            GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest req = new GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest();
            req.eventId = inEventId;
            req.taskId = inTaskId;
            req.staffId = inStaffId;

            return _m_facTaskPortClient.GetCountOfMatrixAndResponseByTaskIdAndStaffId(req).count;
        }

        /// <summary>
        /// Sends the matrix, then copies the server's row id and revision back, so a later save of
        /// the same object updates that row. The same object is returned.
        /// </summary>
        public FacilityTaskModel.TaskMatrix SaveFacilityTaskMatrix(FacilityTaskModel.TaskMatrix ioTaskMatrix)
        {
            SaveFacilityTaskMatrixRequest req = new SaveFacilityTaskMatrixRequest();
            req.facTaskMatrix = Marshal(ioTaskMatrix);

            FacTaskMatrix saved = _m_facTaskPortClient.SaveFacilityTaskMatrix(req).facTaskMatrix;
            // When the reply has no row, the matrix comes back with its old id and revision.
            if (saved != null)
            {
                ioTaskMatrix.NgsTaskMatrixId = saved.ngsFactskMatrixId;
                ioTaskMatrix.RevisionNum = saved.revisionNum;
            }
            return ioTaskMatrix;
        }

        /// <summary>
        /// Fills Use and Instructions on the task in place. It leaves them unchanged when the
        /// server has no definition.
        /// </summary>
        public void GetFacilityTaskDefnInfo(FacilityTaskModel ioModel)
        {
            GetFacilityTaskDefnUseAndInstructionsRequest req = new GetFacilityTaskDefnUseAndInstructionsRequest();
            req.eventId = App.EventId;
            req.taskId = ioModel.FacilityTaskID;

            FacilityTaskDefnUseAndInstructions defn = _m_facTaskPortClient.GetFacilityTaskDefnUseAndInstructions(req).facilityTaskDefnUseAndInstructions;
            if (defn != null)
            {
                ioModel.Use = defn.use;
                ioModel.Instructions = defn.instructions;
            }
        }

        /// <summary>
        /// Loads the detail for App.StaffId and updates the given task in place: notes and
        /// completion flag, probes, then MedAdmin and MedStorage data. Parts missing from the reply
        /// leave the matching properties as they were.
        /// </summary>
        public FacilityTaskModel GetFacilityTaskCEs(FacilityTaskModel ioTask)
        {
            GetFacilityTaskDetailResponse resp = GetDetail(ioTask.FacilityTaskID, App.StaffId);

            if (resp.facilityTask != null)
            {
                // The working copy and the staff copy both start from this user's notes. The
                // all-surveyors text is kept separately.
                ioTask.InvestigativeDocumentation = resp.facilityTask.surveyorNotes;
                ioTask.StaffInvestigativeDocumentation = resp.facilityTask.surveyorNotes;
                ioTask.AllInvestigativeDocumentation = resp.facilityTask.allSurveyorsNotes;
                // Only "1" counts as complete; any other value, null included, gives 0.
                ioTask.TaskCompleted = "1" == resp.facilityTask.taskCompletionSwitch ? 1 : 0;
            }
            // As for investigations: without CEs in the reply the probes stay as they were.
            if (resp.facilityTaskCEs != null)
            {
                // A new collection replaces the old one, so probes absent from the reply are
                // dropped, not merged.
                ioTask.Probes = new ObservableCollection<FacilityTaskModel.Probe>();
                foreach (FacilityTaskCE aCE in resp.facilityTaskCEs)
                {
                    // Each probe is stamped with this task's id, which Marshal takes as a separate
                    // argument.
                    ioTask.Probes.Add(Marshal(ioTask.FacilityTaskID, aCE));
                }
            }
            // MedAdmin and MedStorage are replaced only when the reply carries them.
            if (resp.medAdminData != null)
            {
                ioTask.MedAdminData = Marshal(resp.medAdminData);
            }
            if (resp.medStorageData != null)
            {
                ioTask.MedStorageData = Marshal(resp.medStorageData);
            }
            return ioTask;
        }

        /// <summary>
        /// Asks the server to trigger the facility tasks for the given event.
        /// </summary>
        public string FacilityTasksTrigger(string inEventId)
        {
            FacilityTasksTriggerRequest req = new FacilityTasksTriggerRequest();
            req.eventId = inEventId;

            // Empty on success, else the tasks that were not triggered.
            FacilityTasksTriggerResponse resp = _m_facTaskPortClient.FacilityTasksTrigger(req);
            return resp.success ? "" : (resp.errorMessage ?? "");
        }

        /// <summary>
        /// Same shape as FacilityTasksTrigger: "" on success, else the server's message or "".
        /// </summary>
        public string ArbitrationTaskTrigger(string inEventId)
        {
            ArbitrationTaskTriggerRequest req = new ArbitrationTaskTriggerRequest();
            req.eventId = inEventId;

            ArbitrationTaskTriggerResponse resp = _m_facTaskPortClient.ArbitrationTaskTrigger(req);
            return resp.success ? "" : (resp.errorMessage ?? "");
        }

        /// <summary>
        /// Saves one CE answer. The reply carries the CEs it affected: this probe's highest values
        /// are refreshed from its own CE, every CE is appended to outUpdatedProbes, and the saved
        /// answer is returned as a model, or null.
        /// </summary>
        public FacilityTaskModel.Response SaveFacilityTaskCEResponse(FacilityTaskModel.Probe ioProbe, FacilityTaskModel.Response inResponse, List<FacilityTaskModel.Probe> outUpdatedProbes)
        {
            SaveFacilityTaskCEResponseAnswerRequest req = new SaveFacilityTaskCEResponseAnswerRequest();
            req.facilityTaskCEResponseAnswer = Marshal(inResponse);

            SaveFacilityTaskCEResponseAnswerResponse resp = _m_facTaskPortClient.SaveFacilityTaskCEResponseAnswer(req);

            // The reply's copy of this CE refreshes the probe's highest values.
            FacilityTaskCE tCE = resp.facilityTaskCE?.LastOrDefault(ce => ce.ceId == ioProbe.ProbeID);
            // If the reply holds this CE more than once, LastOrDefault takes the last copy.
            if (tCE != null)
            {
                // The highest values are cleared first, so a value the server no longer flags does
                // not linger. They stay null when no response is flagged.
                ioProbe.HighestResponseCD = null;
                ioProbe.HighestTags = null;
                ioProbe.HighestResidentCouncilResponseCD = null;
                foreach (FacilityTaskCEResponse tResponse in tCE.responses ?? new FacilityTaskCEResponse[] { })
                {
                    // If several responses are flagged, the last one in the array wins. For
                    // example, flags on the second and fourth choices leave the fourth choice's
                    // code.
                    if (tResponse.isHighestSelectedResponseByAll)
                    {
                        ioProbe.HighestResponseCD = tResponse.responseCd;
                    }
                    // Likewise the last non-null severity list wins.
                    if (tResponse.highestSeverityByAll != null)
                    {
                        ioProbe.HighestTags = Marshal(tResponse.highestSeverityByAll);
                    }
                }
                // Council responses set only the council highest code; tags are taken from the
                // answer group alone.
                foreach (FacilityTaskCEResponse tResponse in tCE.residentCouncilResponses ?? new FacilityTaskCEResponse[] { })
                {
                    if (tResponse.isHighestSelectedResponseByAll)
                    {
                        ioProbe.HighestResidentCouncilResponseCD = tResponse.responseCd;
                    }
                }
                ioProbe.AllResponseCD = tCE.allResponseCd;
            }
            // Every CE in the reply (the rules may change others) goes back to the caller.
            if (outUpdatedProbes != null && resp.facilityTaskCE != null)
            {
                foreach (FacilityTaskCE aCE in resp.facilityTaskCE)
                {
                    // Each CE becomes a new probe carrying ioProbe's task id. The caller's list is
                    // appended to, not cleared, and this probe's own CE arrives as a separate
                    // object from ioProbe.
                    outUpdatedProbes.Add(Marshal(ioProbe.FacilityTaskID, aCE));
                }
            }

            // The returned answer carries the server's id and revision.
            return resp.facilityTaskCEResponseAnswer == null ? null : Marshal(resp.facilityTaskCEResponseAnswer);
        }

        /// <summary>
        /// Saves one tag. This reply holds a single CE rather than an array, and only HighestTags
        /// is refreshed; the highest response codes are left as they are.
        /// </summary>
        public FacilityTaskModel.Response.Tag SaveFacilityTaskResponseTags(FacilityTaskModel.Probe ioProbe, FacilityTaskModel.Response.Tag inNgsResponseTag)
        {
            SaveFacilityTaskCEResponseTagRequest req = new SaveFacilityTaskCEResponseTagRequest();
            req.facilityTaskCEResponseTag = Marshal(inNgsResponseTag);

            SaveFacilityTaskCEResponseTagResponse resp = _m_facTaskPortClient.SaveFacilityTaskCEResponseTag(req);

            if (resp.facilityTaskCE != null)
            {
                // Cleared, then refilled from the last response with a non-null severity list; it
                // stays null if none has one.
                ioProbe.HighestTags = null;
                foreach (FacilityTaskCEResponse tResponse in resp.facilityTaskCE.responses ?? new FacilityTaskCEResponse[] { })
                {
                    if (tResponse.highestSeverityByAll != null)
                    {
                        ioProbe.HighestTags = Marshal(tResponse.highestSeverityByAll);
                    }
                }
            }
            return resp.facilityTaskCEResponseTag == null ? null : Marshal(resp.facilityTaskCEResponseTag);
        }

        /// <summary>
        /// Sends the given staff ids as the task's surveyor assignment. inStaffIds must not be
        /// null, because ToArray is called on it.
        /// </summary>
        public ObservableCollection<FacilityTaskModel.Surveyor> SaveFacilityTaskAssignedSurveyors(string inEventId, string inTaskId, List<string> inStaffIds)
        {
            SaveFacilityTaskAssignedSurveyorsRequest req = new SaveFacilityTaskAssignedSurveyorsRequest();
            req.eventId = inEventId;
            req.taskId = inTaskId;
            req.staffIds = inStaffIds.ToArray();
            // "1" when the current user is a leader, otherwise "0".
            req.lastUpdateLeaderSwitch = App.IsLeader ? "1" : "0";

            // A null surveyor list in the reply becomes an empty collection through Marshal.
            return Marshal(_m_facTaskPortClient.SaveFacilityTaskAssignedSurveyors(req).facilityTaskSurveyors);
        }

        /// <summary>
        /// Returns the added task, or null when the reply carries none, because
        /// Marshal(FacilityTask) maps null to null.
        /// </summary>
        public FacilityTaskModel AddFacilityTask(string inEventId, string inTaskId, string inStaffId)
        {
            AddFacilityTaskRequest req = new AddFacilityTaskRequest();
            req.eventId = inEventId;
            req.taskId = inTaskId;
            req.staffId = inStaffId;

            return Marshal(_m_facTaskPortClient.AddFacilityTask(req).facilityTask);
        }

        /// <summary>
        /// Returns the task as the server reports it after removal, or null when the reply carries
        /// none.
        /// </summary>
        public FacilityTaskModel RemoveFacilityTask(string inEventId, string inTaskId, string inStaffId, string inDeletionReason)
        {
            RemoveFacilityTaskRequest req = new RemoveFacilityTaskRequest();
            req.eventId = inEventId;
            req.taskId = inTaskId;
            req.staffId = inStaffId;
            req.deletionReason = inDeletionReason;

            return Marshal(_m_facTaskPortClient.RemoveFacilityTask(req).facilityTask);
        }

        /// <summary>
        /// Tasks the server reports as absent for the event; a null reply gives an empty list.
        /// </summary>
        public List<FacilityTaskModel> GetAbsentFacilityTasks(string inEventId)
        {
            GetAbsentFacilityTasksRequest req = new GetAbsentFacilityTasksRequest();
            req.eventId = inEventId;

            return (_m_facTaskPortClient.GetAbsentFacilityTasks(req) ?? new FacilityTask[] { }).Select(Marshal).ToList();
        }

        /// <summary>
        /// Sends the complaint switch and intake id list unchanged and returns the updated task, or
        /// null.
        /// </summary>
        public FacilityTaskModel SetFacilityTaskComplaintSwitch(string inEventId, string inTaskId, string inStaffId, string inTaskComplaintSwitch, string inIntakeIdList)
        {
            SetFacilityTaskComplaintSwitchRequest req = new SetFacilityTaskComplaintSwitchRequest();
            req.eventId = inEventId;
            req.taskId = inTaskId;
            req.staffId = inStaffId;
            req.complaintSwitch = inTaskComplaintSwitch;
            req.intakeIdList = inIntakeIdList;

            return Marshal(_m_facTaskPortClient.SetFacilityTaskComplaintSwitch(req).facilityTask);
        }

        /// <summary>
        /// Replaces Residents with the server's list. It falls back to App.EventId when the task
        /// has no event id, and a null reply gives an empty collection.
        /// </summary>
        public FacilityTaskModel GetResidents(FacilityTaskModel ioTask)
        {
            GetFacilityTaskResidentsRequest req = new GetFacilityTaskResidentsRequest();
            req.eventId = ioTask.EventID ?? App.EventId;
            req.taskId = ioTask.FacilityTaskID;

            ioTask.Residents = new ObservableCollection<FacilityTaskModel.Resident>(
                (_m_facTaskPortClient.GetFacilityTaskResidents(req) ?? new FacilityTaskResident[] { }).Select(Marshal));
            return ioTask;
        }

        /// <summary>
        /// Sends every resident in one call and returns the server's success flag. A resident
        /// without an event id is sent with App.EventId.
        /// </summary>
        public bool AddOrUpdateResident(FacilityTaskModel.Resident[] inResidentList)
        {
            FacilityTaskResidentToAddOrUpdate[] residents = inResidentList.Select(r => new FacilityTaskResidentToAddOrUpdate
            {
                eventId = r.EventID ?? App.EventId,
                taskId = r.FacilityTask,
                ngsResidentId = r.NgsResidentID,
                firstName = r.FirstName,
                middleName = r.MiddleName,
                lastName = r.LastName,
                room = r.Room,
                surveyResidentNum = r.SurveyResidentNum,
                admissionDate = r.AdmissionDate,
                bimsScore = r.BimsScore,
                residentOtherType = r.ResidentOtherType,
                attribute2 = r.Attribute2,
                attribute3 = r.Attribute3,
                attribute4 = r.Attribute4,
                attribute5 = r.Attribute5,
                complaint = r.Complaint,
                rocExistsInSA = r.ROC_existsInSA,
                tagId = r.Tag,
                severity = r.Severity,
                surveyorId = r.Surveyor,
                revisionNum = r.RevisionNum
            }).ToArray();

            return _m_facTaskPortClient.AddOrUpdateFacilityTaskResident(residents).success;
        }

        /// <summary>
        /// Builds the wire record through Marshal(Resident), which also defaults the event id.
        /// </summary>
        public bool RemoveResident(FacilityTaskModel.Resident inResident)
        {
            DeleteFacilityTaskResidentRequest req = new DeleteFacilityTaskResidentRequest();
            req.facilityTaskResident = Marshal(inResident);

            return _m_facTaskPortClient.DeleteFacilityTaskResident(req).success;
        }

        /// <summary>
        /// Returns the documents as one string, or "" when the reply has none. The "All" test is
        /// case-sensitive, so "all" gets only this surveyor's documents.
        /// </summary>
        public string ResidentInterviewDocumentation(string inViewType, FacilityTaskModel.Resident inSrcResident)
        {
            // "All" shows every surveyor's documents, any other view only this surveyor's.
            GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest req = new GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest();
            req.Key = inSrcResident.NgsResidentID;
            req.EventKey = inSrcResident.EventID ?? App.EventId;
            req.FacilityTaskKey = inSrcResident.FacilityTask;
            // A null surveyor id asks for every surveyor's documents.
            req.OptionalSurveyorId = "All".Equals(inViewType) ? null : App.StaffId;

            return _m_residentPortClient.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorId(req).interviewDoc ?? "";
        }

        /// <summary>
        /// Leaves OptionalSurveyorId unset and always uses App.EventId.
        /// </summary>
        public string ResidentInterviewDocumentationByTaskId(string inResident, string inTask)
        {
            GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest req = new GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest();
            req.Key = inResident;
            req.EventKey = App.EventId;
            req.FacilityTaskKey = inTask;

            return _m_residentPortClient.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorId(req).interviewDoc ?? "";
        }

        /// <summary>
        /// Documents for every resident of the task in the current event; "" when the reply has
        /// none.
        /// </summary>
        public string AllResidentInterviewDocumentation(string facilityTask)
        {
            GetInterviewDocumentsForAllResidentsByFacilityTaskRequest req = new GetInterviewDocumentsForAllResidentsByFacilityTaskRequest();
            req.EventKey = App.EventId;
            req.FacilityTaskKey = facilityTask;

            return _m_residentPortClient.GetInterviewDocumentsForAllResidentsByFacilityTask(req).interviewDoc ?? "";
        }

        /// <summary>
        /// Sends the whole surveyor record, with IsLeader sent as 1 or 0.
        /// </summary>
        public string SaveSurveyor(FacilityTaskModel.Surveyor inSrvyr)
        {
            SaveFacilityTaskSurveyorRequest req = new SaveFacilityTaskSurveyorRequest();
            req.facilityTaskSurveyor = new FacilityTaskSurveyor
            {
                eventId = inSrvyr.EventId,
                taskId = inSrvyr.FacTaskID,
                staffId = inSrvyr.SurveyorID,
                surveyorName = inSrvyr.SurveyorName,
                surveyorLeaderSwitch = inSrvyr.IsLeader ? 1 : 0,
                notes = inSrvyr.Notes,
                residentStringList = inSrvyr.ResidentStringList,
                localStringList = inSrvyr.LocalStringList
            };

            // The combined notes of every surveyor after the save.
            FacilityTaskSurveyor saved = _m_facTaskPortClient.SaveFacilityTaskSurveyor(req).facilityTaskSurveyor;
            // Null when the reply has no surveyor record.
            return saved?.allSurveyorNotes;
        }

        /// <summary>
        /// Saves this user's notes for one CE of the current event.
        /// </summary>
        public string SaveCENotes(FacilityTaskModel.Probe inProbe)
        {
            SaveFacilityTaskCENotesRequest req = new SaveFacilityTaskCENotesRequest();
            req.facilityTaskCENotes = new FacilityTaskCENotes
            {
                eventId = App.EventId,
                staffId = App.StaffId,
                taskId = inProbe.FacilityTaskID,
                ceId = inProbe.ProbeID,
                answerNotes = inProbe.Notes
            };

            // The combined notes of every surveyor for the CE.
            return _m_facTaskPortClient.SaveFacilityTaskCENotes(req).facilityTaskCENotes?.allSurveyorAnswerNotes;
        }

        /// <summary>
        /// MedAdminPrimaryKey travels as ngsFactskSurveyorId. Event and staff always come from App,
        /// not from the model.
        /// </summary>
        public FacilityTaskModel.MedAdmin SaveMedAdmin(FacilityTaskModel.MedAdmin inMedAdmin)
        {
            SetMedAdminRequest req = new SetMedAdminRequest();
            req.medAdminData = new MedAdminData
            {
                ngsFactskSurveyorId = inMedAdmin.MedAdminPrimaryKey,
                eventId = App.EventId,
                staffId = App.StaffId,
                medAdminTotalCount = inMedAdmin.MedAdminTotalCount,
                medAdminErrorCount = inMedAdmin.MedAdminErrorCount,
                medAdminErrorPercentage = inMedAdmin.MedAdminErrorPercentage,
                medAdminDoc = inMedAdmin.MedAdminDoc,
                revisionNum = inMedAdmin.RevisionNum
            };

            MedAdminData saved = _m_facTaskPortClient.SetMedAdmin(req).medAdminData;
            // With no record in the reply, the caller's object is returned unchanged, including
            // its old revision.
            return saved != null ? Marshal(saved) : inMedAdmin;
        }

        /// <summary>
        /// Event and staff fall back to App values when the model has none; the server's success
        /// flag is returned.
        /// </summary>
        public bool SaveMedStorage(FacilityTaskModel.MedStorage inMedStorage)
        {
            SetMedStorageRequest req = new SetMedStorageRequest();
            req.medStorageData = new MedStorageData
            {
                eventId = inMedStorage.EventID ?? App.EventId,
                staffId = inMedStorage.SurveyorID ?? App.StaffId,
                numStorageRooms = inMedStorage.NumStorageRooms,
                numMedCarts = inMedStorage.NumMedCarts
            };

            return _m_facTaskPortClient.SetMedStorage(req).success;
        }

        /// <summary>
        /// Passes the keys through and returns the server's success flag.
        /// </summary>
        public bool SavePrimarySurveyor(string inEventId, string inTaskId, string inStaffId)
        {
            SaveFacilityTaskPrimarySurveyorRequest req = new SaveFacilityTaskPrimarySurveyorRequest();
            req.eventId = inEventId;
            req.taskId = inTaskId;
            req.staffId = inStaffId;

            return _m_facTaskPortClient.SaveFacilityTaskPrimarySurveyor(req).success;
        }

        /// <summary>
        /// Associated care area ids; a null reply gives an empty list.
        /// </summary>
        public List<string> GetAssociatedCareAreaIDs(string inEventId, string inTaskId)
        {
            GetAssociatedCareAreasRequest req = new GetAssociatedCareAreasRequest();
            req.eventId = inEventId;
            req.taskId = inTaskId;

            return (_m_facTaskPortClient.GetAssociatedCareAreas(req) ?? new string[] { }).ToList();
        }

        /// <summary>
        /// Returns null when the server reports failure, and an empty dictionary on success with no
        /// tags.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> GetAllCitedTags(string inEventID)
        {
            GetCurrentTagsRequest req = new GetCurrentTagsRequest();
            req.eventId = inEventID;

            GetCurrentTagsResponse resp = _m_facTaskPortClient.GetCurrentTags(req);
            if (!resp.success)
            {
                return null;
            }
            // Per task, each cited tag with its reason code; the current user's citation first.
            Dictionary<string, Dictionary<string, string>> result = new Dictionary<string, Dictionary<string, string>>();
            // OrderBy is stable and puts the current user's rows first. Combined with the
            // first-entry-wins check below, the user's reason code takes precedence. Example: for
            // one task and tag, another surveyor's reason "A" listed before the user's "B" still
            // leaves "B".
            foreach (CurrentTag aTag in (resp.currentTagList ?? new CurrentTag[] { }).OrderBy(t => App.StaffId.Equals(t.staffId) ? 0 : 1))
            {
                Dictionary<string, string> tDict;
                if (!result.TryGetValue(aTag.taskId, out tDict))
                {
                    tDict = new Dictionary<string, string>();
                    result.Add(aTag.taskId, tDict);
                }
                // Later rows for a task and tag already present are skipped.
                if (!tDict.ContainsKey(aTag.tagId))
                {
                    tDict[aTag.tagId] = aTag.reasonCd;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the reply's combined notes as they are, null included.
        /// </summary>
        public string GetAllSurveyorsNotes(string inEventID, string inTaskID)
        {
            GetFacilityTaskAllSurveyorNotesRequest req = new GetFacilityTaskAllSurveyorNotesRequest();
            req.eventId = inEventID;
            req.taskId = inTaskID;

            return _m_facTaskPortClient.GetFacilityTaskAllSurveyorNotes(req).allSurveyorsNotes;
        }

        #endregion

        #region Marshal

        /// <summary>
        /// Shared detail call, always for the current event. The staff id is a parameter so
        /// MedAdmin can be read for a given surveyor.
        /// </summary>
        private GetFacilityTaskDetailResponse GetDetail(string inTaskId, string inStaffId)
        {
            GetFacilityTaskDetailRequest req = new GetFacilityTaskDetailRequest();
            req.eventId = App.EventId;
            req.taskId = inTaskId;
            req.staffId = inStaffId;

            return _m_facTaskPortClient.GetFacilityTaskDetail(req);
        }

        private FacilityTaskModel Marshal(FacilityTask src)
        {
            // Null in gives null out, which passes through to the callers that return a single
            // task.
            if (src == null)
            {
                return null;
            }
            FacilityTaskModel model = new FacilityTaskModel();
            model.NgsFacilityTaskId = src.ngsFacilityTaskId;
            model.EventID = src.eventId;
            model.FacilityTaskID = src.taskId;
            model.FacilityTaskName = src.taskName;
            // Each switch maps "1" to 1 or true; any other value, null included, maps to 0 or
            // false.
            model.TaskCompleted = "1" == src.taskCompletionSwitch ? 1 : 0;
            model.Complaint = "1" == src.complaintSwitch ? 1 : 0;
            model.IntakeIdList = src.intakeIdList;
            model.TriggeredTaskReason = src.triggeredTaskReason;
            model.TaskDeleted = "1" == src.taskDeletedSwitch;
            model.TaskDeletedRsn = src.taskDeletedReason;
            model.CompletionDay = src.completionDay;
            model.HasTaskSpecificData = src.hasTaskSpecificData;
            model.HasResidents = src.hasResidents;
            model.HasMatrix = src.hasMatrix;
            model.HasLocales = src.hasLocales;
            model.Use = src.use;
            model.Instructions = src.instructions;
            model.InvestigativeDocumentation = src.surveyorNotes;
            model.StaffInvestigativeDocumentation = src.surveyorNotes;
            model.AllInvestigativeDocumentation = src.allSurveyorsNotes;
            model.ErrorRateLabel = src.errorRateLabel;
            model.RevisionNum = src.revisionNum;
            // A null surveyor array becomes an empty collection.
            model.AssignedSurveyors = Marshal(src.surveyors);
            // Set after the surveyors: the primary surveyor is one of them.
            model.PrimarySurveyorId = src.primarySurveyorId;
            return model;
        }

        private ObservableCollection<FacilityTaskModel.Surveyor> Marshal(FacilityTaskSurveyor[] inSrc)
        {
            // Leader and data flags turn true for any non-zero value.
            return new ObservableCollection<FacilityTaskModel.Surveyor>((inSrc ?? new FacilityTaskSurveyor[] { }).Select(s => new FacilityTaskModel.Surveyor
            {
                EventId = s.eventId,
                FacTaskID = s.taskId,
                SurveyorID = s.staffId,
                SurveyorName = s.surveyorName,
                IsLeader = s.surveyorLeaderSwitch != 0,
                Notes = s.notes,
                ResidentStringList = s.residentStringList,
                LocalStringList = s.localStringList,
                HasData = s.hasData != 0
            }));
        }

        private FacilityTaskModel.Probe Marshal(string inTaskId, FacilityTaskCE inSrc)
        {
            FacilityTaskModel.Probe probe = new FacilityTaskModel.Probe();
            probe.FacilityTaskID = inTaskId;
            probe.ProbeID = inSrc.ceId;
            // Type keeps only the first character, for example "AB" becomes 'A'; a null or empty
            // type becomes a space.
            probe.Type = string.IsNullOrEmpty(inSrc.type) ? ' ' : inSrc.type[0];
            probe.Question = inSrc.ceQuestionText;
            probe.Instructions = inSrc.ceText;
            probe.Behavior = inSrc.behavior;
            probe.Notes = inSrc.answerNotes;
            // The staff holder starts equal to the notes.
            probe.StaffNotesHolder = probe.Notes;
            probe.AllSurveyorNotes = inSrc.allSurveyorAnswerNotes;
            probe.AllResponseCD = inSrc.allResponseCd;
            probe.IsVisible = inSrc.isVisible;
            // The answer group uses database group "1" and the council group uses "2". Their app
            // group ids are prefixed with "CE" and "RC", so ceId 7 gives "CE7" and "RC7". The two
            // calls fill different probe properties.
            probe.AnswerGroup = Marshal(probe, inSrc.responses, "1", "CE" + inSrc.ceId);
            probe.ResidentCouncilGroup = Marshal(probe, inSrc.residentCouncilResponses, "2", "RC" + inSrc.ceId);
            return probe;
        }

        /// <summary>
        /// One answer item per response choice; on the way, this user's answer, the others'
        /// answers and the highest values are copied onto the probe (group "2" fills the resident
        /// council ones).
        /// </summary>
        private ObservableCollection<FacilityTaskModel.AnswerGroupItem> Marshal(FacilityTaskModel.Probe ioProbe, FacilityTaskCEResponse[] inSrc, string inGroup, string inAppGrpID)
        {
            ObservableCollection<FacilityTaskModel.AnswerGroupItem> destCollection = new ObservableCollection<FacilityTaskModel.AnswerGroupItem>();
            // Group "2" selects the resident council properties below; any other group fills the
            // answer ones.
            bool council = "2" == inGroup;

            foreach (FacilityTaskCEResponse choice in inSrc ?? new FacilityTaskCEResponse[] { })
            {
                destCollection.Add(new FacilityTaskModel.AnswerGroupItem
                {
                    AppGroupID = inAppGrpID,
                    DbGroupID = inGroup,
                    FacilityTaskID = ioProbe.FacilityTaskID,
                    ProbeID = ioProbe.ProbeID,
                    AnswerID = choice.responseCd,
                    Label = choice.responseDescription,
                    ItemValue = choice.responseCd,
                    TagRequired = choice.requiresTag,
                    TagList = choice.tagIds,
                    IsChecked = choice.answer != null && App.StaffId == choice.answer.staffId
                });

                // Response takes any answer present, without the staff check that IsChecked
                // applies. When several choices carry one, the last wins.
                if (choice.answer != null)
                {
                    if (council)
                    {
                        ioProbe.ResidentCouncilResponse = Marshal(choice.answer);
                    }
                    else
                    {
                        ioProbe.Response = Marshal(choice.answer);
                    }
                }
                // Only the answer group sets other surveyors' answers. Each choice with a list
                // replaces the collection, so the last such list remains.
                if (choice.otherSurveyorAnswers != null && !council)
                {
                    ioProbe.OtherStaffResponses = new ObservableCollection<FacilityTaskModel.Response>(choice.otherSurveyorAnswers.Select(Marshal));
                }
                // Last flagged choice wins, as in SaveFacilityTaskCEResponse.
                if (choice.isHighestSelectedResponseByAll)
                {
                    if (council)
                    {
                        ioProbe.HighestResidentCouncilResponseCD = choice.responseCd;
                    }
                    else
                    {
                        ioProbe.HighestResponseCD = choice.responseCd;
                    }
                }
                // The last non-null severity list wins; council choices are ignored.
                if (choice.highestSeverityByAll != null && !council)
                {
                    ioProbe.HighestTags = Marshal(choice.highestSeverityByAll);
                }
            }
            return destCollection;
        }

        /// <summary>
        /// Builds tags with only the code and severity set.
        /// </summary>
        private ObservableCollection<FacilityTaskModel.Response.Tag> Marshal(FacilityTaskTagAndSeverity[] inSrc)
        {
            return new ObservableCollection<FacilityTaskModel.Response.Tag>(inSrc.Select(p => new FacilityTaskModel.Response.Tag
            {
                TagCD = p.tagId,
                Severity = p.severity
            }));
        }

        /// <summary>
        /// Selected tags go through the tag overload; a null list stays null.
        /// </summary>
        private FacilityTaskModel.Response Marshal(FacilityTaskCEResponseAnswer inSrc)
        {
            return new FacilityTaskModel.Response
            {
                NgsDefnFacTskResponseID = inSrc.ngsFactskResponseId,
                EventID = inSrc.eventId,
                TaskID = inSrc.taskId,
                ProbeID = inSrc.ceId,
                StaffID = inSrc.staffId,
                SurveyorName = inSrc.surveyorName,
                GroupID = inSrc.groupId,
                ResponseCD = inSrc.responseCd,
                MultiTag = inSrc.multiTag,
                Tags = inSrc.selectedTags == null ? null : new ObservableCollection<FacilityTaskModel.Response.Tag>(inSrc.selectedTags.Select(Marshal)),
                RevisionNum = inSrc.revisionNum,
                CreatedBy = inSrc.createdBy,
                CreatedDate = inSrc.createdDate,
                LastUpdatedBy = inSrc.lastUpdatedBy,
                LastUpdatedDate = inSrc.lastUpdatedDate
            };
        }

        /// <summary>
        /// Tags are saved one at a time through SaveFacilityTaskResponseTags, so none are sent here.
        /// </summary>
        private FacilityTaskCEResponseAnswer Marshal(FacilityTaskModel.Response inSrc)
        {
            return new FacilityTaskCEResponseAnswer
            {
                ngsFactskResponseId = inSrc.NgsDefnFacTskResponseID,
                eventId = inSrc.EventID,
                taskId = inSrc.TaskID,
                ceId = inSrc.ProbeID,
                staffId = inSrc.StaffID,
                surveyorName = inSrc.SurveyorName,
                groupId = inSrc.GroupID,
                responseCd = inSrc.ResponseCD,
                multiTag = inSrc.MultiTag,
                revisionNum = inSrc.RevisionNum,
                createdBy = inSrc.CreatedBy,
                createdDate = inSrc.CreatedDate,
                lastUpdatedBy = inSrc.LastUpdatedBy,
                lastUpdatedDate = inSrc.LastUpdatedDate
            };
        }

        /// <summary>
        /// Wire tag to model, field for field.
        /// </summary>
        private FacilityTaskModel.Response.Tag Marshal(FacilityTaskCEResponseTag inSrc)
        {
            return new FacilityTaskModel.Response.Tag
            {
                NgsDefnFacTaskResponseTagID = inSrc.ngsFactskResponseTagId,
                EventID = inSrc.eventId,
                TaskID = inSrc.taskId,
                ProbeID = inSrc.ceId,
                StaffID = inSrc.staffId,
                GroupID = inSrc.groupId,
                ResponseCD = inSrc.responseCd,
                TagCD = inSrc.tagId,
                Severity = inSrc.severity,
                RevisionNum = inSrc.revisionNum,
                CreatedBy = inSrc.createdBy,
                CreatedDate = inSrc.createdDate,
                LastUpdatedBy = inSrc.lastUpdatedBy,
                LastUpdatedDate = inSrc.lastUpdatedDate
            };
        }

        /// <summary>
        /// Model tag to wire, the reverse of the overload above.
        /// </summary>
        private FacilityTaskCEResponseTag Marshal(FacilityTaskModel.Response.Tag inSrc)
        {
            return new FacilityTaskCEResponseTag
            {
                ngsFactskResponseTagId = inSrc.NgsDefnFacTaskResponseTagID,
                eventId = inSrc.EventID,
                taskId = inSrc.TaskID,
                ceId = inSrc.ProbeID,
                staffId = inSrc.StaffID,
                groupId = inSrc.GroupID,
                responseCd = inSrc.ResponseCD,
                tagId = inSrc.TagCD,
                severity = inSrc.Severity,
                revisionNum = inSrc.RevisionNum,
                createdBy = inSrc.CreatedBy,
                createdDate = inSrc.CreatedDate,
                lastUpdatedBy = inSrc.LastUpdatedBy,
                lastUpdatedDate = inSrc.LastUpdatedDate
            };
        }

        /// <summary>
        /// Missing key and counts default to "" and 0, while the percentage is copied unchanged.
        /// The display strings stay null when absent. Example: a total of 20 with 1 error gives
        /// "20" and "1" for the staff strings; the percentage comes from the server, not computed
        /// here.
        /// </summary>
        private FacilityTaskModel.MedAdmin Marshal(MedAdminData inSrc)
        {
            FacilityTaskModel.MedAdmin model = new FacilityTaskModel.MedAdmin();
            model.MedAdminPrimaryKey = inSrc.ngsFactskSurveyorId ?? "";
            model.MedAdminTotalCount = inSrc.medAdminTotalCount ?? 0;
            model.MedAdminErrorCount = inSrc.medAdminErrorCount ?? 0;
            model.MedAdminErrorPercentage = inSrc.medAdminErrorPercentage;
            model.MedAdminDoc = inSrc.medAdminDoc;
            model.AllSurveyorsTotals = inSrc.allSurveyorsTotalCount?.ToString();
            model.AllSurveyorsErrorCount = inSrc.allSurveyorsErrorCount?.ToString();
            model.AllSurveyorsErrorPercent = inSrc.allSurveyorsErrorPercentage?.ToString();
            model.StaffSurveyorsTotals = inSrc.medAdminTotalCount?.ToString();
            model.StaffSurveyorsErrorCount = inSrc.medAdminErrorCount?.ToString();
            model.StaffSurveyorsErrorPercent = inSrc.medAdminErrorPercentage?.ToString();
            model.RevisionNum = inSrc.revisionNum;
            return model;
        }

        /// <summary>
        /// Plain copy of the storage counts and their keys.
        /// </summary>
        private FacilityTaskModel.MedStorage Marshal(MedStorageData inSrc)
        {
            return new FacilityTaskModel.MedStorage
            {
                EventID = inSrc.eventId,
                SurveyorID = inSrc.staffId,
                NumStorageRooms = inSrc.numStorageRooms,
                NumMedCarts = inSrc.numMedCarts
            };
        }

        /// <summary>
        /// Switches map "1" to 1 and anything else to 0.
        /// </summary>
        private FacilityTaskModel.TaskMatrix Marshal(FacTaskMatrix inSrc)
        {
            return new FacilityTaskModel.TaskMatrix
            {
                NgsTaskMatrixId = inSrc.ngsFactskMatrixId,
                EventId = inSrc.eventId,
                FacilityTaskID = inSrc.taskId,
                MatrixID = inSrc.matrixId,
                SurveyorID = inSrc.staffId,
                MatrixName = inSrc.matrixName,
                DefaultSelectSwitch = "1" == inSrc.defaultSelectSwitch ? 1 : 0,
                SelectSwitch = "1" == inSrc.selectSwitch ? 1 : 0,
                RevisionNum = inSrc.revisionNum,
                CreatedBy = inSrc.createdBy,
                CreatedDate = inSrc.createdDate,
                LastUpdatedBy = inSrc.lastUpdatedBy,
                LastUpdatedDate = inSrc.lastUpdatedDate
            };
        }

        /// <summary>
        /// The ints go back as text: 1 becomes "1" and 0 becomes "0", which reads back the same.
        /// Any other value, such as 2, becomes "2" and reads back as 0.
        /// </summary>
        private FacTaskMatrix Marshal(FacilityTaskModel.TaskMatrix inSrc)
        {
            return new FacTaskMatrix
            {
                ngsFactskMatrixId = inSrc.NgsTaskMatrixId,
                eventId = inSrc.EventId,
                taskId = inSrc.FacilityTaskID,
                matrixId = inSrc.MatrixID,
                staffId = inSrc.SurveyorID,
                matrixName = inSrc.MatrixName,
                defaultSelectSwitch = inSrc.DefaultSelectSwitch.ToString(),
                selectSwitch = inSrc.SelectSwitch.ToString(),
                revisionNum = inSrc.RevisionNum,
                createdBy = inSrc.CreatedBy,
                createdDate = inSrc.CreatedDate,
                lastUpdatedBy = inSrc.LastUpdatedBy,
                lastUpdatedDate = inSrc.LastUpdatedDate
            };
        }

        /// <summary>
        /// Wire resident to model, with no event-id default.
        /// </summary>
        private FacilityTaskModel.Resident Marshal(FacilityTaskResident inSrc)
        {
            return new FacilityTaskModel.Resident
            {
                EventID = inSrc.eventId,
                FacilityTask = inSrc.taskId,
                NgsResidentID = inSrc.ngsResidentId,
                FirstName = inSrc.firstName,
                MiddleName = inSrc.middleName,
                LastName = inSrc.lastName,
                Room = inSrc.room,
                SurveyResidentNum = inSrc.surveyResidentNum,
                AdmissionDate = inSrc.admissionDate,
                BimsScore = inSrc.bimsScore,
                ResidentOtherType = inSrc.residentOtherType,
                Attribute2 = inSrc.attribute2,
                Attribute3 = inSrc.attribute3,
                Attribute4 = inSrc.attribute4,
                Attribute5 = inSrc.attribute5,
                Complaint = inSrc.complaint,
                ROC_existsInSA = inSrc.rocExistsInSA,
                Tag = inSrc.tagId,
                Severity = inSrc.severity,
                Surveyor = inSrc.surveyorId,
                RevisionNum = inSrc.revisionNum
            };
        }

        /// <summary>
        /// Unlike the reverse direction, a missing event id falls back to App.EventId.
        /// </summary>
        private FacilityTaskResident Marshal(FacilityTaskModel.Resident inSrc)
        {
            return new FacilityTaskResident
            {
                eventId = inSrc.EventID ?? App.EventId,
                taskId = inSrc.FacilityTask,
                ngsResidentId = inSrc.NgsResidentID,
                firstName = inSrc.FirstName,
                middleName = inSrc.MiddleName,
                lastName = inSrc.LastName,
                room = inSrc.Room,
                surveyResidentNum = inSrc.SurveyResidentNum,
                admissionDate = inSrc.AdmissionDate,
                bimsScore = inSrc.BimsScore,
                residentOtherType = inSrc.ResidentOtherType,
                attribute2 = inSrc.Attribute2,
                attribute3 = inSrc.Attribute3,
                attribute4 = inSrc.Attribute4,
                attribute5 = inSrc.Attribute5,
                complaint = inSrc.Complaint,
                rocExistsInSA = inSrc.ROC_existsInSA,
                tagId = inSrc.Tag,
                severity = inSrc.Severity,
                surveyorId = inSrc.Surveyor,
                revisionNum = inSrc.RevisionNum
            };
        }

        #endregion
    }
}
