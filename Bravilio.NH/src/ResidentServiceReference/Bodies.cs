// Members of the resident port's data types and request/response bodies that ResidentService sends and reads (the classes are declared in Reference.cs and Generated.cs; the types marked new are only here).
namespace Bravilio.NH.ResidentServiceReference {

    public partial class Resident {
        
        private string ngsResidentIdField;
        
        private string eventIdField;
        
        private string lastNameField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private System.Nullable<System.DateTime> dateOfAdmissionField;
        
        private int investigateSwitchField;
        
        private int preInvestigateSwitchField;
        
        private string roomNumberField;
        
        private string interviewStatusField;
        
        private string initialPoolStatusField;
        
        private string bimsScoreField;
        
        private string otherTextField;
        
        private string assignedSurveyorField;
        
        private string assignedSurveyorDisplayField;
        
        private int surveyResidentNumField;
        
        private long mdsResidentNumField;
        
        private int offsiteSwitchField;
        
        private int interviewCompleteSwitchField;
        
        private int observationsCompleteSwitchField;
        
        private int recordreviewCompleteSwitchField;
        
        private bool representativeInterviewSwitchField;
        
        private string residentRepresentativeInfoField;
        
        private string includeInSampleField;
        
        private string includeInSampleOtherField;
        
        private string unnecMedSelectionProhibitionSwitchField;
        
        private string unnecMedSelectionSwitchField;
        
        private string unnecMedCalculationTextField;
        
        private int sampleSystemSelectedSwitchField;
        
        private string sampleSelectedReasonField;
        
        private string intakeResidentIdField;
        
        private int dischargeSwitchField;
        
        private string saNgsResidentIdField;
        
        private string saInitialPoolStatusField;
        
        private int saInvestigateSwitchField;
        
        private string saMissedField;
        
        private string onReportField;
        
        private string weightCalcTextField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        private ResidentCareArea[] careAreasField;
        
        private ResidentSampleArea[] sampleAreasField;
        
        private InterviewReason[] interviewReasonsField;
        
        private SurveyorSort[] surveyorSortsField;
        
        private Indicator[] indicatorsField;
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> dateOfAdmission {
            get {
                return this.dateOfAdmissionField;
            }
            set {
                this.dateOfAdmissionField = value;
            }
        }
        
        /// <remarks/>
        public int investigateSwitch {
            get {
                return this.investigateSwitchField;
            }
            set {
                this.investigateSwitchField = value;
            }
        }
        
