namespace Bravilio.NH.DocumentationServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/documentation")]
    public partial class CE {
        
        private string ceQuestionTextField;
        
        private string tagIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ceQuestionText {
            get {
                return this.ceQuestionTextField;
            }
            set {
                this.ceQuestionTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/documentation")]
    public partial class Documentation {
        
        private CE[] CEsField;
        
        private string descriptionField;
        
        private DocumentationType docTypeField;
        
        private string formalDocumentationField;
        
        private string informalDocumentationField;
        
        private bool modifiedFlagField;
        
        private string residentIDField;
        
        private string residentNotesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CEs", Order=0)]
        public CE[] CEs {
            get {
                return this.CEsField;
            }
            set {
                this.CEsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DocumentationType docType {
            get {
                return this.docTypeField;
            }
            set {
                this.docTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string formalDocumentation {
            get {
                return this.formalDocumentationField;
            }
            set {
                this.formalDocumentationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string informalDocumentation {
            get {
                return this.informalDocumentationField;
            }
            set {
                this.informalDocumentationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool modifiedFlag {
            get {
                return this.modifiedFlagField;
            }
            set {
                this.modifiedFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string residentID {
            get {
                return this.residentIDField;
            }
            set {
                this.residentIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string residentNotes {
            get {
                return this.residentNotesField;
            }
            set {
                this.residentNotesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documentation")]
    public partial class GetDocumentationRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documentation")]
    public partial class SaveDocumentationRequest {
        
        private Documentation DocumentationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Documentation Documentation {
            get {
                return this.DocumentationField;
            }
            set {
                this.DocumentationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documentation")]
    public partial class SaveDocumentationResponse {
        
        private Documentation DocumentationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Documentation Documentation {
            get {
                return this.DocumentationField;
            }
            set {
                this.DocumentationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documentation")]
    public partial class SaveResidentNotesRequest {
        
        private Documentation DocumentationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Documentation Documentation {
            get {
                return this.DocumentationField;
            }
            set {
                this.DocumentationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documentation")]
    public partial class SaveResidentNotesResponse {
        
        private Documentation DocumentationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Documentation Documentation {
            get {
                return this.DocumentationField;
            }
            set {
                this.DocumentationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDocumentationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documentation", Order=0)]
        public GetDocumentationRequest GetDocumentationRequest;
        
        public GetDocumentationRequest1() {
        }
        
        public GetDocumentationRequest1(GetDocumentationRequest GetDocumentationRequest) {
            this.GetDocumentationRequest = GetDocumentationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDocumentationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDocumentationResponse", Order=0)]
        public Documentation[] GetDocumentationResponse1;
        
        public GetDocumentationResponse() {
        }
        
        public GetDocumentationResponse(Documentation[] GetDocumentationResponse1) {
            this.GetDocumentationResponse1 = GetDocumentationResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveDocumentationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documentation", Order=0)]
        public SaveDocumentationRequest SaveDocumentationRequest;
        
        public SaveDocumentationRequest1() {
        }
        
        public SaveDocumentationRequest1(SaveDocumentationRequest SaveDocumentationRequest) {
            this.SaveDocumentationRequest = SaveDocumentationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveDocumentationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documentation", Order=0)]
        public SaveDocumentationResponse SaveDocumentationResponse;
        
        public SaveDocumentationResponse1() {
        }
        
        public SaveDocumentationResponse1(SaveDocumentationResponse SaveDocumentationResponse) {
            this.SaveDocumentationResponse = SaveDocumentationResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentNotesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documentation", Order=0)]
        public SaveResidentNotesRequest SaveResidentNotesRequest;
        
        public SaveResidentNotesRequest1() {
        }
        
        public SaveResidentNotesRequest1(SaveResidentNotesRequest SaveResidentNotesRequest) {
            this.SaveResidentNotesRequest = SaveResidentNotesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentNotesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documentation", Order=0)]
        public SaveResidentNotesResponse SaveResidentNotesResponse;
        
        public SaveResidentNotesResponse1() {
        }
        
        public SaveResidentNotesResponse1(SaveResidentNotesResponse SaveResidentNotesResponse) {
            this.SaveResidentNotesResponse = SaveResidentNotesResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DocumentationPortClient : System.ServiceModel.ClientBase<Bravilio.NH.DocumentationServiceReference.DocumentationPort>, Bravilio.NH.DocumentationServiceReference.DocumentationPort {
        
        public DocumentationPortClient() {
        }
        
        public DocumentationPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DocumentationPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentationPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentationPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.DocumentationServiceReference.GetDocumentationResponse Bravilio.NH.DocumentationServiceReference.DocumentationPort.GetDocumentation(Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest1 request) {
            return base.Channel.GetDocumentation(request);
        }
        
        public Documentation[] GetDocumentation(Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest GetDocumentationRequest) {
            Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest1 inValue = new Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest1();
            inValue.GetDocumentationRequest = GetDocumentationRequest;
            Bravilio.NH.DocumentationServiceReference.GetDocumentationResponse retVal = ((Bravilio.NH.DocumentationServiceReference.DocumentationPort)(this)).GetDocumentation(inValue);
            return retVal.GetDocumentationResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.GetDocumentationResponse> Bravilio.NH.DocumentationServiceReference.DocumentationPort.GetDocumentationAsync(Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest1 request) {
            return base.Channel.GetDocumentationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.GetDocumentationResponse> GetDocumentationAsync(Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest GetDocumentationRequest) {
            Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest1 inValue = new Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest1();
            inValue.GetDocumentationRequest = GetDocumentationRequest;
            return ((Bravilio.NH.DocumentationServiceReference.DocumentationPort)(this)).GetDocumentationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.DocumentationServiceReference.SaveDocumentationResponse1 Bravilio.NH.DocumentationServiceReference.DocumentationPort.SaveDocumentation(Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest1 request) {
            return base.Channel.SaveDocumentation(request);
        }
        
        public Bravilio.NH.DocumentationServiceReference.SaveDocumentationResponse SaveDocumentation(Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest SaveDocumentationRequest) {
            Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest1 inValue = new Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest1();
            inValue.SaveDocumentationRequest = SaveDocumentationRequest;
            Bravilio.NH.DocumentationServiceReference.SaveDocumentationResponse1 retVal = ((Bravilio.NH.DocumentationServiceReference.DocumentationPort)(this)).SaveDocumentation(inValue);
            return retVal.SaveDocumentationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.SaveDocumentationResponse1> Bravilio.NH.DocumentationServiceReference.DocumentationPort.SaveDocumentationAsync(Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest1 request) {
            return base.Channel.SaveDocumentationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.SaveDocumentationResponse1> SaveDocumentationAsync(Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest SaveDocumentationRequest) {
            Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest1 inValue = new Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest1();
            inValue.SaveDocumentationRequest = SaveDocumentationRequest;
            return ((Bravilio.NH.DocumentationServiceReference.DocumentationPort)(this)).SaveDocumentationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.DocumentationServiceReference.SaveResidentNotesResponse1 Bravilio.NH.DocumentationServiceReference.DocumentationPort.SaveResidentNotes(Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest1 request) {
            return base.Channel.SaveResidentNotes(request);
        }
        
        public Bravilio.NH.DocumentationServiceReference.SaveResidentNotesResponse SaveResidentNotes(Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest SaveResidentNotesRequest) {
            Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest1 inValue = new Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest1();
            inValue.SaveResidentNotesRequest = SaveResidentNotesRequest;
            Bravilio.NH.DocumentationServiceReference.SaveResidentNotesResponse1 retVal = ((Bravilio.NH.DocumentationServiceReference.DocumentationPort)(this)).SaveResidentNotes(inValue);
            return retVal.SaveResidentNotesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.SaveResidentNotesResponse1> Bravilio.NH.DocumentationServiceReference.DocumentationPort.SaveResidentNotesAsync(Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest1 request) {
            return base.Channel.SaveResidentNotesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.SaveResidentNotesResponse1> SaveResidentNotesAsync(Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest SaveResidentNotesRequest) {
            Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest1 inValue = new Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest1();
            inValue.SaveResidentNotesRequest = SaveResidentNotesRequest;
            return ((Bravilio.NH.DocumentationServiceReference.DocumentationPort)(this)).SaveResidentNotesAsync(inValue);
        }
    }
}
