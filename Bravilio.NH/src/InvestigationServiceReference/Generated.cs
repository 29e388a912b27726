namespace Bravilio.NH.InvestigationServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class AddInvestigationResponse {
        
        private Investigation investigationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Investigation investigation {
            get {
                return this.investigationField;
            }
            set {
                this.investigationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class CurrentTag {
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        private string tagIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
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
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetAbsentInvestigationsByInvestIdRequest {
        
        private string eventIdField;
        
        private string investIdField;
        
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
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetAbsentInvestigationsByResidentRequest {
        
        private string eventIdField;
        
        private string ngsResidentIdField;
        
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
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetCountOfComplaintInvestigationsforResidentEventRequest {
        
        private string eventIdField;
        
        private string ngsResidentIdField;
        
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
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetCountOfComplaintInvestigationsforResidentEventResponse {
        
        private string countField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetCurrentTagsRequest {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetCurrentTagsResponse {
        
        private CurrentTag[] currentTagListField;
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("currentTagList", Order=0)]
        public CurrentTag[] currentTagList {
            get {
                return this.currentTagListField;
            }
            set {
                this.currentTagListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetInvestigationAssignmentsRequest {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetInvestigationDetailRequest {
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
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
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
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
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetInvestigationDetailResponse {
        
        private InvestigationDetail investigationDetailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InvestigationDetail investigationDetail {
            get {
                return this.investigationDetailField;
            }
            set {
                this.investigationDetailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetInvestigationsByInvestIdRequest {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class GetInvestigationsByResidentRequest {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class Indicator {
        
        private string definitionIdField;
        
        private string definitionTypeField;
        
        private string descriptionTextField;
        
        private string longDescriptionTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string definitionId {
            get {
                return this.definitionIdField;
            }
            set {
                this.definitionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string definitionType {
            get {
                return this.definitionTypeField;
            }
            set {
                this.definitionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string descriptionText {
            get {
                return this.descriptionTextField;
            }
            set {
                this.descriptionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class Investigation {
        
        private InvestigationSurveyor[] assignedSurveyorsField;
        
        private string complaintSwitchField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string deletionReasonField;
        
        private string deletionSwitchField;
        
        private string eventIdField;
        
        private string instructionsField;
        
        private string investCompletionSwitchField;
        
        private string investIdField;
        
        private string investigationLabelField;
        
        private string investigationNameField;
        
        private string lastUpdatedByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string ngsInvestIdField;
        
        private string ngsResidentIdField;
        
        private Resident residentInfoField;
        
        private string residentLabelField;
        
        private long revisionNumField;
        
        private string triggerReasonField;
        
        private string useField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assignedSurveyors", Order=0)]
        public InvestigationSurveyor[] assignedSurveyors {
            get {
                return this.assignedSurveyorsField;
            }
            set {
                this.assignedSurveyorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string complaintSwitch {
            get {
                return this.complaintSwitchField;
            }
            set {
                this.complaintSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string deletionReason {
            get {
                return this.deletionReasonField;
            }
            set {
                this.deletionReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string deletionSwitch {
            get {
                return this.deletionSwitchField;
            }
            set {
                this.deletionSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string investCompletionSwitch {
            get {
                return this.investCompletionSwitchField;
            }
            set {
                this.investCompletionSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string investigationLabel {
            get {
                return this.investigationLabelField;
            }
            set {
                this.investigationLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string investigationName {
            get {
                return this.investigationNameField;
            }
            set {
                this.investigationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
        public string ngsInvestId {
            get {
                return this.ngsInvestIdField;
            }
            set {
                this.ngsInvestIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public Resident residentInfo {
            get {
                return this.residentInfoField;
            }
            set {
                this.residentInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string residentLabel {
            get {
                return this.residentLabelField;
            }
            set {
                this.residentLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string triggerReason {
            get {
                return this.triggerReasonField;
            }
            set {
                this.triggerReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string use {
            get {
                return this.useField;
            }
            set {
                this.useField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class InvestigationCE {
        
        private string ceIdField;
        
        private string ceQuestionTextField;
        
        private string ceTextField;
        
        private bool isVisibleField;
        
        private InvestigationCENotes notesField;
        
        private InvestigationCEResponse[] responsesField;
        
        private string typeField;
        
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
        public string ceQuestionText {
            get {
                return this.ceQuestionTextField;
            }
            set {
                this.ceQuestionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ceText {
            get {
                return this.ceTextField;
            }
            set {
                this.ceTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool isVisible {
            get {
                return this.isVisibleField;
            }
            set {
                this.isVisibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public InvestigationCENotes notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("responses", Order=5)]
        public InvestigationCEResponse[] responses {
            get {
                return this.responsesField;
            }
            set {
                this.responsesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class InvestigationCEInstruction {
        
        private string instructionsField;
        
        private string isInitiallyVisibleField;
        
        private string titleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string isInitiallyVisible {
            get {
                return this.isInitiallyVisibleField;
            }
            set {
                this.isInitiallyVisibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class InvestigationDetail {
        
        private Investigation investigationField;
        
        private string surveyorNotesField;
        
        private string allSurveyorsNotesField;
        
        private InvestigationCE[] investigationCEsField;
        
        private InvestigationCEInstruction[] instrucationsField;
        
        private InvestigationGroup associatedInvestIdGroupField;
        
        private ResidentGroup associatedResidentGroupField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Investigation investigation {
            get {
                return this.investigationField;
            }
            set {
                this.investigationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string surveyorNotes {
            get {
                return this.surveyorNotesField;
            }
            set {
                this.surveyorNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string allSurveyorsNotes {
            get {
                return this.allSurveyorsNotesField;
            }
            set {
                this.allSurveyorsNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("investigationCEs", Order=3)]
        public InvestigationCE[] investigationCEs {
            get {
                return this.investigationCEsField;
            }
            set {
                this.investigationCEsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("instrucations", Order=4)]
        public InvestigationCEInstruction[] instrucations {
            get {
                return this.instrucationsField;
            }
            set {
                this.instrucationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public InvestigationGroup associatedInvestIdGroup {
            get {
                return this.associatedInvestIdGroupField;
            }
            set {
                this.associatedInvestIdGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ResidentGroup associatedResidentGroup {
            get {
                return this.associatedResidentGroupField;
            }
            set {
                this.associatedResidentGroupField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class InvestigationGroup {
        
        private string eventIdField;
        
        private string investIdField;
        
        private string investigationNameField;
        
        private Investigation[] investigationsField;
        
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
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string investigationName {
            get {
                return this.investigationNameField;
            }
            set {
                this.investigationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("investigations", Order=3)]
        public Investigation[] investigations {
            get {
                return this.investigationsField;
            }
            set {
                this.investigationsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class InvestigationsClosedRecordTriggerRequest {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class InvestigationsClosedRecordTriggerResponse {
        
        private string errorMessageField;
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class InvestigationsTriggerRequest {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class InvestigationsTriggerResponse {
        
        private string errorMessageField;
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class MoveInvestigationsToNewResidentRequest {
        
        private string OldResidentField;
        
        private string eventIdField;
        
        private string investIdField;
        
        private string newResidentField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string OldResident {
            get {
                return this.OldResidentField;
            }
            set {
                this.OldResidentField = value;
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
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string newResident {
            get {
                return this.newResidentField;
            }
            set {
                this.newResidentField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class RemoveInvestigationRequest {
        
        private string deletionReasonField;
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string deletionReason {
            get {
                return this.deletionReasonField;
            }
            set {
                this.deletionReasonField = value;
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
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class RemoveInvestigationResponse {
        
        private string messageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class Resident {
        
        private string allSurveyorsNotesField;
        
        private string assignedSurveyorField;
        
        private string bimsScoreField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private System.Nullable<System.DateTime> dateOfAdmissionField;
        
        private string eventIdField;
        
        private string firstNameField;
        
        private Indicator[] indicatorsField;
        
        private int interviewCompleteSwitchField;
        
        private string interviewStatusField;
        
        private int investigateSwitchField;
        
        private string lastNameField;
        
        private string lastUpdatedByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private long mdsResidentNumField;
        
        private string middleNameField;
        
        private string ngsResidentIdField;
        
        private int observationsCompleteSwitchField;
        
        private string otherTextField;
        
        private int recordreviewCompleteSwitchField;
        
        private string residentRepresentativeInfoField;
        
        private string residentRepresentativeInterviewSwitchField;
        
        private long revisionNumField;
        
        private string roomNumberField;
        
        private string sampleIncludeField;
        
        private string sampleIncludeOtherTextField;
        
        private string sampleSelectedReasonField;
        
        private int sampleSystemSelectedSwitchField;
        
        private int surveyResidentNumField;
        
        private string surveyorNotesField;
        
        private string unnecMedCalculationTextField;
        
        private string unnecMedSelectionSwitchField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string assignedSurveyor {
            get {
                return this.assignedSurveyorField;
            }
            set {
                this.assignedSurveyorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string bimsScore {
            get {
                return this.bimsScoreField;
            }
            set {
                this.bimsScoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> dateOfAdmission {
            get {
                return this.dateOfAdmissionField;
            }
            set {
                this.dateOfAdmissionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("indicators", Order=8)]
        public Indicator[] indicators {
            get {
                return this.indicatorsField;
            }
            set {
                this.indicatorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int interviewCompleteSwitch {
            get {
                return this.interviewCompleteSwitchField;
            }
            set {
                this.interviewCompleteSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string interviewStatus {
            get {
                return this.interviewStatusField;
            }
            set {
                this.interviewStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int investigateSwitch {
            get {
                return this.investigateSwitchField;
            }
            set {
                this.investigateSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public long mdsResidentNum {
            get {
                return this.mdsResidentNumField;
            }
            set {
                this.mdsResidentNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int observationsCompleteSwitch {
            get {
                return this.observationsCompleteSwitchField;
            }
            set {
                this.observationsCompleteSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string otherText {
            get {
                return this.otherTextField;
            }
            set {
                this.otherTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public int recordreviewCompleteSwitch {
            get {
                return this.recordreviewCompleteSwitchField;
            }
            set {
                this.recordreviewCompleteSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string residentRepresentativeInfo {
            get {
                return this.residentRepresentativeInfoField;
            }
            set {
                this.residentRepresentativeInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string residentRepresentativeInterviewSwitch {
            get {
                return this.residentRepresentativeInterviewSwitchField;
            }
            set {
                this.residentRepresentativeInterviewSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string roomNumber {
            get {
                return this.roomNumberField;
            }
            set {
                this.roomNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string sampleInclude {
            get {
                return this.sampleIncludeField;
            }
            set {
                this.sampleIncludeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string sampleIncludeOtherText {
            get {
                return this.sampleIncludeOtherTextField;
            }
            set {
                this.sampleIncludeOtherTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string sampleSelectedReason {
            get {
                return this.sampleSelectedReasonField;
            }
            set {
                this.sampleSelectedReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public int sampleSystemSelectedSwitch {
            get {
                return this.sampleSystemSelectedSwitchField;
            }
            set {
                this.sampleSystemSelectedSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public int surveyResidentNum {
            get {
                return this.surveyResidentNumField;
            }
            set {
                this.surveyResidentNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string surveyorNotes {
            get {
                return this.surveyorNotesField;
            }
            set {
                this.surveyorNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string unnecMedCalculationText {
            get {
                return this.unnecMedCalculationTextField;
            }
            set {
                this.unnecMedCalculationTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string unnecMedSelectionSwitch {
            get {
                return this.unnecMedSelectionSwitchField;
            }
            set {
                this.unnecMedSelectionSwitchField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/investigation")]
    public partial class ResidentGroup {
        
        private Investigation[] investigationsField;
        
        private Resident residentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("investigations", Order=0)]
        public Investigation[] investigations {
            get {
                return this.investigationsField;
            }
            set {
                this.investigationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Resident resident {
            get {
                return this.residentField;
            }
            set {
                this.residentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationAssignedSurveyorsRequest {
        
        private string eventIdField;
        
        private string investIdField;
        
        private string lastUpdateLeaderSwitchField;
        
        private string ngsResidentIdField;
        
        private string[] staffIdsField;
        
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
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string lastUpdateLeaderSwitch {
            get {
                return this.lastUpdateLeaderSwitchField;
            }
            set {
                this.lastUpdateLeaderSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("staffIds", Order=4)]
        public string[] staffIds {
            get {
                return this.staffIdsField;
            }
            set {
                this.staffIdsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationAssignedSurveyorsResponse {
        
        private InvestigationSurveyor[] investigationSurveyorsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("investigationSurveyors", Order=0)]
        public InvestigationSurveyor[] investigationSurveyors {
            get {
                return this.investigationSurveyorsField;
            }
            set {
                this.investigationSurveyorsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationCENotesRequest {
        
        private InvestigationCENotes investigationCENotesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InvestigationCENotes investigationCENotes {
            get {
                return this.investigationCENotesField;
            }
            set {
                this.investigationCENotesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationCENotesResponse {
        
        private InvestigationCENotes investigationCENotesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InvestigationCENotes investigationCENotes {
            get {
                return this.investigationCENotesField;
            }
            set {
                this.investigationCENotesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationCEResponseAnswerRequest {
        
        private InvestigationCEResponseAnswer investigationCEResponseAnswerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InvestigationCEResponseAnswer investigationCEResponseAnswer {
            get {
                return this.investigationCEResponseAnswerField;
            }
            set {
                this.investigationCEResponseAnswerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationCEResponseAnswerResponse {
        
        private InvestigationCE[] investigationCEField;
        
        private InvestigationCEResponseAnswer investigationCEResponseAnswerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("investigationCE", Order=0)]
        public InvestigationCE[] investigationCE {
            get {
                return this.investigationCEField;
            }
            set {
                this.investigationCEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public InvestigationCEResponseAnswer investigationCEResponseAnswer {
            get {
                return this.investigationCEResponseAnswerField;
            }
            set {
                this.investigationCEResponseAnswerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationCEResponseTagRequest {
        
        private InvestigationCEResponseTag investigationCEResponseTagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InvestigationCEResponseTag investigationCEResponseTag {
            get {
                return this.investigationCEResponseTagField;
            }
            set {
                this.investigationCEResponseTagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationCEResponseTagResponse {
        
        private InvestigationCE investigationCEField;
        
        private InvestigationCEResponseTag investigationCEResponseTagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InvestigationCE investigationCE {
            get {
                return this.investigationCEField;
            }
            set {
                this.investigationCEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public InvestigationCEResponseTag investigationCEResponseTag {
            get {
                return this.investigationCEResponseTagField;
            }
            set {
                this.investigationCEResponseTagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationSurveyorRequest {
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string notesField;
        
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
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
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
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationSurveyorResidentNotesRequest {
        
        private Investigation investigationField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Investigation investigation {
            get {
                return this.investigationField;
            }
            set {
                this.investigationField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationSurveyorResidentNotesResponse {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SaveInvestigationSurveyorResponse {
        
        private InvestigationSurveyor investigationSurveyorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InvestigationSurveyor investigationSurveyor {
            get {
                return this.investigationSurveyorField;
            }
            set {
                this.investigationSurveyorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SetInvestigationCompletionSwitchRequest {
        
        private string completionSwitchField;
        
        private string eventIdField;
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string completionSwitch {
            get {
                return this.completionSwitchField;
            }
            set {
                this.completionSwitchField = value;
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
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class SetInvestigationCompletionSwitchResponse {
        
        private Investigation investigationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Investigation investigation {
            get {
                return this.investigationField;
            }
            set {
                this.investigationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddInvestigationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public AddInvestigationRequest AddInvestigationRequest;
        
        public AddInvestigationRequest1() {
        }
        
        public AddInvestigationRequest1(AddInvestigationRequest AddInvestigationRequest) {
            this.AddInvestigationRequest = AddInvestigationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddInvestigationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public AddInvestigationResponse AddInvestigationResponse;
        
        public AddInvestigationResponse1() {
        }
        
        public AddInvestigationResponse1(AddInvestigationResponse AddInvestigationResponse) {
            this.AddInvestigationResponse = AddInvestigationResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentTagsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetCurrentTagsRequest GetCurrentTagsRequest;
        
        public GetCurrentTagsRequest1() {
        }
        
        public GetCurrentTagsRequest1(GetCurrentTagsRequest GetCurrentTagsRequest) {
            this.GetCurrentTagsRequest = GetCurrentTagsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentTagsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetCurrentTagsResponse GetCurrentTagsResponse;
        
        public GetCurrentTagsResponse1() {
        }
        
        public GetCurrentTagsResponse1(GetCurrentTagsResponse GetCurrentTagsResponse) {
            this.GetCurrentTagsResponse = GetCurrentTagsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetInvestigationCompletionSwitchRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SetInvestigationCompletionSwitchRequest SetInvestigationCompletionSwitchRequest;
        
        public SetInvestigationCompletionSwitchRequest1() {
        }
        
        public SetInvestigationCompletionSwitchRequest1(SetInvestigationCompletionSwitchRequest SetInvestigationCompletionSwitchRequest) {
            this.SetInvestigationCompletionSwitchRequest = SetInvestigationCompletionSwitchRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetInvestigationCompletionSwitchResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SetInvestigationCompletionSwitchResponse SetInvestigationCompletionSwitchResponse;
        
        public SetInvestigationCompletionSwitchResponse1() {
        }
        
        public SetInvestigationCompletionSwitchResponse1(SetInvestigationCompletionSwitchResponse SetInvestigationCompletionSwitchResponse) {
            this.SetInvestigationCompletionSwitchResponse = SetInvestigationCompletionSwitchResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvestigationsByInvestIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetInvestigationsByInvestIdRequest GetInvestigationsByInvestIdRequest;
        
        public GetInvestigationsByInvestIdRequest1() {
        }
        
        public GetInvestigationsByInvestIdRequest1(GetInvestigationsByInvestIdRequest GetInvestigationsByInvestIdRequest) {
            this.GetInvestigationsByInvestIdRequest = GetInvestigationsByInvestIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvestigationsByInvestIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInvestigationsByInvestIdResponse", Order=0)]
        public InvestigationGroup[] GetInvestigationsByInvestIdResponse1;
        
        public GetInvestigationsByInvestIdResponse() {
        }
        
        public GetInvestigationsByInvestIdResponse(InvestigationGroup[] GetInvestigationsByInvestIdResponse1) {
            this.GetInvestigationsByInvestIdResponse1 = GetInvestigationsByInvestIdResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvestigationsByResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetInvestigationsByResidentRequest GetInvestigationsByResidentRequest;
        
        public GetInvestigationsByResidentRequest1() {
        }
        
        public GetInvestigationsByResidentRequest1(GetInvestigationsByResidentRequest GetInvestigationsByResidentRequest) {
            this.GetInvestigationsByResidentRequest = GetInvestigationsByResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvestigationsByResidentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInvestigationsByResidentResponse", Order=0)]
        public ResidentGroup[] GetInvestigationsByResidentResponse1;
        
        public GetInvestigationsByResidentResponse() {
        }
        
        public GetInvestigationsByResidentResponse(ResidentGroup[] GetInvestigationsByResidentResponse1) {
            this.GetInvestigationsByResidentResponse1 = GetInvestigationsByResidentResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbsentInvestigationsByInvestIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetAbsentInvestigationsByInvestIdRequest GetAbsentInvestigationsByInvestIdRequest;
        
        public GetAbsentInvestigationsByInvestIdRequest1() {
        }
        
        public GetAbsentInvestigationsByInvestIdRequest1(GetAbsentInvestigationsByInvestIdRequest GetAbsentInvestigationsByInvestIdRequest) {
            this.GetAbsentInvestigationsByInvestIdRequest = GetAbsentInvestigationsByInvestIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbsentInvestigationsByInvestIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAbsentInvestigationsByInvestIdResponse", Order=0)]
        public InvestigationGroup[] GetAbsentInvestigationsByInvestIdResponse1;
        
        public GetAbsentInvestigationsByInvestIdResponse() {
        }
        
        public GetAbsentInvestigationsByInvestIdResponse(InvestigationGroup[] GetAbsentInvestigationsByInvestIdResponse1) {
            this.GetAbsentInvestigationsByInvestIdResponse1 = GetAbsentInvestigationsByInvestIdResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfComplaintInvestigationsforResidentEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetCountOfComplaintInvestigationsforResidentEventRequest GetCountOfComplaintInvestigationsforResidentEventRequest;
        
        public GetCountOfComplaintInvestigationsforResidentEventRequest1() {
        }
        
        public GetCountOfComplaintInvestigationsforResidentEventRequest1(GetCountOfComplaintInvestigationsforResidentEventRequest GetCountOfComplaintInvestigationsforResidentEventRequest) {
            this.GetCountOfComplaintInvestigationsforResidentEventRequest = GetCountOfComplaintInvestigationsforResidentEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfComplaintInvestigationsforResidentEventResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetCountOfComplaintInvestigationsforResidentEventResponse GetCountOfComplaintInvestigationsforResidentEventResponse;
        
        public GetCountOfComplaintInvestigationsforResidentEventResponse1() {
        }
        
        public GetCountOfComplaintInvestigationsforResidentEventResponse1(GetCountOfComplaintInvestigationsforResidentEventResponse GetCountOfComplaintInvestigationsforResidentEventResponse) {
            this.GetCountOfComplaintInvestigationsforResidentEventResponse = GetCountOfComplaintInvestigationsforResidentEventResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvestigationDetailRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetInvestigationDetailRequest GetInvestigationDetailRequest;
        
        public GetInvestigationDetailRequest1() {
        }
        
        public GetInvestigationDetailRequest1(GetInvestigationDetailRequest GetInvestigationDetailRequest) {
            this.GetInvestigationDetailRequest = GetInvestigationDetailRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvestigationDetailResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetInvestigationDetailResponse GetInvestigationDetailResponse;
        
        public GetInvestigationDetailResponse1() {
        }
        
        public GetInvestigationDetailResponse1(GetInvestigationDetailResponse GetInvestigationDetailResponse) {
            this.GetInvestigationDetailResponse = GetInvestigationDetailResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationCEResponseAnswerRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationCEResponseAnswerRequest SaveInvestigationCEResponseAnswerRequest;
        
        public SaveInvestigationCEResponseAnswerRequest1() {
        }
        
        public SaveInvestigationCEResponseAnswerRequest1(SaveInvestigationCEResponseAnswerRequest SaveInvestigationCEResponseAnswerRequest) {
            this.SaveInvestigationCEResponseAnswerRequest = SaveInvestigationCEResponseAnswerRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationCEResponseAnswerResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationCEResponseAnswerResponse SaveInvestigationCEResponseAnswerResponse;
        
        public SaveInvestigationCEResponseAnswerResponse1() {
        }
        
        public SaveInvestigationCEResponseAnswerResponse1(SaveInvestigationCEResponseAnswerResponse SaveInvestigationCEResponseAnswerResponse) {
            this.SaveInvestigationCEResponseAnswerResponse = SaveInvestigationCEResponseAnswerResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationAssignedSurveyorsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationAssignedSurveyorsRequest SaveInvestigationAssignedSurveyorsRequest;
        
        public SaveInvestigationAssignedSurveyorsRequest1() {
        }
        
        public SaveInvestigationAssignedSurveyorsRequest1(SaveInvestigationAssignedSurveyorsRequest SaveInvestigationAssignedSurveyorsRequest) {
            this.SaveInvestigationAssignedSurveyorsRequest = SaveInvestigationAssignedSurveyorsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationAssignedSurveyorsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationAssignedSurveyorsResponse SaveInvestigationAssignedSurveyorsResponse;
        
        public SaveInvestigationAssignedSurveyorsResponse1() {
        }
        
        public SaveInvestigationAssignedSurveyorsResponse1(SaveInvestigationAssignedSurveyorsResponse SaveInvestigationAssignedSurveyorsResponse) {
            this.SaveInvestigationAssignedSurveyorsResponse = SaveInvestigationAssignedSurveyorsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MoveInvestigationsToNewResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public MoveInvestigationsToNewResidentRequest MoveInvestigationsToNewResidentRequest;
        
        public MoveInvestigationsToNewResidentRequest1() {
        }
        
        public MoveInvestigationsToNewResidentRequest1(MoveInvestigationsToNewResidentRequest MoveInvestigationsToNewResidentRequest) {
            this.MoveInvestigationsToNewResidentRequest = MoveInvestigationsToNewResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MoveInvestigationsToNewResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public MoveInvestigationsToNewResidentResponse MoveInvestigationsToNewResidentResponse;
        
        public MoveInvestigationsToNewResidentResponse1() {
        }
        
        public MoveInvestigationsToNewResidentResponse1(MoveInvestigationsToNewResidentResponse MoveInvestigationsToNewResidentResponse) {
            this.MoveInvestigationsToNewResidentResponse = MoveInvestigationsToNewResidentResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/investigation")]
    public partial class MoveInvestigationsToNewResidentResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvestigationAssignmentsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetInvestigationAssignmentsRequest GetInvestigationAssignmentsRequest;
        
        public GetInvestigationAssignmentsRequest1() {
        }
        
        public GetInvestigationAssignmentsRequest1(GetInvestigationAssignmentsRequest GetInvestigationAssignmentsRequest) {
            this.GetInvestigationAssignmentsRequest = GetInvestigationAssignmentsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvestigationAssignmentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInvestigationAssignmentsResponse", Order=0)]
        public InvestigationAssignment[] GetInvestigationAssignmentsResponse1;
        
        public GetInvestigationAssignmentsResponse() {
        }
        
        public GetInvestigationAssignmentsResponse(InvestigationAssignment[] GetInvestigationAssignmentsResponse1) {
            this.GetInvestigationAssignmentsResponse1 = GetInvestigationAssignmentsResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbsentInvestigationsByResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public GetAbsentInvestigationsByResidentRequest GetAbsentInvestigationsByResidentRequest;
        
        public GetAbsentInvestigationsByResidentRequest1() {
        }
        
        public GetAbsentInvestigationsByResidentRequest1(GetAbsentInvestigationsByResidentRequest GetAbsentInvestigationsByResidentRequest) {
            this.GetAbsentInvestigationsByResidentRequest = GetAbsentInvestigationsByResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbsentInvestigationsByResidentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAbsentInvestigationsByResidentResponse", Order=0)]
        public ResidentGroup[] GetAbsentInvestigationsByResidentResponse1;
        
        public GetAbsentInvestigationsByResidentResponse() {
        }
        
        public GetAbsentInvestigationsByResidentResponse(ResidentGroup[] GetAbsentInvestigationsByResidentResponse1) {
            this.GetAbsentInvestigationsByResidentResponse1 = GetAbsentInvestigationsByResidentResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InvestigationsClosedRecordTriggerRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public InvestigationsClosedRecordTriggerRequest InvestigationsClosedRecordTriggerRequest;
        
        public InvestigationsClosedRecordTriggerRequest1() {
        }
        
        public InvestigationsClosedRecordTriggerRequest1(InvestigationsClosedRecordTriggerRequest InvestigationsClosedRecordTriggerRequest) {
            this.InvestigationsClosedRecordTriggerRequest = InvestigationsClosedRecordTriggerRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InvestigationsClosedRecordTriggerResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public InvestigationsClosedRecordTriggerResponse InvestigationsClosedRecordTriggerResponse;
        
        public InvestigationsClosedRecordTriggerResponse1() {
        }
        
        public InvestigationsClosedRecordTriggerResponse1(InvestigationsClosedRecordTriggerResponse InvestigationsClosedRecordTriggerResponse) {
            this.InvestigationsClosedRecordTriggerResponse = InvestigationsClosedRecordTriggerResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationCEResponseTagRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationCEResponseTagRequest SaveInvestigationCEResponseTagRequest;
        
        public SaveInvestigationCEResponseTagRequest1() {
        }
        
        public SaveInvestigationCEResponseTagRequest1(SaveInvestigationCEResponseTagRequest SaveInvestigationCEResponseTagRequest) {
            this.SaveInvestigationCEResponseTagRequest = SaveInvestigationCEResponseTagRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationCEResponseTagResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationCEResponseTagResponse SaveInvestigationCEResponseTagResponse;
        
        public SaveInvestigationCEResponseTagResponse1() {
        }
        
        public SaveInvestigationCEResponseTagResponse1(SaveInvestigationCEResponseTagResponse SaveInvestigationCEResponseTagResponse) {
            this.SaveInvestigationCEResponseTagResponse = SaveInvestigationCEResponseTagResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationSurveyorRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationSurveyorRequest SaveInvestigationSurveyorRequest;
        
        public SaveInvestigationSurveyorRequest1() {
        }
        
        public SaveInvestigationSurveyorRequest1(SaveInvestigationSurveyorRequest SaveInvestigationSurveyorRequest) {
            this.SaveInvestigationSurveyorRequest = SaveInvestigationSurveyorRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationSurveyorResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationSurveyorResponse SaveInvestigationSurveyorResponse;
        
        public SaveInvestigationSurveyorResponse1() {
        }
        
        public SaveInvestigationSurveyorResponse1(SaveInvestigationSurveyorResponse SaveInvestigationSurveyorResponse) {
            this.SaveInvestigationSurveyorResponse = SaveInvestigationSurveyorResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemoveInvestigationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public RemoveInvestigationRequest RemoveInvestigationRequest;
        
        public RemoveInvestigationRequest1() {
        }
        
        public RemoveInvestigationRequest1(RemoveInvestigationRequest RemoveInvestigationRequest) {
            this.RemoveInvestigationRequest = RemoveInvestigationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemoveInvestigationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public RemoveInvestigationResponse RemoveInvestigationResponse;
        
        public RemoveInvestigationResponse1() {
        }
        
        public RemoveInvestigationResponse1(RemoveInvestigationResponse RemoveInvestigationResponse) {
            this.RemoveInvestigationResponse = RemoveInvestigationResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationCENotesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationCENotesRequest SaveInvestigationCENotesRequest;
        
        public SaveInvestigationCENotesRequest1() {
        }
        
        public SaveInvestigationCENotesRequest1(SaveInvestigationCENotesRequest SaveInvestigationCENotesRequest) {
            this.SaveInvestigationCENotesRequest = SaveInvestigationCENotesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationCENotesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationCENotesResponse SaveInvestigationCENotesResponse;
        
        public SaveInvestigationCENotesResponse1() {
        }
        
        public SaveInvestigationCENotesResponse1(SaveInvestigationCENotesResponse SaveInvestigationCENotesResponse) {
            this.SaveInvestigationCENotesResponse = SaveInvestigationCENotesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationSurveyorResidentNotesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationSurveyorResidentNotesRequest SaveInvestigationSurveyorResidentNotesRequest;
        
        public SaveInvestigationSurveyorResidentNotesRequest1() {
        }
        
        public SaveInvestigationSurveyorResidentNotesRequest1(SaveInvestigationSurveyorResidentNotesRequest SaveInvestigationSurveyorResidentNotesRequest) {
            this.SaveInvestigationSurveyorResidentNotesRequest = SaveInvestigationSurveyorResidentNotesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInvestigationSurveyorResidentNotesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public SaveInvestigationSurveyorResidentNotesResponse SaveInvestigationSurveyorResidentNotesResponse;
        
        public SaveInvestigationSurveyorResidentNotesResponse1() {
        }
        
        public SaveInvestigationSurveyorResidentNotesResponse1(SaveInvestigationSurveyorResidentNotesResponse SaveInvestigationSurveyorResidentNotesResponse) {
            this.SaveInvestigationSurveyorResidentNotesResponse = SaveInvestigationSurveyorResidentNotesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InvestigationsTriggerRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public InvestigationsTriggerRequest InvestigationsTriggerRequest;
        
        public InvestigationsTriggerRequest1() {
        }
        
        public InvestigationsTriggerRequest1(InvestigationsTriggerRequest InvestigationsTriggerRequest) {
            this.InvestigationsTriggerRequest = InvestigationsTriggerRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InvestigationsTriggerResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/investigation", Order=0)]
        public InvestigationsTriggerResponse InvestigationsTriggerResponse;
        
        public InvestigationsTriggerResponse1() {
        }
        
        public InvestigationsTriggerResponse1(InvestigationsTriggerResponse InvestigationsTriggerResponse) {
            this.InvestigationsTriggerResponse = InvestigationsTriggerResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.example/ws/investigation", ConfigurationName="Bravilio.NH.InvestigationServiceReference.InvestigationPort")]
    public interface InvestigationPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.AddInvestigationResponse1 AddInvestigation(Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.AddInvestigationResponse1> AddInvestigationAsync(Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.GetCurrentTagsResponse1 GetCurrentTags(Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetCurrentTagsResponse1> GetCurrentTagsAsync(Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchResponse1 SetInvestigationCompletionSwitch(Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchResponse1> SetInvestigationCompletionSwitchAsync(Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdResponse GetInvestigationsByInvestId(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdResponse> GetInvestigationsByInvestIdAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentResponse GetInvestigationsByResident(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentResponse> GetInvestigationsByResidentAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdResponse GetAbsentInvestigationsByInvestId(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdResponse> GetAbsentInvestigationsByInvestIdAsync(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventResponse1 GetCountOfComplaintInvestigationsforResidentEvent(Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventResponse1> GetCountOfComplaintInvestigationsforResidentEventAsync(Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailResponse1 GetInvestigationDetail(Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailResponse1> GetInvestigationDetailAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerResponse1 SaveInvestigationCEResponseAnswer(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerResponse1> SaveInvestigationCEResponseAnswerAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsResponse1 SaveInvestigationAssignedSurveyors(Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsResponse1> SaveInvestigationAssignedSurveyorsAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse1 MoveInvestigationsToNewResident(Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse1> MoveInvestigationsToNewResidentAsync(Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsResponse GetInvestigationAssignments(Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsResponse> GetInvestigationAssignmentsAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentResponse GetAbsentInvestigationsByResident(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentResponse> GetAbsentInvestigationsByResidentAsync(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerResponse1 InvestigationsClosedRecordTrigger(Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerResponse1> InvestigationsClosedRecordTriggerAsync(Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagResponse1 SaveInvestigationCEResponseTag(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagResponse1> SaveInvestigationCEResponseTagAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResponse1 SaveInvestigationSurveyor(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResponse1> SaveInvestigationSurveyorAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.RemoveInvestigationResponse1 RemoveInvestigation(Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.RemoveInvestigationResponse1> RemoveInvestigationAsync(Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesResponse1 SaveInvestigationCENotes(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesResponse1> SaveInvestigationCENotesAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesResponse1 SaveInvestigationSurveyorResidentNotes(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesResponse1> SaveInvestigationSurveyorResidentNotesAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerResponse1 InvestigationsTrigger(Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerResponse1> InvestigationsTriggerAsync(Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest1 request);
    }
}
