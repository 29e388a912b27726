namespace Bravilio.NH.NgsSurveyServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public partial class GetNgsSurveyRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public partial class GetNgsSurveyResponse {
        
        private NgsSurvey ngsSurveyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NgsSurvey ngsSurvey {
            get {
                return this.ngsSurveyField;
            }
            set {
                this.ngsSurveyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public partial class GetNgsSurveyStartupRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public partial class NgsSurvey {
        
        private string closedRecordSampleStatusField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string eventIdField;
        
        private string exportSurveyorIdField;
        
        private long facInternalNumField;
        
        private System.Nullable<long> facilityCensusField;
        
        private string lastUpdatedByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lockSurveyorIdField;
        
        private System.Nullable<System.DateTime> mdsProcessingDoneDateField;
        
        private string ngsSurveyIdField;
        
        private long revisionNumField;
        
        private string sampleOverrideReasonField;
        
        private string sampleStatusField;
        
        private float versionNumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string closedRecordSampleStatus {
            get {
                return this.closedRecordSampleStatusField;
            }
            set {
                this.closedRecordSampleStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string exportSurveyorId {
            get {
                return this.exportSurveyorIdField;
            }
            set {
                this.exportSurveyorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long facInternalNum {
            get {
                return this.facInternalNumField;
            }
            set {
                this.facInternalNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<long> facilityCensus {
            get {
                return this.facilityCensusField;
            }
            set {
                this.facilityCensusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string lockSurveyorId {
            get {
                return this.lockSurveyorIdField;
            }
            set {
                this.lockSurveyorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> mdsProcessingDoneDate {
            get {
                return this.mdsProcessingDoneDateField;
            }
            set {
                this.mdsProcessingDoneDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ngsSurveyId {
            get {
                return this.ngsSurveyIdField;
            }
            set {
                this.ngsSurveyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string sampleOverrideReason {
            get {
                return this.sampleOverrideReasonField;
            }
            set {
                this.sampleOverrideReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string sampleStatus {
            get {
                return this.sampleStatusField;
            }
            set {
                this.sampleStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public partial class NgsSurveyThin {
        
        private string closedRecordSampleStatusField;
        
        private string eventIdField;
        
        private string exportSurveyorIdField;
        
        private long facInternalNumField;
        
        private System.Nullable<long> facilityCensusField;
        
        private string lockSurveyorIdField;
        
        private System.Nullable<System.DateTime> mdsProcessingDoneDateField;
        
        private string ngsSurveyIdField;
        
        private string sampleOverrideReasonField;
        
        private string sampleStatusField;
        
        private float versionNumField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string closedRecordSampleStatus {
            get {
                return this.closedRecordSampleStatusField;
            }
            set {
                this.closedRecordSampleStatusField = value;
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
        public string exportSurveyorId {
            get {
                return this.exportSurveyorIdField;
            }
            set {
                this.exportSurveyorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long facInternalNum {
            get {
                return this.facInternalNumField;
            }
            set {
                this.facInternalNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<long> facilityCensus {
            get {
                return this.facilityCensusField;
            }
            set {
                this.facilityCensusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string lockSurveyorId {
            get {
                return this.lockSurveyorIdField;
            }
            set {
                this.lockSurveyorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> mdsProcessingDoneDate {
            get {
                return this.mdsProcessingDoneDateField;
            }
            set {
                this.mdsProcessingDoneDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ngsSurveyId {
            get {
                return this.ngsSurveyIdField;
            }
            set {
                this.ngsSurveyIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string sampleOverrideReason {
            get {
                return this.sampleOverrideReasonField;
            }
            set {
                this.sampleOverrideReasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string sampleStatus {
            get {
                return this.sampleStatusField;
            }
            set {
                this.sampleStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float versionNum {
            get {
                return this.versionNumField;
            }
            set {
                this.versionNumField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSurveyRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", Order=0)]
        public GetNgsSurveyRequest GetNgsSurveyRequest;
        
        public GetNgsSurveyRequest1() {
        }
        
        public GetNgsSurveyRequest1(GetNgsSurveyRequest GetNgsSurveyRequest) {
            this.GetNgsSurveyRequest = GetNgsSurveyRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSurveyResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", Order=0)]
        public GetNgsSurveyResponse GetNgsSurveyResponse;
        
        public GetNgsSurveyResponse1() {
        }
        
        public GetNgsSurveyResponse1(GetNgsSurveyResponse GetNgsSurveyResponse) {
            this.GetNgsSurveyResponse = GetNgsSurveyResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSurveyStartupRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", Order=0)]
        public GetNgsSurveyStartupRequest GetNgsSurveyStartupRequest;
        
        public GetNgsSurveyStartupRequest1() {
        }
        
        public GetNgsSurveyStartupRequest1(GetNgsSurveyStartupRequest GetNgsSurveyStartupRequest) {
            this.GetNgsSurveyStartupRequest = GetNgsSurveyStartupRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSurveyStartupResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", Order=0)]
        public GetNgsSurveyStartupResponse GetNgsSurveyStartupResponse;
        
        public GetNgsSurveyStartupResponse1() {
        }
        
        public GetNgsSurveyStartupResponse1(GetNgsSurveyStartupResponse GetNgsSurveyStartupResponse) {
            this.GetNgsSurveyStartupResponse = GetNgsSurveyStartupResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveNgsSurveyRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", Order=0)]
        public SaveNgsSurveyRequest SaveNgsSurveyRequest;
        
        public SaveNgsSurveyRequest1() {
        }
        
        public SaveNgsSurveyRequest1(SaveNgsSurveyRequest SaveNgsSurveyRequest) {
            this.SaveNgsSurveyRequest = SaveNgsSurveyRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveNgsSurveyResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", Order=0)]
        public SaveNgsSurveyResponse SaveNgsSurveyResponse;
        
        public SaveNgsSurveyResponse1() {
        }
        
        public SaveNgsSurveyResponse1(SaveNgsSurveyResponse SaveNgsSurveyResponse) {
            this.SaveNgsSurveyResponse = SaveNgsSurveyResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSurveyThinRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", Order=0)]
        public GetNgsSurveyThinRequest GetNgsSurveyThinRequest;
        
        public GetNgsSurveyThinRequest1() {
        }
        
        public GetNgsSurveyThinRequest1(GetNgsSurveyThinRequest GetNgsSurveyThinRequest) {
            this.GetNgsSurveyThinRequest = GetNgsSurveyThinRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSurveyThinResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", Order=0)]
        public GetNgsSurveyThinResponse GetNgsSurveyThinResponse;
        
        public GetNgsSurveyThinResponse1() {
        }
        
        public GetNgsSurveyThinResponse1(GetNgsSurveyThinResponse GetNgsSurveyThinResponse) {
            this.GetNgsSurveyThinResponse = GetNgsSurveyThinResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/ngssurvey", ConfigurationName="Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort")]
    public interface NgsSurveyPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyResponse1 GetNgsSurvey(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyResponse1> GetNgsSurveyAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupResponse1 GetNgsSurveyStartup(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupResponse1> GetNgsSurveyStartupAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyResponse1 SaveNgsSurvey(Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyResponse1> SaveNgsSurveyAsync(Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinResponse1 GetNgsSurveyThin(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinResponse1> GetNgsSurveyThinAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest1 request);
    }
}
