namespace Bravilio.NH.EntranceConferenceServiceReference {
    
    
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class GetEntranceConferenceRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class GetEntranceConferenceResponse {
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class SaveEntranceConferenceAnswerRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class SaveEntranceConferenceAnswerResponse {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class SaveEntranceConferenceRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public partial class SaveEntranceConferenceResponse {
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
