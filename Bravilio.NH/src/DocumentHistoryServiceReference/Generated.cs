namespace Bravilio.NH.DocumentHistoryServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/documenthistory")]
    public partial class DocumentHistory {
        
        private string ngsDocHstryIdField;
        
        private string documentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsDocHstryId {
            get {
                return this.ngsDocHstryIdField;
            }
            set {
                this.ngsDocHstryIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documenthistory")]
    public partial class GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest {
        
        private string eventIdField;
        
        private string[] parentFieldNameField;
        
        private string[] parentRecordIdField;
        
        private string[] parentTableNameField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("parentFieldName", Order=1)]
        public string[] parentFieldName {
            get {
                return this.parentFieldNameField;
            }
            set {
                this.parentFieldNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parentRecordId", Order=2)]
        public string[] parentRecordId {
            get {
                return this.parentRecordIdField;
            }
            set {
                this.parentRecordIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parentTableName", Order=3)]
        public string[] parentTableName {
            get {
                return this.parentTableNameField;
            }
            set {
                this.parentTableNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documenthistory")]
    public partial class GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse {
        
        private DocumentHistory[] documentHistoryListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("documentHistoryList", Order=0)]
        public DocumentHistory[] documentHistoryList {
            get {
                return this.documentHistoryListField;
            }
            set {
                this.documentHistoryListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documenthistory")]
    public partial class GetDocumentHistoryRequest {
        
        private string ngsDocHstryIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsDocHstryId {
            get {
                return this.ngsDocHstryIdField;
            }
            set {
                this.ngsDocHstryIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documenthistory")]
    public partial class GetDocumentHistoryResponse {
        
        private DocumentHistory documentHistoryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DocumentHistory documentHistory {
            get {
                return this.documentHistoryField;
            }
            set {
                this.documentHistoryField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchDocumentHistoryRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documenthistory", Order=0)]
        public SearchDocumentHistoryRequest SearchDocumentHistoryRequest;
        
        public SearchDocumentHistoryRequest1() {
        }
        
        public SearchDocumentHistoryRequest1(SearchDocumentHistoryRequest SearchDocumentHistoryRequest) {
            this.SearchDocumentHistoryRequest = SearchDocumentHistoryRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchDocumentHistoryResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documenthistory", Order=0)]
        public SearchDocumentHistoryResponse SearchDocumentHistoryResponse;
        
        public SearchDocumentHistoryResponse1() {
        }
        
        public SearchDocumentHistoryResponse1(SearchDocumentHistoryResponse SearchDocumentHistoryResponse) {
            this.SearchDocumentHistoryResponse = SearchDocumentHistoryResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documenthistory")]
    public partial class SearchDocumentHistoryRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/documenthistory")]
    public partial class SearchDocumentHistoryResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDocumentHistoryRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documenthistory", Order=0)]
        public GetDocumentHistoryRequest GetDocumentHistoryRequest;
        
        public GetDocumentHistoryRequest1() {
        }
        
        public GetDocumentHistoryRequest1(GetDocumentHistoryRequest GetDocumentHistoryRequest) {
            this.GetDocumentHistoryRequest = GetDocumentHistoryRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDocumentHistoryResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documenthistory", Order=0)]
        public GetDocumentHistoryResponse GetDocumentHistoryResponse;
        
        public GetDocumentHistoryResponse1() {
        }
        
        public GetDocumentHistoryResponse1(GetDocumentHistoryResponse GetDocumentHistoryResponse) {
            this.GetDocumentHistoryResponse = GetDocumentHistoryResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documenthistory", Order=0)]
        public GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest;
        
        public GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1() {
        }
        
        public GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1(GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest) {
            this.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest = GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/documenthistory", Order=0)]
        public GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse;
        
        public GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1() {
        }
        
        public GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1(GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse) {
            this.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse = GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DocumentHistoryPortClient : System.ServiceModel.ClientBase<Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort>, Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort {
        
        public DocumentHistoryPortClient() {
        }
        
        public DocumentHistoryPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DocumentHistoryPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentHistoryPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DocumentHistoryPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryResponse1 Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort.SearchDocumentHistory(Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest1 request) {
            return base.Channel.SearchDocumentHistory(request);
        }
        
        public Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryResponse SearchDocumentHistory(Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest SearchDocumentHistoryRequest) {
            Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest1 inValue = new Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest1();
            inValue.SearchDocumentHistoryRequest = SearchDocumentHistoryRequest;
            Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryResponse1 retVal = ((Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort)(this)).SearchDocumentHistory(inValue);
            return retVal.SearchDocumentHistoryResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryResponse1> Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort.SearchDocumentHistoryAsync(Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest1 request) {
            return base.Channel.SearchDocumentHistoryAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryResponse1> SearchDocumentHistoryAsync(Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest SearchDocumentHistoryRequest) {
            Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest1 inValue = new Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest1();
            inValue.SearchDocumentHistoryRequest = SearchDocumentHistoryRequest;
            return ((Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort)(this)).SearchDocumentHistoryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryResponse1 Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort.GetDocumentHistory(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest1 request) {
            return base.Channel.GetDocumentHistory(request);
        }
        
        public Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryResponse GetDocumentHistory(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest GetDocumentHistoryRequest) {
            Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest1 inValue = new Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest1();
            inValue.GetDocumentHistoryRequest = GetDocumentHistoryRequest;
            Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryResponse1 retVal = ((Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort)(this)).GetDocumentHistory(inValue);
            return retVal.GetDocumentHistoryResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryResponse1> Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort.GetDocumentHistoryAsync(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest1 request) {
            return base.Channel.GetDocumentHistoryAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryResponse1> GetDocumentHistoryAsync(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest GetDocumentHistoryRequest) {
            Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest1 inValue = new Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest1();
            inValue.GetDocumentHistoryRequest = GetDocumentHistoryRequest;
            return ((Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort)(this)).GetDocumentHistoryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1 Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort.GetDocumentHistoryListByEventIdStaffIdAndParentInfo(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1 request) {
            return base.Channel.GetDocumentHistoryListByEventIdStaffIdAndParentInfo(request);
        }
        
        public Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse GetDocumentHistoryListByEventIdStaffIdAndParentInfo(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest) {
            Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1 inValue = new Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1();
            inValue.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest = GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest;
            Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1 retVal = ((Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort)(this)).GetDocumentHistoryListByEventIdStaffIdAndParentInfo(inValue);
            return retVal.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1> Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort.GetDocumentHistoryListByEventIdStaffIdAndParentInfoAsync(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1 request) {
            return base.Channel.GetDocumentHistoryListByEventIdStaffIdAndParentInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1> GetDocumentHistoryListByEventIdStaffIdAndParentInfoAsync(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest) {
            Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1 inValue = new Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1();
            inValue.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest = GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest;
            return ((Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort)(this)).GetDocumentHistoryListByEventIdStaffIdAndParentInfoAsync(inValue);
        }
    }
}
