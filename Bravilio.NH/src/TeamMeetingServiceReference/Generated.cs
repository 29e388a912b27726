namespace Bravilio.NH.TeamMeetingServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public partial class GetTeamMeetingRequest {
        
        private string eventIdField;
        
        private bool isReadOnlyField;
        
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
        public bool isReadOnly {
            get {
                return this.isReadOnlyField;
            }
            set {
                this.isReadOnlyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public partial class GetTeamMeetingResponse {
        
        private string errorMessageField;
        
        private bool successField;
        
        private TeamMeeting teamMeetingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TeamMeeting teamMeeting {
            get {
                return this.teamMeetingField;
            }
            set {
                this.teamMeetingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public partial class SaveTeamMeetingNotesRequest {
        
        private string eventIdField;
        
        private string teamMeetingNotesField;
        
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
        public string teamMeetingNotes {
            get {
                return this.teamMeetingNotesField;
            }
            set {
                this.teamMeetingNotesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public partial class SaveTeamMeetingNotesResponse {
        
        private string errorMessageField;
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public partial class SaveTeamMeetingQuestionResponsesRequest {
        
        private TeamMeetingQuestionResponses teamMeetingQuestionResponsesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TeamMeetingQuestionResponses teamMeetingQuestionResponses {
            get {
                return this.teamMeetingQuestionResponsesField;
            }
            set {
                this.teamMeetingQuestionResponsesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public partial class SaveTeamMeetingQuestionResponsesResponse {
        
        private string errorMessageField;
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public partial class TeamMeeting {
        
        private QuestionAndAnswer[] questionAndAnswerField;
        
        private string teamMeetingNotesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("questionAndAnswer", Order=0)]
        public QuestionAndAnswer[] questionAndAnswer {
            get {
                return this.questionAndAnswerField;
            }
            set {
                this.questionAndAnswerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string teamMeetingNotes {
            get {
                return this.teamMeetingNotesField;
            }
            set {
                this.teamMeetingNotesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public partial class TeamMeetingQuestionResponses {
        
        private string eventIdField;
        
        private int questionNumField;
        
        private string responseSwitchField;
        
        private string responseTextField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string responseText {
            get {
                return this.responseTextField;
            }
            set {
                this.responseTextField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTeamMeetingRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting", Order=0)]
        public GetTeamMeetingRequest GetTeamMeetingRequest;
        
        public GetTeamMeetingRequest1() {
        }
        
        public GetTeamMeetingRequest1(GetTeamMeetingRequest GetTeamMeetingRequest) {
            this.GetTeamMeetingRequest = GetTeamMeetingRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTeamMeetingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting", Order=0)]
        public GetTeamMeetingResponse GetTeamMeetingResponse;
        
        public GetTeamMeetingResponse1() {
        }
        
        public GetTeamMeetingResponse1(GetTeamMeetingResponse GetTeamMeetingResponse) {
            this.GetTeamMeetingResponse = GetTeamMeetingResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveTeamMeetingQuestionResponsesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting", Order=0)]
        public SaveTeamMeetingQuestionResponsesRequest SaveTeamMeetingQuestionResponsesRequest;
        
        public SaveTeamMeetingQuestionResponsesRequest1() {
        }
        
        public SaveTeamMeetingQuestionResponsesRequest1(SaveTeamMeetingQuestionResponsesRequest SaveTeamMeetingQuestionResponsesRequest) {
            this.SaveTeamMeetingQuestionResponsesRequest = SaveTeamMeetingQuestionResponsesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveTeamMeetingQuestionResponsesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting", Order=0)]
        public SaveTeamMeetingQuestionResponsesResponse SaveTeamMeetingQuestionResponsesResponse;
        
        public SaveTeamMeetingQuestionResponsesResponse1() {
        }
        
        public SaveTeamMeetingQuestionResponsesResponse1(SaveTeamMeetingQuestionResponsesResponse SaveTeamMeetingQuestionResponsesResponse) {
            this.SaveTeamMeetingQuestionResponsesResponse = SaveTeamMeetingQuestionResponsesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveTeamMeetingNotesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting", Order=0)]
        public SaveTeamMeetingNotesRequest SaveTeamMeetingNotesRequest;
        
        public SaveTeamMeetingNotesRequest1() {
        }
        
        public SaveTeamMeetingNotesRequest1(SaveTeamMeetingNotesRequest SaveTeamMeetingNotesRequest) {
            this.SaveTeamMeetingNotesRequest = SaveTeamMeetingNotesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveTeamMeetingNotesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting", Order=0)]
        public SaveTeamMeetingNotesResponse SaveTeamMeetingNotesResponse;
        
        public SaveTeamMeetingNotesResponse1() {
        }
        
        public SaveTeamMeetingNotesResponse1(SaveTeamMeetingNotesResponse SaveTeamMeetingNotesResponse) {
            this.SaveTeamMeetingNotesResponse = SaveTeamMeetingNotesResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TeamMeetingPortClient : System.ServiceModel.ClientBase<Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort>, Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort {
        
        public TeamMeetingPortClient() {
        }
        
        public TeamMeetingPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TeamMeetingPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TeamMeetingPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TeamMeetingPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingResponse1 Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort.GetTeamMeeting(Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest1 request) {
            return base.Channel.GetTeamMeeting(request);
        }
        
        public Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingResponse GetTeamMeeting(Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest GetTeamMeetingRequest) {
            Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest1 inValue = new Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest1();
            inValue.GetTeamMeetingRequest = GetTeamMeetingRequest;
            Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingResponse1 retVal = ((Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort)(this)).GetTeamMeeting(inValue);
            return retVal.GetTeamMeetingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingResponse1> Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort.GetTeamMeetingAsync(Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest1 request) {
            return base.Channel.GetTeamMeetingAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingResponse1> GetTeamMeetingAsync(Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest GetTeamMeetingRequest) {
            Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest1 inValue = new Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest1();
            inValue.GetTeamMeetingRequest = GetTeamMeetingRequest;
            return ((Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort)(this)).GetTeamMeetingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesResponse1 Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort.SaveTeamMeetingQuestionResponses(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest1 request) {
            return base.Channel.SaveTeamMeetingQuestionResponses(request);
        }
        
        public Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesResponse SaveTeamMeetingQuestionResponses(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest SaveTeamMeetingQuestionResponsesRequest) {
            Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest1 inValue = new Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest1();
            inValue.SaveTeamMeetingQuestionResponsesRequest = SaveTeamMeetingQuestionResponsesRequest;
            Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesResponse1 retVal = ((Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort)(this)).SaveTeamMeetingQuestionResponses(inValue);
            return retVal.SaveTeamMeetingQuestionResponsesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesResponse1> Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort.SaveTeamMeetingQuestionResponsesAsync(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest1 request) {
            return base.Channel.SaveTeamMeetingQuestionResponsesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesResponse1> SaveTeamMeetingQuestionResponsesAsync(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest SaveTeamMeetingQuestionResponsesRequest) {
            Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest1 inValue = new Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest1();
            inValue.SaveTeamMeetingQuestionResponsesRequest = SaveTeamMeetingQuestionResponsesRequest;
            return ((Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort)(this)).SaveTeamMeetingQuestionResponsesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesResponse1 Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort.SaveTeamMeetingNotes(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest1 request) {
            return base.Channel.SaveTeamMeetingNotes(request);
        }
        
        public Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesResponse SaveTeamMeetingNotes(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest SaveTeamMeetingNotesRequest) {
            Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest1 inValue = new Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest1();
            inValue.SaveTeamMeetingNotesRequest = SaveTeamMeetingNotesRequest;
            Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesResponse1 retVal = ((Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort)(this)).SaveTeamMeetingNotes(inValue);
            return retVal.SaveTeamMeetingNotesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesResponse1> Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort.SaveTeamMeetingNotesAsync(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest1 request) {
            return base.Channel.SaveTeamMeetingNotesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesResponse1> SaveTeamMeetingNotesAsync(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest SaveTeamMeetingNotesRequest) {
            Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest1 inValue = new Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest1();
            inValue.SaveTeamMeetingNotesRequest = SaveTeamMeetingNotesRequest;
            return ((Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort)(this)).SaveTeamMeetingNotesAsync(inValue);
        }
    }
}
