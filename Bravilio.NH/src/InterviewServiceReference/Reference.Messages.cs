namespace Bravilio.NH.InterviewServiceReference {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/interview")]
    public class GetAllCareAreaProbesRequest {
        
        private string eventIdField;
        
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
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/interview")]
    public class SaveInterviewResponseRequest {
        
        private InterviewResponse interviewResponseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InterviewResponse interviewResponse {
            get {
                return this.interviewResponseField;
            }
            set {
                this.interviewResponseField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/interview")]
    public class SaveInterviewResponseResponse {
        
        private InterviewResponse interviewResponseField;
        
        private InterviewROCompareResponse roCompareResponseField;
        
        private InterviewData[] interviewDataField;
        
        private Resident residentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InterviewResponse interviewResponse {
            get {
                return this.interviewResponseField;
            }
            set {
                this.interviewResponseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public InterviewROCompareResponse roCompareResponse {
            get {
                return this.roCompareResponseField;
            }
            set {
                this.roCompareResponseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("interviewData", Order=2)]
        public InterviewData[] interviewData {
            get {
                return this.interviewDataField;
            }
            set {
                this.interviewDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Resident resident {
            get {
                return this.residentField;
            }
            set {
                this.residentField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/interview")]
    public class SaveROCompareResponseRequest {
        
        private InterviewROCompareResponse roCompareResponseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InterviewROCompareResponse roCompareResponse {
            get {
                return this.roCompareResponseField;
            }
            set {
                this.roCompareResponseField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/interview")]
    public class SaveROCompareResponseResponse {
        
        private InterviewROCompareResponse roCompareResponseField;
        
        private Resident residentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InterviewROCompareResponse roCompareResponse {
            get {
                return this.roCompareResponseField;
            }
            set {
                this.roCompareResponseField = value;
            }
        }
        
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
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/interview")]
    public class GetInterviewDataForEventResidentUserAndInterviewModeRequest {
        
        private string eventIdField;
        
        private string ngsResidentIdField;
        
        private string surveyorIdField;
        
        private InterviewMode interviewModeField;
        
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
        public string surveyorId {
            get {
                return this.surveyorIdField;
            }
            set {
                this.surveyorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public InterviewMode interviewMode {
            get {
                return this.interviewModeField;
            }
            set {
                this.interviewModeField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/interview")]
    public class GetInterviewDataForEventResidentUserAndInterviewModeResponse {
        
        private InterviewType[] interviewTypesForModeField;
        
        private InterviewData[] interviewDataField;
        
        private bool interviewIsReadOnlyField;
        
        private CustomCareArea[] customCareAreaProbesField;
        
        [System.Xml.Serialization.XmlElementAttribute("interviewTypesForMode", Order=0)]
        public InterviewType[] interviewTypesForMode {
            get {
                return this.interviewTypesForModeField;
            }
            set {
                this.interviewTypesForModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("interviewData", Order=1)]
        public InterviewData[] interviewData {
            get {
                return this.interviewDataField;
            }
            set {
                this.interviewDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool interviewIsReadOnly {
            get {
                return this.interviewIsReadOnlyField;
            }
            set {
                this.interviewIsReadOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("customCareAreaProbes", Order=3)]
        public CustomCareArea[] customCareAreaProbes {
            get {
                return this.customCareAreaProbesField;
            }
            set {
                this.customCareAreaProbesField = value;
            }
        }
    }
}
