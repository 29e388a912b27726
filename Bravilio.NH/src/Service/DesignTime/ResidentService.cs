/*
 * Answers resident queries by filtering one in-memory residents list, mostly by EventId;
 * InitResidents fills it with three residents of App.EventId. Care-area groups are snapshots taken
 * from that list at construction, so replacing or deleting a resident later does not change them
 * or the sample menu built from them. Closed-record views are derived from residents on each call,
 * unless a record with the same NgsResidentId was saved, in which case the saved record is used.
 * Surveyor and care-area removals are separate lists, where a save first deletes any entry with
 * the same key and then appends. Interview documents sit in a dictionary keyed by resident id and
 * care area.
 */
using Bravilio.NH.ResidentServiceReference;
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Design-time resident service that serves three fixed residents built once in the
    /// constructor. Queries read them; saves change them (and the removals, closed records and
    /// interview documents kept beside them) in memory.
    /// </summary>
    public class ResidentService : IResidentService
    {

        /// <summary>
        /// The single store every query reads; SaveResident replaces entries by NgsResidentId and
        /// DeleteResident removes them, but the care-area groups keep the objects they captured at
        /// construction.
        /// </summary>
        private List<ResidentModel> residents;
        /// <summary>
        /// Care-area groups built once in InitResidents; each group's ResidentModels is a new
        /// collection filled from residents at that moment, so residents added or replaced later
        /// are not in any group.
        /// </summary>
        private List<CareAreaResidentsModel> caresidents;
        private List<SampleAreaResidentsModel> saresidents;
        /// <summary>
        /// Saved closed records keyed by NgsResidentId only, without the event;
        /// GetAllIncClosedResidentsForEvent returns a saved record in place of the one it would
        /// derive for that resident.
        /// </summary>
        private Dictionary<string, ClosedRecordResidentModel> closedRecords = new Dictionary<string, ClosedRecordResidentModel>();
        /// <summary>
        /// Written through SaveResidentSurveyorRemoved, which keeps at most one entry per resident,
        /// event and staff id.
        /// </summary>
        private List<ResidentSurveyorRemovedModel> surveyorRemoved = new List<ResidentSurveyorRemovedModel>();
        /// <summary>
        /// Written through SaveResidentCareAreaRemoved, which keeps at most one entry per resident,
        /// event and care-area id.
        /// </summary>
        private List<ResidentCareAreaRemovedModel> careAreaRemoved = new List<ResidentCareAreaRemovedModel>();
        /// <summary>Interview documents by resident id and care area ("1-CA004").</summary>
        private Dictionary<string, string> interviewDocs = new Dictionary<string, string>();

        #region Constructors

        public ResidentService()
        {
            // The lists must be filled here, because every lookup below reads them and would throw
            // on a null list before this runs.
            InitResidents();
        }

        #endregion

        #region Methods

        public ResidentModel GetResident(string inNgsResidentId, out string inErrorMessage)
        {
            // Always empty, since a lookup in memory has no error to report; a caller can treat an
            // empty message as success.
            inErrorMessage = "";
            // Returns null when no resident has the given id. A resident whose NgsResidentId is
            // null makes Equals throw.
            return residents.Find(resident => resident.NgsResidentId.Equals(inNgsResidentId));
        }

        /// <summary>
        /// includeFacility is ignored here and in the other filters that take it.
        /// </summary>
        public List<ResidentModel> GetResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            // All three residents carry App.EventId, so any other event id gives an empty list.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId));
        }

        /// <summary>
        /// Reads no resident data and gives an empty string for every event id.
        /// </summary>
        public string GetROTbpSANgsResidentId(string inEventId)
        {
            return "";
        }

        /// <summary>
        /// Equals is called on each resident's EventId and AssignedSurveyor, so a resident with
        /// either one null makes the search throw.
        /// </summary>
        public List<ResidentModel> GetResidentsForEventAndAssignedSurveyor(string inEventId, string inAssignedSurveyor, bool includeFacility = false)
        {
            // Only resident "1" (App.StaffId) or residents "2" and "3" ("12345") can match,
            // depending on the staff id passed.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId) && resident.AssignedSurveyor.Equals(inAssignedSurveyor));
        }

        /// <summary>
        /// Trim removes only leading and trailing "%": with the initial data, "%05%" becomes "05"
        /// and matches resident "2", while "%0%5%" becomes "0%5" and matches nothing.
        /// </summary>
        public List<ResidentModel> GetResidentsForEventAndInterviewReasons(string inEventId, string inInterviewReasons, bool includeFacility = false)
        {
            // Matches residents that have an interview reason with the code inside the given "%" pattern.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId) && resident.ResidentInterviewReasons.Any(reason => reason.ReasonInterviewedCode == inInterviewReasons.Trim('%')));
        }

        /// <summary>
        /// Every count method returns the total of three whatever the event or filter, so design
        /// views show the same number everywhere.
        /// </summary>
        public long GetCountOfOffsiteComplaintResidentsforEvent(string inEventId)
        {
            return residents.Count;
        }

        public long GetCountOfNonOffsiteComplaintResidentsforEvent(string inEventId)
        {
            return residents.Count;
        }

        public long GetCountOfInitialPoolResidentsforEvent(string inEventId)
        {
            return residents.Count;
        }

        /// <summary>
        /// inSwitchVal is ignored as well.
        /// </summary>
        public long GetCountOfResidentsforEventandInvestigateSwitch(string inEventId, int inSwitchVal)
        {
            return residents.Count;
        }

        public long GetCountOfInitialPoolResidentsforEventAndStaff(string inEventId, string inAssignedSurveyor)
        {
            return residents.Count;
        }

        public List<ResidentModel> GetSampleCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            // Every sample resident has both switches set to 1, so all residents of the event
            // match before the interview-reason test is reached.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId) && 
                (
                    resident.PreInvestigateSwitch.Equals(1) || resident.InvestigateSwitch.Equals(1)
                    ||
                    resident.ResidentInterviewReasons.Equals("05")
                ));
        }

        /// <summary>
        /// Null when the resident is not a candidate, that is, not of this event or not discharged
        /// in the residents list.
        /// </summary>
        public ClosedRecordResidentModel GetClosedRecordCandidate(string inEventId, string inResidentId)
        {
            return GetClosedRecordCandidatesForEvent(inEventId).Find(r => r.NgsResidentId == inResidentId);
        }

        /// <summary>
        /// Candidacy is read from DischargeSwitch on the residents list, not from a saved closed
        /// record, so SaveClosedRecordResident alone never makes a resident a candidate.
        /// </summary>
        public List<ClosedRecordResidentModel> GetClosedRecordCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            // The discharged residents of the event are the closed records.
            return GetAllIncClosedResidentsForEvent(inEventId).FindAll(r => residents.Exists(res => res.NgsResidentId == r.NgsResidentId && res.DischargeSwitch == 1));
        }

        /// <summary>
        /// One entry per care-area group in list order, CA004, CA032 then CA035, each filtered to
        /// the given event; the list order is used, not SortOrder.
        /// </summary>
        public List<SampleMenuModel> GetSampleMenuForEvent(string inEventId)
        {
            return caresidents.Select(ca => GetSampleMenuItem(inEventId, ca.CareAreaId)).ToList();
        }

        public SampleMenuModel GetSampleMenuItem(string inEventId, string inMenuId)
        {
            // A care area's entry: its residents in the sample against all its residents.
            var ca = caresidents.Find(c => c.CareAreaId == inMenuId);
            // An id matching no group gives null rather than an empty entry.
            if (ca == null)
                return null;
            // Counts come from the group's snapshot, so residents saved after construction are not
            // counted even when they belong to the care area.
            var members = ca.ResidentModels.Where(r => r.EventId == inEventId).ToList();
            // With the initial data, CA004 for App.EventId holds residents "1" and "3", both with
            // InvestigateSwitch 1, so Numerator and Denominator are both 2. Ninumerator and
            // Nidenominator repeat these counts over initial-pool residents only, and SubCareAreas
            // is always empty.
            return new SampleMenuModel
            {
                MenuText = ca.Description,
                Numerator = members.Count(r => r.InvestigateSwitch == 1),
                Denominator = members.Count,
                Ninumerator = members.Count(r => r.InvestigateSwitch == 1 && r.IsInitialPool),
                Nidenominator = members.Count(r => r.IsInitialPool),
                SubCareAreas = new List<SampleMenuModel>()
            };
        }

        /// <summary>
        /// With the current data FindAll gives at most one group, so the dictionary maps that id to
        /// its description or is empty; two groups with the same CareAreaId would make ToDictionary
        /// throw.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetSampleMenuMapForMenu(string inMenuId)
        {
            return caresidents.FindAll(c => c.CareAreaId == inMenuId).ToDictionary(c => c.CareAreaId, c => c.Description);
        }

        /// <summary>
        /// Yields one closed-record view per resident of the event, in residents order. Each view
        /// is the saved record when one exists for that NgsResidentId; otherwise it is a new model
        /// carrying the resident's identifying fields.
        /// </summary>
        public List<ClosedRecordResidentModel> GetAllIncClosedResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            return residents.FindAll(r => r.EventId == inEventId).Select(r =>
            {
                ClosedRecordResidentModel closed;
                // A derived model is not stored, so edits to it last only if it is passed to
                // SaveClosedRecordResident; a resident with a null NgsResidentId makes TryGetValue
                // throw.
                if (!closedRecords.TryGetValue(r.NgsResidentId, out closed))
                {
                    closed = new ClosedRecordResidentModel
                    {
                        NgsResidentId = r.NgsResidentId,
                        EventId = r.EventId,
                        LastName = r.LastName,
                        FirstName = r.FirstName,
                        MiddleName = r.MiddleName,
                        SurveyResidentNum = r.SurveyResidentNum,
                        MdsResidentNum = r.MdsResidentNum,
                        OffsiteSwitch = r.OffsiteSwitch,
                        IntakeResidentId = r.IntakeResidentId,
                        ResidentInterviewReasons = r.ResidentInterviewReasons
                    };
                }
                return closed;
            }).ToList();
        }

        public bool FinalizeClosedRecordSample(string inEventId)
        {
            // True when any candidate of the event has ClosedRecordSelectedSwitch 1. Unsaved
            // candidates are rebuilt on every call, so only a switch set on a saved record
            // survives to this check.
            return GetClosedRecordCandidatesForEvent(inEventId).Exists(r => r.ClosedRecordSelectedSwitch == 1);
        }

        /// <summary>
        /// Copies a stored document from one care-area key to another, overwriting the target, and
        /// ignores the event and surveyor ids. For example, resident "1" from CA004 to CA035 reads
        /// "1-CA004" and writes "1-CA035". Returns false and changes nothing when the source key
        /// has no document.
        /// </summary>
        public bool copySampleDocForResidentCareArea(string inEventId, string inResidentID, string inToCareAreaId, string inFromCareAreaId, string inSurveyorId)
        {
            string doc;
            if (!interviewDocs.TryGetValue(inResidentID + "-" + inFromCareAreaId, out doc))
                return false;
            interviewDocs[inResidentID + "-" + inToCareAreaId] = doc;
            return true;
        }

        public void GetAreasNeededByEventId(string inEventId, out bool needsDialysis, out bool needsHospice, out bool needsVent, out int tbpFurtherInvestigateCount, out int tbpNoIssueCount, out int infectionTaskResidentsWithTBPNoIssueCount)
        {
            // Every output is derived from the residents of the given event only.
            var ofEvent = residents.FindAll(r => r.EventId == inEventId);
            // Care areas are matched by Description text. With the initial data the residents have
            // only Abuse and Smoking, so all three flags come out false.
            needsDialysis = ofEvent.Exists(r => r.CareAreas.Any(c => c.Description == "Dialysis"));
            needsHospice = ofEvent.Exists(r => r.CareAreas.Any(c => c.Description == "Hospice"));
            needsVent = ofEvent.Exists(r => r.CareAreas.Any(c => c.Description == "Ventilator"));
            // Residents whose InvestigateSwitch is neither 0 nor 1 fall in neither count. With the
            // initial data all three have 1, giving 3 and 0, and the infection count is 0.
            tbpFurtherInvestigateCount = ofEvent.Count(r => r.InvestigateSwitch == 1);
            tbpNoIssueCount = ofEvent.Count(r => r.InvestigateSwitch == 0);
            infectionTaskResidentsWithTBPNoIssueCount = ofEvent.Count(r => r.InvestigateSwitch == 0 && r.CareAreas.Any(c => c.Description == "Infection"));
        }

        /// <summary>
        /// Gives an empty string when the resident is not found for that event or its
        /// SAInitialPoolStatus is null.
        /// </summary>
        public string GetRoCompIPScreeningCriteriaForResidentAndEvent(string inEventId, string inResidentInternalId)
        {
            // The sample residents were not screened for the RO comparison.
            return residents.Find(r => r.NgsResidentId == inResidentInternalId && r.EventId == inEventId)?.SAInitialPoolStatus ?? "";
        }

        /// <summary>
        /// Takes the first non-empty IntakeResidentId in residents order and keeps the current
        /// App.FacilityResidentId when there is none; the initial residents set no
        /// IntakeResidentId.
        /// </summary>
        public void SetFacilityResidentId()
        {
            App.FacilityResidentId = residents.Select(r => r.IntakeResidentId).FirstOrDefault(id => !string.IsNullOrEmpty(id)) ?? App.FacilityResidentId;
        }

        public string GetSurveyorRemovedTextforEventAndResident(string inEventId, string inResidentInternalId)
        {
            // Each matching entry becomes "staff: code", plus " other text" when present, joined
            // by ", ". For example, entries RWEST/02/"late" and ABC/01/"" give "RWEST: 02 late,
            // ABC: 01", and no match gives an empty string.
            return string.Join(", ", surveyorRemoved.FindAll(r => r.EventId == inEventId && r.NgsResidentId == inResidentInternalId).Select(r => r.StaffId + ": " + r.ReasonRemovedCode + (string.IsNullOrEmpty(r.OtherText) ? "" : " " + r.OtherText)));
        }

        public ResidentSurveyorRemovedModel GetSpecificResidentSurveyorRemoved(string inResidentInternalId, string inEventId, string inSurveyorId)
        {
            // Null when no entry has all three keys.
            return surveyorRemoved.Find(r => r.NgsResidentId == inResidentInternalId && r.EventId == inEventId && r.StaffId == inSurveyorId);
        }

        public bool ResidentHasInitialPoolData(string inResidentId, string inEventId)
        {
            var resident = residents.Find(r => r.NgsResidentId == inResidentId && r.EventId == inEventId);
            // True when the resident exists for the event and has the initial-pool flag, any care
            // area or any interview reason. Each initial resident has a care area, so all three
            // give true for App.EventId.
            return resident != null && (resident.IsInitialPool || resident.CareAreas.Count > 0 || resident.ResidentInterviewReasons.Count > 0);
        }

        public bool ResetResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved)
        {
            // Matches only on resident, event and staff id, ignoring the entry's other fields;
            // returns whether anything was removed.
            return surveyorRemoved.RemoveAll(r => r.NgsResidentId == inResidentSurveyorRemoved.NgsResidentId && r.EventId == inResidentSurveyorRemoved.EventId && r.StaffId == inResidentSurveyorRemoved.StaffId) > 0;
        }

        public List<ResidentModel> GetResidentsForEventAndInvestigateSwitch(string inEventId, int inInvestigateSwitch, bool includeFacility = false)
        {
            // Filters on PreInvestigateSwitch even though the parameter is named for the
            // investigate switch; for the sample data both are 1, so passing 1 returns all three
            // and any other value returns none.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId) && resident.PreInvestigateSwitch.Equals(inInvestigateSwitch));
        }

        public List<CareAreaResidentsModel> GetCareAreaResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            // Returns the shared list itself, not a copy, and ignores the event id; changes a
            // caller makes show up in later calls.
            return caresidents;
        }

        public List<SampleAreaResidentsModel> GetCareAreaSampleCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            // saresidents is never assigned in InitResidents, so this returns null.
            return saresidents;
        }

        /// <summary>
        /// interviewTypes is ignored, and every care area of the source moves together with its
        /// interview responses. Care areas are retagged with the destination id and appended, then
        /// the source's list is emptied; the care-area groups are not updated.
        /// </summary>
        public MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewResponses(string sourceResidentID, string destinationResidentID, System.Collections.Generic.List<string> interviewTypes)
        {
            var source = residents.Find(r => r.NgsResidentId == sourceResidentID);
            var destination = residents.Find(r => r.NgsResidentId == destinationResidentID);
            if (source == null || destination == null)
                return new MoveInterviewsAndSurveysToNewResidentResponse { IsSuccess = false, ErrorMessage = "Resident not found." };
            // A snapshot is iterated, so the loop runs over the care areas present before any are
            // added.
            foreach (var ca in source.CareAreas.ToList())
            {
                ca.NgsResidentId = destinationResidentID;
                destination.CareAreas.Add(ca);
            }
            source.CareAreas.Clear();
            return new MoveInterviewsAndSurveysToNewResidentResponse { IsSuccess = true, ErrorMessage = "" };
        }

        /// <summary>
        /// Removes the resident from residents only; care-area groups, saved closed records,
        /// removal entries and interview documents for that id stay.
        /// </summary>
        public DeleteResidentResponse DeleteResident(string eesidentId)
        {
            bool removed = residents.RemoveAll(r => r.NgsResidentId == eesidentId) > 0;
            return new DeleteResidentResponse { success = removed, message = removed ? "" : "Resident not found." };
        }

        public string CalculateUnnecessaryMedications(string inEventId)
        {
            // Residents not prohibited from the selection are selected.
            foreach (var r in residents.FindAll(res => res.EventId == inEventId))
                r.UnnecMedSelectionSwitch = r.UnnecMedSelectionProhibitionSwitch == "1" ? "0" : "1";
            // Always returns an empty string.
            return "";
        }

        /// <summary>
        /// Inserts or replaces by NgsResidentId. A new resident with an empty id gets the count
        /// plus one as its id, for example "4" when three residents are stored.
        /// </summary>
        public ResidentModel SaveResident(ResidentModel inResident, bool deleteData = false)
        {
            int index = residents.FindIndex(r => r.NgsResidentId == inResident.NgsResidentId);
            if (index < 0)
            {
                if (string.IsNullOrEmpty(inResident.NgsResidentId))
                    inResident.NgsResidentId = (residents.Count + 1).ToString();
                residents.Add(inResident);
            }
            else
            {
                // Replacing keeps the list position, but care-area groups still hold the old
                // object.
                residents[index] = inResident;
            }
            if (deleteData)
            {
                // Clearing happens after the resident is stored and on the stored object itself,
                // so the saved resident ends up with no care or sample areas.
                inResident.CareAreas.Clear();
                inResident.SampleAreas.Clear();
            }
            return inResident;
        }

        public bool SaveClosedRecordResident(ClosedRecordResidentModel inResident)
        {
            // Replaces any earlier record with the same NgsResidentId and always reports true.
            closedRecords[inResident.NgsResidentId] = inResident;
            return true;
        }

        public System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel> SaveResidentInterviewReasons(string inResidentInternalId, System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel> inResidentInterviewReasons)
        {
            // If no resident has the id nothing is stored, yet the input is still returned.
            var resident = residents.Find(r => r.NgsResidentId == inResidentInternalId);
            if (resident != null)
                resident.ResidentInterviewReasons = inResidentInterviewReasons;
            return inResidentInterviewReasons;
        }

        public System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel> SaveResidentSurveyorSorts(string inResidentInternalId, System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel> inResidentSurveyorSorts)
        {
            // As with interview reasons, the whole collection is swapped in, and an unknown id
            // stores nothing.
            var resident = residents.Find(r => r.NgsResidentId == inResidentInternalId);
            if (resident != null)
                resident.SurveyorSorts = inResidentSurveyorSorts;
            return inResidentSurveyorSorts;
        }

        public void ResetSurveyorSorts()
        {
            // Each resident gets a new collection without App.StaffId's sorts. The initial sorts
            // all belong to "RWEST", so they are dropped only when App.StaffId is "RWEST".
            foreach (var r in residents)
                r.SurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>(r.SurveyorSorts.Where(sort => sort.StaffId != App.StaffId));
        }

        public ResidentSurveyorRemovedModel SaveResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved)
        {
            // Removing first keeps one entry per resident, event and staff id; the new entry
            // always goes to the end of the list.
            ResetResidentSurveyorRemoved(inResidentSurveyorRemoved);
            surveyorRemoved.Add(inResidentSurveyorRemoved);
            return inResidentSurveyorRemoved;
        }

        public void SaveResidentCareAreas(System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel> inCAResp)
        {
            // Each group replaces that resident's whole CareAreas with the group's items.
            // Residents absent from the input keep theirs, groups for unknown ids are dropped, and
            // an empty input changes nothing.
            foreach (var byResident in inCAResp.GroupBy(ca => ca.NgsResidentId))
            {
                var resident = residents.Find(r => r.NgsResidentId == byResident.Key);
                if (resident != null)
                    resident.CareAreas = new System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel>(byResident);
            }
        }

        public void SaveSingleCareAreasResponse(ResidentTriggeredCareAreaRespModel inCAResp, bool skipRules = false)
        {
            // An unknown resident, or a care area the resident lacks, makes the save a silent
            // no-op.
            var careArea = residents.Find(r => r.NgsResidentId == inCAResp.NgsResidentId)?.CareAreas.FirstOrDefault(ca => ca.CareAreaId == inCAResp.CareAreaId);
            if (careArea == null)
                return;
            if (careArea.InterviewResps == null)
                careArea.InterviewResps = new System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaRespModel>();
            // Keeps one response per interview type and surveyor: an existing one is removed and
            // the new one appended.
            var old = careArea.InterviewResps.FirstOrDefault(r => r.InterviewType == inCAResp.InterviewType && r.SurveyorId == inCAResp.SurveyorId);
            if (old != null)
                careArea.InterviewResps.Remove(old);
            careArea.InterviewResps.Add(inCAResp);
        }

        public string getInterviewDocForResidentCareArea(string inEventId, string inResidentID, string inCareAreaId, string inSurveyorId = null)
        {
            string doc;
            // Looks up by resident id and care area joined with "-", ignoring the event and
            // surveyor ids; a missing document gives an empty string.
            return interviewDocs.TryGetValue(inResidentID + "-" + inCareAreaId, out doc) ? doc : "";
        }

        public string ProhibitResidentFromUnnecessaryMedicationsSelection(ResidentModel inResident)
        {
            // Prohibiting also deselects the resident, and the method returns null.
            inResident.UnnecMedSelectionProhibitionSwitch = "1";
            inResident.UnnecMedSelectionSwitch = "0";
            return null;
        }

        public string AllowResidentInUnnecessaryMedicationsSelection(ResidentModel inResident)
        {
            // Allowing does not reselect: UnnecMedSelectionSwitch keeps its value until
            // CalculateUnnecessaryMedications runs for the event.
            inResident.UnnecMedSelectionProhibitionSwitch = "0";
            return null;
        }

        public ResidentCareAreaRemovedModel GetSpecificResidentCareAreaRemoved(string inResidentInternalId, string inEventId, string inCareAreaId)
        {
            // Null when no entry matches all three keys.
            return careAreaRemoved.Find(r => r.NgsResidentId == inResidentInternalId && r.EventId == inEventId && r.CareAreaId == inCareAreaId);
        }

        public bool ResetResidentCareAreaRemoved(ResidentCareAreaRemovedModel inResidentCareAreaRemoved)
        {
            // Matches on resident, event and care-area id only; returns whether anything was
            // removed.
            return careAreaRemoved.RemoveAll(r => r.NgsResidentId == inResidentCareAreaRemoved.NgsResidentId && r.EventId == inResidentCareAreaRemoved.EventId && r.CareAreaId == inResidentCareAreaRemoved.CareAreaId) > 0;
        }

        public ResidentCareAreaRemovedModel SaveResidentCareAreaRemoved(ResidentCareAreaRemovedModel inResidentCareAreaRemoved)
        {
            // Removing first keeps one entry per key triple, with the new entry last.
            ResetResidentCareAreaRemoved(inResidentCareAreaRemoved);
            careAreaRemoved.Add(inResidentCareAreaRemoved);
            return inResidentCareAreaRemoved;
        }

        /// <summary>
        /// taskNames is ignored. Clears IntakeResidentId on residents matching both ids and returns
        /// true when at least one was cleared.
        /// </summary>
        public bool clearIntakeResidentId(string intakeResidentId, string intakeId, System.Collections.Generic.List<string> taskNames)
        {
            bool any = false;
            foreach (var r in residents.FindAll(res => res.NgsResidentId == intakeResidentId && res.IntakeResidentId == intakeId))
            {
                r.IntakeResidentId = null;
                any = true;
            }
            return any;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Builds the residents before the care-area groups, because each group is computed from
        /// the residents' CareAreas when it is added; a resident added after a group is built will
        /// not appear in it.
        /// </summary>
        private void InitResidents()
        {
            // Starts a new list, so the groups built below see only the three residents added
            // here.
            residents = new List<ResidentModel>();

            // Resident "1" takes App.StaffId as its AssignedSurveyor, and all three of its
            // completion switches are 1, unlike residents "2" and "3".
            ResidentModel newResident = new ResidentModel
            {
                NgsResidentId = "1",
                InvestigateSwitch = 1,
                PreInvestigateSwitch = 1,
                EventId = App.EventId,
                MdsResidentNum = 1,
                SurveyResidentNum = 1,
                LastName = "Smith",
                FirstName = "Jane",
                MiddleName = "A",
                RoomNumber = "111A",
                InterviewStatus = "01",
                BimsScore = "23",
                DateOfAdmission = new DateTime(1999, 3, 17),
                OtherText = "",
                AssignedSurveyor = App.StaffId,
                InterviewCompleteSwitch = 1,
                ObservationsCompleteSwitch = 1,
                RecordreviewCompleteSwitch = 1
            };
            // This first collection is replaced two lines down before it is used, so only reason
            // "102" (code "03") ends up on resident "1".
            var residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "101", NgsResidentId = "1", EventId = App.EventId, ReasonInterviewedCode = "01", ReasonOtherText = "" });
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "102", NgsResidentId = "1", EventId = App.EventId, ReasonInterviewedCode = "03", ReasonOtherText = "" });
            // ResidentInterviewReasons stays a collection, so the "05" test in
            // GetSampleCandidatesForEvent never matches it.
            newResident.ResidentInterviewReasons = residentInterviewReasons;

            var residentSurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>();
            residentSurveyorSorts.Add(new ResidentSurveyorSortModel { NgsResidentSurveyorSortId = "101", NgsResidentId = "1", EventId = App.EventId, StaffId = "RWEST", StaffSortValue = 3 });
            // Copies the sort list into a new collection, so the local list can be reassigned for
            // the next resident without touching this one.
            newResident.SurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>(residentSurveyorSorts);

            // Resident "1" triggers only CA004, which puts it in the Abuse group built below.
            var residentAreas = new System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel>();
            residentAreas.Add(new ResidentTriggeredCareAreaModel { CareAreaId = "CA004", Description = "Abuse" });
            newResident.CareAreas = residentAreas;
            residents.Add(newResident);

            // Resident "2" has SurveyResidentNum 222 while its MdsResidentNum is 2, and shares
            // AssignedSurveyor "12345" with resident "3".
            newResident = new ResidentModel
            {
                NgsResidentId = "2",
                InvestigateSwitch = 1,
                PreInvestigateSwitch = 1,
                EventId = App.EventId,
                MdsResidentNum = 2,
                SurveyResidentNum = 222,
                LastName = "Chamberlain",
                FirstName = "Elizabeth",
                MiddleName = "E",
                RoomNumber = "112A",
                InterviewStatus = "01",
                BimsScore = "23",
                DateOfAdmission = new DateTime(1998, 6, 2),
                OtherText = "",
                AssignedSurveyor = "12345",
                InterviewCompleteSwitch = 0,
                ObservationsCompleteSwitch = 0,
                RecordreviewCompleteSwitch = 1
            };
            // Only the second collection is kept, so resident "2" ends up with reason "104" (code
            // "05").
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "103", NgsResidentId = "2", EventId = App.EventId, ReasonInterviewedCode = "04", ReasonOtherText = "" });
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "104", NgsResidentId = "2", EventId = App.EventId, ReasonInterviewedCode = "05", ReasonOtherText = "" });
            newResident.ResidentInterviewReasons = residentInterviewReasons;

            residentSurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>();
            // The sort row repeats id "101" and NgsResidentId "1" for resident "2"; the ids are
            // not kept unique per resident.
            residentSurveyorSorts.Add(new ResidentSurveyorSortModel { NgsResidentSurveyorSortId = "101", NgsResidentId = "1", EventId = App.EventId, StaffId = "RWEST", StaffSortValue = 1 });
            newResident.SurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>(residentSurveyorSorts);

            residentAreas = new System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel>();
            // CA035 is resident "2"'s only care area, so it is the sole member of both the Smoking
            // and Dialysis groups.
            residentAreas.Add(new ResidentTriggeredCareAreaModel { CareAreaId = "CA035", Description = "Smoking" });
            newResident.CareAreas = residentAreas;
            residents.Add(newResident);

            // Resident "3" has only the interview completed; its observation and record-review
            // switches are 0.
            newResident = new ResidentModel
            {
                NgsResidentId = "3",
                InvestigateSwitch = 1,
                PreInvestigateSwitch = 1,
                EventId = App.EventId,
                MdsResidentNum = 3,
                SurveyResidentNum = 3,
                LastName = "Mason",
                FirstName = "Charles",
                MiddleName = "J",
                RoomNumber = "113A",
                InterviewStatus = "01",
                BimsScore = "23",
                DateOfAdmission = new DateTime(1996, 7, 28),
                OtherText = "",
                AssignedSurveyor = "12345",
                InterviewCompleteSwitch = 1,
                ObservationsCompleteSwitch = 0,
                RecordreviewCompleteSwitch = 0
            };
            // Again only the second collection is kept, so resident "3" ends up with reason "106"
            // (code "01").
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "105", NgsResidentId = "3", EventId = App.EventId, ReasonInterviewedCode = "03", ReasonOtherText = "" });
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "106", NgsResidentId = "3", EventId = App.EventId, ReasonInterviewedCode = "01", ReasonOtherText = "" });
            newResident.ResidentInterviewReasons = residentInterviewReasons;

            residentSurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>();
            residentSurveyorSorts.Add(new ResidentSurveyorSortModel { NgsResidentSurveyorSortId = "101", NgsResidentId = "1", EventId = App.EventId, StaffId = "RWEST", StaffSortValue = 2 });
            newResident.SurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>(residentSurveyorSorts);

            residentAreas = new System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel>();
            // Resident "3" shares CA004 with resident "1", which gives the Abuse group two
            // members.
            residentAreas.Add(new ResidentTriggeredCareAreaModel { CareAreaId = "CA004", Description = "Abuse" });
            newResident.CareAreas = residentAreas;
            residents.Add(newResident);

            // Each group holds the residents whose CareAreas contain its id: CA004 gets residents
            // "1" and "3", CA035 gets resident "2".
            caresidents = new List<CareAreaResidentsModel>();
            // The dates are parsed with the invariant culture, so the string is read as
            // month/day/year on any machine. GetSampleMenuForEvent follows the list order set
            // here, not SortOrder.
            caresidents.Add(new CareAreaResidentsModel
            {
                NgsDefinitionCareAreaId = "01A3A071-B66E-4BD9-9902-ED6F77761AC3",
                VersionNum = 1,
                CareAreaId = "CA004",
                Description = "Abuse",
                ShortDescription = "Abuse",
                SortOrder = 4,
                ResidentModels = new System.Collections.ObjectModel.ObservableCollection<ResidentModel>(residents.FindAll(p => p.CareAreas.Where(q => q.CareAreaId == "CA004").ToList().Count > 0)),
                RevisionNum = 0,
                CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
                LastUpdatedBy = "ZALLENIX",
            });
            // The Dialysis group filters on "CA035", so it shows the same resident as Smoking.
            caresidents.Add(new CareAreaResidentsModel
            {
                NgsDefinitionCareAreaId = "0FA37773-FD6B-48AB-A61E-AA17893396BC",
                VersionNum = 1,
                CareAreaId = "CA032",
                Description = "Dialysis",
                ShortDescription = "Dialysis",
                SortOrder = 32,
                ResidentModels = new System.Collections.ObjectModel.ObservableCollection<ResidentModel>(residents.FindAll(p => p.CareAreas.Where(q => q.CareAreaId == "CA035").ToList().Count > 0)),
                RevisionNum = 0,
                CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
                LastUpdatedBy = "ZALLENIX",
            });
            caresidents.Add(new CareAreaResidentsModel
            {
                NgsDefinitionCareAreaId = "04863A35-B3D3-43AA-B466-FACBAFBF6DA2",
                VersionNum = 1,
                CareAreaId = "CA035",
                Description = "Smoking",
                ShortDescription = "Smoking",
                SortOrder = 35,
                ResidentModels = new System.Collections.ObjectModel.ObservableCollection<ResidentModel>(residents.FindAll(p => p.CareAreas.Where(q => q.CareAreaId == "CA035").ToList().Count > 0)),
                RevisionNum = 0,
                CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM", System.Globalization.CultureInfo.InvariantCulture),
                LastUpdatedBy = "ZALLENIX",
            });
        }

        #endregion
    }
}
