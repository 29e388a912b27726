namespace Bravilio.NH.SurveyServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/survey")]
    public partial class GetSurveyRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/survey")]
    public partial class GetSurveyResponse {
        
        private Survey surveyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Survey survey {
            get {
                return this.surveyField;
            }
            set {
                this.surveyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/survey")]
    public partial class Survey {
        
        private string eventIdField;
        
        private System.Nullable<System.DateTime> exitDateField;
        
        private string facIdField;
        
        private string specialSurveySwitchField;
        
        private System.Nullable<System.DateTime> startDateField;
        
        private string survCategField;
        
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
        public System.Nullable<System.DateTime> exitDate {
            get {
                return this.exitDateField;
            }
            set {
                this.exitDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string facId {
            get {
                return this.facIdField;
            }
            set {
                this.facIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string specialSurveySwitch {
            get {
                return this.specialSurveySwitchField;
            }
            set {
                this.specialSurveySwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string survCateg {
            get {
                return this.survCategField;
            }
            set {
                this.survCategField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSurveyRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/survey", Order=0)]
        public GetSurveyRequest GetSurveyRequest;
        
        public GetSurveyRequest1() {
        }
        
        public GetSurveyRequest1(GetSurveyRequest GetSurveyRequest) {
            this.GetSurveyRequest = GetSurveyRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSurveyResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/survey", Order=0)]
        public GetSurveyResponse GetSurveyResponse;
        
        public GetSurveyResponse1() {
        }
        
        public GetSurveyResponse1(GetSurveyResponse GetSurveyResponse) {
            this.GetSurveyResponse = GetSurveyResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SurveyPortClient : System.ServiceModel.ClientBase<Bravilio.NH.SurveyServiceReference.SurveyPort>, Bravilio.NH.SurveyServiceReference.SurveyPort {
        
        public SurveyPortClient() {
        }
        
        public SurveyPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SurveyPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SurveyPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SurveyPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.SurveyServiceReference.GetSurveyResponse1 Bravilio.NH.SurveyServiceReference.SurveyPort.GetSurvey(Bravilio.NH.SurveyServiceReference.GetSurveyRequest1 request) {
            return base.Channel.GetSurvey(request);
        }
        
        public Bravilio.NH.SurveyServiceReference.GetSurveyResponse GetSurvey(Bravilio.NH.SurveyServiceReference.GetSurveyRequest GetSurveyRequest) {
            Bravilio.NH.SurveyServiceReference.GetSurveyRequest1 inValue = new Bravilio.NH.SurveyServiceReference.GetSurveyRequest1();
            inValue.GetSurveyRequest = GetSurveyRequest;
            Bravilio.NH.SurveyServiceReference.GetSurveyResponse1 retVal = ((Bravilio.NH.SurveyServiceReference.SurveyPort)(this)).GetSurvey(inValue);
            return retVal.GetSurveyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.SurveyServiceReference.GetSurveyResponse1> Bravilio.NH.SurveyServiceReference.SurveyPort.GetSurveyAsync(Bravilio.NH.SurveyServiceReference.GetSurveyRequest1 request) {
            return base.Channel.GetSurveyAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.SurveyServiceReference.GetSurveyResponse1> GetSurveyAsync(Bravilio.NH.SurveyServiceReference.GetSurveyRequest GetSurveyRequest) {
            Bravilio.NH.SurveyServiceReference.GetSurveyRequest1 inValue = new Bravilio.NH.SurveyServiceReference.GetSurveyRequest1();
            inValue.GetSurveyRequest = GetSurveyRequest;
            return ((Bravilio.NH.SurveyServiceReference.SurveyPort)(this)).GetSurveyAsync(inValue);
        }
    }
}
