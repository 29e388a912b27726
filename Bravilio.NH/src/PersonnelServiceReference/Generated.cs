namespace Bravilio.NH.PersonnelServiceReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SavePersonnelSettingRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", Order=0)]
        public SavePersonnelSettingRequest SavePersonnelSettingRequest;
        
        public SavePersonnelSettingRequest1() {
        }
        
        public SavePersonnelSettingRequest1(SavePersonnelSettingRequest SavePersonnelSettingRequest) {
            this.SavePersonnelSettingRequest = SavePersonnelSettingRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SavePersonnelSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", Order=0)]
        public SavePersonnelSettingResponse SavePersonnelSettingResponse;
        
        public SavePersonnelSettingResponse1() {
        }
        
        public SavePersonnelSettingResponse1(SavePersonnelSettingResponse SavePersonnelSettingResponse) {
            this.SavePersonnelSettingResponse = SavePersonnelSettingResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/personnel")]
    public partial class SavePersonnelSettingResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SavePersonnelRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", Order=0)]
        public SavePersonnelRequest SavePersonnelRequest;
        
        public SavePersonnelRequest1() {
        }
        
        public SavePersonnelRequest1(SavePersonnelRequest SavePersonnelRequest) {
            this.SavePersonnelRequest = SavePersonnelRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SavePersonnelResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", Order=0)]
        public SavePersonnelResponse SavePersonnelResponse;
        
        public SavePersonnelResponse1() {
        }
        
        public SavePersonnelResponse1(SavePersonnelResponse SavePersonnelResponse) {
            this.SavePersonnelResponse = SavePersonnelResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPersonnelForStaffIdInRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", Order=0)]
        public GetPersonnelForStaffIdInRequest GetPersonnelForStaffIdInRequest;
        
        public GetPersonnelForStaffIdInRequest1() {
        }
        
        public GetPersonnelForStaffIdInRequest1(GetPersonnelForStaffIdInRequest GetPersonnelForStaffIdInRequest) {
            this.GetPersonnelForStaffIdInRequest = GetPersonnelForStaffIdInRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPersonnelForStaffIdInResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPersonnelForStaffIdInResponse", Order=0)]
        public Personnel[] GetPersonnelForStaffIdInResponse1;
        
        public GetPersonnelForStaffIdInResponse() {
        }
        
        public GetPersonnelForStaffIdInResponse(Personnel[] GetPersonnelForStaffIdInResponse1) {
            this.GetPersonnelForStaffIdInResponse1 = GetPersonnelForStaffIdInResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPersonnelRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", Order=0)]
        public GetPersonnelRequest GetPersonnelRequest;
        
        public GetPersonnelRequest1() {
        }
        
        public GetPersonnelRequest1(GetPersonnelRequest GetPersonnelRequest) {
            this.GetPersonnelRequest = GetPersonnelRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPersonnelResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", Order=0)]
        public GetPersonnelResponse GetPersonnelResponse;
        
        public GetPersonnelResponse1() {
        }
        
        public GetPersonnelResponse1(GetPersonnelResponse GetPersonnelResponse) {
            this.GetPersonnelResponse = GetPersonnelResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPersonnelSettingsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", Order=0)]
        public GetPersonnelSettingsRequest GetPersonnelSettingsRequest;
        
        public GetPersonnelSettingsRequest1() {
        }
        
        public GetPersonnelSettingsRequest1(GetPersonnelSettingsRequest GetPersonnelSettingsRequest) {
            this.GetPersonnelSettingsRequest = GetPersonnelSettingsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPersonnelSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPersonnelSettingsResponse", Order=0)]
        public PersonnelSetting[] GetPersonnelSettingsResponse1;
        
        public GetPersonnelSettingsResponse() {
        }
        
        public GetPersonnelSettingsResponse(PersonnelSetting[] GetPersonnelSettingsResponse1) {
            this.GetPersonnelSettingsResponse1 = GetPersonnelSettingsResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/personnel", ConfigurationName="Bravilio.NH.PersonnelServiceReference.PersonnelPort")]
    public interface PersonnelPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingResponse1 SavePersonnelSetting(Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingResponse1> SavePersonnelSettingAsync(Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PersonnelServiceReference.SavePersonnelResponse1 SavePersonnel(Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.SavePersonnelResponse1> SavePersonnelAsync(Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInResponse GetPersonnelForStaffIdIn(Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInResponse> GetPersonnelForStaffIdInAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PersonnelServiceReference.GetPersonnelResponse1 GetPersonnel(Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelResponse1> GetPersonnelAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsResponse GetPersonnelSettings(Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsResponse> GetPersonnelSettingsAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest1 request);
    }
}
