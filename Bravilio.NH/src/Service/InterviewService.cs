/*
 * Converts between the interview web service's contracts and the application's care-area models,
 * and sends every read and save through one shared port client. Care-area definitions are fetched
 * on the first GetAllCareAreas call and kept in a list and a dictionary built from the same data.
 * GetAllCareAreasDict and GetCareAreaResponses depend on that first fetch. The save methods write
 * the server's returned copies back into the models they were given, so callers keep working with
 * the same objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.Model;
using Bravilio.NH.InterviewServiceReference;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Wraps one InterviewPortClient: the care-area definitions (read once and kept, since every
    /// CareAreaResponseModel looks its care area up by id), a resident's interview data for one
    /// interview mode, and the saves of answers, notes, RO comparisons and custom care areas.
    /// </summary>
    public partial class InterviewService : IInterviewService
    {
        /// <summary>
        /// Created by the field initializer and shared by every request this instance makes.
        /// </summary>
        private InterviewPortClient _m_interviewPortClient = new InterviewPortClient();

        /// <summary>
        /// Stays null until the first GetAllCareAreas call, and that null check alone decides
        /// whether to fetch. An empty server reply is therefore cached as an empty list and is not
        /// fetched again.
        /// </summary>
        private List<CareAreaModel> _m_careAreas;
        /// <summary>
        /// Built from the same list as _m_careAreas and keyed by CareAreaId, so both caches hold
        /// the same model objects.
        /// </summary>
        private Dictionary<string, CareAreaModel> _m_careAreasDict;

        #region Public API Methods

        public List<CareAreaModel> GetAllCareAreas()
        {
            if (_m_careAreas == null)
            {
                GetAllCareAreasRequest req = new GetAllCareAreasRequest();
                req.eventId = App.EventId;

                List<CareAreaModel> careAreas = new List<CareAreaModel>();
                CareArea[] resp = _m_interviewPortClient.GetAllCareAreas(req);
                if (resp != null)
                {
                    // Sorting happens before marshalling, so the cached list is already in
                    // sortOrder. OrderBy is stable, so care areas with equal sortOrder keep the
                    // server's order.
                    foreach (CareArea ca in resp.OrderBy(c => c.sortOrder))
                    {
                        careAreas.Add(Marshal(ca));
                    }
                }
                _m_careAreas = careAreas;
                // ToDictionary throws ArgumentException if two care areas share a CareAreaId.
                _m_careAreasDict = careAreas.ToDictionary(c => c.CareAreaId);
            }
            return _m_careAreas;
        }

        public Dictionary<string, CareAreaModel> GetAllCareAreasDict()
        {
            // Called only to make sure both caches are filled before the dictionary is returned.
            GetAllCareAreas();
            return _m_careAreasDict;
        }

        /// <summary>
        /// Unlike the care areas, the probe definitions are not cached: each call goes to the
        /// server and keeps the server's order.
        /// </summary>
        public List<CareAreaProbeModel> GetAllCareAreaProbes()
        {
            GetAllCareAreaProbesRequest req = new GetAllCareAreaProbesRequest();
            req.eventId = App.EventId;

            List<CareAreaProbeModel> probes = new List<CareAreaProbeModel>();
            CareAreaProbe[] resp = _m_interviewPortClient.GetAllCareAreaProbes(req);
            if (resp != null)
            {
                foreach (CareAreaProbe probe in resp)
                {
                    probes.Add(Marshal(probe));
                }
            }
            return probes;
        }

        public List<CareAreaResponseModel> GetCareAreaResponses(ResidentModel inResident, InterviewMode inInterviewMode, out bool inIsReadOnly, out CustomCareArea[] inCustomCareAreas)
        {
            GetInterviewDataForEventResidentUserAndInterviewModeRequest req = new GetInterviewDataForEventResidentUserAndInterviewModeRequest();
            req.eventId = App.EventId;
            req.ngsResidentId = inResident.NgsResidentId;
            req.surveyorId = App.StaffId;
            req.interviewMode = inInterviewMode;

            // The reply is read without a null check, so a null reply throws
            // NullReferenceException on the next line.
            GetInterviewDataForEventResidentUserAndInterviewModeResponse resp = _m_interviewPortClient.GetInterviewDataForEventResidentUserAndInterviewMode(req);
            inIsReadOnly = resp.interviewIsReadOnly;
            // A missing list becomes an empty array, so callers never receive null.
            inCustomCareAreas = resp.customCareAreaProbes ?? new CustomCareArea[] { };

            // One response model per care area the server sends, in the care areas' sort order.
            Dictionary<string, CareAreaModel> careAreas = GetAllCareAreasDict();
            List<CareAreaResponseModel> responses = new List<CareAreaResponseModel>();
            if (resp.interviewData != null)
            {
                // Data for a care area that is not among the cached definitions is dropped, which
                // keeps the dictionary lookups from throwing. For example, with A at sort 2 and B
                // at sort 1, a reply of A, B, C gives B then A.
                foreach (InterviewData data in resp.interviewData.Where(d => careAreas.ContainsKey(d.careAreaId)).OrderBy(d => careAreas[d.careAreaId].SortOrder))
                {
                    responses.Add(new CareAreaResponseModel(inInterviewMode, inResident, careAreas[data.careAreaId], data));
                }
            }
            return responses;
        }

        public List<CareAreaResponseModel> GetCareAreaResponses(ResidentModel inResident, InterviewMode inInterviewMode, out bool inIsReadOnly)
        {
            // For callers that do not need the custom care areas; that array is discarded.
            return GetCareAreaResponses(inResident, inInterviewMode, out inIsReadOnly, out CustomCareArea[] customCareAreas);
        }

        public long CountAllResponsesForResident(string ngsResidentId)
        {
            CountAllResponsesForResidentRequest req = new CountAllResponsesForResidentRequest();
            req.ngsResidentId = ngsResidentId;

            // Only the resident id is sent, with no event or surveyor, and the reply's count is
            // returned as is.
            return _m_interviewPortClient.CountAllResponsesForResident(req).count;
        }

        public void SaveCareArea(CareAreaResponseModel inCAResp)
        {
            // The care area's own data is its document: notes and the MDS discrepancy switch.
            SaveInterviewDocRequest req = new SaveInterviewDocRequest();
            // Only interviewDoc is sent; the rest of SOAPObject stays local.
            req.interviewDoc = inCAResp.SOAPObject.interviewDoc;

            SaveInterviewDocResponse resp = _m_interviewPortClient.SaveInterviewDoc(req);
            if (resp.interviewDoc != null)
            {
                // Replacing the document with the server's copy means the next save of this care
                // area sends the server's version of it.
                inCAResp.SOAPObject.interviewDoc = resp.interviewDoc;
            }
        }

        public bool SaveCareAreaProbe(CareAreaProbeResponseModel inProbe, Dictionary<string, InterviewData> outChangedResponses)
        {
            // Stays false when no answer has a SOAPObject, because then no call is made.
            bool ruleHit = false;

            // Every chosen answer of the probe (an answer holding its response record) is saved.
            foreach (CareAreaProbeResponseAnswerModel answer in inProbe.AnswerList.Where(a => a.SOAPObject != null))
            {
                InterviewResponse response = answer.SOAPObject;
                // Each ?? fills only a field that is still null. A response saved before keeps its
                // own ids, while a new one takes the event, resident, care area, interview type,
                // surveyor and answer from the current context.
                response.eventId = response.eventId ?? App.EventId;
                response.ngsResidentId = response.ngsResidentId ?? inProbe.Resident.NgsResidentId;
                response.careAreaId = response.careAreaId ?? inProbe.CareAreaID;
                response.interviewType = response.interviewType ?? inProbe.InterviewType;
                response.surveyorId = response.surveyorId ?? App.StaffId;
                response.answerId = response.answerId ?? answer.AnswerID;

                SaveInterviewResponseRequest req = new SaveInterviewResponseRequest();
                req.interviewResponse = response;

                // One call per chosen answer, in AnswerList order. If a call throws part way, the
                // answers before it are already saved and their SOAPObjects already replaced.
                SaveInterviewResponseResponse resp = _m_interviewPortClient.SaveInterviewResponse(req);
                if (resp.interviewResponse != null)
                {
                    answer.SOAPObject = resp.interviewResponse;
                }
                if (resp.roCompareResponse != null)
                {
                    inProbe.ROCompareResponseObject = resp.roCompareResponse;
                }
                // The rules may change other care areas' data: the caller rebinds them by id.
                if (resp.interviewData != null)
                {
                    foreach (InterviewData data in resp.interviewData)
                    {
                        // Keyed by careAreaId, so when several answers' replies change the same
                        // care area, the last reply's data is the one kept.
                        outChangedResponses[data.careAreaId] = data;
                    }
                }
                // A resident in the reply means the rules changed the resident's record.
                if (resp.resident != null)
                {
                    ruleHit = true;
                }
            }

            // Worked out from the local answers, not from the server: any answer holding a
            // SOAPObject counts, and an empty AnswerList gives false.
            inProbe.IsAnswered = inProbe.AnswerList.Any(a => a.SOAPObject != null);
            return ruleHit;
        }

        public bool SaveROCompare(InterviewROCompareResponse inResp)
        {
            SaveROCompareResponseRequest req = new SaveROCompareResponseRequest();
            req.roCompareResponse = inResp;

            SaveROCompareResponseResponse resp = _m_interviewPortClient.SaveROCompareResponse(req);
            // True when the server sends back a comparison with a different revisionNum, or sends
            // back a resident. For example, sending 3 and getting 4 gives true, and getting 3 with
            // no resident gives false. A null comparison gives false even when a resident came
            // back.
            bool changed = resp.roCompareResponse != null
                && (resp.roCompareResponse.revisionNum != inResp.revisionNum || resp.resident != null);
            if (resp.roCompareResponse != null)
            {
                // Copying the id and revision back means the next save of the same object sends
                // the server's current values.
                inResp.ngsInterviewROCompareResponseId = resp.roCompareResponse.ngsInterviewROCompareResponseId;
                inResp.revisionNum = resp.roCompareResponse.revisionNum;
            }
            return changed;
        }

        public bool AddCustomCareArea(ResidentModel inResident, CustomCareArea inCareArea)
        {
            AddCustomCareAreaProbeRequest req = new AddCustomCareAreaProbeRequest();
            req.eventId = App.EventId;
            req.ngsResidentId = inResident.NgsResidentId;
            req.careAreaId = inCareArea.careAreaId;
            req.interviewType = inCareArea.interviewType;
            req.surveyorId = App.StaffId;

            bool success = _m_interviewPortClient.AddCustomCareAreaProbe(req).success;
            // The flag changes only when the server reports success, so on failure the caller's
            // object stays as it was.
            if (success)
            {
                inCareArea.chosenCareAreaId = true;
            }
            return success;
        }

        public bool RemoveCustomCareArea(ResidentModel inResident, CustomCareArea inCareArea)
        {
            RemoveCustomCareAreaProbeRequest req = new RemoveCustomCareAreaProbeRequest();
            req.eventId = App.EventId;
            req.ngsResidentId = inResident.NgsResidentId;
            req.careAreaId = inCareArea.careAreaId;
            req.interviewType = inCareArea.interviewType;
            req.surveyorId = App.StaffId;

            bool success = _m_interviewPortClient.RemoveCustomCareAreaProbe(req).success;
            if (success)
            {
                // Mirrors AddCustomCareArea: the flag is cleared only after a successful removal.
                inCareArea.chosenCareAreaId = false;
            }
            return success;
        }

        #endregion

        #region Marshal

        /// <summary>
        /// Builds one definition model with its probes and indicators. Null arrays become empty
        /// collections, so consumers can iterate without null checks. Probes keep the server's
        /// order and are not sorted here.
        /// </summary>
        private CareAreaModel Marshal(CareArea inCareArea)
        {
            CareAreaModel model = new CareAreaModel();
            model.NgsDefinitionCareAreaId = inCareArea.ngsDefinitionCareAreaId;
            model.VersionNum = inCareArea.versionNum;
            model.CareAreaId = inCareArea.careAreaId;
            model.Description = inCareArea.description;
            model.ShortDescription = inCareArea.shortDescription;
            model.SortOrder = inCareArea.sortOrder;
            model.RevisionNum = inCareArea.revisionNum;

            model.CareAreaProbeModels = new List<CareAreaProbeModel>();
            if (inCareArea.careAreaProbes != null)
            {
                foreach (CareAreaProbe probe in inCareArea.careAreaProbes)
                {
                    model.CareAreaProbeModels.Add(Marshal(probe));
                }
            }

            model.MDSIndicators = new ObservableCollection<IndicatorModel>();
            if (inCareArea.indicators != null)
            {
                foreach (Indicator ind in inCareArea.indicators)
                {
                    model.MDSIndicators.Add(new IndicatorModel
                    {
                        NgsMdsIndicatorId = ind.ngsMdsIndicatorId,
                        VersionNum = ind.versionNum,
                        DefinitionType = ind.definitionType,
                        DefinitionId = ind.definitionId,
                        DescriptionText = ind.descriptionText,
                        LongDescriptionText = ind.longDescriptionText
                    });
                }
            }
            return model;
        }

        private CareAreaProbeModel Marshal(CareAreaProbe inProbe)
        {
            CareAreaProbeModel model = new CareAreaProbeModel();
            model.NgsDefinitionCareAreaProbeId = inProbe.ngsDefinitionCareAreaProbeId;
            model.VersionNum = inProbe.versionNum;
            model.CareAreaId = inProbe.careAreaId;
            model.InterviewType = inProbe.interviewType;
            model.ProbeText = inProbe.probeText;
            model.RevisionNum = inProbe.revisionNum;
            // A new list is built from the array, so adding to or removing from Answers leaves the
            // contract's array unchanged. A null potentialResponse gives an empty list.
            model.Answers = inProbe.potentialResponse != null ? new List<PotentialInterviewResponse>(inProbe.potentialResponse) : new List<PotentialInterviewResponse>();
            return model;
        }

        #endregion
    }
}
