namespace Bravilio.NH.NgsSrvyTeamServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public partial class GetNgsSrvyTeamForEventIdRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public partial class GetNgsSrvyTeamForEventIdThinRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public partial class GetNgsSrvyTeamRequest {
        
        private string eventIdField;
        
        private string staffIdField;
        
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
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public partial class GetNgsSrvyTeamResponse {
        
        private NgsSrvyTeam ngsSrvyTeamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NgsSrvyTeam ngsSrvyTeam {
            get {
                return this.ngsSrvyTeamField;
            }
            set {
                this.ngsSrvyTeamField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public partial class SaveNgsSrvyNotesRequest {
        
        private string eventIdField;
        
        private string staffIdField;
        
        private string notesField;
        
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
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public partial class SaveNgsSrvyNotesResponse {
        
        private bool successField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public partial class SaveNgsSrvyTeamRequest {
        
        private NgsSrvyTeam ngsSrvyTeamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NgsSrvyTeam ngsSrvyTeam {
            get {
                return this.ngsSrvyTeamField;
            }
            set {
                this.ngsSrvyTeamField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/ngssrvyteam")]
    public partial class SaveNgsSrvyTeamResponse {
        
        private NgsSrvyTeam ngsSrvyTeamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NgsSrvyTeam ngsSrvyTeam {
            get {
                return this.ngsSrvyTeamField;
            }
            set {
                this.ngsSrvyTeamField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public GetNgsSrvyTeamRequest GetNgsSrvyTeamRequest;
        
        public GetNgsSrvyTeamRequest1() {
        }
        
        public GetNgsSrvyTeamRequest1(GetNgsSrvyTeamRequest GetNgsSrvyTeamRequest) {
            this.GetNgsSrvyTeamRequest = GetNgsSrvyTeamRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public GetNgsSrvyTeamResponse GetNgsSrvyTeamResponse;
        
        public GetNgsSrvyTeamResponse1() {
        }
        
        public GetNgsSrvyTeamResponse1(GetNgsSrvyTeamResponse GetNgsSrvyTeamResponse) {
            this.GetNgsSrvyTeamResponse = GetNgsSrvyTeamResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamForEventIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public GetNgsSrvyTeamForEventIdRequest GetNgsSrvyTeamForEventIdRequest;
        
        public GetNgsSrvyTeamForEventIdRequest1() {
        }
        
        public GetNgsSrvyTeamForEventIdRequest1(GetNgsSrvyTeamForEventIdRequest GetNgsSrvyTeamForEventIdRequest) {
            this.GetNgsSrvyTeamForEventIdRequest = GetNgsSrvyTeamForEventIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamForEventIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNgsSrvyTeamForEventIdResponse", Order=0)]
        public NgsSrvyTeam[] GetNgsSrvyTeamForEventIdResponse1;
        
        public GetNgsSrvyTeamForEventIdResponse() {
        }
        
        public GetNgsSrvyTeamForEventIdResponse(NgsSrvyTeam[] GetNgsSrvyTeamForEventIdResponse1) {
            this.GetNgsSrvyTeamForEventIdResponse1 = GetNgsSrvyTeamForEventIdResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamForEventIdThinRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public GetNgsSrvyTeamForEventIdThinRequest GetNgsSrvyTeamForEventIdThinRequest;
        
        public GetNgsSrvyTeamForEventIdThinRequest1() {
        }
        
        public GetNgsSrvyTeamForEventIdThinRequest1(GetNgsSrvyTeamForEventIdThinRequest GetNgsSrvyTeamForEventIdThinRequest) {
            this.GetNgsSrvyTeamForEventIdThinRequest = GetNgsSrvyTeamForEventIdThinRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamForEventIdThinResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNgsSrvyTeamForEventIdThinResponse", Order=0)]
        public NgsSrvyTeamThin[] GetNgsSrvyTeamForEventIdThinResponse1;
        
        public GetNgsSrvyTeamForEventIdThinResponse() {
        }
        
        public GetNgsSrvyTeamForEventIdThinResponse(NgsSrvyTeamThin[] GetNgsSrvyTeamForEventIdThinResponse1) {
            this.GetNgsSrvyTeamForEventIdThinResponse1 = GetNgsSrvyTeamForEventIdThinResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamThinRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public GetNgsSrvyTeamThinRequest GetNgsSrvyTeamThinRequest;
        
        public GetNgsSrvyTeamThinRequest1() {
        }
        
        public GetNgsSrvyTeamThinRequest1(GetNgsSrvyTeamThinRequest GetNgsSrvyTeamThinRequest) {
            this.GetNgsSrvyTeamThinRequest = GetNgsSrvyTeamThinRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamThinResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public GetNgsSrvyTeamThinResponse GetNgsSrvyTeamThinResponse;
        
        public GetNgsSrvyTeamThinResponse1() {
        }
        
        public GetNgsSrvyTeamThinResponse1(GetNgsSrvyTeamThinResponse GetNgsSrvyTeamThinResponse) {
            this.GetNgsSrvyTeamThinResponse = GetNgsSrvyTeamThinResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamWorkloadForEventIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public GetNgsSrvyTeamWorkloadForEventIdRequest GetNgsSrvyTeamWorkloadForEventIdRequest;
        
        public GetNgsSrvyTeamWorkloadForEventIdRequest1() {
        }
        
        public GetNgsSrvyTeamWorkloadForEventIdRequest1(GetNgsSrvyTeamWorkloadForEventIdRequest GetNgsSrvyTeamWorkloadForEventIdRequest) {
            this.GetNgsSrvyTeamWorkloadForEventIdRequest = GetNgsSrvyTeamWorkloadForEventIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNgsSrvyTeamWorkloadForEventIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNgsSrvyTeamWorkloadForEventIdResponse", Order=0)]
        public NgsSurveyTeamWorkload[] GetNgsSrvyTeamWorkloadForEventIdResponse1;
        
        public GetNgsSrvyTeamWorkloadForEventIdResponse() {
        }
        
        public GetNgsSrvyTeamWorkloadForEventIdResponse(NgsSurveyTeamWorkload[] GetNgsSrvyTeamWorkloadForEventIdResponse1) {
            this.GetNgsSrvyTeamWorkloadForEventIdResponse1 = GetNgsSrvyTeamWorkloadForEventIdResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveNgsSrvyNotesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public SaveNgsSrvyNotesRequest SaveNgsSrvyNotesRequest;
        
        public SaveNgsSrvyNotesRequest1() {
        }
        
        public SaveNgsSrvyNotesRequest1(SaveNgsSrvyNotesRequest SaveNgsSrvyNotesRequest) {
            this.SaveNgsSrvyNotesRequest = SaveNgsSrvyNotesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveNgsSrvyNotesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public SaveNgsSrvyNotesResponse SaveNgsSrvyNotesResponse;
        
        public SaveNgsSrvyNotesResponse1() {
        }
        
        public SaveNgsSrvyNotesResponse1(SaveNgsSrvyNotesResponse SaveNgsSrvyNotesResponse) {
            this.SaveNgsSrvyNotesResponse = SaveNgsSrvyNotesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveNgsSrvyTeamRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public SaveNgsSrvyTeamRequest SaveNgsSrvyTeamRequest;
        
        public SaveNgsSrvyTeamRequest1() {
        }
        
        public SaveNgsSrvyTeamRequest1(SaveNgsSrvyTeamRequest SaveNgsSrvyTeamRequest) {
            this.SaveNgsSrvyTeamRequest = SaveNgsSrvyTeamRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveNgsSrvyTeamResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", Order=0)]
        public SaveNgsSrvyTeamResponse SaveNgsSrvyTeamResponse;
        
        public SaveNgsSrvyTeamResponse1() {
        }
        
        public SaveNgsSrvyTeamResponse1(SaveNgsSrvyTeamResponse SaveNgsSrvyTeamResponse) {
            this.SaveNgsSrvyTeamResponse = SaveNgsSrvyTeamResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/ngssrvyteam", ConfigurationName="Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort")]
    public interface NgsSrvyTeamPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamResponse1 GetNgsSrvyTeam(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamResponse1> GetNgsSrvyTeamAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdResponse GetNgsSrvyTeamForEventId(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdResponse> GetNgsSrvyTeamForEventIdAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinResponse GetNgsSrvyTeamForEventIdThin(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinResponse> GetNgsSrvyTeamForEventIdThinAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinResponse1 GetNgsSrvyTeamThin(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinResponse1> GetNgsSrvyTeamThinAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdResponse GetNgsSrvyTeamWorkloadForEventId(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdResponse> GetNgsSrvyTeamWorkloadForEventIdAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesResponse1 SaveNgsSrvyNotes(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesResponse1> SaveNgsSrvyNotesAsync(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamResponse1 SaveNgsSrvyTeam(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamResponse1> SaveNgsSrvyTeamAsync(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest1 request);
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class NgsSrvyTeamPortClient : System.ServiceModel.ClientBase<Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort>, Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort {
        
        public NgsSrvyTeamPortClient() {
        }
        
        public NgsSrvyTeamPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NgsSrvyTeamPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NgsSrvyTeamPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NgsSrvyTeamPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamResponse1 Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeam(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest1 request) {
            return base.Channel.GetNgsSrvyTeam(request);
        }
        
        public Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamResponse GetNgsSrvyTeam(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest GetNgsSrvyTeamRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest1();
            inValue.GetNgsSrvyTeamRequest = GetNgsSrvyTeamRequest;
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamResponse1 retVal = ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeam(inValue);
            return retVal.GetNgsSrvyTeamResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamResponse1> Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest1 request) {
            return base.Channel.GetNgsSrvyTeamAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamResponse1> GetNgsSrvyTeamAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest GetNgsSrvyTeamRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamRequest1();
            inValue.GetNgsSrvyTeamRequest = GetNgsSrvyTeamRequest;
            return ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdResponse Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamForEventId(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest1 request) {
            return base.Channel.GetNgsSrvyTeamForEventId(request);
        }
        
        public NgsSrvyTeam[] GetNgsSrvyTeamForEventId(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest GetNgsSrvyTeamForEventIdRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest1();
            inValue.GetNgsSrvyTeamForEventIdRequest = GetNgsSrvyTeamForEventIdRequest;
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdResponse retVal = ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamForEventId(inValue);
            return retVal.GetNgsSrvyTeamForEventIdResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdResponse> Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamForEventIdAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest1 request) {
            return base.Channel.GetNgsSrvyTeamForEventIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdResponse> GetNgsSrvyTeamForEventIdAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest GetNgsSrvyTeamForEventIdRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdRequest1();
            inValue.GetNgsSrvyTeamForEventIdRequest = GetNgsSrvyTeamForEventIdRequest;
            return ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamForEventIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinResponse Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamForEventIdThin(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest1 request) {
            return base.Channel.GetNgsSrvyTeamForEventIdThin(request);
        }
        
        public NgsSrvyTeamThin[] GetNgsSrvyTeamForEventIdThin(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest GetNgsSrvyTeamForEventIdThinRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest1();
            inValue.GetNgsSrvyTeamForEventIdThinRequest = GetNgsSrvyTeamForEventIdThinRequest;
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinResponse retVal = ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamForEventIdThin(inValue);
            return retVal.GetNgsSrvyTeamForEventIdThinResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinResponse> Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamForEventIdThinAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest1 request) {
            return base.Channel.GetNgsSrvyTeamForEventIdThinAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinResponse> GetNgsSrvyTeamForEventIdThinAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest GetNgsSrvyTeamForEventIdThinRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamForEventIdThinRequest1();
            inValue.GetNgsSrvyTeamForEventIdThinRequest = GetNgsSrvyTeamForEventIdThinRequest;
            return ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamForEventIdThinAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinResponse1 Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamThin(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest1 request) {
            return base.Channel.GetNgsSrvyTeamThin(request);
        }
        
        public Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinResponse GetNgsSrvyTeamThin(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest GetNgsSrvyTeamThinRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest1();
            inValue.GetNgsSrvyTeamThinRequest = GetNgsSrvyTeamThinRequest;
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinResponse1 retVal = ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamThin(inValue);
            return retVal.GetNgsSrvyTeamThinResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinResponse1> Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamThinAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest1 request) {
            return base.Channel.GetNgsSrvyTeamThinAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinResponse1> GetNgsSrvyTeamThinAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest GetNgsSrvyTeamThinRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamThinRequest1();
            inValue.GetNgsSrvyTeamThinRequest = GetNgsSrvyTeamThinRequest;
            return ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamThinAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdResponse Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamWorkloadForEventId(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest1 request) {
            return base.Channel.GetNgsSrvyTeamWorkloadForEventId(request);
        }
        
        public NgsSurveyTeamWorkload[] GetNgsSrvyTeamWorkloadForEventId(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest GetNgsSrvyTeamWorkloadForEventIdRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest1();
            inValue.GetNgsSrvyTeamWorkloadForEventIdRequest = GetNgsSrvyTeamWorkloadForEventIdRequest;
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdResponse retVal = ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamWorkloadForEventId(inValue);
            return retVal.GetNgsSrvyTeamWorkloadForEventIdResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdResponse> Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.GetNgsSrvyTeamWorkloadForEventIdAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest1 request) {
            return base.Channel.GetNgsSrvyTeamWorkloadForEventIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdResponse> GetNgsSrvyTeamWorkloadForEventIdAsync(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest GetNgsSrvyTeamWorkloadForEventIdRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest1();
            inValue.GetNgsSrvyTeamWorkloadForEventIdRequest = GetNgsSrvyTeamWorkloadForEventIdRequest;
            return ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).GetNgsSrvyTeamWorkloadForEventIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesResponse1 Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.SaveNgsSrvyNotes(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest1 request) {
            return base.Channel.SaveNgsSrvyNotes(request);
        }
        
        public Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesResponse SaveNgsSrvyNotes(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest SaveNgsSrvyNotesRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest1();
            inValue.SaveNgsSrvyNotesRequest = SaveNgsSrvyNotesRequest;
            Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesResponse1 retVal = ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).SaveNgsSrvyNotes(inValue);
            return retVal.SaveNgsSrvyNotesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesResponse1> Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.SaveNgsSrvyNotesAsync(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest1 request) {
            return base.Channel.SaveNgsSrvyNotesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesResponse1> SaveNgsSrvyNotesAsync(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest SaveNgsSrvyNotesRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyNotesRequest1();
            inValue.SaveNgsSrvyNotesRequest = SaveNgsSrvyNotesRequest;
            return ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).SaveNgsSrvyNotesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamResponse1 Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.SaveNgsSrvyTeam(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest1 request) {
            return base.Channel.SaveNgsSrvyTeam(request);
        }
        
        public Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamResponse SaveNgsSrvyTeam(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest SaveNgsSrvyTeamRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest1();
            inValue.SaveNgsSrvyTeamRequest = SaveNgsSrvyTeamRequest;
            Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamResponse1 retVal = ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).SaveNgsSrvyTeam(inValue);
            return retVal.SaveNgsSrvyTeamResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamResponse1> Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort.SaveNgsSrvyTeamAsync(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest1 request) {
            return base.Channel.SaveNgsSrvyTeamAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamResponse1> SaveNgsSrvyTeamAsync(Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest SaveNgsSrvyTeamRequest) {
            Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest1 inValue = new Bravilio.NH.NgsSrvyTeamServiceReference.SaveNgsSrvyTeamRequest1();
            inValue.SaveNgsSrvyTeamRequest = SaveNgsSrvyTeamRequest;
            return ((Bravilio.NH.NgsSrvyTeamServiceReference.NgsSrvyTeamPort)(this)).SaveNgsSrvyTeamAsync(inValue);
        }
    }
}
