namespace Bravilio.NH.PersonnelServiceReference {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class SavePersonnelSettingRequest {
        
        private string staffIdField;
        
        private PersonnelSetting settingField;
        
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
        public PersonnelSetting setting {
            get {
                return this.settingField;
            }
            set {
                this.settingField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class PersonnelSetting {
        
        private string settingNameField;

        private string settingValueField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string settingName {
            get {
                return this.settingNameField;
            }
            set {
                this.settingNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string settingValue {
            get {
                return this.settingValueField;
            }
            set {
                this.settingValueField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class Personnel {
        
        private string staffIdField;
        
        private string aseServerNameField;
        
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
        public string AseServerName {
            get {
                return this.aseServerNameField;
            }
            set {
                this.aseServerNameField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class SavePersonnelRequest {
        
        private Personnel personnelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Personnel personnel {
            get {
                return this.personnelField;
            }
            set {
                this.personnelField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class SavePersonnelResponse {
        
        private Personnel personnelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Personnel personnel {
            get {
                return this.personnelField;
            }
            set {
                this.personnelField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class GetPersonnelForStaffIdInRequest {
        
        private string staffIdsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string staffIds {
            get {
                return this.staffIdsField;
            }
            set {
                this.staffIdsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class GetPersonnelRequest {
        
        private string staffIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class GetPersonnelResponse {
        
        private Personnel personnelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Personnel personnel {
            get {
                return this.personnelField;
            }
            set {
                this.personnelField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/personnel")]
    public class GetPersonnelSettingsRequest {
        
        private string staffIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PersonnelPortClient : System.ServiceModel.ClientBase<PersonnelPort>, PersonnelPort {
        public PersonnelPortClient() {
        }

        public PersonnelPortClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }

        public PersonnelPortClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        public PersonnelPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public PersonnelPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingResponse1 Bravilio.NH.PersonnelServiceReference.PersonnelPort.SavePersonnelSetting(Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest1 request) {
            return base.Channel.SavePersonnelSetting(request);
        }
        
        public Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingResponse SavePersonnelSetting(Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest SavePersonnelSettingRequest) {
            Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest1();
            inValue.SavePersonnelSettingRequest = SavePersonnelSettingRequest;
            Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingResponse1 retVal = ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).SavePersonnelSetting(inValue);
            return retVal.SavePersonnelSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingResponse1> Bravilio.NH.PersonnelServiceReference.PersonnelPort.SavePersonnelSettingAsync(Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest1 request) {
            return base.Channel.SavePersonnelSettingAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingResponse1> SavePersonnelSettingAsync(Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest SavePersonnelSettingRequest) {
            Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.SavePersonnelSettingRequest1();
            inValue.SavePersonnelSettingRequest = SavePersonnelSettingRequest;
            return ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).SavePersonnelSettingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PersonnelServiceReference.SavePersonnelResponse1 Bravilio.NH.PersonnelServiceReference.PersonnelPort.SavePersonnel(Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest1 request) {
            return base.Channel.SavePersonnel(request);
        }
        
        public Bravilio.NH.PersonnelServiceReference.SavePersonnelResponse SavePersonnel(Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest SavePersonnelRequest) {
            Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest1();
            inValue.SavePersonnelRequest = SavePersonnelRequest;
            Bravilio.NH.PersonnelServiceReference.SavePersonnelResponse1 retVal = ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).SavePersonnel(inValue);
            return retVal.SavePersonnelResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.SavePersonnelResponse1> Bravilio.NH.PersonnelServiceReference.PersonnelPort.SavePersonnelAsync(Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest1 request) {
            return base.Channel.SavePersonnelAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.SavePersonnelResponse1> SavePersonnelAsync(Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest SavePersonnelRequest) {
            Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.SavePersonnelRequest1();
            inValue.SavePersonnelRequest = SavePersonnelRequest;
            return ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).SavePersonnelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInResponse Bravilio.NH.PersonnelServiceReference.PersonnelPort.GetPersonnelForStaffIdIn(Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest1 request) {
            return base.Channel.GetPersonnelForStaffIdIn(request);
        }

        public Bravilio.NH.PersonnelServiceReference.Personnel[] GetPersonnelForStaffIdIn(Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest GetPersonnelForStaffIdInRequest) {
            Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest1();
            inValue.GetPersonnelForStaffIdInRequest = GetPersonnelForStaffIdInRequest;
            Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInResponse retVal = ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).GetPersonnelForStaffIdIn(inValue);
            return retVal.GetPersonnelForStaffIdInResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInResponse> Bravilio.NH.PersonnelServiceReference.PersonnelPort.GetPersonnelForStaffIdInAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest1 request) {
            return base.Channel.GetPersonnelForStaffIdInAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInResponse> GetPersonnelForStaffIdInAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest GetPersonnelForStaffIdInRequest) {
            Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.GetPersonnelForStaffIdInRequest1();
            inValue.GetPersonnelForStaffIdInRequest = GetPersonnelForStaffIdInRequest;
            return ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).GetPersonnelForStaffIdInAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PersonnelServiceReference.GetPersonnelResponse1 Bravilio.NH.PersonnelServiceReference.PersonnelPort.GetPersonnel(Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest1 request) {
            return base.Channel.GetPersonnel(request);
        }
        
        public Bravilio.NH.PersonnelServiceReference.GetPersonnelResponse GetPersonnel(Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest GetPersonnelRequest) {
            Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest1();
            inValue.GetPersonnelRequest = GetPersonnelRequest;
            Bravilio.NH.PersonnelServiceReference.GetPersonnelResponse1 retVal = ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).GetPersonnel(inValue);
            return retVal.GetPersonnelResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelResponse1> Bravilio.NH.PersonnelServiceReference.PersonnelPort.GetPersonnelAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest1 request) {
            return base.Channel.GetPersonnelAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelResponse1> GetPersonnelAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest GetPersonnelRequest) {
            Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.GetPersonnelRequest1();
            inValue.GetPersonnelRequest = GetPersonnelRequest;
            return ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).GetPersonnelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsResponse Bravilio.NH.PersonnelServiceReference.PersonnelPort.GetPersonnelSettings(Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest1 request) {
            return base.Channel.GetPersonnelSettings(request);
        }

        public Bravilio.NH.PersonnelServiceReference.PersonnelSetting[] GetPersonnelSettings(Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest GetPersonnelSettingsRequest) {
            Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest1();
            inValue.GetPersonnelSettingsRequest = GetPersonnelSettingsRequest;
            Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsResponse retVal = ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).GetPersonnelSettings(inValue);
            return retVal.GetPersonnelSettingsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsResponse> Bravilio.NH.PersonnelServiceReference.PersonnelPort.GetPersonnelSettingsAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest1 request) {
            return base.Channel.GetPersonnelSettingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsResponse> GetPersonnelSettingsAsync(Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest GetPersonnelSettingsRequest) {
            Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest1 inValue = new Bravilio.NH.PersonnelServiceReference.GetPersonnelSettingsRequest1();
            inValue.GetPersonnelSettingsRequest = GetPersonnelSettingsRequest;
            return ((Bravilio.NH.PersonnelServiceReference.PersonnelPort)(this)).GetPersonnelSettingsAsync(inValue);
        }
    }
}
