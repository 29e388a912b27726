namespace Bravilio.NH.PotentialCitationServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class ValidatePotentialCitationRequest {
        
        private string staffIdField;
        
        private PotentialCitation potentialCitationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PotentialCitation PotentialCitation {
            get {
                return this.potentialCitationField;
            }
            set {
                this.potentialCitationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class PotentialCitation {
        private string tagIdField;
        
        private string tagTitleField;
        
        private string substandardQualityCareFlagField;
        
        private string includeInCitationSwitchField;
        
        private string notCitedReasonCodeField;
        
        private string notCitedReasonAdditionalTextField;
        
        private string moveToTagIDField;
        
        private string openingStatementField;
        
        private string eventIdField;
        
        private System.Nullable<int> scopeNumField;
        
        private System.Nullable<int> severityField;
        
        private string citationTypesField;
        
        private PotentialCitationType potentialCitationTypeField;
        
        private System.Nullable<System.DateTime> iJStartDateField;
        
        private System.Nullable<System.DateTime> iJEndDateField;
        
        private bool isSingularEventField;
        
        private ResponseTag[] responseTagsField;
        
        private bool isValidatedField;
        
        private string[] validationErrorsField;
        
        private string[] validationWarningsField;
        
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
        public string tagTitle {
            get {
                return this.tagTitleField;
            }
            set {
                this.tagTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string substandardQualityCareFlag {
            get {
                return this.substandardQualityCareFlagField;
            }
            set {
                this.substandardQualityCareFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string includeInCitationSwitch {
            get {
                return this.includeInCitationSwitchField;
            }
            set {
                this.includeInCitationSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string notCitedReasonCode {
            get {
                return this.notCitedReasonCodeField;
            }
            set {
                this.notCitedReasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string notCitedReasonAdditionalText {
            get {
                return this.notCitedReasonAdditionalTextField;
            }
            set {
                this.notCitedReasonAdditionalTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string moveToTagID {
            get {
                return this.moveToTagIDField;
            }
            set {
                this.moveToTagIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string openingStatement {
            get {
                return this.openingStatementField;
            }
            set {
                this.openingStatementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> scopeNum {
            get {
                return this.scopeNumField;
            }
            set {
                this.scopeNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<int> severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string citationTypes {
            get {
                return this.citationTypesField;
            }
            set {
                this.citationTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public PotentialCitationType potentialCitationType {
            get {
                return this.potentialCitationTypeField;
            }
            set {
                this.potentialCitationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=13)]
        public System.Nullable<System.DateTime> IJStartDate {
            get {
                return this.iJStartDateField;
            }
            set {
                this.iJStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=14)]
        public System.Nullable<System.DateTime> IJEndDate {
            get {
                return this.iJEndDateField;
            }
            set {
                this.iJEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool isSingularEvent {
            get {
                return this.isSingularEventField;
            }
            set {
                this.isSingularEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ResponseTags", Order=16)]
        public ResponseTag[] ResponseTags {
            get {
                return this.responseTagsField;
            }
            set {
                this.responseTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool isValidated {
            get {
                return this.isValidatedField;
            }
            set {
                this.isValidatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("validationErrors", Order=18)]
        public string[] validationErrors {
            get {
                return this.validationErrorsField;
            }
            set {
                this.validationErrorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("validationWarnings", Order=19)]
        public string[] validationWarnings {
            get {
                return this.validationWarningsField;
            }
            set {
                this.validationWarningsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class ResponseTag {
        
        private string tagIdField;
        
        private string investigationDescriptionField;
        
        private string investigationIdField;
        
        private int residentNumField;
        
        private string residentIdField;
        
        private string residentNameField;
        
        private string surveyorNameField;
        
        private string staffIdField;
        
        private string taskIdField;
        
        private string investigationNotesField;
        
        private string includeInCitationSwitchField;
        
        private System.Nullable<int> scopeNumField;
        
        private System.Nullable<int> severityField;
        
        private string eventIdField;
        
        private string responseTagTypeField;
        
        private bool isCompField;
        
        private FedStatePotentialCitationOverlap alsoInStateSurveyField;
        
        public ResponseTag() {
            this.alsoInStateSurveyField = FedStatePotentialCitationOverlap.NA;
        }
        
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
        public string investigationDescription {
            get {
                return this.investigationDescriptionField;
            }
            set {
                this.investigationDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string investigationId {
            get {
                return this.investigationIdField;
            }
            set {
                this.investigationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int residentNum {
            get {
                return this.residentNumField;
            }
            set {
                this.residentNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string residentId {
            get {
                return this.residentIdField;
            }
            set {
                this.residentIdField = value;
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
        public string surveyorName {
            get {
                return this.surveyorNameField;
            }
            set {
                this.surveyorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string investigationNotes {
            get {
                return this.investigationNotesField;
            }
            set {
                this.investigationNotesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string includeInCitationSwitch {
            get {
                return this.includeInCitationSwitchField;
            }
            set {
                this.includeInCitationSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<int> scopeNum {
            get {
                return this.scopeNumField;
            }
            set {
                this.scopeNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string responseTagType {
            get {
                return this.responseTagTypeField;
            }
            set {
                this.responseTagTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool isComp {
            get {
                return this.isCompField;
            }
            set {
                this.isCompField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public FedStatePotentialCitationOverlap alsoInStateSurvey {
            get {
                return this.alsoInStateSurveyField;
            }
            set {
                this.alsoInStateSurveyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class SurveyCategory {
        
        private string survCategField;
        
        private string listField;
        
        private string descriptionField;
        
        private string abbreviationField;
        
        private string iconField;
        
        private string listOrderField;
        
        private string specialSurveySwitchField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string survCateg {
            get {
                return this.survCategField;
            }
            set {
                this.survCategField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string list {
            get {
                return this.listField;
            }
            set {
                this.listField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string abbreviation {
            get {
                return this.abbreviationField;
            }
            set {
                this.abbreviationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string icon {
            get {
                return this.iconField;
            }
            set {
                this.iconField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string listOrder {
            get {
                return this.listOrderField;
            }
            set {
                this.listOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string specialSurveySwitch {
            get {
                return this.specialSurveySwitchField;
            }
            set {
                this.specialSurveySwitchField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class ValidatePotentialCitationResponse {
        
        private PotentialCitation potentialCitationField;
        
        private bool successField;
        
        private string errorMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PotentialCitation potentialCitation {
            get {
                return this.potentialCitationField;
            }
            set {
                this.potentialCitationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class UpdateResponseTagRequest {
        private string staffIdField;
        
        private ResponseTag responseTagsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ResponseTag ResponseTags {
            get {
                return this.responseTagsField;
            }
            set {
                this.responseTagsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class UpdateResponseTagResponse {
        private ResponseTag responseTagField;
        
        private PotentialCitation potentialCitationField;
        
        private bool successField;
        
        private string errorMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ResponseTag ResponseTag {
            get {
                return this.responseTagField;
            }
            set {
                this.responseTagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PotentialCitation potentialCitation {
            get {
                return this.potentialCitationField;
            }
            set {
                this.potentialCitationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class SavePotentialCitationRequest {
        private string staffIdField;
        
        private PotentialCitation potentialCitationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PotentialCitation PotentialCitation {
            get {
                return this.potentialCitationField;
            }
            set {
                this.potentialCitationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class SavePotentialCitationResponse {
        private PotentialCitation[] modifiedPotentialCitationsField;
        
        private PotentialCitation[] removedPotentialCitationsField;
        
        private bool successField;
        
        private string errorMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute("ModifiedPotentialCitations", Order=0)]
        public PotentialCitation[] ModifiedPotentialCitations {
            get {
                return this.modifiedPotentialCitationsField;
            }
            set {
                this.modifiedPotentialCitationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RemovedPotentialCitations", Order=1)]
        public PotentialCitation[] RemovedPotentialCitations {
            get {
                return this.removedPotentialCitationsField;
            }
            set {
                this.removedPotentialCitationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class GetPotentialCitationsRequest {
        private string eventIdField;
        
        private string staffIdField;
        
        private bool performValidationField;
        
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
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool performValidation {
            get {
                return this.performValidationField;
            }
            set {
                this.performValidationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public class GetPotentialCitationsResponse {
        private SurveyCategory[] survCatForSurveyField;
        
        private PotentialCitation[] potentialCitationListField;
        
        private bool successField;
        
        private string errorMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute("survCatForSurvey", Order=0)]
        public SurveyCategory[] survCatForSurvey {
            get {
                return this.survCatForSurveyField;
            }
            set {
                this.survCatForSurveyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("potentialCitationList", Order=1)]
        public PotentialCitation[] potentialCitationList {
            get {
                return this.potentialCitationListField;
            }
            set {
                this.potentialCitationListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
}
