// NHServer (stand-in for the survey server): FacilityTask port. Tasks of an event are made from the
// templates (FacilityTask and FacTaskMatrix records without an event; FacilityTaskCE questions seeded
// with the task id as scope); each surveyor's answers, tags, notes,
// matrix choices, completion flag and medication counts are records of their own, and the replies
// are put together from them.
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.FacilityTaskServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        List<T> All<T>(Func<T, bool> where = null, string kind = null, List<KeyValuePair<string, object>> scope = null) =>
            _store.Query(typeof(T), null, kind ?? typeof(T).Name, scope).Cast<T>().Where(o => where == null || where(o)).ToList();

        void Keep<T>(T record, Func<T, bool> same, string kind = null) => Replace(record, o => same((T)o), kind);

        List<FacilityTask> TaskTemplates() => All<FacilityTask>(t => Blank(t.eventId));

        List<FacilityTask> Tasks(string eventId, bool withDeleted = false) =>
            All<FacilityTask>(t => t.eventId == eventId && (withDeleted || t.taskDeletedSwitch != "1"));

        FacilityTask Task(string eventId, string taskId) => All<FacilityTask>(t => t.eventId == eventId && t.taskId == taskId).FirstOrDefault();

        List<FacilityTaskSurveyor> TaskSurveyors(string eventId, string taskId) => All<FacilityTaskSurveyor>(s => s.eventId == eventId && s.taskId == taskId);

        /// <summary>A task as the replies carry it: its surveyors, their notes and what it holds.</summary>
        FacilityTask FullTask(FacilityTask t, string staffId)
        {
            var surveyors = TaskSurveyors(t.eventId, t.taskId);
            t.surveyors = surveyors.ToArray();
            t.surveyorNotes = surveyors.Where(s => s.staffId == staffId).Select(s => s.notes).FirstOrDefault();
            t.allSurveyorsNotes = AllNotes(surveyors, s => s.notes);
            t.hasResidents = All<FacilityTaskResident>(r => r.eventId == t.eventId && r.taskId == t.taskId).Count > 0;
            t.hasMatrix = All<FacTaskMatrix>(m => Blank(m.eventId) && m.taskId == t.taskId).Count > 0;
            var med = All<MedAdminData>(m => m.eventId == t.eventId);
            int total = med.Sum(m => Convert.ToInt32(m.medAdminTotalCount ?? 0)), errors = med.Sum(m => Convert.ToInt32(m.medAdminErrorCount ?? 0));
            t.errorRateLabel = total == 0 ? null : (100.0 * errors / total).ToString("0.0") + "%";
            return t;
        }

        FacilityTask[] GetFacilityTasks(GetFacilityTasksRequest request) => Tasks(request.eventId).Select(t => FullTask(t, request.staffId)).ToArray();

        FacilityTask[] GetFacilityTasksThin(GetFacilityTasksThinRequest request) => Tasks(request.eventId).ToArray();

        FacilityTask[] GetAbsentFacilityTasks(GetAbsentFacilityTasksRequest request)
        {
            var have = Tasks(request.eventId).Select(t => t.taskId).ToList();
            return TaskTemplates().Where(t => !have.Contains(t.taskId)).Select(t => { t.eventId = request.eventId; return t; }).ToArray();
        }

        FacilityTask NewTask(string eventId, string taskId, string reason = null)
        {
            FacilityTask t = Task(eventId, taskId) ?? TaskTemplates().FirstOrDefault(x => x.taskId == taskId) ?? new FacilityTask { taskId = taskId };
            if (t.eventId == null) t.ngsFacilityTaskId = _store.NextId("FacilityTask").ToString();
            t.eventId = eventId;
            t.taskDeletedSwitch = "0";
            t.taskDeletedReason = null;
            if (reason != null) t.triggeredTaskReason = reason;
            if (t.taskCompletionSwitch == null) t.taskCompletionSwitch = "0";
            Keep(t, x => x.eventId == eventId && x.taskId == taskId);
            return t;
        }

        AddFacilityTaskResponse AddFacilityTask(AddFacilityTaskRequest request)
        {
            FacilityTask t = NewTask(request.eventId, request.taskId);
            if (!Blank(request.staffId) && !TaskSurveyors(t.eventId, t.taskId).Any(s => s.staffId == request.staffId))
                _store.Put(new FacilityTaskSurveyor { eventId = t.eventId, taskId = t.taskId, staffId = request.staffId, surveyorName = SurveyorName(t.eventId, request.staffId) });
            return new AddFacilityTaskResponse { facilityTask = FullTask(t, request.staffId) };
        }

        RemoveFacilityTaskResponse RemoveFacilityTask(RemoveFacilityTaskRequest request)
        {
            FacilityTask t = Task(request.eventId, request.taskId) ?? throw new SoapFaultException("No task " + request.taskId + " in event " + request.eventId);
            t.taskDeletedSwitch = "1";
            t.taskDeletedReason = request.deletionReason;
            Keep(t, x => x.eventId == t.eventId && x.taskId == t.taskId);
            return new RemoveFacilityTaskResponse { facilityTask = t };
        }

        /// <summary>Adds every template that gives a reason to be done (not the arbitration task, which the entrance conference decides).</summary>
        FacilityTasksTriggerResponse FacilityTasksTrigger(FacilityTasksTriggerRequest request)
        {
            foreach (FacilityTask t in TaskTemplates().Where(t => !Blank(t.triggeredTaskReason) && !IsArbitration(t)))
                if (Task(request.eventId, t.taskId) == null) NewTask(request.eventId, t.taskId, t.triggeredTaskReason);
            return new FacilityTasksTriggerResponse { success = true };
        }

        static bool IsArbitration(FacilityTask t) => (t.triggeredTaskReason ?? "").IndexOf("arbitration", StringComparison.OrdinalIgnoreCase) >= 0;

        /// <summary>Adds the arbitration task when the event's entrance conference says arbitration is in use ("Y", as its screen saves it).</summary>
        ArbitrationTaskTriggerResponse ArbitrationTaskTrigger(ArbitrationTaskTriggerRequest request)
        {
            bool arbitration = PAll("EntranceConference", "EntranceConference", c => Eq(c.eventId, request.eventId) && Eq(c.arbitrationSwitch, "Y")).Any();
            if (arbitration)
                foreach (FacilityTask t in TaskTemplates().Where(IsArbitration))
                    if (Task(request.eventId, t.taskId) == null) NewTask(request.eventId, t.taskId, t.triggeredTaskReason);
            return new ArbitrationTaskTriggerResponse { success = true };
        }

        FacilityTask SetTask(string eventId, string taskId, Action<FacilityTask> change)
        {
            FacilityTask t = Task(eventId, taskId) ?? throw new SoapFaultException("No task " + taskId + " in event " + eventId);
            change(t);
            Keep(t, x => x.eventId == eventId && x.taskId == taskId);
            return t;
        }

        SetFacilityTaskCompletionDayResponse SetFacilityTaskCompletionDay(SetFacilityTaskCompletionDayRequest request) =>
            new SetFacilityTaskCompletionDayResponse { facilityTask = SetTask(request.eventId, request.taskId, t => t.completionDay = request.completionDay) };

        SetFacilityTaskComplaintSwitchResponse SetFacilityTaskComplaintSwitch(SetFacilityTaskComplaintSwitchRequest request) =>
            new SetFacilityTaskComplaintSwitchResponse { facilityTask = SetTask(request.eventId, request.taskId, t => { t.complaintSwitch = request.complaintSwitch; t.intakeIdList = request.intakeIdList; }) };

        SaveFacilityTaskPrimarySurveyorResponse SaveFacilityTaskPrimarySurveyor(SaveFacilityTaskPrimarySurveyorRequest request)
        {
            SetTask(request.eventId, request.taskId, t => t.primarySurveyorId = request.staffId);
            return new SaveFacilityTaskPrimarySurveyorResponse { success = true };
        }

        /// <summary>A surveyor's completion flag; the task is complete when every assigned surveyor has set it.</summary>
        SetFacilityTaskCompletionSwitchResponse SetFacilityTaskCompletionSwitch(SetFacilityTaskCompletionSwitchRequest request)
        {
            Keep(request, o => o.eventId == request.eventId && o.taskId == request.taskId && o.staffId == request.staffId, "FacilityTaskCompletion");
            var flags = All<SetFacilityTaskCompletionSwitchRequest>(o => o.eventId == request.eventId && o.taskId == request.taskId, "FacilityTaskCompletion");
            var ids = TaskSurveyors(request.eventId, request.taskId).Select(s => s.staffId).ToList();
            bool done = ids.Count > 0 ? ids.All(id => flags.Any(f => f.staffId == id && f.completionSwitch == "1")) : flags.All(f => f.completionSwitch == "1");
            return new SetFacilityTaskCompletionSwitchResponse { facilityTask = FullTask(SetTask(request.eventId, request.taskId, t => t.taskCompletionSwitch = done ? "1" : "0"), request.staffId) };
        }

        SaveFacilityTaskAssignedSurveyorsResponse SaveFacilityTaskAssignedSurveyors(SaveFacilityTaskAssignedSurveyorsRequest request)
        {
            var ids = (request.staffIds ?? new string[0]).ToList();
            _store.Delete(typeof(FacilityTaskSurveyor), o => ((FacilityTaskSurveyor)o).eventId == request.eventId && ((FacilityTaskSurveyor)o).taskId == request.taskId
                && !ids.Contains(((FacilityTaskSurveyor)o).staffId) && ((FacilityTaskSurveyor)o).hasData == 0);
            foreach (string id in ids.Where(id => !TaskSurveyors(request.eventId, request.taskId).Any(s => s.staffId == id)))
                _store.Put(new FacilityTaskSurveyor { eventId = request.eventId, taskId = request.taskId, staffId = id, surveyorName = SurveyorName(request.eventId, id) });
            return new SaveFacilityTaskAssignedSurveyorsResponse { facilityTaskSurveyors = TaskSurveyors(request.eventId, request.taskId).ToArray() };
        }

        SaveFacilityTaskSurveyorResponse SaveFacilityTaskSurveyor(SaveFacilityTaskSurveyorRequest request)
        {
            FacilityTaskSurveyor s = request.facilityTaskSurveyor;
            Keep(s, o => o.eventId == s.eventId && o.taskId == s.taskId && o.staffId == s.staffId);
            s.allSurveyorNotes = AllNotes(TaskSurveyors(s.eventId, s.taskId), x => x.notes);
            dynamic resp = new SaveFacilityTaskSurveyorResponse();
            Records.Set(resp, "facilityTaskSurveyor", s);
            Records.Set(resp, "success", true);
            return resp;
        }

        GetFacilityTaskAllSurveyorNotesResponse GetFacilityTaskAllSurveyorNotes(GetFacilityTaskAllSurveyorNotesRequest request) =>
            new GetFacilityTaskAllSurveyorNotesResponse { allSurveyorsNotes = AllNotes(TaskSurveyors(request.eventId, request.taskId), x => x.notes) };

        GetFacilityTaskDefnUseAndInstructionsResponse GetFacilityTaskDefnUseAndInstructions(GetFacilityTaskDefnUseAndInstructionsRequest request)
        {
            FacilityTask t = TaskTemplates().FirstOrDefault(x => x.taskId == request.taskId);
            return new GetFacilityTaskDefnUseAndInstructionsResponse { facilityTaskDefnUseAndInstructions = t == null ? null : new FacilityTaskDefnUseAndInstructions { use = t.use, instructions = t.instructions } };
        }

        static bool SameTaskAnswer(FacilityTaskCEResponseAnswer a, FacilityTaskCEResponseAnswer b) =>
            a.eventId == b.eventId && a.taskId == b.taskId && a.ceId == b.ceId && a.staffId == b.staffId && a.groupId == b.groupId;

        /// <summary>The task's questions with this surveyor's answers and notes, the others' answers, the highest answer and severity per tag.</summary>
        List<FacilityTaskCE> TaskCEs(string eventId, string taskId, string staffId)
        {
            var answers = All<FacilityTaskCEResponseAnswer>(a => a.eventId == eventId && a.taskId == taskId);
            var tags = All<FacilityTaskCEResponseTag>(t => t.eventId == eventId && t.taskId == taskId);
            var notes = All<FacilityTaskCENotes>(n => n.eventId == eventId && n.taskId == taskId);
            var ces = All<FacilityTaskCE>(null, null, Scope("taskId", taskId));
            foreach (FacilityTaskCE ce in ces)
            {
                var ceAnswers = answers.Where(a => a.ceId == ce.ceId).ToList();
                var responses = ce.responses ?? new FacilityTaskCEResponse[0];
                int highest = Array.FindLastIndex(responses, r => ceAnswers.Any(a => a.responseCd == r.responseCd));
                for (int i = 0; i < responses.Length; i++)
                {
                    FacilityTaskCEResponse r = responses[i];
                    var chosen = ceAnswers.Where(a => a.responseCd == r.responseCd).ToList();
                    r.answer = chosen.FirstOrDefault(a => a.staffId == staffId);
                    if (r.answer != null) r.answer.selectedTags = tags.Where(t => t.ceId == ce.ceId && t.staffId == staffId && t.responseCd == r.responseCd).ToArray();
                    var others = chosen.Where(a => a.staffId != staffId).ToArray();
                    r.otherSurveyorAnswers = others.Length == 0 ? null : others;
                    r.isHighestSelectedResponseByAll = i == highest;
                    var pairs = tags.Where(t => t.ceId == ce.ceId && t.responseCd == r.responseCd).GroupBy(t => t.tagId)
                        .Select(g => { var p = new FacilityTaskTagAndSeverity(); Records.Set(p, "tagId", g.Key); Records.Set(p, "severity", g.Max(t => t.severity)); return p; }).ToArray();
                    r.highestSeverityByAll = pairs.Length == 0 ? null : pairs;
                }
                ce.allResponseCd = string.Join(",", ceAnswers.Select(a => a.responseCd).Distinct());
                ce.answerNotes = notes.Where(n => n.ceId == ce.ceId && n.staffId == staffId).Select(n => n.answerNotes).FirstOrDefault();
                ce.allSurveyorAnswerNotes = AllNotes(notes.Where(n => n.ceId == ce.ceId), n => n.answerNotes);
            }
            return ces;
        }

        GetFacilityTaskDetailResponse GetFacilityTaskDetail(GetFacilityTaskDetailRequest request)
        {
            FacilityTask t = Task(request.eventId, request.taskId) ?? throw new SoapFaultException("No task " + request.taskId + " in event " + request.eventId);
            return new GetFacilityTaskDetailResponse
            {
                facilityTask = FullTask(t, request.staffId),
                facilityTaskCEs = TaskCEs(request.eventId, request.taskId, request.staffId).ToArray(),
                medAdminData = MedAdmin(request.eventId, request.staffId),
                medStorageData = All<MedStorageData>(m => m.eventId == request.eventId && m.staffId == request.staffId).FirstOrDefault()
            };
        }

        /// <summary>A surveyor's medication pass counts with the error rate, theirs and over all surveyors.</summary>
        MedAdminData MedAdmin(string eventId, string staffId)
        {
            var all = All<MedAdminData>(m => m.eventId == eventId);
            MedAdminData mine = all.FirstOrDefault(m => m.staffId == staffId);
            if (mine == null) return null;
            int total = all.Sum(m => Convert.ToInt32(m.medAdminTotalCount ?? 0)), errors = all.Sum(m => Convert.ToInt32(m.medAdminErrorCount ?? 0));
            Records.Set(mine, "medAdminErrorPercentage", Rate(Convert.ToInt32(mine.medAdminErrorCount ?? 0), Convert.ToInt32(mine.medAdminTotalCount ?? 0)));
            Records.Set(mine, "allSurveyorsTotalCount", total);
            Records.Set(mine, "allSurveyorsErrorCount", errors);
            Records.Set(mine, "allSurveyorsErrorPercentage", Rate(errors, total));
            return mine;
        }

        static object Rate(int errors, int total) => total > 0 ? (object)Math.Round(100.0 * errors / total, 1) : null;

        SaveFacilityTaskCEResponseAnswerResponse SaveFacilityTaskCEResponseAnswer(SaveFacilityTaskCEResponseAnswerRequest request)
        {
            FacilityTaskCEResponseAnswer a = request.facilityTaskCEResponseAnswer;
            FacilityTaskCEResponseAnswer old = All<FacilityTaskCEResponseAnswer>(o => SameTaskAnswer(o, a)).FirstOrDefault();
            a.ngsFactskResponseId = old?.ngsFactskResponseId ?? _store.NextId("FacilityTaskCEResponseAnswer").ToString();
            Keep(a, o => SameTaskAnswer(o, a));
            foreach (FacilityTaskSurveyor s in TaskSurveyors(a.eventId, a.taskId).Where(s => s.staffId == a.staffId && s.hasData == 0))
            {
                s.hasData = 1;
                Keep(s, o => o.eventId == s.eventId && o.taskId == s.taskId && o.staffId == s.staffId);
            }
            dynamic resp = new SaveFacilityTaskCEResponseAnswerResponse();
            Records.Set(resp, "facilityTaskCEResponseAnswer", a);
            Records.Set(resp, "facilityTaskCE", TaskCEs(a.eventId, a.taskId, a.staffId).Where(c => c.ceId == a.ceId).ToArray());
            Records.Set(resp, "success", true);
            return resp;
        }

        SaveFacilityTaskCEResponseTagResponse SaveFacilityTaskCEResponseTag(SaveFacilityTaskCEResponseTagRequest request)
        {
            FacilityTaskCEResponseTag t = request.facilityTaskCEResponseTag;
            Func<FacilityTaskCEResponseTag, bool> same = o => o.eventId == t.eventId && o.taskId == t.taskId && o.ceId == t.ceId && o.staffId == t.staffId && o.groupId == t.groupId && o.tagId == t.tagId;
            FacilityTaskCEResponseTag old = All(same).FirstOrDefault();
            dynamic resp = new SaveFacilityTaskCEResponseTagResponse();
            if (t.severity == 0) _store.Delete(typeof(FacilityTaskCEResponseTag), o => same((FacilityTaskCEResponseTag)o));
            else
            {
                t.ngsFactskResponseTagId = old?.ngsFactskResponseTagId ?? _store.NextId("FacilityTaskCEResponseTag").ToString();
                Keep(t, same);
                Records.Set(resp, "facilityTaskCEResponseTag", t);
            }
            Records.Set(resp, "facilityTaskCE", TaskCEs(t.eventId, t.taskId, t.staffId).FirstOrDefault(c => c.ceId == t.ceId));
            Records.Set(resp, "success", true);
            return resp;
        }

        SaveFacilityTaskCENotesResponse SaveFacilityTaskCENotes(SaveFacilityTaskCENotesRequest request)
        {
            FacilityTaskCENotes n = request.facilityTaskCENotes;
            Keep(n, o => o.eventId == n.eventId && o.taskId == n.taskId && o.ceId == n.ceId && o.staffId == n.staffId);
            n.allSurveyorAnswerNotes = AllNotes(All<FacilityTaskCENotes>(o => o.eventId == n.eventId && o.taskId == n.taskId && o.ceId == n.ceId), o => o.answerNotes);
            return new SaveFacilityTaskCENotesResponse { facilityTaskCENotes = n };
        }

        /// <summary>A surveyor's matrix: the rows they chose, else the task's rows as the template selects them.</summary>
        FacTaskMatrix[] GetFacilityTaskMatrix(GetFacilityTaskMatrixRequest request)
        {
            var mine = All<FacTaskMatrix>(m => m.eventId == request.eventId && m.taskId == request.taskId && m.staffId == request.staffId);
            var rows = All<FacTaskMatrix>(m => Blank(m.eventId) && m.taskId == request.taskId).Select(m =>
            {
                FacTaskMatrix saved = mine.FirstOrDefault(x => x.matrixId == m.matrixId);
                if (saved != null) return saved;
                m.eventId = request.eventId;
                m.taskId = request.taskId;
                m.staffId = request.staffId;
                m.selectSwitch = m.defaultSelectSwitch;
                return m;
            });
            return rows.OrderBy(m => m.sortOrder).ToArray();
        }

        SaveFacilityTaskMatrixResponse SaveFacilityTaskMatrix(SaveFacilityTaskMatrixRequest request)
        {
            FacTaskMatrix m = request.facTaskMatrix;
            Keep(m, o => o.eventId == m.eventId && o.taskId == m.taskId && o.staffId == m.staffId && o.matrixId == m.matrixId);
            dynamic resp = new SaveFacilityTaskMatrixResponse();
            Records.Set(resp, "facTaskMatrix", m);
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>How many matrix rows a surveyor has chosen and questions answered in a task.</summary>
        GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse GetCountOfMatrixAndResponseByTaskIdAndStaffId(GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest request) =>
            new GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse
            {
                count = All<FacTaskMatrix>(m => m.eventId == request.eventId && m.taskId == request.taskId && m.staffId == request.staffId && m.selectSwitch == "1").Count
                    + All<FacilityTaskCEResponseAnswer>(a => a.eventId == request.eventId && a.taskId == request.taskId && a.staffId == request.staffId).Count
            };

        object AddOrUpdateFacilityTaskResident(FacilityTaskResidentToAddOrUpdate request)
        {
            var r = (FacilityTaskResident)Records.Convert(request, typeof(FacilityTaskResident));
            Keep(r, o => o.eventId == r.eventId && o.taskId == r.taskId && o.ngsResidentId == r.ngsResidentId);
            dynamic resp = Activator.CreateInstance(Contracts.All.First(o => o.Name == "AddOrUpdateFacilityTaskResident").ResponseType);
            Records.Set(resp, "facilityTaskResident", r);
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>The tags cited in the event's tasks and investigations.</summary>
        GetCurrentTagsResponse GetCurrentTags(GetCurrentTagsRequest request)
        {
            var live = Tasks(request.eventId).Select(t => t.taskId).ToList();
            var tags = All<FacilityTaskCEResponseTag>(t => t.eventId == request.eventId && live.Contains(t.taskId))
                .Select(t => new CurrentTag { taskId = t.taskId, staffId = t.staffId, tagId = t.tagId }).ToList();
            tags.AddRange(CitedTags(request.eventId)
                .Select(t => new CurrentTag { investId = t.investId, ngsResidentId = t.ngsResidentId, staffId = t.staffId, tagId = t.tagId }));
            return new GetCurrentTagsResponse { currentTagList = tags.ToArray(), success = true };
        }

        /// <summary>The care areas (Interview port's CareArea records) whose indicators name the task.</summary>
        string[] GetAssociatedCareAreas(GetAssociatedCareAreasRequest request) =>
            All<Bravilio.NH.InterviewServiceReference.CareArea>(c => (c.indicators ?? new Bravilio.NH.InterviewServiceReference.Indicator[0]).Any(i => Eq(i.definitionId, request.taskId)))
                .Select(c => c.careAreaId).ToArray();
    }
}
