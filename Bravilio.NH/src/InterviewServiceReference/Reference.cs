namespace Bravilio.NH.InterviewServiceReference {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class AddCustomCareAreaProbeRequest {
        
        private string eventIdField;
        
        private string ngsResidentIdField;
        
        private string careAreaIdField;
        
        private string interviewTypeField;
        
        private string surveyorIdField;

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
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string interviewType {
            get {
                return this.interviewTypeField;
            }
            set {
                this.interviewTypeField = value;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class CustomCareArea {
        
        private string careAreaIdField;
        
        private string interviewTypeField;
        
        private string shortDescriptionField;
        
        private bool chosenCareAreaIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string interviewType {
            get {
                return this.interviewTypeField;
            }
            set {
                this.interviewTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string shortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool chosenCareAreaId {
            get {
                return this.chosenCareAreaIdField;
            }
            set {
                this.chosenCareAreaIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class InterviewData {
        
        private string careAreaIdField;
        
        private InterviewType[] requiredCareAreaInterviewTypesField;
        
        private InterviewResponse[] interviewResponseField;
        
        private InterviewDoc interviewDocField;
        
        private InterviewROCompareResponse[] roCompareResponseField;
        
        private bool isComplaintField;
        
        private bool isVisibleField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("requiredCareAreaInterviewTypes", Order=1)]
        public InterviewType[] requiredCareAreaInterviewTypes {
            get {
                return this.requiredCareAreaInterviewTypesField;
            }
            set {
                this.requiredCareAreaInterviewTypesField = value;
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute("interviewResponse", Order=2)]
        public InterviewResponse[] interviewResponse {
            get {
                return this.interviewResponseField;
            }
            set {
                this.interviewResponseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public InterviewDoc interviewDoc {
            get {
                return this.interviewDocField;
            }
            set {
                this.interviewDocField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("roCompareResponse", Order=4)]
        public InterviewROCompareResponse[] roCompareResponse {
            get {
                return this.roCompareResponseField;
            }
            set {
                this.roCompareResponseField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool isVisible {
            get {
                return this.isVisibleField;
            }
            set {
                this.isVisibleField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class InterviewResponse {
        
        private string ngsInterviewResponseIdField;
        
        private string eventIdField;
        
        private string ngsResidentIdField;
        
        private string careAreaIdField;
        
        private string interviewTypeField;
        
        private string surveyorIdField;
        
        private string answerIdField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsInterviewResponseId {
            get {
                return this.ngsInterviewResponseIdField;
            }
            set {
                this.ngsInterviewResponseIdField = value;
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
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string interviewType {
            get {
                return this.interviewTypeField;
            }
            set {
                this.interviewTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string answerId {
            get {
                return this.answerIdField;
            }
            set {
                this.answerIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class InterviewDoc {
        
        private string ngsInterviewDocIdField;
        
        private string eventIdField;
        
        private string ngsResidentIdField;
        
        private string careAreaIdField;
        
        private string surveyorIdField;
        
        private string interviewDocTextField;
        
        private string interviewDocScriptField;
        
        private string mdsDiscrepancySwitchField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsInterviewDocId {
            get {
                return this.ngsInterviewDocIdField;
            }
            set {
                this.ngsInterviewDocIdField = value;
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
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string interviewDocText {
            get {
                return this.interviewDocTextField;
            }
            set {
                this.interviewDocTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string interviewDocScript {
            get {
                return this.interviewDocScriptField;
            }
            set {
                this.interviewDocScriptField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string mdsDiscrepancySwitch {
            get {
                return this.mdsDiscrepancySwitchField;
            }
            set {
                this.mdsDiscrepancySwitchField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class InterviewROCompareResponse {
        
        private string ngsInterviewROCompareResponseIdField;
        
        private string eventIdField;
        
        private string ngsResidentIdField;
        
        private string careAreaIdField;
        
        private string interviewTypeField;
        
        private string surveyorIdField;
        
        private string presentDuringSASurveyResponseField;
        
        private bool isPresentDuringSASurveyRequiredField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsInterviewROCompareResponseId {
            get {
                return this.ngsInterviewROCompareResponseIdField;
            }
            set {
                this.ngsInterviewROCompareResponseIdField = value;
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
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string interviewType {
            get {
                return this.interviewTypeField;
            }
            set {
                this.interviewTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string presentDuringSASurveyResponse {
            get {
                return this.presentDuringSASurveyResponseField;
            }
            set {
                this.presentDuringSASurveyResponseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool isPresentDuringSASurveyRequired {
            get {
                return this.isPresentDuringSASurveyRequiredField;
            }
            set {
                this.isPresentDuringSASurveyRequiredField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class PotentialInterviewResponse {
        
        private string ngsDefinitionInterviewResponseIdField;
        
        private float versionNumField;
        
        private string careAreaIdField;
        
        private string interviewTypeField;
        
        private string responseIdField;
        
        private string responseDescriptionField;
        
        private string exclusiveSwitchField;
        
        private bool negativeResponseSwitchField;
        
        private long revisionNumField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsDefinitionInterviewResponseId {
            get {
                return this.ngsDefinitionInterviewResponseIdField;
            }
            set {
                this.ngsDefinitionInterviewResponseIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string interviewType {
            get {
                return this.interviewTypeField;
            }
            set {
                this.interviewTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string responseId {
            get {
                return this.responseIdField;
            }
            set {
                this.responseIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string responseDescription {
            get {
                return this.responseDescriptionField;
            }
            set {
                this.responseDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string exclusiveSwitch {
            get {
                return this.exclusiveSwitchField;
            }
            set {
                this.exclusiveSwitchField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool negativeResponseSwitch {
            get {
                return this.negativeResponseSwitchField;
            }
            set {
                this.negativeResponseSwitchField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class Rule {
        
        private string ngsDefinitionRuleIdField;
        
        private float versionNumField;
        
        private string ruleIdField;
        
        private string ruleAreaField;
        
        private string descriptionTextField;
        
        private long revisionNumField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsDefinitionRuleId {
            get {
                return this.ngsDefinitionRuleIdField;
            }
            set {
                this.ngsDefinitionRuleIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ruleId {
            get {
                return this.ruleIdField;
            }
            set {
                this.ruleIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ruleArea {
            get {
                return this.ruleAreaField;
            }
            set {
                this.ruleAreaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string descriptionText {
            get {
                return this.descriptionTextField;
            }
            set {
                this.descriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class CareAreaProbe {
        
        private string ngsDefinitionCareAreaProbeIdField;
        
        private float versionNumField;
        
        private string careAreaIdField;
        
        private string interviewTypeField;
        
        private string probeTextField;
        
        private long revisionNumField;
        
        private Rule[] rulesField;
        
        private PotentialInterviewResponse[] potentialResponseField;
        
        private bool forceClientInterviewRefreshField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsDefinitionCareAreaProbeId {
            get {
                return this.ngsDefinitionCareAreaProbeIdField;
            }
            set {
                this.ngsDefinitionCareAreaProbeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string interviewType {
            get {
                return this.interviewTypeField;
            }
            set {
                this.interviewTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string probeText {
            get {
                return this.probeTextField;
            }
            set {
                this.probeTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("rules", Order=6)]
        public Rule[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("potentialResponse", Order=7)]
        public PotentialInterviewResponse[] potentialResponse {
            get {
                return this.potentialResponseField;
            }
            set {
                this.potentialResponseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool forceClientInterviewRefresh {
            get {
                return this.forceClientInterviewRefreshField;
            }
            set {
                this.forceClientInterviewRefreshField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class CareArea {
        
        private string ngsDefinitionCareAreaIdField;
        
        private float versionNumField;
        
        private string careAreaIdField;
        
        private string descriptionField;
        
        private string shortDescriptionField;
        
        private int sortOrderField;
        
        private long revisionNumField;
        
        private CareAreaProbe[] careAreaProbesField;
        
        private Indicator[] indicatorsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsDefinitionCareAreaId {
            get {
                return this.ngsDefinitionCareAreaIdField;
            }
            set {
                this.ngsDefinitionCareAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string careAreaId {
            get {
                return this.careAreaIdField;
            }
            set {
                this.careAreaIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string shortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("careAreaProbes", Order=7)]
        public CareAreaProbe[] careAreaProbes {
            get {
                return this.careAreaProbesField;
            }
            set {
                this.careAreaProbesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("indicators", Order=8)]
        public Indicator[] indicators {
            get {
                return this.indicatorsField;
            }
            set {
                this.indicatorsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class Indicator {
        
        private string ngsMdsIndicatorIdField;
        
        private float versionNumField;
        
        private string definitionTypeField;
        
        private string definitionIdField;
        
        private string descriptionTextField;
        
        private string longDescriptionTextField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsMdsIndicatorId {
            get {
                return this.ngsMdsIndicatorIdField;
            }
            set {
                this.ngsMdsIndicatorIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string definitionType {
            get {
                return this.definitionTypeField;
            }
            set {
                this.definitionTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string definitionId {
            get {
                return this.definitionIdField;
            }
            set {
                this.definitionIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string descriptionText {
            get {
                return this.descriptionTextField;
            }
            set {
                this.descriptionTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/interview")]
    public partial class SurveyorSort {
        
        private string ngsResidentSurveyorSortIdField;
        
        private string ngsResidentIdField;
        
        private string eventIdField;
        
        private string staffIDField;
        
        private int staffSortValueField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsResidentSurveyorSortId {
            get {
                return this.ngsResidentSurveyorSortIdField;
            }
            set {
                this.ngsResidentSurveyorSortIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string staffID {
            get {
                return this.staffIDField;
            }
            set {
                this.staffIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int staffSortValue {
            get {
                return this.staffSortValueField;
            }
            set {
                this.staffSortValueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
    }
}
