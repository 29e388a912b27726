// Members of the facility-task port's data types and request/response bodies that FacilityTaskService sends and reads (the classes are declared in Generated.cs; the types marked new are only here).
namespace Bravilio.NH.FacilityTaskServiceReference {

    public partial class CurrentTag {
        
        private string taskIdField;
        
        private string reasonCdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string reasonCd {
            get {
                return this.reasonCdField;
            }
            set {
                this.reasonCdField = value;
            }
        }
    }
    
    public partial class FacilityTask {
        
        private string ngsFacilityTaskIdField;
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string taskNameField;
        
        private string taskCompletionSwitchField;
        
        private string complaintSwitchField;
        
        private string intakeIdListField;
        
        private string triggeredTaskReasonField;
        
        private string taskDeletedSwitchField;
        
        private string taskDeletedReasonField;
        
        private string primarySurveyorIdField;
        
        private short completionDayField;
        
        private bool hasTaskSpecificDataField;
        
        private bool hasResidentsField;
        
        private bool hasMatrixField;
        
        private bool hasLocalesField;
        
        private string useField;
        
        private string instructionsField;
        
        private string surveyorNotesField;
        
        private string allSurveyorsNotesField;
        
        private string errorRateLabelField;
        
        private long revisionNumField;
        
        private FacilityTaskSurveyor[] surveyorsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsFacilityTaskId {
            get {
                return this.ngsFacilityTaskIdField;
            }
            set {
                this.ngsFacilityTaskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string taskName {
            get {
                return this.taskNameField;
            }
            set {
                this.taskNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string taskCompletionSwitch {
            get {
                return this.taskCompletionSwitchField;
            }
            set {
                this.taskCompletionSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string complaintSwitch {
            get {
                return this.complaintSwitchField;
            }
            set {
                this.complaintSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string intakeIdList {
            get {
                return this.intakeIdListField;
            }
            set {
                this.intakeIdListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string triggeredTaskReason {
            get {
                return this.triggeredTaskReasonField;
            }
            set {
                this.triggeredTaskReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string taskDeletedSwitch {
            get {
                return this.taskDeletedSwitchField;
            }
            set {
                this.taskDeletedSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string taskDeletedReason {
            get {
                return this.taskDeletedReasonField;
            }
            set {
                this.taskDeletedReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string primarySurveyorId {
            get {
                return this.primarySurveyorIdField;
            }
            set {
                this.primarySurveyorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public short completionDay {
            get {
                return this.completionDayField;
            }
            set {
                this.completionDayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool hasTaskSpecificData {
            get {
                return this.hasTaskSpecificDataField;
            }
            set {
                this.hasTaskSpecificDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool hasResidents {
            get {
                return this.hasResidentsField;
            }
            set {
                this.hasResidentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool hasMatrix {
            get {
                return this.hasMatrixField;
            }
            set {
                this.hasMatrixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool hasLocales {
            get {
                return this.hasLocalesField;
            }
            set {
                this.hasLocalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string use {
            get {
                return this.useField;
            }
            set {
                this.useField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string surveyorNotes {
            get {
                return this.surveyorNotesField;
            }
            set {
                this.surveyorNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string allSurveyorsNotes {
            get {
                return this.allSurveyorsNotesField;
            }
            set {
                this.allSurveyorsNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string errorRateLabel {
            get {
                return this.errorRateLabelField;
            }
            set {
                this.errorRateLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        public FacilityTaskSurveyor[] surveyors {
            get {
                return this.surveyorsField;
            }
            set {
                this.surveyorsField = value;
            }
        }
    }
    
    public partial class FacilityTaskResident {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string ngsResidentIdField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string roomField;
        
        private int surveyResidentNumField;
        
        private System.Nullable<System.DateTime> admissionDateField;
        
        private string bimsScoreField;
        
        private string residentOtherTypeField;
        
        private string attribute2Field;
        
        private string attribute3Field;
        
        private string attribute4Field;
        
        private string attribute5Field;
        
        private int complaintField;
        
        private bool rocExistsInSAField;
        
        private string tagIdField;
        
        private string severityField;
        
        private string surveyorIdField;
        
        private long revisionNumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int surveyResidentNum {
            get {
                return this.surveyResidentNumField;
            }
            set {
                this.surveyResidentNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.Nullable<System.DateTime> admissionDate {
            get {
                return this.admissionDateField;
            }
            set {
                this.admissionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string bimsScore {
            get {
                return this.bimsScoreField;
            }
            set {
                this.bimsScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string residentOtherType {
            get {
                return this.residentOtherTypeField;
            }
            set {
                this.residentOtherTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string attribute2 {
            get {
                return this.attribute2Field;
            }
            set {
                this.attribute2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string attribute3 {
            get {
                return this.attribute3Field;
            }
            set {
                this.attribute3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string attribute4 {
            get {
                return this.attribute4Field;
            }
            set {
                this.attribute4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string attribute5 {
            get {
                return this.attribute5Field;
            }
            set {
                this.attribute5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int complaint {
            get {
                return this.complaintField;
            }
            set {
                this.complaintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool rocExistsInSA {
            get {
                return this.rocExistsInSAField;
            }
            set {
                this.rocExistsInSAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
    }
    
    public partial class FacilityTaskResidentToAddOrUpdate {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string ngsResidentIdField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string roomField;
        
        private int surveyResidentNumField;
        
        private System.Nullable<System.DateTime> admissionDateField;
        
        private string bimsScoreField;
        
        private string residentOtherTypeField;
        
        private string attribute2Field;
        
        private string attribute3Field;
        
        private string attribute4Field;
        
        private string attribute5Field;
        
        private int complaintField;
        
        private bool rocExistsInSAField;
        
        private string tagIdField;
        
        private string severityField;
        
        private string surveyorIdField;
        
        private long revisionNumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int surveyResidentNum {
            get {
                return this.surveyResidentNumField;
            }
            set {
                this.surveyResidentNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.Nullable<System.DateTime> admissionDate {
            get {
                return this.admissionDateField;
            }
            set {
                this.admissionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string bimsScore {
            get {
                return this.bimsScoreField;
            }
            set {
                this.bimsScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string residentOtherType {
            get {
                return this.residentOtherTypeField;
            }
            set {
                this.residentOtherTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string attribute2 {
            get {
                return this.attribute2Field;
            }
            set {
                this.attribute2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string attribute3 {
            get {
                return this.attribute3Field;
            }
            set {
                this.attribute3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string attribute4 {
            get {
                return this.attribute4Field;
            }
            set {
                this.attribute4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string attribute5 {
            get {
                return this.attribute5Field;
            }
            set {
                this.attribute5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int complaint {
            get {
                return this.complaintField;
            }
            set {
                this.complaintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool rocExistsInSA {
            get {
                return this.rocExistsInSAField;
            }
            set {
                this.rocExistsInSAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskSurveyor {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        private string surveyorNameField;
        
        private int surveyorLeaderSwitchField;
        
        private string notesField;
        
        private string allSurveyorNotesField;
        
        private string residentStringListField;
        
        private string localStringListField;
        
        private int hasDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string surveyorName {
            get {
                return this.surveyorNameField;
            }
            set {
                this.surveyorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int surveyorLeaderSwitch {
            get {
                return this.surveyorLeaderSwitchField;
            }
            set {
                this.surveyorLeaderSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string allSurveyorNotes {
            get {
                return this.allSurveyorNotesField;
            }
            set {
                this.allSurveyorNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string residentStringList {
            get {
                return this.residentStringListField;
            }
            set {
                this.residentStringListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string localStringList {
            get {
                return this.localStringListField;
            }
            set {
                this.localStringListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int hasData {
            get {
                return this.hasDataField;
            }
            set {
                this.hasDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskCE {
        
        private string ceIdField;
        
        private string typeField;
        
        private string ceQuestionTextField;
        
        private string ceTextField;
        
        private bool isVisibleField;
        
        private string behaviorField;
        
        private string answerNotesField;
        
        private string allSurveyorAnswerNotesField;
        
        private string allResponseCdField;
        
        private FacilityTaskCEResponse[] responsesField;
        
        private FacilityTaskCEResponse[] residentCouncilResponsesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ceId {
            get {
                return this.ceIdField;
            }
            set {
                this.ceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ceQuestionText {
            get {
                return this.ceQuestionTextField;
            }
            set {
                this.ceQuestionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ceText {
            get {
                return this.ceTextField;
            }
            set {
                this.ceTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isVisible {
            get {
                return this.isVisibleField;
            }
            set {
                this.isVisibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string behavior {
            get {
                return this.behaviorField;
            }
            set {
                this.behaviorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string answerNotes {
            get {
                return this.answerNotesField;
            }
            set {
                this.answerNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string allSurveyorAnswerNotes {
            get {
                return this.allSurveyorAnswerNotesField;
            }
            set {
                this.allSurveyorAnswerNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string allResponseCd {
            get {
                return this.allResponseCdField;
            }
            set {
                this.allResponseCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        public FacilityTaskCEResponse[] responses {
            get {
                return this.responsesField;
            }
            set {
                this.responsesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        public FacilityTaskCEResponse[] residentCouncilResponses {
            get {
                return this.residentCouncilResponsesField;
            }
            set {
                this.residentCouncilResponsesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskCEResponse {
        
        private string responseCdField;
        
        private string responseDescriptionField;
        
        private bool requiresTagField;
        
        private string[] tagIdsField;
        
        private FacilityTaskCEResponseAnswer answerField;
        
        private FacilityTaskCEResponseAnswer[] otherSurveyorAnswersField;
        
        private bool isHighestSelectedResponseByAllField;
        
        private FacilityTaskTagAndSeverity[] highestSeverityByAllField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string responseCd {
            get {
                return this.responseCdField;
            }
            set {
                this.responseCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string responseDescription {
            get {
                return this.responseDescriptionField;
            }
            set {
                this.responseDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool requiresTag {
            get {
                return this.requiresTagField;
            }
            set {
                this.requiresTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public string[] tagIds {
            get {
                return this.tagIdsField;
            }
            set {
                this.tagIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FacilityTaskCEResponseAnswer answer {
            get {
                return this.answerField;
            }
            set {
                this.answerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public FacilityTaskCEResponseAnswer[] otherSurveyorAnswers {
            get {
                return this.otherSurveyorAnswersField;
            }
            set {
                this.otherSurveyorAnswersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool isHighestSelectedResponseByAll {
            get {
                return this.isHighestSelectedResponseByAllField;
            }
            set {
                this.isHighestSelectedResponseByAllField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public FacilityTaskTagAndSeverity[] highestSeverityByAll {
            get {
                return this.highestSeverityByAllField;
            }
            set {
                this.highestSeverityByAllField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskCEResponseAnswer {
        
        private string ngsFactskResponseIdField;
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string ceIdField;
        
        private string staffIdField;
        
        private string surveyorNameField;
        
        private string groupIdField;
        
        private string responseCdField;
        
        private string multiTagField;
        
        private FacilityTaskCEResponseTag[] selectedTagsField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsFactskResponseId {
            get {
                return this.ngsFactskResponseIdField;
            }
            set {
                this.ngsFactskResponseIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ceId {
            get {
                return this.ceIdField;
            }
            set {
                this.ceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string surveyorName {
            get {
                return this.surveyorNameField;
            }
            set {
                this.surveyorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string responseCd {
            get {
                return this.responseCdField;
            }
            set {
                this.responseCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string multiTag {
            get {
                return this.multiTagField;
            }
            set {
                this.multiTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        public FacilityTaskCEResponseTag[] selectedTags {
            get {
                return this.selectedTagsField;
            }
            set {
                this.selectedTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskCEResponseTag {
        
        private string ngsFactskResponseTagIdField;
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string ceIdField;
        
        private string staffIdField;
        
        private string groupIdField;
        
        private string responseCdField;
        
        private string tagIdField;
        
        private int severityField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsFactskResponseTagId {
            get {
                return this.ngsFactskResponseTagIdField;
            }
            set {
                this.ngsFactskResponseTagIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ceId {
            get {
                return this.ceIdField;
            }
            set {
                this.ceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string responseCd {
            get {
                return this.responseCdField;
            }
            set {
                this.responseCdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskTagAndSeverity {
        
        private string tagIdField;
        
        private int severityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskCENotes {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        private string ceIdField;
        
        private string answerNotesField;
        
        private string allSurveyorAnswerNotesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ceId {
            get {
                return this.ceIdField;
            }
            set {
                this.ceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string answerNotes {
            get {
                return this.answerNotesField;
            }
            set {
                this.answerNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string allSurveyorAnswerNotes {
            get {
                return this.allSurveyorAnswerNotesField;
            }
            set {
                this.allSurveyorAnswerNotesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class MedStorageData {
        
        private string eventIdField;
        
        private string staffIdField;
        
        private int numStorageRoomsField;
        
        private int numMedCartsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int numStorageRooms {
            get {
                return this.numStorageRoomsField;
            }
            set {
                this.numStorageRoomsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int numMedCarts {
            get {
                return this.numMedCartsField;
            }
            set {
                this.numMedCartsField = value;
            }
        }
    }
    
    public partial class GetFacilityTasksRequest {
        
        private string eventIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    public partial class GetFacilityTasksThinRequest {
        
        private string eventIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    public partial class GetAbsentFacilityTasksRequest {
        
        private string eventIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
    }
    
    public partial class GetFacilityTaskMatrixRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    public partial class GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    public partial class GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse {
        
        private int countField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskMatrixRequest {
        
        private FacTaskMatrix facTaskMatrixField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacTaskMatrix facTaskMatrix {
            get {
                return this.facTaskMatrixField;
            }
            set {
                this.facTaskMatrixField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskMatrixResponse {
        
        private FacTaskMatrix facTaskMatrixField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacTaskMatrix facTaskMatrix {
            get {
                return this.facTaskMatrixField;
            }
            set {
                this.facTaskMatrixField = value;
            }
        }
    }
    
    public partial class GetFacilityTaskDefnUseAndInstructionsRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
    }
    
    public partial class GetFacilityTaskDefnUseAndInstructionsResponse {
        
        private FacilityTaskDefnUseAndInstructions facilityTaskDefnUseAndInstructionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskDefnUseAndInstructions facilityTaskDefnUseAndInstructions {
            get {
                return this.facilityTaskDefnUseAndInstructionsField;
            }
            set {
                this.facilityTaskDefnUseAndInstructionsField = value;
            }
        }
    }
    
    public partial class GetFacilityTaskDetailRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    public partial class GetFacilityTaskDetailResponse {
        
        private FacilityTask facilityTaskField;
        
        private FacilityTaskCE[] facilityTaskCEsField;
        
        private MedAdminData medAdminDataField;
        
        private MedStorageData medStorageDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTask facilityTask {
            get {
                return this.facilityTaskField;
            }
            set {
                this.facilityTaskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public FacilityTaskCE[] facilityTaskCEs {
            get {
                return this.facilityTaskCEsField;
            }
            set {
                this.facilityTaskCEsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MedAdminData medAdminData {
            get {
                return this.medAdminDataField;
            }
            set {
                this.medAdminDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public MedStorageData medStorageData {
            get {
                return this.medStorageDataField;
            }
            set {
                this.medStorageDataField = value;
            }
        }
    }
    
    public partial class FacilityTasksTriggerRequest {
        
        private string eventIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
    }
    
    public partial class FacilityTasksTriggerResponse {
        
        private bool successField;
        
        private string errorMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    public partial class ArbitrationTaskTriggerRequest {
        
        private string eventIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
    }
    
    public partial class ArbitrationTaskTriggerResponse {
        
        private bool successField;
        
        private string errorMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskCEResponseAnswerRequest {
        
        private FacilityTaskCEResponseAnswer facilityTaskCEResponseAnswerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskCEResponseAnswer facilityTaskCEResponseAnswer {
            get {
                return this.facilityTaskCEResponseAnswerField;
            }
            set {
                this.facilityTaskCEResponseAnswerField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskCEResponseAnswerResponse {
        
        private FacilityTaskCE[] facilityTaskCEField;
        
        private FacilityTaskCEResponseAnswer facilityTaskCEResponseAnswerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public FacilityTaskCE[] facilityTaskCE {
            get {
                return this.facilityTaskCEField;
            }
            set {
                this.facilityTaskCEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FacilityTaskCEResponseAnswer facilityTaskCEResponseAnswer {
            get {
                return this.facilityTaskCEResponseAnswerField;
            }
            set {
                this.facilityTaskCEResponseAnswerField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskCEResponseTagRequest {
        
        private FacilityTaskCEResponseTag facilityTaskCEResponseTagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskCEResponseTag facilityTaskCEResponseTag {
            get {
                return this.facilityTaskCEResponseTagField;
            }
            set {
                this.facilityTaskCEResponseTagField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskCEResponseTagResponse {
        
        private FacilityTaskCE facilityTaskCEField;
        
        private FacilityTaskCEResponseTag facilityTaskCEResponseTagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskCE facilityTaskCE {
            get {
                return this.facilityTaskCEField;
            }
            set {
                this.facilityTaskCEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FacilityTaskCEResponseTag facilityTaskCEResponseTag {
            get {
                return this.facilityTaskCEResponseTagField;
            }
            set {
                this.facilityTaskCEResponseTagField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskAssignedSurveyorsResponse {
        
        private FacilityTaskSurveyor[] facilityTaskSurveyorsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public FacilityTaskSurveyor[] facilityTaskSurveyors {
            get {
                return this.facilityTaskSurveyorsField;
            }
            set {
                this.facilityTaskSurveyorsField = value;
            }
        }
    }
    
    public partial class AddFacilityTaskRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    public partial class AddFacilityTaskResponse {
        
        private FacilityTask facilityTaskField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTask facilityTask {
            get {
                return this.facilityTaskField;
            }
            set {
                this.facilityTaskField = value;
            }
        }
    }
    
    public partial class RemoveFacilityTaskRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        private string deletionReasonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string deletionReason {
            get {
                return this.deletionReasonField;
            }
            set {
                this.deletionReasonField = value;
            }
        }
    }
    
    public partial class RemoveFacilityTaskResponse {
        
        private FacilityTask facilityTaskField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTask facilityTask {
            get {
                return this.facilityTaskField;
            }
            set {
                this.facilityTaskField = value;
            }
        }
    }
    
    public partial class SetFacilityTaskComplaintSwitchRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        private string complaintSwitchField;
        
        private string intakeIdListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string complaintSwitch {
            get {
                return this.complaintSwitchField;
            }
            set {
                this.complaintSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string intakeIdList {
            get {
                return this.intakeIdListField;
            }
            set {
                this.intakeIdListField = value;
            }
        }
    }
    
    public partial class SetFacilityTaskComplaintSwitchResponse {
        
        private FacilityTask facilityTaskField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTask facilityTask {
            get {
                return this.facilityTaskField;
            }
            set {
                this.facilityTaskField = value;
            }
        }
    }
    
    public partial class GetFacilityTaskResidentsRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
    }
    
    public partial class AddOrUpdateFacilityTaskResidentResponse {
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class DeleteFacilityTaskResidentRequest {
        
        private FacilityTaskResident facilityTaskResidentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskResident facilityTaskResident {
            get {
                return this.facilityTaskResidentField;
            }
            set {
                this.facilityTaskResidentField = value;
            }
        }
    }
    
    public partial class DeleteFacilityTaskResidentResponse {
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskSurveyorRequest {
        
        private FacilityTaskSurveyor facilityTaskSurveyorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskSurveyor facilityTaskSurveyor {
            get {
                return this.facilityTaskSurveyorField;
            }
            set {
                this.facilityTaskSurveyorField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskSurveyorResponse {
        
        private FacilityTaskSurveyor facilityTaskSurveyorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskSurveyor facilityTaskSurveyor {
            get {
                return this.facilityTaskSurveyorField;
            }
            set {
                this.facilityTaskSurveyorField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskCENotesRequest {
        
        private FacilityTaskCENotes facilityTaskCENotesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskCENotes facilityTaskCENotes {
            get {
                return this.facilityTaskCENotesField;
            }
            set {
                this.facilityTaskCENotesField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskCENotesResponse {
        
        private FacilityTaskCENotes facilityTaskCENotesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTaskCENotes facilityTaskCENotes {
            get {
                return this.facilityTaskCENotesField;
            }
            set {
                this.facilityTaskCENotesField = value;
            }
        }
    }
    
    public partial class SetMedAdminRequest {
        
        private MedAdminData medAdminDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MedAdminData medAdminData {
            get {
                return this.medAdminDataField;
            }
            set {
                this.medAdminDataField = value;
            }
        }
    }
    
    public partial class SetMedAdminResponse {
        
        private MedAdminData medAdminDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MedAdminData medAdminData {
            get {
                return this.medAdminDataField;
            }
            set {
                this.medAdminDataField = value;
            }
        }
    }
    
    public partial class SetMedStorageRequest {
        
        private MedStorageData medStorageDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MedStorageData medStorageData {
            get {
                return this.medStorageDataField;
            }
            set {
                this.medStorageDataField = value;
            }
        }
    }
    
    public partial class SetMedStorageResponse {
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskPrimarySurveyorRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    public partial class SaveFacilityTaskPrimarySurveyorResponse {
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    public partial class GetAssociatedCareAreasRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
    }
    
    public partial class GetFacilityTaskAllSurveyorNotesRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
    }
    
    public partial class GetFacilityTaskAllSurveyorNotesResponse {
        
        private string allSurveyorsNotesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string allSurveyorsNotes {
            get {
                return this.allSurveyorsNotesField;
            }
            set {
                this.allSurveyorsNotesField = value;
            }
        }
    }
    
    public partial class SetFacilityTaskCompletionSwitchRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private string staffIdField;
        
        private string completionSwitchField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string completionSwitch {
            get {
                return this.completionSwitchField;
            }
            set {
                this.completionSwitchField = value;
            }
        }
    }
    
    public partial class SetFacilityTaskCompletionSwitchResponse {
        
        private FacilityTask facilityTaskField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTask facilityTask {
            get {
                return this.facilityTaskField;
            }
            set {
                this.facilityTaskField = value;
            }
        }
    }
    
    public partial class SetFacilityTaskCompletionDayRequest {
        
        private string eventIdField;
        
        private string taskIdField;
        
        private short completionDayField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public short completionDay {
            get {
                return this.completionDayField;
            }
            set {
                this.completionDayField = value;
            }
        }
    }
    
    public partial class SetFacilityTaskCompletionDayResponse {
        
        private FacilityTask facilityTaskField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FacilityTask facilityTask {
            get {
                return this.facilityTaskField;
            }
            set {
                this.facilityTaskField = value;
            }
        }
    }
}
