namespace Bravilio.NH.UserSettingsServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/usersettings")]
    public partial class BravilioSetupSetting {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBravilioSetupSettingsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/usersettings", Order=0)]
        public GetBravilioSetupSettingsRequest GetBravilioSetupSettingsRequest;
        
        public GetBravilioSetupSettingsRequest1() {
        }
        
        public GetBravilioSetupSettingsRequest1(GetBravilioSetupSettingsRequest GetBravilioSetupSettingsRequest) {
            this.GetBravilioSetupSettingsRequest = GetBravilioSetupSettingsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBravilioSetupSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBravilioSetupSettingsResponse", Order=0)]
        public BravilioSetupSetting[] GetBravilioSetupSettingsResponse1;
        
        public GetBravilioSetupSettingsResponse() {
        }
        
        public GetBravilioSetupSettingsResponse(BravilioSetupSetting[] GetBravilioSetupSettingsResponse1) {
            this.GetBravilioSetupSettingsResponse1 = GetBravilioSetupSettingsResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveBravilioSetupSettingRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/usersettings", Order=0)]
        public SaveBravilioSetupSettingRequest SaveBravilioSetupSettingRequest;
        
        public SaveBravilioSetupSettingRequest1() {
        }
        
        public SaveBravilioSetupSettingRequest1(SaveBravilioSetupSettingRequest SaveBravilioSetupSettingRequest) {
            this.SaveBravilioSetupSettingRequest = SaveBravilioSetupSettingRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveBravilioSetupSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/usersettings", Order=0)]
        public SaveBravilioSetupSettingResponse SaveBravilioSetupSettingResponse;
        
        public SaveBravilioSetupSettingResponse1() {
        }
        
        public SaveBravilioSetupSettingResponse1(SaveBravilioSetupSettingResponse SaveBravilioSetupSettingResponse) {
            this.SaveBravilioSetupSettingResponse = SaveBravilioSetupSettingResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/usersettings")]
    public partial class SaveBravilioSetupSettingRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/usersettings")]
    public partial class SaveBravilioSetupSettingResponse {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UserSettingsPortClient : System.ServiceModel.ClientBase<Bravilio.NH.UserSettingsServiceReference.UserSettingsPort>, Bravilio.NH.UserSettingsServiceReference.UserSettingsPort {
        
        public UserSettingsPortClient() {
        }
        
        public UserSettingsPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserSettingsPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserSettingsPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserSettingsPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsResponse Bravilio.NH.UserSettingsServiceReference.UserSettingsPort.GetBravilioSetupSettings(Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsRequest1 request) {
            return base.Channel.GetBravilioSetupSettings(request);
        }
        
        public BravilioSetupSetting[] GetBravilioSetupSettings(Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsRequest GetBravilioSetupSettingsRequest) {
            Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsRequest1 inValue = new Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsRequest1();
            inValue.GetBravilioSetupSettingsRequest = GetBravilioSetupSettingsRequest;
            Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsResponse retVal = ((Bravilio.NH.UserSettingsServiceReference.UserSettingsPort)(this)).GetBravilioSetupSettings(inValue);
            return retVal.GetBravilioSetupSettingsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsResponse> Bravilio.NH.UserSettingsServiceReference.UserSettingsPort.GetBravilioSetupSettingsAsync(Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsRequest1 request) {
            return base.Channel.GetBravilioSetupSettingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsResponse> GetBravilioSetupSettingsAsync(Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsRequest GetBravilioSetupSettingsRequest) {
            Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsRequest1 inValue = new Bravilio.NH.UserSettingsServiceReference.GetBravilioSetupSettingsRequest1();
            inValue.GetBravilioSetupSettingsRequest = GetBravilioSetupSettingsRequest;
            return ((Bravilio.NH.UserSettingsServiceReference.UserSettingsPort)(this)).GetBravilioSetupSettingsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingResponse1 Bravilio.NH.UserSettingsServiceReference.UserSettingsPort.SaveBravilioSetupSetting(Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingRequest1 request) {
            return base.Channel.SaveBravilioSetupSetting(request);
        }
        
        public Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingResponse SaveBravilioSetupSetting(Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingRequest SaveBravilioSetupSettingRequest) {
            Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingRequest1 inValue = new Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingRequest1();
            inValue.SaveBravilioSetupSettingRequest = SaveBravilioSetupSettingRequest;
            Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingResponse1 retVal = ((Bravilio.NH.UserSettingsServiceReference.UserSettingsPort)(this)).SaveBravilioSetupSetting(inValue);
            return retVal.SaveBravilioSetupSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingResponse1> Bravilio.NH.UserSettingsServiceReference.UserSettingsPort.SaveBravilioSetupSettingAsync(Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingRequest1 request) {
            return base.Channel.SaveBravilioSetupSettingAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingResponse1> SaveBravilioSetupSettingAsync(Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingRequest SaveBravilioSetupSettingRequest) {
            Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingRequest1 inValue = new Bravilio.NH.UserSettingsServiceReference.SaveBravilioSetupSettingRequest1();
            inValue.SaveBravilioSetupSettingRequest = SaveBravilioSetupSettingRequest;
            return ((Bravilio.NH.UserSettingsServiceReference.UserSettingsPort)(this)).SaveBravilioSetupSettingAsync(inValue);
        }
    }
}