        /// <remarks/>
        public int preInvestigateSwitch {
            get {
                return this.preInvestigateSwitchField;
            }
            set {
                this.preInvestigateSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string roomNumber {
            get {
                return this.roomNumberField;
            }
            set {
                this.roomNumberField = value;
            }
        }
        
        /// <remarks/>
        public string interviewStatus {
            get {
                return this.interviewStatusField;
            }
            set {
                this.interviewStatusField = value;
            }
        }
        
        /// <remarks/>
        public string initialPoolStatus {
            get {
                return this.initialPoolStatusField;
            }
            set {
                this.initialPoolStatusField = value;
            }
        }
        
        /// <remarks/>
        public string bimsScore {
            get {
                return this.bimsScoreField;
            }
            set {
                this.bimsScoreField = value;
            }
        }
        
        /// <remarks/>
        public string otherText {
            get {
                return this.otherTextField;
            }
            set {
                this.otherTextField = value;
            }
        }
        
        /// <remarks/>
        public string assignedSurveyor {
            get {
                return this.assignedSurveyorField;
            }
            set {
                this.assignedSurveyorField = value;
            }
        }
        
        /// <remarks/>
        public string assignedSurveyorDisplay {
            get {
                return this.assignedSurveyorDisplayField;
            }
            set {
                this.assignedSurveyorDisplayField = value;
            }
        }
        
        /// <remarks/>
        public int surveyResidentNum {
            get {
                return this.surveyResidentNumField;
            }
            set {
                this.surveyResidentNumField = value;
            }
        }
        
        /// <remarks/>
        public long mdsResidentNum {
            get {
                return this.mdsResidentNumField;
            }
            set {
                this.mdsResidentNumField = value;
            }
        }
        
        /// <remarks/>
        public int offsiteSwitch {
            get {
                return this.offsiteSwitchField;
            }
            set {
                this.offsiteSwitchField = value;
            }
        }
        
        /// <remarks/>
        public int interviewCompleteSwitch {
            get {
                return this.interviewCompleteSwitchField;
            }
            set {
                this.interviewCompleteSwitchField = value;
            }
        }
        
        /// <remarks/>
        public int observationsCompleteSwitch {
            get {
                return this.observationsCompleteSwitchField;
            }
            set {
                this.observationsCompleteSwitchField = value;
            }
        }
        
        /// <remarks/>
        public int recordreviewCompleteSwitch {
            get {
                return this.recordreviewCompleteSwitchField;
            }
            set {
                this.recordreviewCompleteSwitchField = value;
            }
        }
        
        /// <remarks/>
        public bool representativeInterviewSwitch {
            get {
                return this.representativeInterviewSwitchField;
            }
            set {
                this.representativeInterviewSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string residentRepresentativeInfo {
            get {
                return this.residentRepresentativeInfoField;
            }
            set {
                this.residentRepresentativeInfoField = value;
            }
        }
        
        /// <remarks/>
        public string includeInSample {
            get {
                return this.includeInSampleField;
            }
            set {
                this.includeInSampleField = value;
            }
        }
        
        /// <remarks/>
        public string includeInSampleOther {
            get {
                return this.includeInSampleOtherField;
            }
            set {
                this.includeInSampleOtherField = value;
            }
        }
        
        /// <remarks/>
        public string unnecMedSelectionProhibitionSwitch {
            get {
                return this.unnecMedSelectionProhibitionSwitchField;
            }
            set {
                this.unnecMedSelectionProhibitionSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string unnecMedSelectionSwitch {
            get {
                return this.unnecMedSelectionSwitchField;
            }
            set {
                this.unnecMedSelectionSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string unnecMedCalculationText {
            get {
                return this.unnecMedCalculationTextField;
            }
            set {
                this.unnecMedCalculationTextField = value;
            }
        }
        
        /// <remarks/>
        public int sampleSystemSelectedSwitch {
            get {
                return this.sampleSystemSelectedSwitchField;
            }
            set {
                this.sampleSystemSelectedSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string sampleSelectedReason {
            get {
                return this.sampleSelectedReasonField;
            }
            set {
                this.sampleSelectedReasonField = value;
            }
        }
        
        /// <remarks/>
        public string intakeResidentId {
            get {
                return this.intakeResidentIdField;
            }
            set {
                this.intakeResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public int dischargeSwitch {
            get {
                return this.dischargeSwitchField;
            }
            set {
                this.dischargeSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string saNgsResidentId {
            get {
                return this.saNgsResidentIdField;
            }
            set {
                this.saNgsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string saInitialPoolStatus {
            get {
                return this.saInitialPoolStatusField;
            }
            set {
                this.saInitialPoolStatusField = value;
            }
        }
        
        /// <remarks/>
        public int saInvestigateSwitch {
            get {
                return this.saInvestigateSwitchField;
            }
            set {
                this.saInvestigateSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string saMissed {
            get {
                return this.saMissedField;
            }
            set {
                this.saMissedField = value;
            }
        }
        
        /// <remarks/>
        public string onReport {
            get {
                return this.onReportField;
            }
            set {
                this.onReportField = value;
            }
        }
        
        /// <remarks/>
        public string weightCalcText {
            get {
                return this.weightCalcTextField;
            }
            set {
                this.weightCalcTextField = value;
            }
        }
        
        /// <remarks/>
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        /// <remarks/>
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ResidentCareArea[] careAreas {
            get {
                return this.careAreasField;
            }
            set {
                this.careAreasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ResidentSampleArea[] sampleAreas {
            get {
                return this.sampleAreasField;
            }
            set {
                this.sampleAreasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public InterviewReason[] interviewReasons {
            get {
                return this.interviewReasonsField;
            }
            set {
                this.interviewReasonsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SurveyorSort[] surveyorSorts {
            get {
                return this.surveyorSortsField;
            }
            set {
                this.surveyorSortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Indicator[] indicators {
            get {
                return this.indicatorsField;
            }
            set {
                this.indicatorsField = value;
            }
        }
    }
    
    public partial class ClosedRecordResident {
        
        private string ngsResidentIdField;
        
        private string eventIdField;
        
        private string lastNameField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private int surveyResidentNumField;
        
        private long mdsResidentNumField;
        
        private int closedRecordSelectedSwitchField;
        
        private string closedRecordReviewCodeField;
        
        private int sampleSystemSelectedSwitchField;
        
        private string closedRecordSelectedReasonField;
        
        private int offsiteSwitchField;
        
        private string intakeResidentIdField;
        
        private string onReportField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        private InterviewReason[] interviewReasonsField;
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        public int surveyResidentNum {
            get {
                return this.surveyResidentNumField;
            }
            set {
                this.surveyResidentNumField = value;
            }
        }
        
        /// <remarks/>
        public long mdsResidentNum {
            get {
                return this.mdsResidentNumField;
            }
            set {
                this.mdsResidentNumField = value;
            }
        }
        
        /// <remarks/>
        public int closedRecordSelectedSwitch {
            get {
                return this.closedRecordSelectedSwitchField;
            }
            set {
                this.closedRecordSelectedSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string closedRecordReviewCode {
            get {
                return this.closedRecordReviewCodeField;
            }
            set {
                this.closedRecordReviewCodeField = value;
            }
        }
        
        /// <remarks/>
        public int sampleSystemSelectedSwitch {
            get {
                return this.sampleSystemSelectedSwitchField;
            }
            set {
                this.sampleSystemSelectedSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string closedRecordSelectedReason {
            get {
                return this.closedRecordSelectedReasonField;
            }
            set {
                this.closedRecordSelectedReasonField = value;
            }
        }
        
        /// <remarks/>
        public int offsiteSwitch {
            get {
                return this.offsiteSwitchField;
            }
            set {
                this.offsiteSwitchField = value;
            }
        }
        
        /// <remarks/>
        public string intakeResidentId {
            get {
                return this.intakeResidentIdField;
            }
            set {
                this.intakeResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string onReport {
            get {
                return this.onReportField;
            }
            set {
                this.onReportField = value;
            }
        }
        
        /// <remarks/>
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        /// <remarks/>
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public InterviewReason[] interviewReasons {
            get {
                return this.interviewReasonsField;
            }
            set {
                this.interviewReasonsField = value;
            }
        }
    }
    
    public partial class InterviewReason {
        
        private string ngsResidentInterviewReasonIdField;
        
        private string ngsResidentIdField;
        
        private string eventIdField;
        
        private string reasonInterviewedCodeField;
        
        private string reasonOtherTextField;
        
        private long revisionNumField;
        
        /// <remarks/>
        public string ngsResidentInterviewReasonId {
            get {
                return this.ngsResidentInterviewReasonIdField;
            }
            set {
                this.ngsResidentInterviewReasonIdField = value;
            }
        }
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public string reasonInterviewedCode {
            get {
                return this.reasonInterviewedCodeField;
            }
            set {
                this.reasonInterviewedCodeField = value;
            }
        }
        
        /// <remarks/>
        public string reasonOtherText {
            get {
                return this.reasonOtherTextField;
            }
            set {
                this.reasonOtherTextField = value;
            }
        }
        
        /// <remarks/>
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
    }
    
    public partial class SampleMenuItem {
        
        private string menuIdField;
        
        private string menuTextField;
        
        private int numeratorField;
        
        private int denominatorField;
        
        private int ninumeratorField;
        
        private int nidenominatorField;
        
        private SampleMenuItem[] subMenuItemsField;
        
        /// <remarks/>
        public string menuId {
            get {
                return this.menuIdField;
            }
            set {
                this.menuIdField = value;
            }
        }
        
        /// <remarks/>
        public string menuText {
            get {
                return this.menuTextField;
            }
            set {
                this.menuTextField = value;
            }
        }
        
        /// <remarks/>
        public int numerator {
            get {
                return this.numeratorField;
            }
            set {
                this.numeratorField = value;
            }
        }
        
        /// <remarks/>
        public int denominator {
            get {
                return this.denominatorField;
            }
            set {
                this.denominatorField = value;
            }
        }
        
        /// <remarks/>
        public int ninumerator {
            get {
                return this.ninumeratorField;
            }
            set {
                this.ninumeratorField = value;
            }
        }
        
        /// <remarks/>
        public int nidenominator {
            get {
                return this.nidenominatorField;
            }
            set {
                this.nidenominatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SampleMenuItem[] subMenuItems {
            get {
                return this.subMenuItemsField;
            }
            set {
                this.subMenuItemsField = value;
            }
        }
    }
    
    public partial class SampleMenuMapItem {
        
        private string careAreaIdField;
        
        /// <remarks/>
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class ResidentCareArea {
        
        private string ngsResidentIdField;
        
        private string careAreaIdField;
        
        private string descriptionField;
        
        private string labelField;
        
        private ResidentCareAreaResponse[] interviewResponsesField;
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ResidentCareAreaResponse[] interviewResponses {
            get {
                return this.interviewResponsesField;
            }
            set {
                this.interviewResponsesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class ResidentSampleArea {
        
        private string ngsResidentIdField;
        
        private string careAreaIdField;
        
        private string careAreaTypeField;
        
        private string descriptionField;
        
        private string labelField;
        
        private ResidentCareAreaResponse[] sampleResponsesField;
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string careAreaType {
            get {
                return this.careAreaTypeField;
            }
            set {
                this.careAreaTypeField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ResidentCareAreaResponse[] sampleResponses {
            get {
                return this.sampleResponsesField;
            }
            set {
                this.sampleResponsesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class ResidentCareAreaResponse {
        
        private string ngsInterviewResponseIdField;
        
        private string ngsResidentIdField;
        
        private string eventIdField;
        
        private string careAreaIdField;
        
        private string careAreaTypeField;
        
        private string answerIdField;
        
        private string surveyorIdField;
        
        private string interviewTypeField;
        
        private string removedReasonCdField;
        
        private string presentDuringSASurveyField;
        
        /// <remarks/>
        public string ngsInterviewResponseId {
            get {
                return this.ngsInterviewResponseIdField;
            }
            set {
                this.ngsInterviewResponseIdField = value;
            }
        }
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string careAreaType {
            get {
                return this.careAreaTypeField;
            }
            set {
                this.careAreaTypeField = value;
            }
        }
        
        /// <remarks/>
        public string answerId {
            get {
                return this.answerIdField;
            }
            set {
                this.answerIdField = value;
            }
        }
        
        /// <remarks/>
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }
        
        /// <remarks/>
        public string interviewType {
            get {
                return this.interviewTypeField;
            }
            set {
                this.interviewTypeField = value;
            }
        }
        
        /// <remarks/>
        public string removedReasonCd {
            get {
                return this.removedReasonCdField;
            }
            set {
                this.removedReasonCdField = value;
            }
        }
        
        /// <remarks/>
        public string presentDuringSASurvey {
            get {
                return this.presentDuringSASurveyField;
            }
            set {
                this.presentDuringSASurveyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class SurveyorSort {
        
        private string ngsResidentSurveyorSortIdField;
        
        private string ngsResidentIdField;
        
        private string eventIdField;
        
        private string staffIdField;
        
        private int staffSortValueField;
        
        private long revisionNumField;
        
        /// <remarks/>
        public string ngsResidentSurveyorSortId {
            get {
                return this.ngsResidentSurveyorSortIdField;
            }
            set {
                this.ngsResidentSurveyorSortIdField = value;
            }
        }
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        public int staffSortValue {
            get {
                return this.staffSortValueField;
            }
            set {
                this.staffSortValueField = value;
            }
        }
        
        /// <remarks/>
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class SurveyorRemoved {
        
        private string ngsResidentSurveyorRemovedIdField;
        
        private string ngsResidentIdField;
        
        private string eventIdField;
        
        private string staffIdField;
        
        private string reasonRemovedCodeField;
        
        private string otherTextField;
        
        private long revisionNumField;
        
        /// <remarks/>
        public string ngsResidentSurveyorRemovedId {
            get {
                return this.ngsResidentSurveyorRemovedIdField;
            }
            set {
                this.ngsResidentSurveyorRemovedIdField = value;
            }
        }
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        public string reasonRemovedCode {
            get {
                return this.reasonRemovedCodeField;
            }
            set {
                this.reasonRemovedCodeField = value;
            }
        }
        
        /// <remarks/>
        public string otherText {
            get {
                return this.otherTextField;
            }
            set {
                this.otherTextField = value;
            }
        }
        
        /// <remarks/>
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class CareAreaRemoved {
        
        private string ngsResidentCareAreaRemovedIdField;
        
        private string ngsResidentIdField;
        
        private string eventIdField;
        
        private string careAreaIdField;
        
        private string reasonRemovedCodeField;
        
        private long revisionNumField;
        
        /// <remarks/>
        public string ngsResidentCareAreaRemovedId {
            get {
                return this.ngsResidentCareAreaRemovedIdField;
            }
            set {
                this.ngsResidentCareAreaRemovedIdField = value;
            }
        }
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string reasonRemovedCode {
            get {
                return this.reasonRemovedCodeField;
            }
            set {
                this.reasonRemovedCodeField = value;
            }
        }
        
        /// <remarks/>
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class Indicator {
        
        private string ngsMdsIndicatorIdField;
        
        private float versionNumField;
        
        private string definitionTypeField;
        
        private string definitionIdField;
        
        private string descriptionTextField;
        
        private string longDescriptionTextField;
        
        /// <remarks/>
        public string ngsMdsIndicatorId {
            get {
                return this.ngsMdsIndicatorIdField;
            }
            set {
                this.ngsMdsIndicatorIdField = value;
            }
        }
        
        /// <remarks/>
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }
        
        /// <remarks/>
        public string definitionType {
            get {
                return this.definitionTypeField;
            }
            set {
                this.definitionTypeField = value;
            }
        }
        
        /// <remarks/>
        public string definitionId {
            get {
                return this.definitionIdField;
            }
            set {
                this.definitionIdField = value;
            }
        }
        
        /// <remarks/>
        public string descriptionText {
            get {
                return this.descriptionTextField;
            }
            set {
                this.descriptionTextField = value;
            }
        }
        
        /// <remarks/>
        public string longDescriptionText {
            get {
                return this.longDescriptionTextField;
            }
            set {
                this.longDescriptionTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class CareAreaResidents {
        
        private string careAreaIdField;
        
        private string ngsDefinitionCareAreaIdField;
        
        private string descriptionField;
        
        private string shortDescriptionField;
        
        private int sortOrderField;
        
        private float versionNumField;
        
        private Resident[] residentsField;
        
        /// <remarks/>
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string ngsDefinitionCareAreaId {
            get {
                return this.ngsDefinitionCareAreaIdField;
            }
            set {
                this.ngsDefinitionCareAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string shortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public int sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        /// <remarks/>
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Resident[] residents {
            get {
                return this.residentsField;
            }
            set {
                this.residentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class SampleAreaResidents {
        
        private string careAreaIdField;
        
        private string careAreaTypeField;
        
        private string descriptionField;
        
        private string shortDescriptionField;
        
        private Resident[] residentsField;
        
        /// <remarks/>
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string careAreaType {
            get {
                return this.careAreaTypeField;
            }
            set {
                this.careAreaTypeField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string shortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Resident[] residents {
            get {
                return this.residentsField;
            }
            set {
                this.residentsField = value;
            }
        }
    }
    
    public partial class GetResidentResponse {
        
        private Resident residentField;
        
        private string errorMessageField;
        
        /// <remarks/>
        public Resident resident {
            get {
                return this.residentField;
            }
            set {
                this.residentField = value;
            }
        }
        
        /// <remarks/>
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    public partial class SaveResidentRequest {
        
        private Resident residentField;
        
        private bool deleteDataField;
        
        /// <remarks/>
        public Resident resident {
            get {
                return this.residentField;
            }
            set {
                this.residentField = value;
            }
        }
        
        /// <remarks/>
        public bool deleteData {
            get {
                return this.deleteDataField;
            }
            set {
                this.deleteDataField = value;
            }
        }
    }
    
    public partial class SaveResidentResponse {
        
        private Resident residentField;
        
        /// <remarks/>
        public Resident resident {
            get {
                return this.residentField;
            }
            set {
                this.residentField = value;
            }
        }
    }
    
    public partial class GetFacilityResidentForEventResponse {
        
        private string facilityResidentIdField;
        
        /// <remarks/>
        public string facilityResidentId {
            get {
                return this.facilityResidentIdField;
            }
            set {
                this.facilityResidentIdField = value;
            }
        }
    }
    
    public partial class GetResidentsForEventRequest {
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetResidentsForEventAndAssignedSurveyorRequest {
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetResidentsForEventAndInterviewReasonsRequest {
        
        private string EventKeyField;
        
        private string InterviewReasonsField;
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string InterviewReasons {
            get {
                return this.InterviewReasonsField;
            }
            set {
                this.InterviewReasonsField = value;
            }
        }
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetResidentsForEventAndInvestigateSwitchRequest {
        
        private string EventKeyField;
        
        private int InvestigateSwitchField;
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
        
        /// <remarks/>
        public int InvestigateSwitch {
            get {
                return this.InvestigateSwitchField;
            }
            set {
                this.InvestigateSwitchField = value;
            }
        }
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetSampleCandidatesForEventRequest {
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetClosedRecordCandidatesForEventRequest {
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetAllIncClosedResidentsForEventRequest {
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetCareAreaSampleCandidatesForEventRequest {
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetCareAreaSampleCandidatesForEventResponse {
        
        private SampleAreaResidents[] SampleAreaResidentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SampleAreaResidents[] SampleAreaResidents {
            get {
                return this.SampleAreaResidentsField;
            }
            set {
                this.SampleAreaResidentsField = value;
            }
        }
    }
    
    public partial class GetCareAreaResidentsForEventRequest {
        
        private bool IncludeFacilityField;
        
        /// <remarks/>
        public bool IncludeFacility {
            get {
                return this.IncludeFacilityField;
            }
            set {
                this.IncludeFacilityField = value;
            }
        }
    }
    
    public partial class GetCareAreaResidentsForEventResponse {
        
        private CareAreaResidents[] CareAreaResidentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CareAreaResidents[] CareAreaResidents {
            get {
                return this.CareAreaResidentsField;
            }
            set {
                this.CareAreaResidentsField = value;
            }
        }
    }
    
    public partial class GetCountOfResidentsforEventandInvestigateSwitchRequest {
        
        private int InvestigateSwitchField;
        
        /// <remarks/>
        public int InvestigateSwitch {
            get {
                return this.InvestigateSwitchField;
            }
            set {
                this.InvestigateSwitchField = value;
            }
        }
    }
    
    public partial class GetCountOfInitialPoolResidentsforEventAndStaffResponse {
        
        private int countOfInitialPoolResidentsField;
        
        /// <remarks/>
        public int countOfInitialPoolResidents {
            get {
                return this.countOfInitialPoolResidentsField;
            }
            set {
                this.countOfInitialPoolResidentsField = value;
            }
        }
    }
    
    public partial class GetSampleMenuItemResponse {
        
        private SampleMenuItem sampleMenuItemField;
        
        /// <remarks/>
        public SampleMenuItem sampleMenuItem {
            get {
                return this.sampleMenuItemField;
            }
            set {
                this.sampleMenuItemField = value;
            }
        }
    }
    
    public partial class MoveInterviewsAndSurveysToNewResidentRequest {
        
        private string[] InterviewTypesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] InterviewTypes {
            get {
                return this.InterviewTypesField;
            }
            set {
                this.InterviewTypesField = value;
            }
        }
    }
    
    public partial class MoveInterviewsAndSurveysToNewResidentResponse {
        
        private bool IsSuccessField;
        
        private string ErrorMessageField;
        
        /// <remarks/>
        public bool IsSuccess {
            get {
                return this.IsSuccessField;
            }
            set {
                this.IsSuccessField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                this.ErrorMessageField = value;
            }
        }
    }
    
    public partial class GetRoCompIPScreeningCriteriaForResidentAndEventResponse {
        
        private string screeningCriteriaField;
        
        /// <remarks/>
        public string screeningCriteria {
            get {
                return this.screeningCriteriaField;
            }
            set {
                this.screeningCriteriaField = value;
            }
        }
    }
    
    public partial class CalculateUnnecessaryMedicationsResponse {
        
        private string errorMessageField;
        
        /// <remarks/>
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    public partial class GetROTbpSANgsResidentIdRequest {
        
        private string EventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
    }
    
    public partial class GetROTbpSANgsResidentIdResponse {
        
        private string ngsResidentIdField;
        
        /// <remarks/>
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
    }
    
    public partial class CopySampleDocRequest {
        
        private string EventKeyField;
        
        private string ToCareAreaIdField;
        
        private string FromCareAreaIdField;
        
        private string SurveyorIdField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string ToCareAreaId {
            get {
                return this.ToCareAreaIdField;
            }
            set {
                this.ToCareAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string FromCareAreaId {
            get {
                return this.FromCareAreaIdField;
            }
            set {
                this.FromCareAreaIdField = value;
            }
        }
        
        /// <remarks/>
        public string SurveyorId {
            get {
                return this.SurveyorIdField;
            }
            set {
                this.SurveyorIdField = value;
            }
        }
    }
    
    public partial class CopySampleDocResponse {
        
        private bool successField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest {
        
        private string EventKeyField;
        
        private string CareAreaKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string CareAreaKey {
            get {
                return this.CareAreaKeyField;
            }
            set {
                this.CareAreaKeyField = value;
            }
        }
    }
    
    public partial class GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse {
        
        private string interviewDocField;
        
        /// <remarks/>
        public string interviewDoc {
            get {
                return this.interviewDocField;
            }
            set {
                this.interviewDocField = value;
            }
        }
    }
    
    public partial class SaveResidentInterviewReasonsRequest {
        
        private InterviewReason[] InterviewReasonsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public InterviewReason[] InterviewReasons {
            get {
                return this.InterviewReasonsField;
            }
            set {
                this.InterviewReasonsField = value;
            }
        }
    }
    
    public partial class SaveResidentInterviewReasonsResponse {
        
        private InterviewReason[] InterviewReasonsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public InterviewReason[] InterviewReasons {
            get {
                return this.InterviewReasonsField;
            }
            set {
                this.InterviewReasonsField = value;
            }
        }
    }
    
    public partial class SaveResidentSurveyorSortsRequest {
        
        private SurveyorSort[] SurveyorSortsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SurveyorSort[] SurveyorSorts {
            get {
                return this.SurveyorSortsField;
            }
            set {
                this.SurveyorSortsField = value;
            }
        }
    }
    
    public partial class SaveResidentSurveyorSortsResponse {
        
        private SurveyorSort[] SurveyorSortsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SurveyorSort[] SurveyorSorts {
            get {
                return this.SurveyorSortsField;
            }
            set {
                this.SurveyorSortsField = value;
            }
        }
    }
    
    public partial class SaveResidentSurveyorRemovedRequest {
        
        private SurveyorRemoved SurveyorRemovedField;
        
        /// <remarks/>
        public SurveyorRemoved SurveyorRemoved {
            get {
                return this.SurveyorRemovedField;
            }
            set {
                this.SurveyorRemovedField = value;
            }
        }
    }
    
    public partial class SaveResidentSurveyorRemovedResponse {
        
        private SurveyorRemoved SurveyorRemovedField;
        
        /// <remarks/>
        public SurveyorRemoved SurveyorRemoved {
            get {
                return this.SurveyorRemovedField;
            }
            set {
                this.SurveyorRemovedField = value;
            }
        }
    }
    
    public partial class SaveResidentCareAreaRemovedRequest {
        
        private CareAreaRemoved CareAreaRemovedField;
        
        /// <remarks/>
        public CareAreaRemoved CareAreaRemoved {
            get {
                return this.CareAreaRemovedField;
            }
            set {
                this.CareAreaRemovedField = value;
            }
        }
    }
    
    public partial class SaveResidentCareAreaRemovedResponse {
        
        private CareAreaRemoved CareAreaRemovedField;
        
        /// <remarks/>
        public CareAreaRemoved CareAreaRemoved {
            get {
                return this.CareAreaRemovedField;
            }
            set {
                this.CareAreaRemovedField = value;
            }
        }
    }
    
    public partial class SaveInterviewResponseRequest {
        
        private ResidentCareAreaResponse[] CareAreaResponsesField;
        
        private bool SkipRulesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ResidentCareAreaResponse[] CareAreaResponses {
            get {
                return this.CareAreaResponsesField;
            }
            set {
                this.CareAreaResponsesField = value;
            }
        }
        
        /// <remarks/>
        public bool SkipRules {
            get {
                return this.SkipRulesField;
            }
            set {
                this.SkipRulesField = value;
            }
        }
    }
    
    public partial class SaveClosedRecordResidentRequest {
        
        private ClosedRecordResident closedRecordResidentField;
        
        /// <remarks/>
        public ClosedRecordResident closedRecordResident {
            get {
                return this.closedRecordResidentField;
            }
            set {
                this.closedRecordResidentField = value;
            }
        }
    }
    
    public partial class SaveClosedRecordResidentResponse {
        
        private bool successField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class ProhibitResidentFromUnnecessaryMedicationsSelectionRequest {
        
        private string EventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
    }
    
    public partial class ProhibitResidentFromUnnecessaryMedicationsSelectionResponse {
        
        private string messageField;
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    public partial class AllowResidentInUnnecessaryMedicationsSelectionRequest {
        
        private string EventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
    }
    
    public partial class AllowResidentInUnnecessaryMedicationsSelectionResponse {
        
        private string messageField;
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    public partial class ResetSurveyorSortsForEventIdAndSurveyorIdRequest {
        
        private string EventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
    }
    
    public partial class GetSpecificResidentSurveyorRemovedRequest {
        
        private string EventKeyField;
        
        private string ResidentKeyField;
        
        private string StaffKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string ResidentKey {
            get {
                return this.ResidentKeyField;
            }
            set {
                this.ResidentKeyField = value;
            }
        }
        
        /// <remarks/>
        public string StaffKey {
            get {
                return this.StaffKeyField;
            }
            set {
                this.StaffKeyField = value;
            }
        }
    }
    
    public partial class GetSpecificResidentSurveyorRemovedResponse {
        
        private SurveyorRemoved SurveyorRemovedField;
        
        /// <remarks/>
        public SurveyorRemoved SurveyorRemoved {
            get {
                return this.SurveyorRemovedField;
            }
            set {
                this.SurveyorRemovedField = value;
            }
        }
    }
    
    public partial class GetSpecificResidentCareAreaRemovedRequest {
        
        private string EventKeyField;
        
        private string ResidentKeyField;
        
        private string CareAreaKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string ResidentKey {
            get {
                return this.ResidentKeyField;
            }
            set {
                this.ResidentKeyField = value;
            }
        }
        
        /// <remarks/>
        public string CareAreaKey {
            get {
                return this.CareAreaKeyField;
            }
            set {
                this.CareAreaKeyField = value;
            }
        }
    }
    
    public partial class GetSpecificResidentCareAreaRemovedResponse {
        
        private CareAreaRemoved CareAreaRemovedField;
        
        /// <remarks/>
        public CareAreaRemoved CareAreaRemoved {
            get {
                return this.CareAreaRemovedField;
            }
            set {
                this.CareAreaRemovedField = value;
            }
        }
    }
    
    public partial class ResetResidentCareAreaRemovedRequest {
        
        private CareAreaRemoved CareAreaRemovedField;
        
        /// <remarks/>
        public CareAreaRemoved CareAreaRemoved {
            get {
                return this.CareAreaRemovedField;
            }
            set {
                this.CareAreaRemovedField = value;
            }
        }
    }
    
    public partial class ResetResidentCareAreaRemovedResponse {
        
        private bool successField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class ResetResidentSurveyorRemovedRequest {
        
        private SurveyorRemoved SurveyorRemovedField;
        
        /// <remarks/>
        public SurveyorRemoved SurveyorRemoved {
            get {
                return this.SurveyorRemovedField;
            }
            set {
                this.SurveyorRemovedField = value;
            }
        }
    }
    
    public partial class ResetResidentSurveyorRemovedResponse {
        
        private bool successField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class ResidentHasInitialPoolDataRequest {
        
        private string EventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
    }
    
    public partial class ResidentHasInitialPoolDataResponse {
        
        private bool hasInitialPoolDataField;
        
        /// <remarks/>
        public bool hasInitialPoolData {
            get {
                return this.hasInitialPoolDataField;
            }
            set {
                this.hasInitialPoolDataField = value;
            }
        }
    }
    
    public partial class ClearIntakeResidentIdRequest {
        
        private string IntakeResidentIdField;
        
        private string IntakeIdField;
        
        private string[] TaskNamesField;
        
        /// <remarks/>
        public string IntakeResidentId {
            get {
                return this.IntakeResidentIdField;
            }
            set {
                this.IntakeResidentIdField = value;
            }
        }
        
        /// <remarks/>
        public string IntakeId {
            get {
                return this.IntakeIdField;
            }
            set {
                this.IntakeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] TaskNames {
            get {
                return this.TaskNamesField;
            }
            set {
                this.TaskNamesField = value;
            }
        }
    }
    
    public partial class ClearIntakeResidentIdResponse {
        
        private bool successField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class GetAreasNeededByEventIdRequest {
        
        private string EventKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
    }
    
    public partial class GetAreasNeededByEventIdResponse {
        
        private bool needsDialysisField;
        
        private bool needsHospiceField;
        
        private bool needsVentField;
        
        private int tbpFurtherInvestigateCountField;
        
        private int tbpNoIssueCountField;
        
        private int infectionTaskResidentsWithTBPNoIssueCountField;
        
        /// <remarks/>
        public bool needsDialysis {
            get {
                return this.needsDialysisField;
            }
            set {
                this.needsDialysisField = value;
            }
        }
        
        /// <remarks/>
        public bool needsHospice {
            get {
                return this.needsHospiceField;
            }
            set {
                this.needsHospiceField = value;
            }
        }
        
        /// <remarks/>
        public bool needsVent {
            get {
                return this.needsVentField;
            }
            set {
                this.needsVentField = value;
            }
        }
        
        /// <remarks/>
        public int tbpFurtherInvestigateCount {
            get {
                return this.tbpFurtherInvestigateCountField;
            }
            set {
                this.tbpFurtherInvestigateCountField = value;
            }
        }
        
        /// <remarks/>
        public int tbpNoIssueCount {
            get {
                return this.tbpNoIssueCountField;
            }
            set {
                this.tbpNoIssueCountField = value;
            }
        }
        
        /// <remarks/>
        public int infectionTaskResidentsWithTBPNoIssueCount {
            get {
                return this.infectionTaskResidentsWithTBPNoIssueCountField;
            }
            set {
                this.infectionTaskResidentsWithTBPNoIssueCountField = value;
            }
        }
    }
    
    public partial class GetInterviewDocumentsForAllResidentsByFacilityTaskRequest {
        
        private string FacilityTaskKeyField;
        
        /// <remarks/>
        public string FacilityTaskKey {
            get {
                return this.FacilityTaskKeyField;
            }
            set {
                this.FacilityTaskKeyField = value;
            }
        }
    }
    
    public partial class GetInterviewDocumentsForAllResidentsByFacilityTaskResponse {
        
        private string interviewDocField;
        
        /// <remarks/>
        public string interviewDoc {
            get {
                return this.interviewDocField;
            }
            set {
                this.interviewDocField = value;
            }
        }
    }
    
    public partial class GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest {
        
        private string EventKeyField;
        
        private string FacilityTaskKeyField;
        
        /// <remarks/>
        public string EventKey {
            get {
                return this.EventKeyField;
            }
            set {
                this.EventKeyField = value;
            }
        }
        
        /// <remarks/>
        public string FacilityTaskKey {
            get {
                return this.FacilityTaskKeyField;
            }
            set {
                this.FacilityTaskKeyField = value;
            }
        }
    }
    
    public partial class GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse {
        
        private string interviewDocField;
        
        /// <remarks/>
        public string interviewDoc {
            get {
                return this.interviewDocField;
            }
            set {
                this.interviewDocField = value;
            }
        }
    }
}
