/*
 * Moves resident data between the app's models and the resident web service, all through one port
 * client held by the instance. Each public method builds a request, takes the event key from its
 * argument or from the static App.EventId, and makes one call; SaveResidentCareAreas makes one
 * call per resident. Responses are turned into models by the private Marshal overloads, which C#
 * picks by argument type. Missing arrays in a response become empty lists or collections, so the
 * list methods do not hand back null. On the way out, several converters fill a missing event id
 * from App.EventId, and some fill a missing staff id from App.StaffId, so App must be set before
 * any save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.Model;
using Bravilio.NH.ResidentServiceReference;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Wraps one ResidentPortClient: residents of an event (lists, counts, samples), closed
    /// records, interview reasons, surveyor sorts and removals, care-area responses and the
    /// unnecessary-medication selection. The resident port names its ids as keys: the record a
    /// request is about travels in Key (its NGS id), the event in EventKey.
    /// </summary>
    public partial class ResidentService : IResidentService
    {
        /// <summary>
        /// Created with the instance and shared by every method below, so all calls from one
        /// ResidentService go over the same client in the order they are made.
        /// </summary>
        private ResidentPortClient _m_residentPortClient = new ResidentPortClient();

        #region Public API Methods

        /// <summary>
        /// The event always comes from App.EventId rather than from a parameter. The out value is
        /// never null: a missing server message becomes "". A response without a resident returns
        /// null, so callers must check both the result and the message.
        /// </summary>
        public ResidentModel GetResident(string inResidentInternalId, out string inErrorMessage)
        {
            GetResidentRequest req = new GetResidentRequest();
            req.Key = inResidentInternalId;
            req.EventKey = App.EventId;

            GetResidentResponse resp = _m_residentPortClient.GetResident(req);
            inErrorMessage = resp.errorMessage ?? "";
            return resp.resident != null ? Marshal(resp.resident) : null;
        }

        /// <summary>
        /// Reads and then replaces static App state. The current App.FacilityResidentId is sent as
        /// the facility key, and whatever the response carries then overwrites it. A second call
        /// therefore sends the value stored by the first.
        /// </summary>
        public void SetFacilityResidentId()
        {
            GetFacilityResidentForEventRequest req = new GetFacilityResidentForEventRequest();
            req.EventKey = App.EventId;
            req.Facilitykey = App.FacilityResidentId;

            App.FacilityResidentId = _m_residentPortClient.GetFacilityResidentForEvent(req).facilityResidentId;
        }

        /// <summary>
        /// Marshal(Resident[]) turns a missing array into an empty list, so a result of zero
        /// residents and an empty reply look the same. includeFacility is passed to the server
        /// unchanged and defaults to false.
        /// </summary>
        public List<ResidentModel> GetResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            GetResidentsForEventRequest req = new GetResidentsForEventRequest();
            req.EventKey = inEventId;
            req.IncludeFacility = includeFacility;

            return Marshal(_m_residentPortClient.GetResidentsForEvent(req));
        }

        /// <summary>
        /// Same shape as GetResidentsForEvent, with the surveyor id sent as SurveyorKey to narrow
        /// the list on the server side.
        /// </summary>
        public List<ResidentModel> GetResidentsForEventAndAssignedSurveyor(string inEventId, string inAssignedSurveyor, bool includeFacility = false)
        {
            GetResidentsForEventAndAssignedSurveyorRequest req = new GetResidentsForEventAndAssignedSurveyorRequest();
            req.EventKey = inEventId;
            req.SurveyorKey = inAssignedSurveyor;
            req.IncludeFacility = includeFacility;

            return Marshal(_m_residentPortClient.GetResidentsForEventAndAssignedSurveyor(req));
        }

        /// <summary>
        /// inInterviewReasons is sent as one string exactly as given; any format it carries is left
        /// to the server to read.
        /// </summary>
        public List<ResidentModel> GetResidentsForEventAndInterviewReasons(string inEventId, string inInterviewReasons, bool includeFacility = false)
        {
            GetResidentsForEventAndInterviewReasonsRequest req = new GetResidentsForEventAndInterviewReasonsRequest();
            req.EventKey = inEventId;
            req.InterviewReasons = inInterviewReasons;
            req.IncludeFacility = includeFacility;

            return Marshal(_m_residentPortClient.GetResidentsForEventAndInterviewReasons(req));
        }

        /// <summary>
        /// The count arrives as a number and is returned without any check or default.
        /// </summary>
        public long GetCountOfResidentsforEventandInvestigateSwitch(string inEventId, int inSwitchVal)
        {
            GetCountOfResidentsforEventandInvestigateSwitchRequest req = new GetCountOfResidentsforEventandInvestigateSwitchRequest();
            req.EventKey = inEventId;
            req.InvestigateSwitch = inSwitchVal;

            return _m_residentPortClient.GetCountOfResidentsforEventandInvestigateSwitch(req).countOfResidents;
        }

        /// <summary>
        /// Offsite and non-offsite counts are separate server calls; this method does not derive
        /// one from the other.
        /// </summary>
        public long GetCountOfOffsiteComplaintResidentsforEvent(string inEventId)
        {
            GetCountOfOffsiteComplaintResidentsforEventRequest req = new GetCountOfOffsiteComplaintResidentsforEventRequest();
            req.EventKey = inEventId;

            return _m_residentPortClient.GetCountOfOffsiteComplaintResidentsforEvent(req).countOfOffsiteComplaintResidents;
        }

        public long GetCountOfNonOffsiteComplaintResidentsforEvent(string inEventId)
        {
            GetCountOfNonOffsiteComplaintResidentsforEventRequest req = new GetCountOfNonOffsiteComplaintResidentsforEventRequest();
            req.EventKey = inEventId;

            return _m_residentPortClient.GetCountOfNonOffsiteComplaintResidentsforEvent(req).countOfNonOffsiteComplaintResidents;
        }

        /// <summary>
        /// Worked cases for the text reply: "12" gives 12; null, "" or "abc" give 0; so does a
        /// value beyond long.MaxValue, because TryParse fails on overflow instead of throwing.
        /// </summary>
        public long GetCountOfInitialPoolResidentsforEvent(string inEventId)
        {
            GetCountOfInitialPoolResidentsforEventRequest req = new GetCountOfInitialPoolResidentsforEventRequest();
            req.EventKey = inEventId;

            // This count comes as text; no number reads as none.
            long count;
            return long.TryParse(_m_residentPortClient.GetCountOfInitialPoolResidentsforEvent(req).countOfInitialPoolResidents, out count) ? count : 0;
        }

        /// <summary>
        /// The per-staff count field is returned as is, with no text parsing, unlike the event-wide
        /// count above.
        /// </summary>
        public long GetCountOfInitialPoolResidentsforEventAndStaff(string inEventId, string inAssignedSurveyor)
        {
            GetCountOfInitialPoolResidentsforEventAndStaffRequest req = new GetCountOfInitialPoolResidentsforEventAndStaffRequest();
            req.EventKey = inEventId;
            req.StaffKey = inAssignedSurveyor;

            return _m_residentPortClient.GetCountOfInitialPoolResidentsforEventAndStaff(req).countOfInitialPoolResidents;
        }

        public List<ResidentModel> GetResidentsForEventAndInvestigateSwitch(string inEventId, int inInvestigateSwitch, bool includeFacility = false)
        {
            GetResidentsForEventAndInvestigateSwitchRequest req = new GetResidentsForEventAndInvestigateSwitchRequest();
            req.EventKey = inEventId;
            req.InvestigateSwitch = inInvestigateSwitch;
            req.IncludeFacility = includeFacility;

            return Marshal(_m_residentPortClient.GetResidentsForEventAndInvestigateSwitch(req));
        }

        /// <summary>
        /// Same null-to-empty handling as the other resident lists, for the sample candidate call.
        /// </summary>
        public List<ResidentModel> GetSampleCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            GetSampleCandidatesForEventRequest req = new GetSampleCandidatesForEventRequest();
            req.EventKey = inEventId;
            req.IncludeFacility = includeFacility;

            return Marshal(_m_residentPortClient.GetSampleCandidatesForEvent(req));
        }

        /// <summary>
        /// A null reply becomes an empty list. Each item goes through Marshal(SampleMenuItem),
        /// which also converts its nested sub-menu items.
        /// </summary>
        public List<SampleMenuModel> GetSampleMenuForEvent(string inEventId)
        {
            GetSampleMenuForEventRequest req = new GetSampleMenuForEventRequest();
            req.EventKey = inEventId;

            return (_m_residentPortClient.GetSampleMenuForEvent(req) ?? new SampleMenuItem[] { }).Select(Marshal).ToList();
        }

        /// <summary>
        /// Returns null when the response has no item, and a converted model otherwise.
        /// </summary>
        public SampleMenuModel GetSampleMenuItem(string inEventId, string inMenuId)
        {
            GetSampleMenuItemRequest req = new GetSampleMenuItemRequest();
            req.EventKey = inEventId;
            req.SampleObjId = inMenuId;

            SampleMenuItem item = _m_residentPortClient.GetSampleMenuItem(req).sampleMenuItem;
            return item != null ? Marshal(item) : null;
        }

        /// <summary>
        /// Here Key carries the menu id and the event comes from App.EventId. Entries with a null
        /// care area id are skipped, and for a repeated id the first text wins: items (A,"x"),
        /// (A,"y"), (null,"z") give a map of A to "x".
        /// </summary>
        public Dictionary<string, string> GetSampleMenuMapForMenu(string inMenuId)
        {
            GetSampleMenuMapItemsRequest req = new GetSampleMenuMapItemsRequest();
            req.Key = inMenuId;
            req.EventKey = App.EventId;

            // The map names the care areas of the menu entry (callers test care area ids against it).
            Dictionary<string, string> map = new Dictionary<string, string>();
            foreach (SampleMenuMapItem item in _m_residentPortClient.GetSampleMenuMapItems(req) ?? new SampleMenuMapItem[] { })
            {
                if (item.careAreaId != null && !map.ContainsKey(item.careAreaId))
                {
                    map.Add(item.careAreaId, item.SampleTypeText);
                }
            }
            return map;
        }

        /// <summary>
        /// Fetches the full closed-record candidate list for the event, without the facility
        /// record, and returns the first entry whose NgsResidentId matches. It returns null when
        /// none matches, and every lookup costs a full list call.
        /// </summary>
        public ClosedRecordResidentModel GetClosedRecordCandidate(string inEventId, string inResidentId)
        {
            return GetClosedRecordCandidatesForEvent(inEventId).FirstOrDefault(r => r.NgsResidentId == inResidentId);
        }

        /// <summary>
        /// A missing reply becomes an empty list; each record is converted together with its
        /// interview reasons.
        /// </summary>
        public List<ClosedRecordResidentModel> GetClosedRecordCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            GetClosedRecordCandidatesForEventRequest req = new GetClosedRecordCandidatesForEventRequest();
            req.EventKey = inEventId;
            req.IncludeFacility = includeFacility;

            return (_m_residentPortClient.GetClosedRecordCandidatesForEvent(req) ?? new ClosedRecordResident[] { }).Select(Marshal).ToList();
        }

        /// <summary>
        /// Same conversion as the candidate list, for the call that includes closed residents.
        /// </summary>
        public List<ClosedRecordResidentModel> GetAllIncClosedResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            GetAllIncClosedResidentsForEventRequest req = new GetAllIncClosedResidentsForEventRequest();
            req.EventKey = inEventId;
            req.IncludeFacility = includeFacility;

            return (_m_residentPortClient.GetAllIncClosedResidentsForEvent(req) ?? new ClosedRecordResident[] { }).Select(Marshal).ToList();
        }

        /// <summary>
        /// The source resident travels in Key, the destination in NewResidentObjId, and the event
        /// comes from App.EventId. A null type list is sent as a null array. The raw response is
        /// returned for the caller to inspect.
        /// </summary>
        public MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewResponses(string sourceResidentID, string destinationResidentID, List<string> interviewTypes)
        {
            MoveInterviewsAndSurveysToNewResidentRequest req = new MoveInterviewsAndSurveysToNewResidentRequest();
            req.Key = sourceResidentID;
            req.EventObjId = App.EventId;
            req.NewResidentObjId = destinationResidentID;
            req.InterviewTypes = interviewTypes?.ToArray();

            return _m_residentPortClient.MoveInterviewsAndSurveysToNewResident(req);
        }

        /// <summary>
        /// Only the resident key is sent, with no event key. The raw service response is returned.
        /// </summary>
        public DeleteResidentResponse DeleteResident(string residentID)
        {
            DeleteResidentRequest req = new DeleteResidentRequest();
            req.Key = residentID;

            return _m_residentPortClient.DeleteResident(req);
        }

        /// <summary>
        /// Returns the screening criteria text exactly as the server sends it, null included.
        /// </summary>
        public string GetRoCompIPScreeningCriteriaForResidentAndEvent(string inEventId, string inResidentInternalId)
        {
            GetRoCompIPScreeningCriteriaForResidentAndEventRequest req = new GetRoCompIPScreeningCriteriaForResidentAndEventRequest();
            req.Key = inResidentInternalId;
            req.EventKey = inEventId;

            return _m_residentPortClient.GetRoCompIPScreeningCriteriaForResidentAndEvent(req).screeningCriteria;
        }

        /// <summary>
        /// Only the message is returned, with null mapped to "". An empty string is therefore what
        /// a caller sees when the server reports nothing.
        /// </summary>
        public string CalculateUnnecessaryMedications(string inEventId)
        {
            CalculateUnnecessaryMedicationsRequest req = new CalculateUnnecessaryMedicationsRequest();
            req.EventKey = inEventId;

            return _m_residentPortClient.CalculateUnnecessaryMedications(req).errorMessage ?? "";
        }

        /// <summary>
        /// The resident travels in ResidentKey here instead of Key; the text is returned
        /// unconverted.
        /// </summary>
        public string GetSurveyorRemovedTextforEventAndResident(string inEventId, string inResidentInternalId)
        {
            GetSurveyorRemovedTextforEventAndResidentRequest req = new GetSurveyorRemovedTextforEventAndResidentRequest();
            req.EventKey = inEventId;
            req.ResidentKey = inResidentInternalId;

            return _m_residentPortClient.GetSurveyorRemovedTextforEventAndResident(req).SurveyorRemovedText;
        }

        /// <summary>
        /// Returns the id the server gives for the event, with no conversion.
        /// </summary>
        public string GetROTbpSANgsResidentId(string inEventId)
        {
            GetROTbpSANgsResidentIdRequest req = new GetROTbpSANgsResidentIdRequest();
            req.EventKey = inEventId;

            return _m_residentPortClient.GetROTbpSANgsResidentId(req).ngsResidentId;
        }

        /// <summary>
        /// A null area list becomes an empty list. Each area's residents go through
        /// Marshal(Resident[]), so an area without residents gets an empty observable collection
        /// rather than null.
        /// </summary>
        public List<SampleAreaResidentsModel> GetCareAreaSampleCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            GetCareAreaSampleCandidatesForEventRequest req = new GetCareAreaSampleCandidatesForEventRequest();
            req.EventKey = inEventId;
            req.IncludeFacility = includeFacility;

            GetCareAreaSampleCandidatesForEventResponse resp = _m_residentPortClient.GetCareAreaSampleCandidatesForEvent(req);
            return (resp.SampleAreaResidents ?? new SampleAreaResidents[] { }).Select(a => new SampleAreaResidentsModel
            {
                CareAreaId = a.careAreaId,
                CareAreaType = a.careAreaType,
                Description = a.description,
                ShortDescription = a.shortDescription,
                ResidentModels = new ObservableCollection<ResidentModel>(Marshal(a.residents))
            }).ToList();
        }

        /// <summary>
        /// Returns only the success flag from the copy call; the source and target care area ids
        /// are sent as given.
        /// </summary>
        public bool copySampleDocForResidentCareArea(string inEventId, string inResidentID, string inToCareAreaId, string inFromCareAreaId, string inSurveyorId)
        {
            CopySampleDocRequest req = new CopySampleDocRequest();
            req.Key = inResidentID;
            req.EventKey = inEventId;
            req.ToCareAreaId = inToCareAreaId;
            req.FromCareAreaId = inFromCareAreaId;
            req.SurveyorId = inSurveyorId;

            return _m_residentPortClient.CopySampleDoc(req).success;
        }

        /// <summary>
        /// Same pattern as the sample-area call, adding the definition care area id, sort order and
        /// version number of each area.
        /// </summary>
        public List<CareAreaResidentsModel> GetCareAreaResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            GetCareAreaResidentsForEventRequest req = new GetCareAreaResidentsForEventRequest();
            req.EventKey = inEventId;
            req.IncludeFacility = includeFacility;

            GetCareAreaResidentsForEventResponse resp = _m_residentPortClient.GetCareAreaResidentsForEvent(req);
            return (resp.CareAreaResidents ?? new CareAreaResidents[] { }).Select(a => new CareAreaResidentsModel
            {
                CareAreaId = a.careAreaId,
                NgsDefinitionCareAreaId = a.ngsDefinitionCareAreaId,
                Description = a.description,
                ShortDescription = a.shortDescription,
                SortOrder = a.sortOrder,
                VersionNum = a.versionNum,
                ResidentModels = new ObservableCollection<ResidentModel>(Marshal(a.residents))
            }).ToList();
        }

        /// <summary>
        /// Marshal(ResidentModel) enumerates the model's nested collections without null checks, so
        /// CareAreas, SampleAreas, ResidentInterviewReasons, SurveyorSorts and MDSIndicators must
        /// all be set. When the reply holds a resident a new model is returned; otherwise the same
        /// instance comes back.
        /// </summary>
        public ResidentModel SaveResident(ResidentModel inResident, bool deleteData = false)
        {
            SaveResidentRequest req = new SaveResidentRequest();
            req.Key = inResident.NgsResidentId;
            req.resident = Marshal(inResident);
            req.deleteData = deleteData;

            SaveResidentResponse resp = _m_residentPortClient.SaveResident(req);
            return resp.resident != null ? Marshal(resp.resident) : inResident;
        }

        /// <summary>
        /// The input collection must not be null. The result is a new collection built from the
        /// reply, empty when the reply has none, and the models passed in are left as they were.
        /// </summary>
        public ObservableCollection<ResidentInterviewReasonModel> SaveResidentInterviewReasons(string inResidentInternalId, ObservableCollection<ResidentInterviewReasonModel> inResidentInterviewReasons)
        {
            SaveResidentInterviewReasonsRequest req = new SaveResidentInterviewReasonsRequest();
            req.Key = inResidentInternalId;
            req.InterviewReasons = inResidentInterviewReasons.Select(Marshal).ToArray();

            SaveResidentInterviewReasonsResponse resp = _m_residentPortClient.SaveResidentInterviewReasons(req);
            return new ObservableCollection<ResidentInterviewReasonModel>((resp.InterviewReasons ?? new InterviewReason[] { }).Select(Marshal));
        }

        /// <summary>
        /// The request's surveyor is always App.StaffId, and any sort without a StaffId is stamped
        /// with App.StaffId by its converter before sending.
        /// </summary>
        public ObservableCollection<ResidentSurveyorSortModel> SaveResidentSurveyorSorts(string inResidentInternalId, ObservableCollection<ResidentSurveyorSortModel> inResidentSurveyorSorts)
        {
            SaveResidentSurveyorSortsRequest req = new SaveResidentSurveyorSortsRequest();
            req.Key = inResidentInternalId;
            req.SurveyorId = App.StaffId;
            req.SurveyorSorts = inResidentSurveyorSorts.Select(Marshal).ToArray();

            SaveResidentSurveyorSortsResponse resp = _m_residentPortClient.SaveResidentSurveyorSorts(req);
            return new ObservableCollection<ResidentSurveyorSortModel>((resp.SurveyorSorts ?? new SurveyorSort[] { }).Select(Marshal));
        }

        /// <summary>
        /// EventObjId takes the model's EventId as it is, possibly null, while the converted copy
        /// falls back to App.EventId. A reply without a record returns the input instance.
        /// </summary>
        public ResidentSurveyorRemovedModel SaveResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved)
        {
            SaveResidentSurveyorRemovedRequest req = new SaveResidentSurveyorRemovedRequest();
            req.Key = inResidentSurveyorRemoved.NgsResidentId;
            req.EventObjId = inResidentSurveyorRemoved.EventId;
            req.SurveyorRemoved = Marshal(inResidentSurveyorRemoved);

            SurveyorRemoved saved = _m_residentPortClient.SaveResidentSurveyorRemoved(req).SurveyorRemoved;
            return saved != null ? Marshal(saved) : inResidentSurveyorRemoved;
        }

        /// <summary>
        /// Grouping uses each care area's NgsResidentId. For example, areas for R1, R1 and R2
        /// produce two requests, R1's carrying the responses of both its areas. An empty input
        /// sends nothing, and every InterviewResps must be non-null for SelectMany. Rules are never
        /// skipped on this path.
        /// </summary>
        public void SaveResidentCareAreas(ObservableCollection<ResidentTriggeredCareAreaModel> inCAResp)
        {
            // All responses of the given care areas, saved in one request per resident.
            foreach (var byResident in inCAResp.GroupBy(ca => ca.NgsResidentId))
            {
                SaveInterviewResponseRequest req = new SaveInterviewResponseRequest();
                req.Key = byResident.Key;
                req.CareAreaResponses = byResident.SelectMany(ca => ca.InterviewResps).Select(Marshal).ToArray();
                req.SkipRules = false;

                _m_residentPortClient.SaveInterviewResponse(req);
            }
        }

        /// <summary>
        /// Sends one response under its own resident id. skipRules is passed through; it is true
        /// only when the caller asks.
        /// </summary>
        public void SaveSingleCareAreasResponse(ResidentTriggeredCareAreaRespModel inCAResp, bool skipRules = false)
        {
            SaveInterviewResponseRequest req = new SaveInterviewResponseRequest();
            req.Key = inCAResp.NgsResidentId;
            req.CareAreaResponses = new ResidentCareAreaResponse[] { Marshal(inCAResp) };
            req.SkipRules = skipRules;

            _m_residentPortClient.SaveInterviewResponse(req);
        }

        /// <summary>
        /// The record's interview reasons are included through its converter; only the success flag
        /// is returned.
        /// </summary>
        public bool SaveClosedRecordResident(ClosedRecordResidentModel inResident)
        {
            SaveClosedRecordResidentRequest req = new SaveClosedRecordResidentRequest();
            req.Key = inResident.NgsResidentId;
            req.closedRecordResident = Marshal(inResident);

            return _m_residentPortClient.SaveClosedRecordResident(req).success;
        }

        /// <summary>
        /// When no surveyor is given, null is sent as OptionalSurveyorId, leaving the server to
        /// decide what that means.
        /// </summary>
        public string getInterviewDocForResidentCareArea(string inEventId, string inResidentID, string inCareAreaId, string inSurveyorId = null)
        {
            GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest req = new GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest();
            req.Key = inResidentID;
            req.EventKey = inEventId;
            req.CareAreaKey = inCareAreaId;
            req.OptionalSurveyorId = inSurveyorId;

            return _m_residentPortClient.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorId(req).interviewDoc;
        }

        /// <summary>
        /// The event falls back to App.EventId when the model has none. An empty or null message
        /// becomes null, so null is what callers see when there is no message.
        /// </summary>
        public string ProhibitResidentFromUnnecessaryMedicationsSelection(ResidentModel inResident)
        {
            ProhibitResidentFromUnnecessaryMedicationsSelectionRequest req = new ProhibitResidentFromUnnecessaryMedicationsSelectionRequest();
            req.Key = inResident.NgsResidentId;
            req.EventKey = inResident.EventId ?? App.EventId;

            string message = _m_residentPortClient.ProhibitResidentFromUnnecessaryMedicationsSelection(req).message;
            return string.IsNullOrEmpty(message) ? null : message;
        }

        /// <summary>
        /// Mirrors the prohibit call, with the same event fallback and the same
        /// empty-message-to-null rule.
        /// </summary>
        public string AllowResidentInUnnecessaryMedicationsSelection(ResidentModel inResident)
        {
            AllowResidentInUnnecessaryMedicationsSelectionRequest req = new AllowResidentInUnnecessaryMedicationsSelectionRequest();
            req.Key = inResident.NgsResidentId;
            req.EventKey = inResident.EventId ?? App.EventId;

            string message = _m_residentPortClient.AllowResidentInUnnecessaryMedicationsSelection(req).message;
            return string.IsNullOrEmpty(message) ? null : message;
        }

        /// <summary>
        /// Both keys come from static App state; nothing from the reply is used.
        /// </summary>
        public void ResetSurveyorSorts()
        {
            ResetSurveyorSortsForEventIdAndSurveyorIdRequest req = new ResetSurveyorSortsForEventIdAndSurveyorIdRequest();
            req.EventKey = App.EventId;
            req.SurveyorId = App.StaffId;

            _m_residentPortClient.ResetSurveyorSortsForEventIdAndSurveyorId(req);
        }

        /// <summary>
        /// Returns null when the reply holds no record.
        /// </summary>
        public ResidentSurveyorRemovedModel GetSpecificResidentSurveyorRemoved(string inResidentInternalId, string inEventId, string inSurveyorId)
        {
            GetSpecificResidentSurveyorRemovedRequest req = new GetSpecificResidentSurveyorRemovedRequest();
            req.ResidentKey = inResidentInternalId;
            req.EventKey = inEventId;
            req.StaffKey = inSurveyorId;

            SurveyorRemoved removed = _m_residentPortClient.GetSpecificResidentSurveyorRemoved(req).SurveyorRemoved;
            return removed != null ? Marshal(removed) : null;
        }

        /// <summary>
        /// Returns null when the reply holds no record.
        /// </summary>
        public ResidentCareAreaRemovedModel GetSpecificResidentCareAreaRemoved(string inResidentInternalId, string inEventId, string inCareAreaId)
        {
            GetSpecificResidentCareAreaRemovedRequest req = new GetSpecificResidentCareAreaRemovedRequest();
            req.ResidentKey = inResidentInternalId;
            req.EventKey = inEventId;
            req.CareAreaKey = inCareAreaId;

            CareAreaRemoved removed = _m_residentPortClient.GetSpecificResidentCareAreaRemoved(req).CareAreaRemoved;
            return removed != null ? Marshal(removed) : null;
        }

        /// <summary>
        /// The whole record is converted and sent; only the success flag is returned.
        /// </summary>
        public bool ResetResidentCareAreaRemoved(ResidentCareAreaRemovedModel inResidentCareAreaRemoved)
        {
            ResetResidentCareAreaRemovedRequest req = new ResetResidentCareAreaRemovedRequest();
            req.Key = inResidentCareAreaRemoved.NgsResidentId;
            req.CareAreaRemoved = Marshal(inResidentCareAreaRemoved);

            return _m_residentPortClient.ResetResidentCareAreaRemoved(req).success;
        }

        /// <summary>
        /// The passed model is returned in every case. When the server returns a record, only its
        /// id and revision number are copied onto it; every other field is left as the caller set
        /// it.
        /// </summary>
        public ResidentCareAreaRemovedModel SaveResidentCareAreaRemoved(ResidentCareAreaRemovedModel inResidentCareAreaRemoved)
        {
            SaveResidentCareAreaRemovedRequest req = new SaveResidentCareAreaRemovedRequest();
            req.Key = inResidentCareAreaRemoved.NgsResidentId;
            req.CareAreaRemoved = Marshal(inResidentCareAreaRemoved);

            CareAreaRemoved saved = _m_residentPortClient.SaveResidentCareAreaRemoved(req).CareAreaRemoved;
            if (saved != null)
            {
                // The model passed in is the one the screen observes: it takes the stored id.
                inResidentCareAreaRemoved.NgsResidentCareAreaRemovedId = saved.ngsResidentCareAreaRemovedId;
                inResidentCareAreaRemoved.RevisionNum = saved.revisionNum;
            }
            return inResidentCareAreaRemoved;
        }

        /// <summary>
        /// Mirrors the care-area reset call for the surveyor removal record.
        /// </summary>
        public bool ResetResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved)
        {
            ResetResidentSurveyorRemovedRequest req = new ResetResidentSurveyorRemovedRequest();
            req.Key = inResidentSurveyorRemoved.NgsResidentId;
            req.SurveyorRemoved = Marshal(inResidentSurveyorRemoved);

            return _m_residentPortClient.ResetResidentSurveyorRemoved(req).success;
        }

        /// <summary>
        /// Returns the server's flag as is.
        /// </summary>
        public bool ResidentHasInitialPoolData(string inResidentId, string inEventId)
        {
            ResidentHasInitialPoolDataRequest req = new ResidentHasInitialPoolDataRequest();
            req.Key = inResidentId;
            req.EventKey = inEventId;

            return _m_residentPortClient.ResidentHasInitialPoolData(req).hasInitialPoolData;
        }

        /// <summary>
        /// The event comes from App.EventId; a null task list is sent as a null array.
        /// </summary>
        public bool clearIntakeResidentId(string intakeResidentId, string intakeId, List<string> taskNames)
        {
            ClearIntakeResidentIdRequest req = new ClearIntakeResidentIdRequest();
            req.EventKey = App.EventId;
            req.IntakeResidentId = intakeResidentId;
            req.IntakeId = intakeId;
            req.TaskNames = taskNames?.ToArray();

            return _m_residentPortClient.ClearIntakeResidentId(req).success;
        }

        /// <summary>
        /// All six outputs are read from one reply, so they describe the same moment on the server.
        /// </summary>
        public void GetAreasNeededByEventId(string inEventId, out bool needsDialysis, out bool needsHospice, out bool needsVent, out int tbpFurtherInvestigateCount, out int tbpNoIssueCount, out int infectionTaskResidentsWithTBPNoIssueCount)
        {
            GetAreasNeededByEventIdRequest req = new GetAreasNeededByEventIdRequest();
            req.EventKey = inEventId;

            GetAreasNeededByEventIdResponse resp = _m_residentPortClient.GetAreasNeededByEventId(req);
            needsDialysis = resp.needsDialysis;
            needsHospice = resp.needsHospice;
            needsVent = resp.needsVent;
            tbpFurtherInvestigateCount = resp.tbpFurtherInvestigateCount;
            tbpNoIssueCount = resp.tbpNoIssueCount;
            infectionTaskResidentsWithTBPNoIssueCount = resp.infectionTaskResidentsWithTBPNoIssueCount;
        }

        #endregion

        #region Marshal

        /// <summary>
        /// The null-to-empty step means every list method built on this overload returns an empty
        /// list, never null, for a missing array.
        /// </summary>
        private List<ResidentModel> Marshal(Resident[] inResidents)
        {
            return (inResidents ?? new Resident[] { }).Select(Marshal).ToList();
        }

        /// <summary>
        /// OriginalInterviewStatus is seeded with the same value as InterviewStatus;
        /// Marshal(ResidentModel) later sends it in preference to InterviewStatus. Every nested
        /// array is null-checked, so the model's collections always exist. Interview responses go
        /// through the shared response converter, while sample responses are copied inline with
        /// their care area type, removal reason and SA presence flag.
        /// </summary>
        private ResidentModel Marshal(Resident src)
        {
            ResidentModel model = new ResidentModel();
            model.NgsResidentId = src.ngsResidentId;
            model.EventId = src.eventId;
            model.LastName = src.lastName;
            model.FirstName = src.firstName;
            model.MiddleName = src.middleName;
            model.DateOfAdmission = src.dateOfAdmission;
            model.InvestigateSwitch = src.investigateSwitch;
            model.PreInvestigateSwitch = src.preInvestigateSwitch;
            model.RoomNumber = src.roomNumber;
            model.InterviewStatus = src.interviewStatus;
            model.OriginalInterviewStatus = src.interviewStatus;
            model.BimsScore = src.bimsScore;
            model.OtherText = src.otherText;
            model.AssignedSurveyor = src.assignedSurveyor;
            model.AssignedSurveyorDisplay = src.assignedSurveyorDisplay;
            model.SurveyResidentNum = src.surveyResidentNum;
            model.MdsResidentNum = src.mdsResidentNum;
            model.OffsiteSwitch = src.offsiteSwitch;
            model.InterviewCompleteSwitch = src.interviewCompleteSwitch;
            model.ObservationsCompleteSwitch = src.observationsCompleteSwitch;
            model.RecordreviewCompleteSwitch = src.recordreviewCompleteSwitch;
            model.RepresentativeInterviewSwitch = src.representativeInterviewSwitch;
            model.ResidentRepresentativeInfo = src.residentRepresentativeInfo;
            model.IncludeInSample = src.includeInSample;
            model.IncludeInSampleOther = src.includeInSampleOther;
            model.UnnecMedSelectionProhibitionSwitch = src.unnecMedSelectionProhibitionSwitch;
            model.UnnecMedSelectionSwitch = src.unnecMedSelectionSwitch;
            model.UnnecMedCalculationText = src.unnecMedCalculationText;
            model.IntakeResidentId = src.intakeResidentId;
            model.DischargeSwitch = src.dischargeSwitch;
            model.SANgsResidentId = src.saNgsResidentId;
            model.SAInitialPoolStatus = src.saInitialPoolStatus;
            model.SaInvestigateSwitch = src.saInvestigateSwitch;
            model.SaMissed = src.saMissed;
            model.OnReport = src.onReport;
            model.WeightCalcText = src.weightCalcText;
            // Set after InitialPoolStatus, whose setter resets the sample switch.
            model.InitialPoolStatus = src.initialPoolStatus;
            model.SampleSystemSelectedSwitch = src.sampleSystemSelectedSwitch;
            model.SampleSelectedReason = src.sampleSelectedReason;
            model.RevisionNum = src.revisionNum;
            model.CreatedDate = src.createdDate;
            model.CreatedBy = src.createdBy;
            model.LastUpdatedDate = src.lastUpdatedDate;
            model.LastUpdatedBy = src.lastUpdatedBy;

            // Each care area keeps its own resident id, which SaveResidentCareAreas later groups
            // by.
            model.CareAreas = new ObservableCollection<ResidentTriggeredCareAreaModel>((src.careAreas ?? new ResidentCareArea[] { }).Select(ca => new ResidentTriggeredCareAreaModel
            {
                NgsResidentId = ca.ngsResidentId,
                CareAreaId = ca.careAreaId,
                Description = ca.description,
                Label = ca.label,
                InterviewResps = new ObservableCollection<ResidentTriggeredCareAreaRespModel>((ca.interviewResponses ?? new ResidentCareAreaResponse[] { }).Select(Marshal))
            }));
            model.SampleAreas = new ObservableCollection<ResidentTriggeredSampleAreaModel>((src.sampleAreas ?? new ResidentSampleArea[] { }).Select(sa => new ResidentTriggeredSampleAreaModel
            {
                NgsResidentId = sa.ngsResidentId,
                CareAreaId = sa.careAreaId,
                CareAreaType = sa.careAreaType,
                Description = sa.description,
                Label = sa.label,
                SampleResps = new ObservableCollection<ResidentTriggeredSampleAreaRespModel>((sa.sampleResponses ?? new ResidentCareAreaResponse[] { }).Select(r => new ResidentTriggeredSampleAreaRespModel
                {
                    NgsInterviewResponseId = r.ngsInterviewResponseId,
                    NgsResidentId = r.ngsResidentId,
                    EventId = r.eventId,
                    CareAreaId = r.careAreaId,
                    CareAreaType = r.careAreaType,
                    AnswerId = r.answerId,
                    RemovedReasonCd = r.removedReasonCd,
                    InterviewType = r.interviewType,
                    PresentDuringSASurvey = r.presentDuringSASurvey
                }))
            }));
            // Interview reasons and surveyor sorts reuse the single-item converters, so they
            // follow the same event and staff rules as the save methods.
            model.ResidentInterviewReasons = new ObservableCollection<ResidentInterviewReasonModel>((src.interviewReasons ?? new InterviewReason[] { }).Select(Marshal));
            model.SurveyorSorts = new ObservableCollection<ResidentSurveyorSortModel>((src.surveyorSorts ?? new SurveyorSort[] { }).Select(Marshal));
            model.MDSIndicators = new ObservableCollection<IndicatorModel>((src.indicators ?? new Indicator[] { }).Select(ind => new IndicatorModel
            {
                NgsMdsIndicatorId = ind.ngsMdsIndicatorId,
                VersionNum = ind.versionNum,
                DefinitionType = ind.definitionType,
                DefinitionId = ind.definitionId,
                DescriptionText = ind.descriptionText,
                LongDescriptionText = ind.longDescriptionText
            }));
            return model;
        }

        /// <summary>
        /// Worked case for the status: with OriginalInterviewStatus "A" and InterviewStatus "B",
        /// "A" is sent; with the original null, "B" is sent. The top-level collections are
        /// enumerated directly and must be non-null, while a null InterviewResps or SampleResps
        /// becomes a null array.
        /// </summary>
        private Resident Marshal(ResidentModel src)
        {
            return new Resident
            {
                ngsResidentId = src.NgsResidentId,
                eventId = src.EventId ?? App.EventId,
                lastName = src.LastName,
                firstName = src.FirstName,
                middleName = src.MiddleName,
                dateOfAdmission = src.DateOfAdmission,
                investigateSwitch = src.InvestigateSwitch,
                preInvestigateSwitch = src.PreInvestigateSwitch,
                roomNumber = src.RoomNumber,
                // The original status, not a display variant of it.
                interviewStatus = src.OriginalInterviewStatus ?? src.InterviewStatus,
                initialPoolStatus = src.InitialPoolStatus,
                bimsScore = src.BimsScore,
                otherText = src.OtherText,
                assignedSurveyor = src.AssignedSurveyor,
                assignedSurveyorDisplay = src.AssignedSurveyorDisplay,
                surveyResidentNum = src.SurveyResidentNum,
                mdsResidentNum = src.MdsResidentNum,
                offsiteSwitch = src.OffsiteSwitch,
                interviewCompleteSwitch = src.InterviewCompleteSwitch,
                observationsCompleteSwitch = src.ObservationsCompleteSwitch,
                recordreviewCompleteSwitch = src.RecordreviewCompleteSwitch,
                representativeInterviewSwitch = src.RepresentativeInterviewSwitch,
                residentRepresentativeInfo = src.ResidentRepresentativeInfo,
                includeInSample = src.IncludeInSample,
                includeInSampleOther = src.IncludeInSampleOther,
                unnecMedSelectionProhibitionSwitch = src.UnnecMedSelectionProhibitionSwitch,
                unnecMedSelectionSwitch = src.UnnecMedSelectionSwitch,
                unnecMedCalculationText = src.UnnecMedCalculationText,
                sampleSystemSelectedSwitch = src.SampleSystemSelectedSwitch,
                sampleSelectedReason = src.SampleSelectedReason,
                intakeResidentId = src.IntakeResidentId,
                dischargeSwitch = src.DischargeSwitch,
                saNgsResidentId = src.SANgsResidentId,
                saInitialPoolStatus = src.SAInitialPoolStatus,
                saInvestigateSwitch = src.SaInvestigateSwitch,
                saMissed = src.SaMissed,
                onReport = src.OnReport,
                weightCalcText = src.WeightCalcText,
                revisionNum = src.RevisionNum,
                createdDate = src.CreatedDate,
                createdBy = src.CreatedBy,
                lastUpdatedDate = src.LastUpdatedDate,
                lastUpdatedBy = src.LastUpdatedBy,
                careAreas = src.CareAreas.Select(ca => new ResidentCareArea
                {
                    ngsResidentId = ca.NgsResidentId,
                    careAreaId = ca.CareAreaId,
                    description = ca.Description,
                    label = ca.Label,
                    interviewResponses = ca.InterviewResps?.Select(Marshal).ToArray()
                }).ToArray(),
                sampleAreas = src.SampleAreas.Select(sa => new ResidentSampleArea
                {
                    ngsResidentId = sa.NgsResidentId,
                    careAreaId = sa.CareAreaId,
                    careAreaType = sa.CareAreaType,
                    description = sa.Description,
                    label = sa.Label,
                    sampleResponses = sa.SampleResps?.Select(r => new ResidentCareAreaResponse
                    {
                        ngsInterviewResponseId = r.NgsInterviewResponseId,
                        ngsResidentId = r.NgsResidentId,
                        eventId = r.EventId,
                        careAreaId = r.CareAreaId,
                        careAreaType = r.CareAreaType,
                        answerId = r.AnswerId,
                        removedReasonCd = r.RemovedReasonCd,
                        interviewType = r.InterviewType,
                        presentDuringSASurvey = r.PresentDuringSASurvey
                    }).ToArray()
                }).ToArray(),
                interviewReasons = src.ResidentInterviewReasons.Select(Marshal).ToArray(),
                surveyorSorts = src.SurveyorSorts.Select(Marshal).ToArray(),
                indicators = src.MDSIndicators.Select(ind => new Indicator
                {
                    ngsMdsIndicatorId = ind.NgsMdsIndicatorId,
                    versionNum = ind.VersionNum,
                    definitionType = ind.DefinitionType,
                    definitionId = ind.DefinitionId,
                    descriptionText = ind.DescriptionText,
                    longDescriptionText = ind.LongDescriptionText
                }).ToArray()
            };
        }

        /// <summary>
        /// Closed records carry only interview reasons as nested data; a null reason array becomes
        /// an empty collection.
        /// </summary>
        private ClosedRecordResidentModel Marshal(ClosedRecordResident src)
        {
            ClosedRecordResidentModel model = new ClosedRecordResidentModel();
            model.NgsResidentId = src.ngsResidentId;
            model.EventId = src.eventId;
            model.LastName = src.lastName;
            model.FirstName = src.firstName;
            model.MiddleName = src.middleName;
            model.SurveyResidentNum = src.surveyResidentNum;
            model.MdsResidentNum = src.mdsResidentNum;
            model.ClosedRecordSelectedSwitch = src.closedRecordSelectedSwitch;
            model.ClosedRecordReviewCode = src.closedRecordReviewCode;
            model.SampleSystemSelectedSwitch = src.sampleSystemSelectedSwitch;
            model.ClosedRecordSelectedReason = src.closedRecordSelectedReason;
            model.OffsiteSwitch = src.offsiteSwitch;
            model.IntakeResidentId = src.intakeResidentId;
            model.OnReport = src.onReport;
            model.RevisionNum = src.revisionNum;
            model.CreatedDate = src.createdDate;
            model.CreatedBy = src.createdBy;
            model.LastUpdatedDate = src.lastUpdatedDate;
            model.LastUpdatedBy = src.lastUpdatedBy;
            model.ResidentInterviewReasons = new ObservableCollection<ResidentInterviewReasonModel>((src.interviewReasons ?? new InterviewReason[] { }).Select(Marshal));
            return model;
        }

        /// <summary>
        /// A missing EventId falls back to App.EventId, and null interview reasons go out as a null
        /// array.
        /// </summary>
        private ClosedRecordResident Marshal(ClosedRecordResidentModel src)
        {
            return new ClosedRecordResident
            {
                ngsResidentId = src.NgsResidentId,
                eventId = src.EventId ?? App.EventId,
                lastName = src.LastName,
                firstName = src.FirstName,
                middleName = src.MiddleName,
                surveyResidentNum = src.SurveyResidentNum,
                mdsResidentNum = src.MdsResidentNum,
                closedRecordSelectedSwitch = src.ClosedRecordSelectedSwitch,
                closedRecordReviewCode = src.ClosedRecordReviewCode,
                sampleSystemSelectedSwitch = src.SampleSystemSelectedSwitch,
                closedRecordSelectedReason = src.ClosedRecordSelectedReason,
                offsiteSwitch = src.OffsiteSwitch,
                intakeResidentId = src.IntakeResidentId,
                onReport = src.OnReport,
                revisionNum = src.RevisionNum,
                createdDate = src.CreatedDate,
                createdBy = src.CreatedBy,
                lastUpdatedDate = src.LastUpdatedDate,
                lastUpdatedBy = src.LastUpdatedBy,
                interviewReasons = src.ResidentInterviewReasons?.Select(Marshal).ToArray()
            };
        }

        /// <summary>
        /// Copies the stored values without filling any defaults.
        /// </summary>
        private ResidentInterviewReasonModel Marshal(InterviewReason src)
        {
            return new ResidentInterviewReasonModel
            {
                NgsResidentInterviewReasonId = src.ngsResidentInterviewReasonId,
                NgsResidentId = src.ngsResidentId,
                EventId = src.eventId,
                ReasonInterviewedCode = src.reasonInterviewedCode,
                ReasonOtherText = src.reasonOtherText,
                RevisionNum = src.revisionNum
            };
        }

        /// <summary>
        /// A reason without an event is attributed to the current App.EventId.
        /// </summary>
        private InterviewReason Marshal(ResidentInterviewReasonModel src)
        {
            return new InterviewReason
            {
                ngsResidentInterviewReasonId = src.NgsResidentInterviewReasonId,
                ngsResidentId = src.NgsResidentId,
                eventId = src.EventId ?? App.EventId,
                reasonInterviewedCode = src.ReasonInterviewedCode,
                reasonOtherText = src.ReasonOtherText,
                revisionNum = src.RevisionNum
            };
        }

        /// <summary>
        /// Copies the stored values without filling any defaults.
        /// </summary>
        private ResidentSurveyorSortModel Marshal(SurveyorSort src)
        {
            return new ResidentSurveyorSortModel
            {
                NgsResidentSurveyorSortId = src.ngsResidentSurveyorSortId,
                NgsResidentId = src.ngsResidentId,
                EventId = src.eventId,
                StaffId = src.staffId,
                StaffSortValue = src.staffSortValue,
                RevisionNum = src.revisionNum
            };
        }

        /// <summary>
        /// Both the event id and the staff id fall back to App values, so a new sort is saved for
        /// the current user.
        /// </summary>
        private SurveyorSort Marshal(ResidentSurveyorSortModel src)
        {
            return new SurveyorSort
            {
                ngsResidentSurveyorSortId = src.NgsResidentSurveyorSortId,
                ngsResidentId = src.NgsResidentId,
                eventId = src.EventId ?? App.EventId,
                staffId = src.StaffId ?? App.StaffId,
                staffSortValue = src.StaffSortValue,
                revisionNum = src.RevisionNum
            };
        }

        /// <summary>
        /// Copies the stored values without filling any defaults.
        /// </summary>
        private ResidentSurveyorRemovedModel Marshal(SurveyorRemoved src)
        {
            return new ResidentSurveyorRemovedModel
            {
                NgsResidentSurveyorRemovedId = src.ngsResidentSurveyorRemovedId,
                NgsResidentId = src.ngsResidentId,
                EventId = src.eventId,
                StaffId = src.staffId,
                ReasonRemovedCode = src.reasonRemovedCode,
                OtherText = src.otherText,
                RevisionNum = src.revisionNum
            };
        }

        /// <summary>
        /// Only the event id has a fallback; a null StaffId is sent as null, unlike the sort
        /// converter.
        /// </summary>
        private SurveyorRemoved Marshal(ResidentSurveyorRemovedModel src)
        {
            return new SurveyorRemoved
            {
                ngsResidentSurveyorRemovedId = src.NgsResidentSurveyorRemovedId,
                ngsResidentId = src.NgsResidentId,
                eventId = src.EventId ?? App.EventId,
                staffId = src.StaffId,
                reasonRemovedCode = src.ReasonRemovedCode,
                otherText = src.OtherText,
                revisionNum = src.RevisionNum
            };
        }

        /// <summary>
        /// Copies the stored values without filling any defaults.
        /// </summary>
        private ResidentCareAreaRemovedModel Marshal(CareAreaRemoved src)
        {
            return new ResidentCareAreaRemovedModel
            {
                NgsResidentCareAreaRemovedId = src.ngsResidentCareAreaRemovedId,
                NgsResidentId = src.ngsResidentId,
                EventId = src.eventId,
                CareAreaId = src.careAreaId,
                ReasonRemovedCode = src.reasonRemovedCode,
                RevisionNum = src.revisionNum
            };
        }

        /// <summary>
        /// A missing event id is taken from App.EventId before sending.
        /// </summary>
        private CareAreaRemoved Marshal(ResidentCareAreaRemovedModel src)
        {
            return new CareAreaRemoved
            {
                ngsResidentCareAreaRemovedId = src.NgsResidentCareAreaRemovedId,
                ngsResidentId = src.NgsResidentId,
                eventId = src.EventId ?? App.EventId,
                careAreaId = src.CareAreaId,
                reasonRemovedCode = src.ReasonRemovedCode,
                revisionNum = src.RevisionNum
            };
        }

        /// <summary>
        /// Copies the id, answer, surveyor and interview type; it is the converter used for
        /// care-area interview responses.
        /// </summary>
        private ResidentTriggeredCareAreaRespModel Marshal(ResidentCareAreaResponse src)
        {
            return new ResidentTriggeredCareAreaRespModel
            {
                NgsInterviewResponseId = src.ngsInterviewResponseId,
                NgsResidentId = src.ngsResidentId,
                EventId = src.eventId,
                CareAreaId = src.careAreaId,
                AnswerId = src.answerId,
                SurveyorId = src.surveyorId,
                InterviewType = src.interviewType
            };
        }

        /// <summary>
        /// A response without a surveyor is attributed to App.StaffId, and one without an event to
        /// App.EventId.
        /// </summary>
        private ResidentCareAreaResponse Marshal(ResidentTriggeredCareAreaRespModel src)
        {
            return new ResidentCareAreaResponse
            {
                ngsInterviewResponseId = src.NgsInterviewResponseId,
                ngsResidentId = src.NgsResidentId,
                eventId = src.EventId ?? App.EventId,
                careAreaId = src.CareAreaId,
                answerId = src.AnswerId,
                surveyorId = src.SurveyorId ?? App.StaffId,
                interviewType = src.InterviewType
            };
        }

        /// <summary>
        /// Recurses through subMenuItems, turning null at any level into an empty list, so the
        /// depth of the result follows the server's data.
        /// </summary>
        private SampleMenuModel Marshal(SampleMenuItem src)
        {
            return new SampleMenuModel
            {
                MenuText = src.menuText,
                Numerator = src.numerator,
                Denominator = src.denominator,
                Ninumerator = src.ninumerator,
                Nidenominator = src.nidenominator,
                SubCareAreas = (src.subMenuItems ?? new SampleMenuItem[] { }).Select(Marshal).ToList()
            };
        }

        #endregion
    }
}
