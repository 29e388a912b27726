namespace Bravilio.NH.HandwritingServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/handwriting")]
    public partial class GetHandwritingDocsRequest {
        
        private string eventIdField;
        
        private string staffIdField;
        
        private string parentTableNameField;
        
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
        public string parentTableName {
            get {
                return this.parentTableNameField;
            }
            set {
                this.parentTableNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/handwriting")]
    public partial class HandwritingDoc {
        
        private string ngsWritingDocIdField;
        
        private string eventIdField;
        
        private string staffIdField;
        
        private string parentTableNameField;
        
        private string parentRecordIdField;
        
        private int pageIdField;
        
        private byte[] writingStrokeField;
        
        private byte[] writingImageField;
        
        private long revisionNumField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private string createdByField;
        
        private System.Nullable<System.DateTime> lastUpdatedDateField;
        
        private string lastUpdatedByField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ngsWritingDocId {
            get {
                return this.ngsWritingDocIdField;
            }
            set {
                this.ngsWritingDocIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string parentTableName {
            get {
                return this.parentTableNameField;
            }
            set {
                this.parentTableNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string parentRecordId {
            get {
                return this.parentRecordIdField;
            }
            set {
                this.parentRecordIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int pageId {
            get {
                return this.pageIdField;
            }
            set {
                this.pageIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=6)]
        public byte[] writingStroke {
            get {
                return this.writingStrokeField;
            }
            set {
                this.writingStrokeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true, Order=7)]
        public byte[] writingImage {
            get {
                return this.writingImageField;
            }
            set {
                this.writingImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long revisionNum {
            get {
                return this.revisionNumField;
            }
            set {
                this.revisionNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> createdDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string createdBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> lastUpdatedDate {
            get {
                return this.lastUpdatedDateField;
            }
            set {
                this.lastUpdatedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string lastUpdatedBy {
            get {
                return this.lastUpdatedByField;
            }
            set {
                this.lastUpdatedByField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/handwriting")]
    public partial class DeleteHandwritingDocRequest {
        
        private HandwritingDoc handwritingDocField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HandwritingDoc handwritingDoc {
            get {
                return this.handwritingDocField;
            }
            set {
                this.handwritingDocField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/handwriting")]
    public partial class DeleteHandwritingDocResponse {
        
        private bool successField;
        
        private string errorMessageField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/handwriting")]
    public partial class GetHandwritingDocsByParentIdRequest {
        
        private string parentRecordIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string parentRecordId {
            get {
                return this.parentRecordIdField;
            }
            set {
                this.parentRecordIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/handwriting")]
    public partial class SaveHandwritingDocRequest {
        
        private HandwritingDoc handwritingDocField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HandwritingDoc handwritingDoc {
            get {
                return this.handwritingDocField;
            }
            set {
                this.handwritingDocField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/handwriting")]
    public partial class SaveHandwritingDocResponse {

        private HandwritingDoc handwritingDocField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public HandwritingDoc handwritingDoc {
            get {
                return this.handwritingDocField;
            }
            set {
                this.handwritingDocField = value;
            }
        }
    }

    /// <remarks/>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.example/ws/handwriting", ConfigurationName="HandwritingServiceReference.HandwritingPort")]
    public interface HandwritingPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ngs.example/ws/handwriting/handwritingPort/getHandwritingDocsRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetHandwritingDocsResponse GetHandwritingDocs(GetHandwritingDocsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ngs.example/ws/handwriting/handwritingPort/getHandwritingDocsRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetHandwritingDocsResponse> GetHandwritingDocsAsync(GetHandwritingDocsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ngs.example/ws/handwriting/handwritingPort/deleteHandwritingDocRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteHandwritingDocResponse1 DeleteHandwritingDoc(DeleteHandwritingDocRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ngs.example/ws/handwriting/handwritingPort/deleteHandwritingDocRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<DeleteHandwritingDocResponse1> DeleteHandwritingDocAsync(DeleteHandwritingDocRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ngs.example/ws/handwriting/handwritingPort/getHandwritingDocsByParentIdReq" +
            "uest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetHandwritingDocsByParentIdResponse GetHandwritingDocsByParentId(GetHandwritingDocsByParentIdRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ngs.example/ws/handwriting/handwritingPort/getHandwritingDocsByParentIdReq" +
            "uest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetHandwritingDocsByParentIdResponse> GetHandwritingDocsByParentIdAsync(GetHandwritingDocsByParentIdRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ngs.example/ws/handwriting/handwritingPort/saveHandwritingDocRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SaveHandwritingDocResponse1 SaveHandwritingDoc(SaveHandwritingDocRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ngs.example/ws/handwriting/handwritingPort/saveHandwritingDocRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<SaveHandwritingDocResponse1> SaveHandwritingDocAsync(SaveHandwritingDocRequest1 request);
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class HandwritingPortClient : System.ServiceModel.ClientBase<HandwritingPort>, HandwritingPort {
        
        /// <remarks/>
        public HandwritingPortClient() {
        }
        
        /// <remarks/>
        public HandwritingPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public HandwritingPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public HandwritingPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public HandwritingPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHandwritingDocsResponse HandwritingServiceReference.HandwritingPort.GetHandwritingDocs(GetHandwritingDocsRequest1 request) {
            return base.Channel.GetHandwritingDocs(request);
        }
        
        /// <remarks/>
        public HandwritingDoc[] GetHandwritingDocs(GetHandwritingDocsRequest GetHandwritingDocsRequest) {
            GetHandwritingDocsRequest1 inValue = new GetHandwritingDocsRequest1();
            inValue.GetHandwritingDocsRequest = GetHandwritingDocsRequest;
            GetHandwritingDocsResponse retVal = ((HandwritingServiceReference.HandwritingPort)(this)).GetHandwritingDocs(inValue);
            return retVal.GetHandwritingDocsResponse1;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetHandwritingDocsResponse> HandwritingServiceReference.HandwritingPort.GetHandwritingDocsAsync(GetHandwritingDocsRequest1 request) {
            return base.Channel.GetHandwritingDocsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetHandwritingDocsResponse> GetHandwritingDocsAsync(GetHandwritingDocsRequest GetHandwritingDocsRequest) {
            GetHandwritingDocsRequest1 inValue = new GetHandwritingDocsRequest1();
            inValue.GetHandwritingDocsRequest = GetHandwritingDocsRequest;
            return ((HandwritingServiceReference.HandwritingPort)(this)).GetHandwritingDocsAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteHandwritingDocResponse1 HandwritingServiceReference.HandwritingPort.DeleteHandwritingDoc(DeleteHandwritingDocRequest1 request) {
            return base.Channel.DeleteHandwritingDoc(request);
        }
        
        /// <remarks/>
        public DeleteHandwritingDocResponse DeleteHandwritingDoc(DeleteHandwritingDocRequest DeleteHandwritingDocRequest) {
            DeleteHandwritingDocRequest1 inValue = new DeleteHandwritingDocRequest1();
            inValue.DeleteHandwritingDocRequest = DeleteHandwritingDocRequest;
            DeleteHandwritingDocResponse1 retVal = ((HandwritingServiceReference.HandwritingPort)(this)).DeleteHandwritingDoc(inValue);
            return retVal.DeleteHandwritingDocResponse;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteHandwritingDocResponse1> HandwritingServiceReference.HandwritingPort.DeleteHandwritingDocAsync(DeleteHandwritingDocRequest1 request) {
            return base.Channel.DeleteHandwritingDocAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DeleteHandwritingDocResponse1> DeleteHandwritingDocAsync(DeleteHandwritingDocRequest DeleteHandwritingDocRequest) {
            DeleteHandwritingDocRequest1 inValue = new DeleteHandwritingDocRequest1();
            inValue.DeleteHandwritingDocRequest = DeleteHandwritingDocRequest;
            return ((HandwritingServiceReference.HandwritingPort)(this)).DeleteHandwritingDocAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHandwritingDocsByParentIdResponse HandwritingServiceReference.HandwritingPort.GetHandwritingDocsByParentId(GetHandwritingDocsByParentIdRequest1 request) {
            return base.Channel.GetHandwritingDocsByParentId(request);
        }
        
        /// <remarks/>
        public HandwritingDoc[] GetHandwritingDocsByParentId(GetHandwritingDocsByParentIdRequest GetHandwritingDocsByParentIdRequest) {
            GetHandwritingDocsByParentIdRequest1 inValue = new GetHandwritingDocsByParentIdRequest1();
            inValue.GetHandwritingDocsByParentIdRequest = GetHandwritingDocsByParentIdRequest;
            GetHandwritingDocsByParentIdResponse retVal = ((HandwritingServiceReference.HandwritingPort)(this)).GetHandwritingDocsByParentId(inValue);
            return retVal.GetHandwritingDocsByParentIdResponse1;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetHandwritingDocsByParentIdResponse> HandwritingServiceReference.HandwritingPort.GetHandwritingDocsByParentIdAsync(GetHandwritingDocsByParentIdRequest1 request) {
            return base.Channel.GetHandwritingDocsByParentIdAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetHandwritingDocsByParentIdResponse> GetHandwritingDocsByParentIdAsync(GetHandwritingDocsByParentIdRequest GetHandwritingDocsByParentIdRequest) {
            GetHandwritingDocsByParentIdRequest1 inValue = new GetHandwritingDocsByParentIdRequest1();
            inValue.GetHandwritingDocsByParentIdRequest = GetHandwritingDocsByParentIdRequest;
            return ((HandwritingServiceReference.HandwritingPort)(this)).GetHandwritingDocsByParentIdAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveHandwritingDocResponse1 HandwritingServiceReference.HandwritingPort.SaveHandwritingDoc(SaveHandwritingDocRequest1 request) {
            return base.Channel.SaveHandwritingDoc(request);
        }
        
        /// <remarks/>
        public SaveHandwritingDocResponse SaveHandwritingDoc(SaveHandwritingDocRequest SaveHandwritingDocRequest) {
            SaveHandwritingDocRequest1 inValue = new SaveHandwritingDocRequest1();
            inValue.SaveHandwritingDocRequest = SaveHandwritingDocRequest;
            SaveHandwritingDocResponse1 retVal = ((HandwritingServiceReference.HandwritingPort)(this)).SaveHandwritingDoc(inValue);
            return retVal.SaveHandwritingDocResponse;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveHandwritingDocResponse1> HandwritingServiceReference.HandwritingPort.SaveHandwritingDocAsync(SaveHandwritingDocRequest1 request) {
            return base.Channel.SaveHandwritingDocAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<SaveHandwritingDocResponse1> SaveHandwritingDocAsync(SaveHandwritingDocRequest SaveHandwritingDocRequest) {
            SaveHandwritingDocRequest1 inValue = new SaveHandwritingDocRequest1();
            inValue.SaveHandwritingDocRequest = SaveHandwritingDocRequest;
            return ((HandwritingServiceReference.HandwritingPort)(this)).SaveHandwritingDocAsync(inValue);
        }
    }
}
