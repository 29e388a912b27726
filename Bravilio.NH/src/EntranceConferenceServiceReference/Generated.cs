namespace Bravilio.NH.EntranceConferenceServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class EntranceConference {
        
        private string eventIdField;
        
        private System.Nullable<System.DateTime> entranceConfDateField;
        
        private string entranceConfInstructionsField;
        
        private string entranceConfNotesField;
        
        private string arbitrationSwitchField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> entranceConfDate {
            get {
                return this.entranceConfDateField;
            }
            set {
                this.entranceConfDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string entranceConfInstructions {
            get {
                return this.entranceConfInstructionsField;
            }
            set {
                this.entranceConfInstructionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string entranceConfNotes {
            get {
                return this.entranceConfNotesField;
            }
            set {
                this.entranceConfNotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string arbitrationSwitch {
            get {
                return this.arbitrationSwitchField;
            }
            set {
                this.arbitrationSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class GetEntranceConferenceRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class GetEntranceConferenceResponse {
        
        private bool successField;
        
        private string errorMessageField;
        
        private EntranceConference entranceConferenceField;
        
        private QuestionAndAnswer[] questionAndAnswerField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EntranceConference entranceConference {
            get {
                return this.entranceConferenceField;
            }
            set {
                this.entranceConferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("questionAndAnswer", Order=3)]
        public QuestionAndAnswer[] questionAndAnswer {
            get {
                return this.questionAndAnswerField;
            }
            set {
                this.questionAndAnswerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class QuestionAndAnswer {
        
        private string dayNumField;
        
        private int questionNumField;
        
        private string questionTextField;
        
        private string responseSwitchField;
        
        private string responseTextField;
        
        private ResponseTypeCode responseTypeCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dayNum {
            get {
                return this.dayNumField;
            }
            set {
                this.dayNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int questionNum {
            get {
                return this.questionNumField;
            }
            set {
                this.questionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string questionText {
            get {
                return this.questionTextField;
            }
            set {
                this.questionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string responseSwitch {
            get {
                return this.responseSwitchField;
            }
            set {
                this.responseSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string responseText {
            get {
                return this.responseTextField;
            }
            set {
                this.responseTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ResponseTypeCode responseTypeCode {
            get {
                return this.responseTypeCodeField;
            }
            set {
                this.responseTypeCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class SaveEntranceConferenceAnswerRequest {
        
        private string eventIdField;
        
        private int questionNumField;
        
        private string responseSwitchField;
        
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
        public int questionNum {
            get {
                return this.questionNumField;
            }
            set {
                this.questionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string responseSwitch {
            get {
                return this.responseSwitchField;
            }
            set {
                this.responseSwitchField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class SaveEntranceConferenceAnswerResponse {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class SaveEntranceConferenceRequest {
        
        private EntranceConference entranceConferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EntranceConference entranceConference {
            get {
                return this.entranceConferenceField;
            }
            set {
                this.entranceConferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class SaveEntranceConferenceResponse {
        
        private bool successField;
        
        private string errorMessageField;
        
        private EntranceConference entranceConferenceField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EntranceConference entranceConference {
            get {
                return this.entranceConferenceField;
            }
            set {
                this.entranceConferenceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEntranceConferenceRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference", Order=0)]
        public GetEntranceConferenceRequest GetEntranceConferenceRequest;
        
        public GetEntranceConferenceRequest1() {
        }
        
        public GetEntranceConferenceRequest1(GetEntranceConferenceRequest GetEntranceConferenceRequest) {
            this.GetEntranceConferenceRequest = GetEntranceConferenceRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEntranceConferenceResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference", Order=0)]
        public GetEntranceConferenceResponse GetEntranceConferenceResponse;
        
        public GetEntranceConferenceResponse1() {
        }
        
        public GetEntranceConferenceResponse1(GetEntranceConferenceResponse GetEntranceConferenceResponse) {
            this.GetEntranceConferenceResponse = GetEntranceConferenceResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveEntranceConferenceAnswerRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference", Order=0)]
        public SaveEntranceConferenceAnswerRequest SaveEntranceConferenceAnswerRequest;
        
        public SaveEntranceConferenceAnswerRequest1() {
        }
        
        public SaveEntranceConferenceAnswerRequest1(SaveEntranceConferenceAnswerRequest SaveEntranceConferenceAnswerRequest) {
            this.SaveEntranceConferenceAnswerRequest = SaveEntranceConferenceAnswerRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveEntranceConferenceAnswerResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference", Order=0)]
        public SaveEntranceConferenceAnswerResponse SaveEntranceConferenceAnswerResponse;
        
        public SaveEntranceConferenceAnswerResponse1() {
        }
        
        public SaveEntranceConferenceAnswerResponse1(SaveEntranceConferenceAnswerResponse SaveEntranceConferenceAnswerResponse) {
            this.SaveEntranceConferenceAnswerResponse = SaveEntranceConferenceAnswerResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveEntranceConferenceRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference", Order=0)]
        public SaveEntranceConferenceRequest SaveEntranceConferenceRequest;
        
        public SaveEntranceConferenceRequest1() {
        }
        
        public SaveEntranceConferenceRequest1(SaveEntranceConferenceRequest SaveEntranceConferenceRequest) {
            this.SaveEntranceConferenceRequest = SaveEntranceConferenceRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveEntranceConferenceResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference", Order=0)]
        public SaveEntranceConferenceResponse SaveEntranceConferenceResponse;
        
        public SaveEntranceConferenceResponse1() {
        }
        
        public SaveEntranceConferenceResponse1(SaveEntranceConferenceResponse SaveEntranceConferenceResponse) {
            this.SaveEntranceConferenceResponse = SaveEntranceConferenceResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EntranceConferencePortClient : System.ServiceModel.ClientBase<Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort>, Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort {
        
        public EntranceConferencePortClient() {
        }
        
        public EntranceConferencePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EntranceConferencePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EntranceConferencePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EntranceConferencePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceResponse1 Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort.GetEntranceConference(Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest1 request) {
            return base.Channel.GetEntranceConference(request);
        }
        
        public Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceResponse GetEntranceConference(Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest GetEntranceConferenceRequest) {
            Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest1 inValue = new Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest1();
            inValue.GetEntranceConferenceRequest = GetEntranceConferenceRequest;
            Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceResponse1 retVal = ((Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort)(this)).GetEntranceConference(inValue);
            return retVal.GetEntranceConferenceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceResponse1> Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort.GetEntranceConferenceAsync(Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest1 request) {
            return base.Channel.GetEntranceConferenceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceResponse1> GetEntranceConferenceAsync(Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest GetEntranceConferenceRequest) {
            Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest1 inValue = new Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest1();
            inValue.GetEntranceConferenceRequest = GetEntranceConferenceRequest;
            return ((Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort)(this)).GetEntranceConferenceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerResponse1 Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort.SaveEntranceConferenceAnswer(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest1 request) {
            return base.Channel.SaveEntranceConferenceAnswer(request);
        }
        
        public Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerResponse SaveEntranceConferenceAnswer(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest SaveEntranceConferenceAnswerRequest) {
            Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest1 inValue = new Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest1();
            inValue.SaveEntranceConferenceAnswerRequest = SaveEntranceConferenceAnswerRequest;
            Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerResponse1 retVal = ((Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort)(this)).SaveEntranceConferenceAnswer(inValue);
            return retVal.SaveEntranceConferenceAnswerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerResponse1> Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort.SaveEntranceConferenceAnswerAsync(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest1 request) {
            return base.Channel.SaveEntranceConferenceAnswerAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerResponse1> SaveEntranceConferenceAnswerAsync(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest SaveEntranceConferenceAnswerRequest) {
            Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest1 inValue = new Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest1();
            inValue.SaveEntranceConferenceAnswerRequest = SaveEntranceConferenceAnswerRequest;
            return ((Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort)(this)).SaveEntranceConferenceAnswerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceResponse1 Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort.SaveEntranceConference(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest1 request) {
            return base.Channel.SaveEntranceConference(request);
        }
        
        public Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceResponse SaveEntranceConference(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest SaveEntranceConferenceRequest) {
            Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest1 inValue = new Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest1();
            inValue.SaveEntranceConferenceRequest = SaveEntranceConferenceRequest;
            Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceResponse1 retVal = ((Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort)(this)).SaveEntranceConference(inValue);
            return retVal.SaveEntranceConferenceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceResponse1> Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort.SaveEntranceConferenceAsync(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest1 request) {
            return base.Channel.SaveEntranceConferenceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceResponse1> SaveEntranceConferenceAsync(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest SaveEntranceConferenceRequest) {
            Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest1 inValue = new Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest1();
            inValue.SaveEntranceConferenceRequest = SaveEntranceConferenceRequest;
            return ((Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort)(this)).SaveEntranceConferenceAsync(inValue);
        }
    }
}
