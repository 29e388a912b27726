/*
 * Keeps facility tasks, task matrices, residents and per-staff medication administration data in
 * memory, seeded by the constructor from App.EventId and App.StaffId. Most calls look a task up by
 * FacilityTaskID through Find and change it in place, so later reads see those changes on the same
 * objects. Deleting a task only flags it: GetFacilityTasks and GetAbsentFacilityTasks split the
 * list on TaskDeleted, and AddFacilityTask clears the flag again. Saved responses, tags and
 * surveyor notes feed the counts, cited tags and combined notes that other methods derive from
 * those task objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Design-time facility tasks: two sample tasks of the current event (medication
    /// administration and kitchen), each with one CE; saves change them in memory.
    /// </summary>
    public partial class FacilityTaskService : IFacilityTaskService
    {
        /// <summary>
        /// Each FacilityTaskID appears once: the constructor seeds two distinct ids and
        /// AddFacilityTask appends only when Find finds none.
        /// </summary>
        private readonly List<FacilityTaskModel> _tasks = new List<FacilityTaskModel>();
        /// <summary>
        /// Filtered by event, task and surveyor in GetTaskMatrix and replaced by NgsTaskMatrixId in
        /// SaveFacilityTaskMatrix.
        /// </summary>
        private readonly List<FacilityTaskModel.TaskMatrix> _matrices = new List<FacilityTaskModel.TaskMatrix>();
        /// <summary>
        /// Residents of every task share this list; a resident is identified by FacilityTask
        /// together with NgsResidentID.
        /// </summary>
        private readonly List<FacilityTaskModel.Resident> _residents = new List<FacilityTaskModel.Resident>();
        /// <summary>
        /// One entry per staff id; a null staff id is stored under the same key as an empty one.
        /// </summary>
        private readonly Dictionary<string, FacilityTaskModel.MedAdmin> _medAdmin = new Dictionary<string, FacilityTaskModel.MedAdmin>();
        /// <summary>
        /// Set only by SaveMedStorage and copied to a MEDSTORAGE task when one exists; the seeded
        /// tasks include none.
        /// </summary>
        private FacilityTaskModel.MedStorage _medStorage;

        /// <summary>
        /// App.EventId and App.StaffId are read once here, so the sample data keeps the event and
        /// staff they hold at construction.
        /// </summary>
        public FacilityTaskService()
        {
            _tasks.Add(NewTask("MEDADMIN", "Medication Administration"));
            _tasks.Add(NewTask("KITCHEN", "Kitchen"));
            // One matrix for KITCHEN and the current staff, so
            // GetCountOfMatrixAndResponseByTaskIdAndStaffId starts at 1 for KITCHEN and at 0 for
            // MEDADMIN.
            _matrices.Add(new FacilityTaskModel.TaskMatrix { NgsTaskMatrixId = "1", EventId = App.EventId, FacilityTaskID = "KITCHEN", MatrixID = "01", SurveyorID = App.StaffId, MatrixName = "Kitchen observation", DefaultSelectSwitch = 1, SelectSwitch = 1 });
        }

        /// <summary>
        /// Each call builds fresh probe, answer and surveyor collections, so two tasks never share
        /// them.
        /// </summary>
        private static FacilityTaskModel NewTask(string inTaskId, string inName)
        {
            var probe = new FacilityTaskModel.Probe
            {
                FacilityTaskID = inTaskId,
                ProbeID = "01",
                Type = 'Q',
                Question = "1.\tDid the facility meet the requirements of this task?",
                Instructions = "",
                Notes = "",
                StaffNotesHolder = "",
                AllSurveyorNotes = "",
                IsVisible = true
            };
            // Both answers belong to group CE01; only the No answer requires a tag and offers a
            // tag list.
            probe.AnswerGroup = new ObservableCollection<FacilityTaskModel.AnswerGroupItem>
            {
                new FacilityTaskModel.AnswerGroupItem { FacilityTaskID = inTaskId, ProbeID = "01", AppGroupID = "CE01", DbGroupID = "1", AnswerID = "01", Label = "Yes", ItemValue = "01", IsEnabled = true },
                new FacilityTaskModel.AnswerGroupItem { FacilityTaskID = inTaskId, ProbeID = "01", AppGroupID = "CE01", DbGroupID = "1", AnswerID = "00", Label = "No", ItemValue = "00", TagRequired = true, TagList = new[] { "0755" }, IsEnabled = true }
            };
            // Only the MEDADMIN id reports task-specific data; the current staff is the sole
            // assigned surveyor, the leader and the primary surveyor.
            return new FacilityTaskModel
            {
                NgsFacilityTaskId = inTaskId,
                EventID = App.EventId,
                FacilityTaskID = inTaskId,
                FacilityTaskName = inName,
                Use = "",
                Instructions = "",
                InvestigativeDocumentation = "",
                StaffInvestigativeDocumentation = "",
                AllInvestigativeDocumentation = "",
                IsEnabled = true,
                HasTaskSpecificData = inTaskId == "MEDADMIN",
                AssignedSurveyors = new ObservableCollection<FacilityTaskModel.Surveyor>
                {
                    new FacilityTaskModel.Surveyor { EventId = App.EventId, FacTaskID = inTaskId, SurveyorID = App.StaffId, SurveyorName = App.StaffId, IsLeader = true, Notes = "" }
                },
                PrimarySurveyorId = App.StaffId,
                Probes = new ObservableCollection<FacilityTaskModel.Probe> { probe },
                Residents = new ObservableCollection<FacilityTaskModel.Resident>()
            };
        }

        /// <summary>
        /// Returns null when no task has the id; each caller checks for that rather than letting it
        /// throw.
        /// </summary>
        private FacilityTaskModel Find(string inTaskId)
        {
            return _tasks.FirstOrDefault(t => t.FacilityTaskID == inTaskId);
        }

        /// <summary>
        /// The first request for a staff id creates and stores an empty entry, so the sums include
        /// it. Example: entries with total counts 3 and 5 give AllSurveyorsTotals "8".
        /// </summary>
        public FacilityTaskModel.MedAdmin GetMedAdmin(string inStaffID)
        {
            FacilityTaskModel.MedAdmin data;
            if (!_medAdmin.TryGetValue(inStaffID ?? "", out data))
            {
                // The raw staff id goes into the key, so a null id gives just "MEDADMIN-".
                data = new FacilityTaskModel.MedAdmin { MedAdminPrimaryKey = "MEDADMIN-" + inStaffID };
                _medAdmin[inStaffID ?? ""] = data;
            }
            // The totals over every surveyor, as the server adds them up.
            data.AllSurveyorsTotals = _medAdmin.Values.Sum(m => m.MedAdminTotalCount).ToString();
            data.AllSurveyorsErrorCount = _medAdmin.Values.Sum(m => m.MedAdminErrorCount).ToString();
            // The staff fields copy this entry's own string properties, not the sums above.
            data.StaffSurveyorsTotals = data.MedAdminTotalCountStr;
            data.StaffSurveyorsErrorCount = data.MedAdminErrorCountStr;
            return data;
        }

        public List<FacilityTaskModel> GetFacilityTasks()
        {
            // Deleted tasks are left out but stay stored for GetAbsentFacilityTasks; no event
            // filter is applied.
            return _tasks.Where(t => !t.TaskDeleted).ToList();
        }

        public List<FacilityTaskModel.TaskMatrix> GetTaskMatrix(string inEventId, string inTaskId, string inStaffId)
        {
            // All three ids must match exactly; a null argument matches only rows whose field is
            // also null.
            return _matrices.Where(m => m.EventId == inEventId && m.FacilityTaskID == inTaskId && m.SurveyorID == inStaffId).ToList();
        }

        public int GetCountOfMatrixAndResponseByTaskIdAndStaffId(string inEventId, string inTaskId, string inStaffId)
        {
            var task = Find(inTaskId);
            // Counts probes whose main Response has a ResponseCD and was made by this staff;
            // resident council responses are not counted. Example: KITCHEN with its seeded matrix
            // and one answered probe gives 1 + 1 = 2.
            int answered = task == null ? 0 : task.Probes.Count(p => p.Response?.ResponseCD != null && p.Response.StaffID == inStaffId);
            return GetTaskMatrix(inEventId, inTaskId, inStaffId).Count + answered;
        }

        public FacilityTaskModel.TaskMatrix SaveFacilityTaskMatrix(FacilityTaskModel.TaskMatrix ioTaskMatrix)
        {
            // Replaces the stored row with the same id; the null check stops a new row from
            // removing rows that also lack an id.
            _matrices.RemoveAll(m => m.NgsTaskMatrixId == ioTaskMatrix.NgsTaskMatrixId && m.NgsTaskMatrixId != null);
            if (ioTaskMatrix.NgsTaskMatrixId == null)
                ioTaskMatrix.NgsTaskMatrixId = (_matrices.Count + 1).ToString();
            // The caller's object itself is stored and returned, so its later changes show in
            // GetTaskMatrix.
            _matrices.Add(ioTaskMatrix);
            return ioTaskMatrix;
        }

        public void GetFacilityTaskDefnInfo(FacilityTaskModel ioModel)
        {
            // An unknown task sets Use and Instructions on the passed model to null.
            var task = Find(ioModel.FacilityTaskID);
            ioModel.Use = task?.Use;
            ioModel.Instructions = task?.Instructions;
        }

        public FacilityTaskModel GetFacilityTaskCEs(FacilityTaskModel ioTask)
        {
            var task = Find(ioTask.FacilityTaskID);
            // Copying is skipped when the caller already holds the stored task; otherwise the
            // caller's model shares the stored probe collection, so answers saved through it
            // change the stored task.
            if (task != null && task != ioTask)
            {
                ioTask.Probes = task.Probes;
                ioTask.AllInvestigativeDocumentation = task.AllInvestigativeDocumentation;
            }
            return ioTask;
        }

        public string FacilityTasksTrigger(string inEventId)
        {
            // The sample tasks are there already: nothing fails to trigger.
            return "";
        }

        public string ArbitrationTaskTrigger(string inEventId)
        {
            return "";
        }

        public FacilityTaskModel.Response SaveFacilityTaskCEResponse(FacilityTaskModel.Probe ioProbe, FacilityTaskModel.Response inResponse, List<FacilityTaskModel.Probe> outUpdatedProbes)
        {
            // GroupID "2" goes to ResidentCouncilResponse; any other group replaces the main
            // Response.
            if (inResponse.GroupID == "2")
                ioProbe.ResidentCouncilResponse = inResponse;
            else
                ioProbe.Response = inResponse;
            if (inResponse.NgsDefnFacTskResponseID == null)
                inResponse.NgsDefnFacTskResponseID = inResponse.TaskID + "-" + inResponse.ProbeID + "-" + inResponse.StaffID;
            // HighestResponseCD takes the code of the latest save, whichever slot it went to.
            ioProbe.HighestResponseCD = inResponse.ResponseCD;
            // The probe is reported as updated only when a list is passed.
            outUpdatedProbes?.Add(ioProbe);
            return inResponse;
        }

        public FacilityTaskModel.Response.Tag SaveFacilityTaskResponseTags(FacilityTaskModel.Probe ioProbe, FacilityTaskModel.Response.Tag inNgsResponseTag)
        {
            // ioProbe.Response must already be set, as SaveFacilityTaskCEResponse does; the tag
            // collection is created on first use.
            if (ioProbe.Response.Tags == null)
                ioProbe.Response.Tags = new ObservableCollection<FacilityTaskModel.Response.Tag>();
            if (!ioProbe.Response.Tags.Contains(inNgsResponseTag))
                ioProbe.Response.Tags.Add(inNgsResponseTag);
            // HighestTags points at the same collection, so tags added later show there too.
            ioProbe.HighestTags = ioProbe.Response.Tags;
            return inNgsResponseTag;
        }

        public ObservableCollection<FacilityTaskModel.Surveyor> SaveFacilityTaskAssignedSurveyors(string inEventId, string inTaskId, List<string> inStaffIds)
        {
            var task = Find(inTaskId);
            // Ids already assigned keep their surveyor objects, with notes and leader flag; new
            // ids get a fresh surveyor. The order follows inStaffIds, and assigned ids not listed
            // are dropped.
            var surveyors = new ObservableCollection<FacilityTaskModel.Surveyor>(inStaffIds.Select(id =>
                task?.AssignedSurveyors?.FirstOrDefault(s => s.SurveyorID == id)
                ?? new FacilityTaskModel.Surveyor { EventId = inEventId, FacTaskID = inTaskId, SurveyorID = id, SurveyorName = id, Notes = "" }));
            if (task != null)
                task.AssignedSurveyors = surveyors;
            return surveyors;
        }

        public FacilityTaskModel AddFacilityTask(string inEventId, string inTaskId, string inStaffId)
        {
            var task = Find(inTaskId);
            if (task == null)
            {
                // An unknown id becomes a task named after its id, with the standard probe and
                // App.EventId as its event rather than inEventId.
                task = NewTask(inTaskId, inTaskId);
                _tasks.Add(task);
            }
            // Re-adding a deleted task restores it with its earlier answers and surveyors.
            task.TaskDeleted = false;
            task.PrimarySurveyorId = inStaffId;
            return task;
        }

        public FacilityTaskModel RemoveFacilityTask(string inEventId, string inTaskId, string inStaffId, string inDeletionReason)
        {
            var task = Find(inTaskId);
            if (task != null)
            {
                // Only flags the task, so its probes, responses and surveyors survive a later
                // AddFacilityTask.
                task.TaskDeleted = true;
                task.TaskDeletedRsn = inDeletionReason;
                task.PrimarySurveyorId = "";
            }
            return task;
        }

        public List<FacilityTaskModel> GetAbsentFacilityTasks(string inEventId)
        {
            return _tasks.Where(t => t.TaskDeleted).ToList();
        }

        public FacilityTaskModel SetFacilityTaskComplaintSwitch(string inEventId, string inTaskId, string inStaffId, string inTaskComplaintSwitch, string inIntakeIdList)
        {
            var task = Find(inTaskId);
            if (task != null)
            {
                // Any switch other than "1", null included, sets Complaint to 0.
                task.Complaint = "1" == inTaskComplaintSwitch ? 1 : 0;
                task.IntakeIdList = inIntakeIdList;
            }
            return task;
        }

        public FacilityTaskModel GetResidents(FacilityTaskModel ioTask)
        {
            // Replaces the model's residents with a new collection of those stored for its task
            // id.
            ioTask.Residents = new ObservableCollection<FacilityTaskModel.Resident>(_residents.Where(r => r.FacilityTask == ioTask.FacilityTaskID));
            return ioTask;
        }

        public bool AddOrUpdateResident(FacilityTaskModel.Resident[] inResidentList)
        {
            foreach (var resident in inResidentList)
            {
                // Each resident replaces a stored one with the same task and resident id; when the
                // input repeats a pair, the last one wins.
                _residents.RemoveAll(r => r.FacilityTask == resident.FacilityTask && r.NgsResidentID == resident.NgsResidentID);
                _residents.Add(resident);
            }
            return true;
        }

        public bool RemoveResident(FacilityTaskModel.Resident inResident)
        {
            // True only when at least one stored resident matched.
            return _residents.RemoveAll(r => r.FacilityTask == inResident.FacilityTask && r.NgsResidentID == inResident.NgsResidentID) > 0;
        }

        public string ResidentInterviewDocumentation(string inViewType, FacilityTaskModel.Resident inSrcResident)
        {
            // inViewType does not change the result.
            return ResidentInterviewDocumentationByTaskId(inSrcResident.NgsResidentID, inSrcResident.FacilityTask);
        }

        public string ResidentInterviewDocumentationByTaskId(string inResident, string inTask)
        {
            // The sample holds no interviews: a resident's line names the resident only.
            var resident = _residents.FirstOrDefault(r => r.NgsResidentID == inResident && r.FacilityTask == inTask);
            // An unknown resident gives an empty string.
            return resident == null ? "" : resident.FullName;
        }

        public string AllResidentInterviewDocumentation(string facilityTask)
        {
            // One line per resident of the task, joined with the platform newline; empty when
            // there are none.
            return string.Join(Environment.NewLine, _residents.Where(r => r.FacilityTask == facilityTask).Select(r => r.FullName));
        }

        public string SaveSurveyor(FacilityTaskModel.Surveyor inSrvyr)
        {
            var task = Find(inSrvyr.FacTaskID);
            // With no task, the surveyor's own notes come back and nothing is stored.
            if (task == null)
                return inSrvyr.Notes;
            // Only an assigned surveyor takes the notes; an unknown one is ignored, but the
            // combined notes are still rebuilt.
            var kept = task.AssignedSurveyors.FirstOrDefault(s => s.SurveyorID == inSrvyr.SurveyorID);
            if (kept != null)
                kept.Notes = inSrvyr.Notes;
            task.AllInvestigativeDocumentation = GetAllSurveyorsNotes(task.EventID, task.FacilityTaskID);
            return task.AllInvestigativeDocumentation;
        }

        public string SaveCENotes(FacilityTaskModel.Probe inProbe)
        {
            // Both note fields become this probe's own notes; nothing is stored in the service.
            inProbe.StaffNotesHolder = inProbe.Notes;
            inProbe.AllSurveyorNotes = inProbe.Notes;
            return inProbe.AllSurveyorNotes;
        }

        public FacilityTaskModel.MedAdmin SaveMedAdmin(FacilityTaskModel.MedAdmin inMedAdmin)
        {
            // Stored under the current App.StaffId, then read back through GetMedAdmin so the
            // returned totals include it.
            _medAdmin[App.StaffId ?? ""] = inMedAdmin;
            return GetMedAdmin(App.StaffId);
        }

        public bool SaveMedStorage(FacilityTaskModel.MedStorage inMedStorage)
        {
            _medStorage = inMedStorage;
            // The data is kept even without a MEDSTORAGE task; it reaches a task only after
            // AddFacilityTask creates one with that id.
            var task = Find("MEDSTORAGE");
            if (task != null)
                task.MedStorageData = _medStorage;
            return true;
        }

        public bool SavePrimarySurveyor(string inEventId, string inTaskId, string inStaffId)
        {
            var task = Find(inTaskId);
            if (task == null)
                return false;
            task.PrimarySurveyorId = inStaffId;
            return true;
        }

        public List<string> GetAssociatedCareAreaIDs(string inEventId, string inTaskId)
        {
            // The sample tasks stand for no care area.
            return new List<string>();
        }

        public Dictionary<string, Dictionary<string, string>> GetAllCitedTags(string inEventID)
        {
            var result = new Dictionary<string, Dictionary<string, string>>();
            // Each task of the event maps TagCD to ResponseCD over its main responses only; a
            // repeated TagCD keeps the later ResponseCD, and a task without tags still gets an
            // empty entry.
            foreach (var task in _tasks.Where(t => t.EventID == inEventID))
            {
                var tags = new Dictionary<string, string>();
                foreach (var probe in task.Probes)
                    foreach (var tag in probe.Response?.Tags ?? new ObservableCollection<FacilityTaskModel.Response.Tag>())
                        tags[tag.TagCD] = tag.ResponseCD;
                result[task.FacilityTaskID] = tags;
            }
            return result;
        }

        public string GetAllSurveyorsNotes(string inEventID, string inTaskID)
        {
            var task = Find(inTaskID);
            // Empty notes are skipped, so surveyors with notes "A" and "" give just "A".
            return task == null ? "" : string.Join(Environment.NewLine, task.AssignedSurveyors.Select(s => s.Notes).Where(n => !string.IsNullOrEmpty(n)));
        }
    }
}
