namespace Bravilio.NH.NgsSurveyServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public class GetNgsSurveyStartupResponse {
        private string facilityNameField;
        private float versionNumField;
        private bool isRelatedToFMSField;
        private string survCategField;
        private string relatedSurveyIdField;
        private System.Nullable<System.DateTime> relatedSurveyExitDateField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string facilityName {
            get {
                return this.facilityNameField;
            }
            set {
                this.facilityNameField = value;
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
        public bool isRelatedToFMS {
            get {
                return this.isRelatedToFMSField;
            }
            set {
                this.isRelatedToFMSField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string survCateg {
            get {
                return this.survCategField;
            }
            set {
                this.survCategField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string relatedSurveyId {
            get {
                return this.relatedSurveyIdField;
            }
            set {
                this.relatedSurveyIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> relatedSurveyExitDate {
            get {
                return this.relatedSurveyExitDateField;
            }
            set {
                this.relatedSurveyExitDateField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public class SaveNgsSurveyRequest {
        private NgsSurvey ngsSurveyField;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public class SaveNgsSurveyResponse {
        private NgsSurvey ngsSurveyField;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public class GetNgsSurveyThinRequest {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssurvey")]
    public class GetNgsSurveyThinResponse {
        private NgsSurveyThin ngsSurveyThinField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NgsSurveyThin ngsSurveyThin {
            get {
                return this.ngsSurveyThinField;
            }
            set {
                this.ngsSurveyThinField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NgsSurveyPortClient : System.ServiceModel.ClientBase<Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort>, Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort {
        
        public NgsSurveyPortClient() {
        }
        
        public NgsSurveyPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NgsSurveyPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NgsSurveyPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NgsSurveyPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyResponse1 Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort.GetNgsSurvey(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest1 request) {
            return base.Channel.GetNgsSurvey(request);
        }
        
        public Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyResponse GetNgsSurvey(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest GetNgsSurveyRequest) {
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest1 inValue = new Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest1();
            inValue.GetNgsSurveyRequest = GetNgsSurveyRequest;
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyResponse1 retVal = ((Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort)(this)).GetNgsSurvey(inValue);
            return retVal.GetNgsSurveyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyResponse1> Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort.GetNgsSurveyAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest1 request) {
            return base.Channel.GetNgsSurveyAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyResponse1> GetNgsSurveyAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest GetNgsSurveyRequest) {
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest1 inValue = new Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyRequest1();
            inValue.GetNgsSurveyRequest = GetNgsSurveyRequest;
            return ((Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort)(this)).GetNgsSurveyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupResponse1 Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort.GetNgsSurveyStartup(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest1 request) {
            return base.Channel.GetNgsSurveyStartup(request);
        }
        
        public Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupResponse GetNgsSurveyStartup(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest GetNgsSurveyStartupRequest) {
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest1 inValue = new Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest1();
            inValue.GetNgsSurveyStartupRequest = GetNgsSurveyStartupRequest;
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupResponse1 retVal = ((Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort)(this)).GetNgsSurveyStartup(inValue);
            return retVal.GetNgsSurveyStartupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupResponse1> Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort.GetNgsSurveyStartupAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest1 request) {
            return base.Channel.GetNgsSurveyStartupAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupResponse1> GetNgsSurveyStartupAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest GetNgsSurveyStartupRequest) {
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest1 inValue = new Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest1();
            inValue.GetNgsSurveyStartupRequest = GetNgsSurveyStartupRequest;
            return ((Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort)(this)).GetNgsSurveyStartupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyResponse1 Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort.SaveNgsSurvey(Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest1 request) {
            return base.Channel.SaveNgsSurvey(request);
        }
        
        public Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyResponse SaveNgsSurvey(Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest SaveNgsSurveyRequest) {
            Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest1 inValue = new Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest1();
            inValue.SaveNgsSurveyRequest = SaveNgsSurveyRequest;
            Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyResponse1 retVal = ((Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort)(this)).SaveNgsSurvey(inValue);
            return retVal.SaveNgsSurveyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyResponse1> Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort.SaveNgsSurveyAsync(Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest1 request) {
            return base.Channel.SaveNgsSurveyAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyResponse1> SaveNgsSurveyAsync(Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest SaveNgsSurveyRequest) {
            Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest1 inValue = new Bravilio.NH.NgsSurveyServiceReference.SaveNgsSurveyRequest1();
            inValue.SaveNgsSurveyRequest = SaveNgsSurveyRequest;
            return ((Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort)(this)).SaveNgsSurveyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinResponse1 Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort.GetNgsSurveyThin(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest1 request) {
            return base.Channel.GetNgsSurveyThin(request);
        }
        
        public Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinResponse GetNgsSurveyThin(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest GetNgsSurveyThinRequest) {
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest1 inValue = new Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest1();
            inValue.GetNgsSurveyThinRequest = GetNgsSurveyThinRequest;
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinResponse1 retVal = ((Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort)(this)).GetNgsSurveyThin(inValue);
            return retVal.GetNgsSurveyThinResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinResponse1> Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort.GetNgsSurveyThinAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest1 request) {
            return base.Channel.GetNgsSurveyThinAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinResponse1> GetNgsSurveyThinAsync(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest GetNgsSurveyThinRequest) {
            Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest1 inValue = new Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyThinRequest1();
            inValue.GetNgsSurveyThinRequest = GetNgsSurveyThinRequest;
            return ((Bravilio.NH.NgsSurveyServiceReference.NgsSurveyPort)(this)).GetNgsSurveyThinAsync(inValue);
        }
    }
}
