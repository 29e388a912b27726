namespace Bravilio.NH.InvestigationServiceReference {
    using System.Xml;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public class AddInvestigationRequest {
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        private long revisionNumField;
        
        private bool isComplaintField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool isComplaint {
            get {
                return this.isComplaintField;
            }
            set {
                this.isComplaintField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public class InvestigationAssignment {
        
        private string ngsIdField;
        
        private string eventIdField;
        
        private string investIdField;
        
        private string investNameField;
        
        private string ngsResidentIdField;
        
        private string residentNameField;
        
        private string deletionSwitchField;
        
        private string complaintSwitchField;
        
        private InvestigationSurveyor[] assignedSurveyorsField;
        
        private string staffIdField;
        
        private string surveyorNameField;
        
        private string assignedSurveyorWorkloadField;
        
        private string investTypeField;
        
        private string primaryStaffIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsId {
            get {
                return this.ngsIdField;
            }
            set {
                this.ngsIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string investName {
            get {
                return this.investNameField;
            }
            set {
                this.investNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string residentName {
            get {
                return this.residentNameField;
            }
            set {
                this.residentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string deletionSwitch {
            get {
                return this.deletionSwitchField;
            }
            set {
                this.deletionSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string complaintSwitch {
            get {
                return this.complaintSwitchField;
            }
            set {
                this.complaintSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("assignedSurveyors", Order=8)]
        public InvestigationSurveyor[] assignedSurveyors {
            get {
                return this.assignedSurveyorsField;
            }
            set {
                this.assignedSurveyorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string surveyorName {
            get {
                return this.surveyorNameField;
            }
            set {
                this.surveyorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string assignedSurveyorWorkload {
            get {
                return this.assignedSurveyorWorkloadField;
            }
            set {
                this.assignedSurveyorWorkloadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string investType {
            get {
                return this.investTypeField;
            }
            set {
                this.investTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string primaryStaffId {
            get {
                return this.primaryStaffIdField;
            }
            set {
                this.primaryStaffIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public class InvestigationSurveyor {
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        private string surveyorNameField;
        
        private int surveyorLeaderSwitchField;
        
        private int hasDataField;
        
        private string notesField;
        
        private string allSurveyorInvestNotesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string surveyorName {
            get {
                return this.surveyorNameField;
            }
            set {
                this.surveyorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int surveyorLeaderSwitch {
            get {
                return this.surveyorLeaderSwitchField;
            }
            set {
                this.surveyorLeaderSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int hasData {
            get {
                return this.hasDataField;
            }
            set {
                this.hasDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string allSurveyorInvestNotes {
            get {
                return this.allSurveyorInvestNotesField;
            }
            set {
                this.allSurveyorInvestNotesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public class InvestigationCENotes {
        private string ngsInvestResponseIdField;
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        private string ceIdField;
        
        private string answerNotesField;
        
        private string allSurveyorAnswerNotesField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsInvestResponseId {
            get {
                return this.ngsInvestResponseIdField;
            }
            set {
                this.ngsInvestResponseIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ceId {
            get {
                return this.ceIdField;
            }
            set {
                this.ceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string answerNotes {
            get {
                return this.answerNotesField;
            }
            set {
                this.answerNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string allSurveyorAnswerNotes {
            get {
                return this.allSurveyorAnswerNotesField;
            }
            set {
                this.allSurveyorAnswerNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public class TagAndSeverityPair {
        private string tagIdField;
        
        private int severityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
        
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
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public class InvestigationCEResponseTag {
        
        private string ngsInvestResponseTagIdField;
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        private string ceIdField;
        
        private string responseCdField;
        
        private string tagIdField;
        
        private int severityField;
        
        private string includeInCitationSwitchField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsInvestResponseTagId {
            get {
                return this.ngsInvestResponseTagIdField;
            }
            set {
                this.ngsInvestResponseTagIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ceId {
            get {
                return this.ceIdField;
            }
            set {
                this.ceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string responseCd {
            get {
                return this.responseCdField;
            }
            set {
                this.responseCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string includeInCitationSwitch {
            get {
                return this.includeInCitationSwitchField;
            }
            set {
                this.includeInCitationSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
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
	
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public class InvestigationCEResponseAnswer {
        
        private string ngsInvestResponseIdField;
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        private string ceIdField;
        
        private string responseCdField;
        
        private string surveyorNameField;
        
        private InvestigationCEResponseTag[] selectedTagsField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsInvestResponseId {
            get {
                return this.ngsInvestResponseIdField;
            }
            set {
                this.ngsInvestResponseIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ceId {
            get {
                return this.ceIdField;
            }
            set {
                this.ceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string responseCd {
            get {
                return this.responseCdField;
            }
            set {
                this.responseCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string surveyorName {
            get {
                return this.surveyorNameField;
            }
            set {
                this.surveyorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("selectedTags", Order=8)]
        public InvestigationCEResponseTag[] selectedTags {
            get {
                return this.selectedTagsField;
            }
            set {
                this.selectedTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public class InvestigationCEResponse {
        
        private string responseCdField;
        
        private string responseDescriptionField;
        
        private InvestigationCEResponseAnswer answerField;
        
        private InvestigationCEResponseAnswer[] otherSurveyorAnswersField;
        
        private bool isHighestSelectedResponseByAllField;
        
        private TagAndSeverityPair[] highestSeverityByAllField;
        
        private bool requiresTagField;
        
        private string[] tagIdsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string responseCd {
            get {
                return this.responseCdField;
            }
            set {
                this.responseCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string responseDescription {
            get {
                return this.responseDescriptionField;
            }
            set {
                this.responseDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public InvestigationCEResponseAnswer answer {
            get {
                return this.answerField;
            }
            set {
                this.answerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otherSurveyorAnswers", Order=3)]
        public InvestigationCEResponseAnswer[] otherSurveyorAnswers {
            get {
                return this.otherSurveyorAnswersField;
            }
            set {
                this.otherSurveyorAnswersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isHighestSelectedResponseByAll {
            get {
                return this.isHighestSelectedResponseByAllField;
            }
            set {
                this.isHighestSelectedResponseByAllField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("highestSeverityByAll", Order=5)]
        public TagAndSeverityPair[] highestSeverityByAll {
            get {
                return this.highestSeverityByAllField;
            }
            set {
                this.highestSeverityByAllField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool requiresTag {
            get {
                return this.requiresTagField;
            }
            set {
                this.requiresTagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tagIds", Order=7)]
        public string[] tagIds {
            get {
                return this.tagIdsField;
            }
            set {
                this.tagIdsField = value;
            }
        }
    }
}
