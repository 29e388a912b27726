/*
 * Builds one in-memory sample resident with a single pressure-ulcer investigation and hands it
 * back from GetInvestigationsByResident and the other queries, which all read it. The
 * constructor runs Init once. Init first assembles the pieces: the resident, the pathway's extra
 * instructions, the assigned surveyor, the other considerations, and a probe with its answer group
 * and saved response. It then wraps them in one investigation and pairs that investigation with
 * the resident in a group. The event and staff identifiers are read from App at that moment, so
 * later changes to App are not reflected in the sample. Every call returns the same list instance,
 * so edits made by one caller are seen by the next.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Implements IInvestigateService over fixed sample data: queries read the sample, saves
    /// change it in memory.
    /// </summary>
    class InvestigateService : IInvestigateService
    {
        /// <summary>
        /// Holds the single resident group that GetInvestigationsByResident returns. It stays null
        /// until Init has run.
        /// </summary>
        private List<ResidentGroupModel> residentgroups;
        /// <summary>
        /// The same collection object becomes the group's Investigations, so adding to or removing
        /// from it changes what the group exposes.
        /// </summary>
        private ObservableCollection<InvestigateModel> investigations;
        public InvestigateService()
        {
            // Both fields must be filled before any method runs; without this call
            // GetInvestigationsByResident would return null.
            Init();
        }

        public InvestigateModel GetInvestigationDetail(InvestigateModel ioInvest)
        {
            var found = Find(ioInvest.InvestigateID, ioInvest.ResidentID);
            if (found != null && found != ioInvest)
            {
                ioInvest.InvestigativeDocumentation = found.InvestigativeDocumentation;
                ioInvest.StaffInvestigativeDocumentation = found.StaffInvestigativeDocumentation;
                ioInvest.AllInvestigativeDocumentation = found.AllInvestigativeDocumentation;
                ioInvest.InvestCompleted = found.InvestCompleted;
                ioInvest.Probes = found.Probes;
            }
            return ioInvest;
        }

        public List<InvestigateAssignModel> GetInvestigationAssignments(string inEventId)
        {
            var result = new List<InvestigateAssignModel>();
            foreach (var group in residentgroups)
                foreach (var invest in group.Investigations)
                    result.Add(new InvestigateAssignModel
                    {
                        EventID = invest.EventID,
                        NgsId = invest.NgsInvestigateId,
                        InvestigateID = invest.InvestigateID,
                        InvestigateName = invest.InvestigateName,
                        ResidentID = invest.ResidentID,
                        ResidentName = group.Resident.FullName,
                        InvestDeleted = invest.InvestDeleted,
                        Complaint = invest.Complaint,
                        AssignedSurveyors = invest.AssignedSurveyors
                    });
            return result;
        }

        public int GetCountOfInvestigationComplaintsForEventAndResident(string inEventId, string inResidentId)
        {
            return residentgroups.SelectMany(g => g.Investigations).Count(i => i.ResidentID == inResidentId && i.Complaint == 1);
        }

        public string GetInvestigationNotes(string inInvestigateID, string inResidentID)
        {
            return Find(inInvestigateID, inResidentID)?.AllInvestigativeDocumentation;
        }

        public InvestigateModel RefreshInvestigationCompletion(InvestigateModel ioInvest)
        {
            var found = Find(ioInvest.InvestigateID, ioInvest.ResidentID);
            if (found != null)
                ioInvest.InvestCompleted = found.InvestCompleted;
            return ioInvest;
        }
        
        public Dictionary<string, Dictionary<string, string>> GetAllCitedTags(string inEventID)
        {
            // Per resident-investigation key, each tag of the saved responses with its surveyor.
            var result = new Dictionary<string, Dictionary<string, string>>();
            foreach (var invest in residentgroups.SelectMany(g => g.Investigations))
            {
                var tags = new Dictionary<string, string>();
                foreach (var probe in invest.Probes)
                    foreach (var tag in probe.Response?.Tags ?? new ObservableCollection<InvestigateModel.Response.Tag>())
                        tags[tag.TagCD] = tag.StaffID;
                result[invest.ResidentID + "-" + invest.InvestigateID] = tags;
            }
            return result;
        }

        public InvestigateModel GetInvestigationCEs(InvestigateModel ioInvest)
        {
            var found = Find(ioInvest.InvestigateID, ioInvest.ResidentID);
            if (found != null)
                ioInvest.Probes = found.Probes;
            return ioInvest;
        }

        public List<ResidentGroupModel> GetAbsentInvestigationsByResident(string inEventId, string inResidentId)
        {
            // Every pathway of the sample is present: none is absent.
            return residentgroups.Where(g => g.Resident.NgsResidentId == inResidentId)
                .Select(g => new ResidentGroupModel { Resident = g.Resident, Investigations = new ObservableCollection<InvestigateModel>(g.Investigations.Where(i => i.InvestDeleted)) })
                .ToList();
        }

        public List<InvestigationGroupModel> GetAbsentInvestigationsByInvestId(string inEventId, string inInvstId)
        {
            return new List<InvestigationGroupModel> { Group(inInvstId, i => i.InvestDeleted) };
        }

        public InvestigateModel SetInvestigationCompletionSwitch(string inEventId, string inInvstId, string inResidentId, string inStaffId, string inCompletionSwitch)
        {
            var found = Find(inInvstId, inResidentId);
            if (found != null)
                found.InvestCompleted = "1" == inCompletionSwitch ? 1 : 0;
            return found;
        }

        public InvestigateModel.Response SaveInvestigationCEResponse(InvestigateModel.Probe ioProbe, InvestigateModel.Response inResponse, List<InvestigateModel.Probe> outUpdatedProbes)
        {
            ioProbe.Response = inResponse;
            ioProbe.HighestResponseCD = inResponse.ResponseCD;
            outUpdatedProbes?.Add(ioProbe);
            return inResponse;
        }

        public InvestigateModel.Response.Tag SaveInvestigationResponseTags(InvestigateModel.Probe ioProbe, InvestigateModel.Response.Tag inNgsResponseTag)
        {
            if (ioProbe.Response.Tags == null)
                ioProbe.Response.Tags = new ObservableCollection<InvestigateModel.Response.Tag>();
            if (!ioProbe.Response.Tags.Contains(inNgsResponseTag))
                ioProbe.Response.Tags.Add(inNgsResponseTag);
            ioProbe.HighestTags = ioProbe.Response.Tags;
            return inNgsResponseTag;
        }

        public ObservableCollection<Surveyor> SaveInvestigationAssignedSurveyors(string inEventId, string inInvstId, string inResidentId, List<string> inStaffIds)
        {
            var found = Find(inInvstId, inResidentId);
            var surveyors = new ObservableCollection<Surveyor>(inStaffIds.Select(id =>
                found?.AssignedSurveyors?.FirstOrDefault(sv => sv.SurveyorID == id)
                ?? new Surveyor { EventId = inEventId, InvestigateID = inInvstId, ResidentID = inResidentId, SurveyorID = id, SurveyorName = id, Notes = "" }));
            if (found != null)
                found.AssignedSurveyors = surveyors;
            return surveyors;
        }

        public bool SaveInvestigationResidentNotes(InvestigateModel inInvest, string inStaffId)
        {
            var found = Find(inInvest.InvestigateID, inInvest.ResidentID);
            if (found == null)
                return false;
            found.ResidentInfo = inInvest.ResidentInfo;
            return true;
        }

        public string TriggerInvestigations(string inEventId)
        {
            // Nothing to trigger in the sample data: success.
            return null;
        }

        public string TriggerClosedRecordInvestigations(string inEventId)
        {
            return null;
        }

        public InvestigateModel AddInvestigation(string inEventId, string inInvstId, string inResidentId, string inStaffId, bool isComplaint)
        {
            var found = Find(inInvstId, inResidentId);
            if (found != null)
            {
                found.InvestDeleted = false;
                return found;
            }
            var invest = new InvestigateModel
            {
                EventID = inEventId,
                InvestigateID = inInvstId,
                ResidentID = inResidentId,
                InvestigateName = inInvstId,
                Complaint = isComplaint ? 1 : 0,
                IsEnabled = true,
                AssignedSurveyors = new ObservableCollection<Surveyor> { new Surveyor { EventId = inEventId, InvestigateID = inInvstId, ResidentID = inResidentId, SurveyorID = inStaffId, SurveyorName = inStaffId, Notes = "" } },
                Probes = new ObservableCollection<InvestigateModel.Probe>()
            };
            var group = residentgroups.FirstOrDefault(g => g.Resident.NgsResidentId == inResidentId);
            (group?.Investigations ?? investigations).Add(invest);
            return invest;
        }

        public string RemoveInvestigation(string inEventId, string inInvstId, string inResidentId, string inStaffId, string inDeletionReason)
        {
            var found = Find(inInvstId, inResidentId);
            if (found == null)
                return "Investigation not found.";
            found.InvestDeleted = true;
            found.InvestDeletedRsn = inDeletionReason;
            return "";
        }

        public string SaveSurveyor(Surveyor inSrvyr)
        {
            var found = Find(inSrvyr.InvestigateID, inSrvyr.ResidentID);
            if (found == null)
                return inSrvyr.Notes;
            found.StaffInvestigativeDocumentation = inSrvyr.Notes;
            found.AllInvestigativeDocumentation = string.Join("\r\n", found.AssignedSurveyors.Where(sv => sv.SurveyorID != inSrvyr.SurveyorID).Select(sv => sv.Notes).Concat(new[] { inSrvyr.Notes }).Where(n => !string.IsNullOrEmpty(n)));
            return found.AllInvestigativeDocumentation;
        }

        public string SaveCENotes(InvestigateModel.Probe inProbe)
        {
            // A single surveyor's notes are all the notes there are.
            inProbe.StaffNotesHolder = inProbe.Notes;
            inProbe.AllSurveyorNotes = inProbe.Notes;
            return inProbe.AllSurveyorNotes;
        }

        /// <summary>
        /// Ignores inEventId and returns the shared list for any event, including a null or empty
        /// one.
        /// </summary>
        public List<ResidentGroupModel> GetInvestigationsByResident(string inEventId)
        {
            return residentgroups;
        }

        public ResidentGroupModel GetInvestigationForResident(string inEventId, string inResidentId)
        {
            return residentgroups.FirstOrDefault(g => g.Resident.NgsResidentId == inResidentId);
        }

        public List<InvestigationGroupModel> GetInvestigationsByInvestId(string inEventId)
        {
            return residentgroups.SelectMany(g => g.Investigations).Select(i => i.InvestigateID).Distinct()
                .Select(id => Group(id, i => !i.InvestDeleted)).ToList();
        }

        public Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse MoveInvestigationResponses(string sourceResidentID, string destinationResidentID, string investID)
        {
            var found = Find(investID, sourceResidentID);
            if (found != null)
                found.ResidentID = destinationResidentID;
            return new Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse();
        }

        /// <summary>The sample investigation of that pathway and resident, or null.</summary>
        private InvestigateModel Find(string inInvstId, string inResidentId)
        {
            return residentgroups.SelectMany(g => g.Investigations).FirstOrDefault(i => i.InvestigateID == inInvstId && i.ResidentID == inResidentId);
        }

        private InvestigationGroupModel Group(string inInvstId, Func<InvestigateModel, bool> inWhich)
        {
            var members = residentgroups.SelectMany(g => g.Investigations).Where(i => i.InvestigateID == inInvstId && inWhich(i)).ToList();
            return new InvestigationGroupModel
            {
                EventID = App.EventId,
                InvestigateID = inInvstId,
                InvestigateName = members.Select(i => i.InvestigateName).FirstOrDefault() ?? inInvstId,
                Investigations = new ObservableCollection<InvestigateModel>(members)
            };
        }

        /// <summary>
        /// Each region builds objects that a later initializer references, so the regions must keep
        /// this order. The probe needs the answer group and response, the investigation needs the
        /// probe and the other collections, and the group needs both the resident and the
        /// investigation list.
        /// </summary>
        private void Init()
        {
            #region Residents
            // The resident's NgsResidentId "1" matches the ResidentID "1" used below on the
            // surveyor, response, tag and investigation. These values must stay equal for the
            // pieces to describe the same person.
            var r1 = new InvestResidentModel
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
                DateOfAdmission = DateTime.Parse("1999-03-17"),
                OtherText = "",
                AssignedSurveyor = App.StaffId,
                InterviewCompleteSwitch = 1,
                ObservationsCompleteSwitch = 1,
                RecordreviewCompleteSwitch = 1,
                ResidentInterviewReasons = new ObservableCollection<ResidentInterviewReasonModel> { new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "102", NgsResidentId = "1", EventId = App.EventId, ReasonInterviewedCode = "03", ReasonOtherText = "" } }
            };
            #endregion 

            #region Instructions
            // Titled blocks of markup text that become the investigation's AdditionalInstructions,
            // one per section: observations first, then the interview.
            var instructions = new ObservableCollection<InvestigateModel.Instruction>();
            instructions.Add(new InvestigateModel.Instruction { Title = "Observations", Instructions = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph>Observe wound care and assess the wound (observe as soon as possible)</Paragraph></ListItem><ListItem><Paragraph>How are care planned interventions being implemented?</Paragraph></ListItem><ListItem><Paragraph>How are staff following the care plan?</Paragraph></ListItem></List></Section>" });
            instructions.Add(new InvestigateModel.Instruction { Title = "Resident or Resident Representative Interview", Instructions = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph>Did your wound develop in the facility?  If so, do you know how it occurred?</Paragraph></ListItem><ListItem><Paragraph>Has staff talked to you about your risk for the wound and how they plan to reduce the risk?</Paragraph></ListItem><ListItem><Paragraph>How are they treating your wound?</Paragraph></ListItem></List></Section>" });
            #endregion

            #region SurveyorList
            // A single surveyor marked as leader. InvestigateID "ULCER" and ResidentID "1" tie
            // this entry to the investigation built below, and SurveyorID "PDOE1" matches the
            // StaffID on the saved response and its tag.
            var surveyorlist = new ObservableCollection<Surveyor>();
            surveyorlist.Add(new Surveyor() { EventId = App.EventId, InvestigateID = "ULCER", ResidentID = "1", SurveyorID = "PDOE1", SurveyorName = "Doe, Pat(1)", IsLeader = true, Notes = "" });
            #endregion
            #region OtherConsiderations
            // Two considerations, both with Type "T" and an empty Value, so no consideration
            // starts with content.
            var otherConsiderations = new ObservableCollection<InvestigateModel.OtherConsideration>();
            otherConsiderations.Add(new InvestigateModel.OtherConsideration { Title = "Abuse", Type = "T", Value = "" });
            otherConsiderations.Add(new InvestigateModel.OtherConsideration { Title = "Choices", Type = "T", Value = "" });
            #endregion

            #region Response
            // Tag code "0686" serves twice: the "No" answer lists it as required, and the saved
            // response's tag uses it as TagCD. The tag a sample answer requires is therefore
            // already present.
            var mytagcodes = new string[] { "0686" };
            var answergroup = new ObservableCollection<InvestigateModel.AnswerGroupItem>();
            // Two answers for probe "01". "Yes" has ItemValue "1", AnswerID "01" and needs no tag.
            // "No" has ItemValue "0", AnswerID "00", is required to carry a tag, and starts
            // checked. The checked answer's AnswerID "00" matches the response's ResponseCD "00".
            answergroup.Add(new InvestigateModel.AnswerGroupItem { InvestigateID = "ULCER", ProbeID = "01", AppGroupID = "CE01", DbGroupID = "1", AnswerID = "01", Label = "Yes", ItemValue = "1", IsChecked = false, TagRequired = false, IsEnabled = true });
            answergroup.Add(new InvestigateModel.AnswerGroupItem { InvestigateID = "ULCER", ProbeID = "01", AppGroupID = "CE02", DbGroupID = "1", AnswerID = "00", Label = "No", ItemValue = "0", IsChecked = true, TagRequired = true, TagList = mytagcodes, IsEnabled = true });
            // One tag for the saved response. Its ID "01-1-1" extends the response ID "01-1", and
            // it records ResponseCD "00" with tag "0686" at Severity 1.
            var nrtags = new ObservableCollection<InvestigateModel.Response.Tag>();
            nrtags.Add(new InvestigateModel.Response.Tag { NgsDefnInvestigateResponseTagID = "01-1-1", EventID = App.EventId, InvestigateID = "ULCER", ProbeID = "01", StaffID = "PDOE1", ResidentID = "1", ResponseCD = "00", TagCD = "0686", Severity = 1 });
            // The response recorded by staff "PDOE1" for probe "01". It is attached to the probe
            // as its Response, and it carries the tag collection built above.
            var nr = new InvestigateModel.Response
            {
                NgsDefnInvestigateResponseID = "01-1",
                InvestigateID = "ULCER",
                ProbeID = "01",
                EventID = App.EventId,
                ResidentID = "1",
                StaffID = "PDOE1",
                SurveyorName = "Doe, Pat(1)",
                ResponseCD = "00",
                MultiTag = "1",
                Tags = nrtags
            };           
            #endregion

            #region Probe
            // A single probe of Type 'Q'. Its OtherStaffResponses is null rather than empty, so
            // code that reads it must handle null. The aggregate response codes and note fields
            // start as empty strings.
            var probelist = new ObservableCollection<InvestigateModel.Probe>();
            probelist.Add(new InvestigateModel.Probe { InvestigateID = "ULCER", ProbeID = "01", Type = 'Q', Question = "1.\tDid the facility provide care and services to prevent the development of an avoidable pressure ulcer and/or to promote the healing of a pressure ulcer and/or to prevent or treat an infection?", Instructions = "http://schemas.microsoft.com/winfx/2006/xaml/presentation'><Paragraph>Insructions go here.</Paragraph></Section>", Response = nr, OtherStaffResponses = null, AnswerGroup = answergroup, HighestResponseCD = "", AllResponseCD = "", Notes = "", StaffNotesHolder = "", AllSurveyorNotes = "" });

            #endregion
            // Created only here, just before it is filled, and then shared with the resident
            // group.
            investigations = new ObservableCollection<InvestigateModel>();
            #region Investigation
            // The one investigation, "ULCER", for resident "1". It starts not completed
            // (InvestCompleted 0), not deleted, enabled, at revision 0. It links the instructions,
            // surveyors, considerations and probe collections built above by reference.
            investigations.Add(new InvestigateModel
            {
                NgsInvestigateId = "0F75BA3D-0C0D-4691-8229-F65CA3171983",
                EventID = App.EventId,
                InvestigateID = "ULCER",
                ResidentID = "1",
                InvestigateName = "Pressure Ulcer/Injury Critical Element Pathway",
                InvestCompleted = 0,
                TriggeredInvestReason = "",
                InvestDeleted = false,
                InvestDeletedRsn = "",
                Use = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><Paragraph>Use this pathway for a resident having, or at risk of developing, a pressure ulcer (PU) or pressure injury (PI) to determine if facility practices are in place to identify, evaluate, and intervene to prevent and/or heal pressure ulcers.</Paragraph></Section>",
                Instructions = "<Section xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'><Paragraph>Review the following in Advance to Guide Observations and Interviews:</Paragraph><List><ListItem>The most current comprehensive MDS/CAAs for Sections C - Cognitive Patterns, G – Functional Status, H – Bladder and Bowel, J – Health Conditions-Pain, K – Swallowing/Nutritional Status, M - Skin Conditions-(including history of a pressure ulcers or pressure injuries), and pressure relieving devices.</ListItem><ListItem>Physician’s orders (e.g., wound treatment) and treatment record (TAR).</ListItem><ListItem>Pertinent diagnoses.</ListItem><ListItem>Care plan (e.g., pressure relief devices, repositioning schedule, treatment, scheduled skin/wound inspection, or pressure ulcer or pressure injury history).</ListItem></List></Section>",
                AdditionalInstructions = instructions,
                AssignedSurveyors = surveyorlist,
                OtherConsiderations = otherConsiderations,
                InvestigativeDocumentation = "",
                StaffInvestigativeDocumentation = "",
                AllInvestigativeDocumentation = "",
                IsEnabled = true,
                Probes = probelist,
                RevisionNum = 0,
                CreatedDate = new DateTime(2016, 12, 23),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = new DateTime(2016, 12, 23),
                LastUpdatedBy = "ZALLENIX",
            }); 
            #endregion

            // One group pairs resident r1 with the shared investigations collection, so the
            // returned list always has exactly one entry.
            residentgroups = new List<ResidentGroupModel>();
            residentgroups.Add(new ResidentGroupModel { Resident = r1, Investigations = investigations });
        }
    }
}
