/*
 * Builds one in-memory sample resident with a single pressure-ulcer investigation and hands it
 * back from GetInvestigationsByResident, which is the only query here that returns data. The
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
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Implements IInvestigateService over fixed sample data. Every member except
    /// GetInvestigationsByResident throws NotImplementedException, so callers may use only that one
    /// query.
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
            throw new NotImplementedException();
        }

        public List<InvestigateAssignModel> GetInvestigationAssignments(string inEventId)
        {
            throw new NotImplementedException();
        }

        public int GetCountOfInvestigationComplaintsForEventAndResident(string inEventId, string inResidentId)
        {
            throw new NotImplementedException();
        }

        public string GetInvestigationNotes(string inInvestigateID, string inResidentID)
        {
            throw new NotImplementedException();
        }

        public InvestigateModel RefreshInvestigationCompletion(InvestigateModel ioInvest)
        {
            throw new NotImplementedException();
        }
        
        public Dictionary<string, Dictionary<string, string>> GetAllCitedTags(string inEventID)
        {
            throw new NotImplementedException();
        }

        public InvestigateModel GetInvestigationCEs(InvestigateModel ioInvest)
        {
            throw new NotImplementedException();
        }

        public List<ResidentGroupModel> GetAbsentInvestigationsByResident(string inEventId, string inResidentId)
        {
            throw new NotImplementedException();
        }

        public List<InvestigationGroupModel> GetAbsentInvestigationsByInvestId(string inEventId, string inInvstId)
        {
            throw new NotImplementedException();
        }

        public InvestigateModel SetInvestigationCompletionSwitch(string inEventId, string inInvstId, string inResidentId, string inStaffId, string inCompletionSwitch)
        {
            throw new NotImplementedException();
        }

        public InvestigateModel.Response SaveInvestigationCEResponse(InvestigateModel.Probe ioProbe, InvestigateModel.Response inResponse, List<InvestigateModel.Probe> outUpdatedProbes)
        {
            throw new NotImplementedException();
        }

        public InvestigateModel.Response.Tag SaveInvestigationResponseTags(InvestigateModel.Probe ioProbe, InvestigateModel.Response.Tag inNgsResponseTag)
        {
            throw new NotImplementedException();
        }

        public ObservableCollection<Surveyor> SaveInvestigationAssignedSurveyors(string inEventId, string inInvstId, string inResidentId, List<string> inStaffIds)
        {
            throw new NotImplementedException();
        }

        public bool SaveInvestigationResidentNotes(InvestigateModel inInvest, string inStaffId)
        {
            throw new NotImplementedException();
        }

        public string TriggerInvestigations(string inEventId)
        {
            throw new NotImplementedException();
        }

        public string TriggerClosedRecordInvestigations(string inEventId)
        {
            throw new NotImplementedException();
        }

        public InvestigateModel AddInvestigation(string inEventId, string inInvstId, string inResidentId, string inStaffId, bool isComplaint)
        {
            throw new NotImplementedException();
        }

        public string RemoveInvestigation(string inEventId, string inInvstId, string inResidentId, string inStaffId, string inDeletionReason)
        {
            throw new NotImplementedException();
        }

        public string SaveSurveyor(Surveyor inSrvyr)
        {
            throw new NotImplementedException();
        }

        public string SaveCENotes(InvestigateModel.Probe inProbe)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        public List<InvestigationGroupModel> GetInvestigationsByInvestId(string inEventId)
        {
            throw new NotImplementedException();
        }

        public Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse MoveInvestigationResponses(string sourceResidentID, string destinationResidentID, string investID)
        {
            throw new NotImplementedException();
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
            instructions.Add(new InvestigateModel.Instruction { Title = "Observations", Instructions = "http://schemas.microsoft.com/winfx/2006/xaml/presentation'><List><ListItem><Paragraph>Observe wound care and assess the wound (observe as soon as possible)</Paragraph></ListItem><ListItem><Paragraph>How are care planned interventions being implemented?</Paragraph></ListItem><ListItem><Paragraph>How are staff following the care plan?</Paragraph></ListItem></List></Section>" });
            instructions.Add(new InvestigateModel.Instruction { Title = "Resident or Resident Representative Interview", Instructions = "http://schemas.microsoft.com/winfx/2006/xaml/presentation'<List><ListItem><Paragraph>Did your wound develop in the facility?  If so, do you know how it occurred?</Paragraph></ListItem><ListItem><Paragraph>Has staff talked to you about your risk for the wound and how they plan to reduce the risk?</Paragraph></ListItem><ListItem><Paragraph>How are they treating your wound?</Paragraph></ListItem></List></Section>" });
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
                CreatedDate = DateTime.Parse("12/23/2016"),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = DateTime.Parse("12/23/2016"),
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
