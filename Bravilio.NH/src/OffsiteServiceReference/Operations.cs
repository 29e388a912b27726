// The offsite port's operations, with the request and response bodies not declared in Reference.cs.
namespace Bravilio.NH.OffsiteServiceReference {
    
    public partial interface OffsitePort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetOffsitePrepSurveyResponse1 GetOffsitePrepSurvey(GetOffsitePrepSurveyRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetOffsitePrepSurveyResponse1> GetOffsitePrepSurveyAsync(GetOffsitePrepSurveyRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SaveOffsitePrepSurveyResponse1 SaveOffsitePrepSurvey(SaveOffsitePrepSurveyRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SaveOffsitePrepSurveyResponse1> SaveOffsitePrepSurveyAsync(SaveOffsitePrepSurveyRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SaveOffsiteStaffConcernResponse1 SaveOffsiteStaffConcern(SaveOffsiteStaffConcernRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SaveOffsiteStaffConcernResponse1> SaveOffsiteStaffConcernAsync(SaveOffsiteStaffConcernRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RemoveOffsiteStaffConcernResponse1 RemoveOffsiteStaffConcern(RemoveOffsiteStaffConcernRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<RemoveOffsiteStaffConcernResponse1> RemoveOffsiteStaffConcernAsync(RemoveOffsiteStaffConcernRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ValidateComplaintSampleResponse1 ValidateComplaintSample(ValidateComplaintSampleRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ValidateComplaintSampleResponse1> ValidateComplaintSampleAsync(ValidateComplaintSampleRequest1 request);
    }
    
    public partial class OffsitePortClient {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOffsitePrepSurveyResponse1 OffsitePort.GetOffsitePrepSurvey(GetOffsitePrepSurveyRequest1 request) {
            return base.Channel.GetOffsitePrepSurvey(request);
        }
        
        public GetOffsitePrepSurveyResponse GetOffsitePrepSurvey(GetOffsitePrepSurveyRequest GetOffsitePrepSurveyRequest) {
            GetOffsitePrepSurveyRequest1 inValue = new GetOffsitePrepSurveyRequest1();
            inValue.GetOffsitePrepSurveyRequest = GetOffsitePrepSurveyRequest;
            GetOffsitePrepSurveyResponse1 retVal = ((OffsitePort)(this)).GetOffsitePrepSurvey(inValue);
            return retVal.GetOffsitePrepSurveyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOffsitePrepSurveyResponse1> OffsitePort.GetOffsitePrepSurveyAsync(GetOffsitePrepSurveyRequest1 request) {
            return base.Channel.GetOffsitePrepSurveyAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOffsitePrepSurveyResponse1> GetOffsitePrepSurveyAsync(GetOffsitePrepSurveyRequest GetOffsitePrepSurveyRequest) {
            GetOffsitePrepSurveyRequest1 inValue = new GetOffsitePrepSurveyRequest1();
            inValue.GetOffsitePrepSurveyRequest = GetOffsitePrepSurveyRequest;
            return ((OffsitePort)(this)).GetOffsitePrepSurveyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveOffsitePrepSurveyResponse1 OffsitePort.SaveOffsitePrepSurvey(SaveOffsitePrepSurveyRequest1 request) {
            return base.Channel.SaveOffsitePrepSurvey(request);
        }
        
        public SaveOffsitePrepSurveyResponse SaveOffsitePrepSurvey(SaveOffsitePrepSurveyRequest SaveOffsitePrepSurveyRequest) {
            SaveOffsitePrepSurveyRequest1 inValue = new SaveOffsitePrepSurveyRequest1();
            inValue.SaveOffsitePrepSurveyRequest = SaveOffsitePrepSurveyRequest;
            SaveOffsitePrepSurveyResponse1 retVal = ((OffsitePort)(this)).SaveOffsitePrepSurvey(inValue);
            return retVal.SaveOffsitePrepSurveyResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveOffsitePrepSurveyResponse1> OffsitePort.SaveOffsitePrepSurveyAsync(SaveOffsitePrepSurveyRequest1 request) {
            return base.Channel.SaveOffsitePrepSurveyAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveOffsitePrepSurveyResponse1> SaveOffsitePrepSurveyAsync(SaveOffsitePrepSurveyRequest SaveOffsitePrepSurveyRequest) {
            SaveOffsitePrepSurveyRequest1 inValue = new SaveOffsitePrepSurveyRequest1();
            inValue.SaveOffsitePrepSurveyRequest = SaveOffsitePrepSurveyRequest;
            return ((OffsitePort)(this)).SaveOffsitePrepSurveyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveOffsiteStaffConcernResponse1 OffsitePort.SaveOffsiteStaffConcern(SaveOffsiteStaffConcernRequest1 request) {
            return base.Channel.SaveOffsiteStaffConcern(request);
        }
        
        public SaveOffsiteStaffConcernResponse SaveOffsiteStaffConcern(SaveOffsiteStaffConcernRequest SaveOffsiteStaffConcernRequest) {
            SaveOffsiteStaffConcernRequest1 inValue = new SaveOffsiteStaffConcernRequest1();
            inValue.SaveOffsiteStaffConcernRequest = SaveOffsiteStaffConcernRequest;
            SaveOffsiteStaffConcernResponse1 retVal = ((OffsitePort)(this)).SaveOffsiteStaffConcern(inValue);
            return retVal.SaveOffsiteStaffConcernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveOffsiteStaffConcernResponse1> OffsitePort.SaveOffsiteStaffConcernAsync(SaveOffsiteStaffConcernRequest1 request) {
            return base.Channel.SaveOffsiteStaffConcernAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveOffsiteStaffConcernResponse1> SaveOffsiteStaffConcernAsync(SaveOffsiteStaffConcernRequest SaveOffsiteStaffConcernRequest) {
            SaveOffsiteStaffConcernRequest1 inValue = new SaveOffsiteStaffConcernRequest1();
            inValue.SaveOffsiteStaffConcernRequest = SaveOffsiteStaffConcernRequest;
            return ((OffsitePort)(this)).SaveOffsiteStaffConcernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveOffsiteStaffConcernResponse1 OffsitePort.RemoveOffsiteStaffConcern(RemoveOffsiteStaffConcernRequest1 request) {
            return base.Channel.RemoveOffsiteStaffConcern(request);
        }
        
        public RemoveOffsiteStaffConcernResponse RemoveOffsiteStaffConcern(RemoveOffsiteStaffConcernRequest RemoveOffsiteStaffConcernRequest) {
            RemoveOffsiteStaffConcernRequest1 inValue = new RemoveOffsiteStaffConcernRequest1();
            inValue.RemoveOffsiteStaffConcernRequest = RemoveOffsiteStaffConcernRequest;
            RemoveOffsiteStaffConcernResponse1 retVal = ((OffsitePort)(this)).RemoveOffsiteStaffConcern(inValue);
            return retVal.RemoveOffsiteStaffConcernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveOffsiteStaffConcernResponse1> OffsitePort.RemoveOffsiteStaffConcernAsync(RemoveOffsiteStaffConcernRequest1 request) {
            return base.Channel.RemoveOffsiteStaffConcernAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveOffsiteStaffConcernResponse1> RemoveOffsiteStaffConcernAsync(RemoveOffsiteStaffConcernRequest RemoveOffsiteStaffConcernRequest) {
            RemoveOffsiteStaffConcernRequest1 inValue = new RemoveOffsiteStaffConcernRequest1();
            inValue.RemoveOffsiteStaffConcernRequest = RemoveOffsiteStaffConcernRequest;
            return ((OffsitePort)(this)).RemoveOffsiteStaffConcernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateComplaintSampleResponse1 OffsitePort.ValidateComplaintSample(ValidateComplaintSampleRequest1 request) {
            return base.Channel.ValidateComplaintSample(request);
        }
        
        public ValidateComplaintSampleResponse ValidateComplaintSample(ValidateComplaintSampleRequest ValidateComplaintSampleRequest) {
            ValidateComplaintSampleRequest1 inValue = new ValidateComplaintSampleRequest1();
            inValue.ValidateComplaintSampleRequest = ValidateComplaintSampleRequest;
            ValidateComplaintSampleResponse1 retVal = ((OffsitePort)(this)).ValidateComplaintSample(inValue);
            return retVal.ValidateComplaintSampleResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ValidateComplaintSampleResponse1> OffsitePort.ValidateComplaintSampleAsync(ValidateComplaintSampleRequest1 request) {
            return base.Channel.ValidateComplaintSampleAsync(request);
        }
        
        public System.Threading.Tasks.Task<ValidateComplaintSampleResponse1> ValidateComplaintSampleAsync(ValidateComplaintSampleRequest ValidateComplaintSampleRequest) {
            ValidateComplaintSampleRequest1 inValue = new ValidateComplaintSampleRequest1();
            inValue.ValidateComplaintSampleRequest = ValidateComplaintSampleRequest;
            return ((OffsitePort)(this)).ValidateComplaintSampleAsync(inValue);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class GetOffsitePrepSurveyRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class GetOffsitePrepSurveyResponse {
        
        private OffsitePrepSurvey offsitePrepSurveyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OffsitePrepSurvey offsitePrepSurvey {
            get {
                return this.offsitePrepSurveyField;
            }
            set {
                this.offsitePrepSurveyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetOffsitePrepSurveyRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public GetOffsitePrepSurveyRequest GetOffsitePrepSurveyRequest;
        
        public GetOffsitePrepSurveyRequest1() {
        }
        
        public GetOffsitePrepSurveyRequest1(GetOffsitePrepSurveyRequest GetOffsitePrepSurveyRequest) {
            this.GetOffsitePrepSurveyRequest = GetOffsitePrepSurveyRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetOffsitePrepSurveyResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public GetOffsitePrepSurveyResponse GetOffsitePrepSurveyResponse;
        
        public GetOffsitePrepSurveyResponse1() {
        }
        
        public GetOffsitePrepSurveyResponse1(GetOffsitePrepSurveyResponse GetOffsitePrepSurveyResponse) {
            this.GetOffsitePrepSurveyResponse = GetOffsitePrepSurveyResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class SaveOffsiteStaffConcernRequest {
        
        private OffsiteStaffConcern offsiteStaffConcernField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OffsiteStaffConcern offsiteStaffConcern {
            get {
                return this.offsiteStaffConcernField;
            }
            set {
                this.offsiteStaffConcernField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class SaveOffsiteStaffConcernResponse {
        
        private OffsiteStaffConcern offsiteStaffConcernField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OffsiteStaffConcern offsiteStaffConcern {
            get {
                return this.offsiteStaffConcernField;
            }
            set {
                this.offsiteStaffConcernField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveOffsiteStaffConcernRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public SaveOffsiteStaffConcernRequest SaveOffsiteStaffConcernRequest;
        
        public SaveOffsiteStaffConcernRequest1() {
        }
        
        public SaveOffsiteStaffConcernRequest1(SaveOffsiteStaffConcernRequest SaveOffsiteStaffConcernRequest) {
            this.SaveOffsiteStaffConcernRequest = SaveOffsiteStaffConcernRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveOffsiteStaffConcernResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public SaveOffsiteStaffConcernResponse SaveOffsiteStaffConcernResponse;
        
        public SaveOffsiteStaffConcernResponse1() {
        }
        
        public SaveOffsiteStaffConcernResponse1(SaveOffsiteStaffConcernResponse SaveOffsiteStaffConcernResponse) {
            this.SaveOffsiteStaffConcernResponse = SaveOffsiteStaffConcernResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class ValidateComplaintSampleRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.surveyvendor.example/ws/offsite")]
    public partial class ValidateComplaintSampleResponse {
        
        private string messageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateComplaintSampleRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public ValidateComplaintSampleRequest ValidateComplaintSampleRequest;
        
        public ValidateComplaintSampleRequest1() {
        }
        
        public ValidateComplaintSampleRequest1(ValidateComplaintSampleRequest ValidateComplaintSampleRequest) {
            this.ValidateComplaintSampleRequest = ValidateComplaintSampleRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateComplaintSampleResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", Order=0)]
        public ValidateComplaintSampleResponse ValidateComplaintSampleResponse;
        
        public ValidateComplaintSampleResponse1() {
        }
        
        public ValidateComplaintSampleResponse1(ValidateComplaintSampleResponse ValidateComplaintSampleResponse) {
            this.ValidateComplaintSampleResponse = ValidateComplaintSampleResponse;
        }
    }
}

namespace Bravilio.NH.OffsiteServiceReference {
    
    public partial class OffsiteStaffConcern {
        
        private string concernTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string concernText {
            get {
                return this.concernTextField;
            }
            set {
                this.concernTextField = value;
            }
        }
    }
}
