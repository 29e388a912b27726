namespace Bravilio.NH.AttachmentServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class Attachment {
        
        private byte[] documentField;
        
        private string eventIdField;
        
        private string fileNameField;
        
        private string attachmentCategoryCodeField;
        
        private string descriptionField;
        
        private string univ_idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("document", Order=0)]
        public byte[] document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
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
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string attachmentCategoryCode {
            get {
                return this.attachmentCategoryCodeField;
            }
            set {
                this.attachmentCategoryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string univ_id {
            get {
                return this.univ_idField;
            }
            set {
                this.univ_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class DeleteAttachmentRequest {
        
        private string univIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string univId {
            get {
                return this.univIdField;
            }
            set {
                this.univIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class GetAttachmentRequest {
        
        private string univIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string univId {
            get {
                return this.univIdField;
            }
            set {
                this.univIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class GetAttachmentResponse {
        
        private Attachment attachmentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Attachment attachment {
            get {
                return this.attachmentField;
            }
            set {
                this.attachmentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class GetAttachmentsListRequest {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class GetAttachmentsListResponse {
        
        private Attachment[] attachmentsListField;
        
        private long maxBytesAttachmentFileSizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("attachmentsList", Order=0)]
        public Attachment[] attachmentsList {
            get {
                return this.attachmentsListField;
            }
            set {
                this.attachmentsListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long maxBytesAttachmentFileSize {
            get {
                return this.maxBytesAttachmentFileSizeField;
            }
            set {
                this.maxBytesAttachmentFileSizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class SaveAttachmentRequest {
        
        private Attachment attachmentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Attachment attachment {
            get {
                return this.attachmentField;
            }
            set {
                this.attachmentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class SaveAttachmentResponse {
        
        private Attachment attachmentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Attachment attachment {
            get {
                return this.attachmentField;
            }
            set {
                this.attachmentField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAttachmentsListRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", Order=0)]
        public GetAttachmentsListRequest GetAttachmentsListRequest;
        
        public GetAttachmentsListRequest1() {
        }
        
        public GetAttachmentsListRequest1(GetAttachmentsListRequest GetAttachmentsListRequest) {
            this.GetAttachmentsListRequest = GetAttachmentsListRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAttachmentsListResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", Order=0)]
        public GetAttachmentsListResponse GetAttachmentsListResponse;
        
        public GetAttachmentsListResponse1() {
        }
        
        public GetAttachmentsListResponse1(GetAttachmentsListResponse GetAttachmentsListResponse) {
            this.GetAttachmentsListResponse = GetAttachmentsListResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteAttachmentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", Order=0)]
        public DeleteAttachmentRequest DeleteAttachmentRequest;
        
        public DeleteAttachmentRequest1() {
        }
        
        public DeleteAttachmentRequest1(DeleteAttachmentRequest DeleteAttachmentRequest) {
            this.DeleteAttachmentRequest = DeleteAttachmentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteAttachmentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", Order=0)]
        public DeleteAttachmentResponse DeleteAttachmentResponse;
        
        public DeleteAttachmentResponse1() {
        }
        
        public DeleteAttachmentResponse1(DeleteAttachmentResponse DeleteAttachmentResponse) {
            this.DeleteAttachmentResponse = DeleteAttachmentResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/attachment")]
    public partial class DeleteAttachmentResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAttachmentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", Order=0)]
        public GetAttachmentRequest GetAttachmentRequest;
        
        public GetAttachmentRequest1() {
        }
        
        public GetAttachmentRequest1(GetAttachmentRequest GetAttachmentRequest) {
            this.GetAttachmentRequest = GetAttachmentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAttachmentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", Order=0)]
        public GetAttachmentResponse GetAttachmentResponse;
        
        public GetAttachmentResponse1() {
        }
        
        public GetAttachmentResponse1(GetAttachmentResponse GetAttachmentResponse) {
            this.GetAttachmentResponse = GetAttachmentResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveAttachmentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", Order=0)]
        public SaveAttachmentRequest SaveAttachmentRequest;
        
        public SaveAttachmentRequest1() {
        }
        
        public SaveAttachmentRequest1(SaveAttachmentRequest SaveAttachmentRequest) {
            this.SaveAttachmentRequest = SaveAttachmentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveAttachmentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", Order=0)]
        public SaveAttachmentResponse SaveAttachmentResponse;
        
        public SaveAttachmentResponse1() {
        }
        
        public SaveAttachmentResponse1(SaveAttachmentResponse SaveAttachmentResponse) {
            this.SaveAttachmentResponse = SaveAttachmentResponse;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AttachmentPortClient : System.ServiceModel.ClientBase<Bravilio.NH.AttachmentServiceReference.AttachmentPort>, Bravilio.NH.AttachmentServiceReference.AttachmentPort {
        
        public AttachmentPortClient() {
        }
        
        public AttachmentPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AttachmentPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AttachmentPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AttachmentPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.AttachmentServiceReference.GetAttachmentsListResponse1 Bravilio.NH.AttachmentServiceReference.AttachmentPort.GetAttachmentsList(Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest1 request) {
            return base.Channel.GetAttachmentsList(request);
        }
        
        public Bravilio.NH.AttachmentServiceReference.GetAttachmentsListResponse GetAttachmentsList(Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest GetAttachmentsListRequest) {
            Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest1 inValue = new Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest1();
            inValue.GetAttachmentsListRequest = GetAttachmentsListRequest;
            Bravilio.NH.AttachmentServiceReference.GetAttachmentsListResponse1 retVal = ((Bravilio.NH.AttachmentServiceReference.AttachmentPort)(this)).GetAttachmentsList(inValue);
            return retVal.GetAttachmentsListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.GetAttachmentsListResponse1> Bravilio.NH.AttachmentServiceReference.AttachmentPort.GetAttachmentsListAsync(Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest1 request) {
            return base.Channel.GetAttachmentsListAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.GetAttachmentsListResponse1> GetAttachmentsListAsync(Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest GetAttachmentsListRequest) {
            Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest1 inValue = new Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest1();
            inValue.GetAttachmentsListRequest = GetAttachmentsListRequest;
            return ((Bravilio.NH.AttachmentServiceReference.AttachmentPort)(this)).GetAttachmentsListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.AttachmentServiceReference.DeleteAttachmentResponse1 Bravilio.NH.AttachmentServiceReference.AttachmentPort.DeleteAttachment(Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest1 request) {
            return base.Channel.DeleteAttachment(request);
        }
        
        public Bravilio.NH.AttachmentServiceReference.DeleteAttachmentResponse DeleteAttachment(Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest DeleteAttachmentRequest) {
            Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest1 inValue = new Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest1();
            inValue.DeleteAttachmentRequest = DeleteAttachmentRequest;
            Bravilio.NH.AttachmentServiceReference.DeleteAttachmentResponse1 retVal = ((Bravilio.NH.AttachmentServiceReference.AttachmentPort)(this)).DeleteAttachment(inValue);
            return retVal.DeleteAttachmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.DeleteAttachmentResponse1> Bravilio.NH.AttachmentServiceReference.AttachmentPort.DeleteAttachmentAsync(Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest1 request) {
            return base.Channel.DeleteAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.DeleteAttachmentResponse1> DeleteAttachmentAsync(Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest DeleteAttachmentRequest) {
            Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest1 inValue = new Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest1();
            inValue.DeleteAttachmentRequest = DeleteAttachmentRequest;
            return ((Bravilio.NH.AttachmentServiceReference.AttachmentPort)(this)).DeleteAttachmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.AttachmentServiceReference.GetAttachmentResponse1 Bravilio.NH.AttachmentServiceReference.AttachmentPort.GetAttachment(Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest1 request) {
            return base.Channel.GetAttachment(request);
        }
        
        public Bravilio.NH.AttachmentServiceReference.GetAttachmentResponse GetAttachment(Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest GetAttachmentRequest) {
            Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest1 inValue = new Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest1();
            inValue.GetAttachmentRequest = GetAttachmentRequest;
            Bravilio.NH.AttachmentServiceReference.GetAttachmentResponse1 retVal = ((Bravilio.NH.AttachmentServiceReference.AttachmentPort)(this)).GetAttachment(inValue);
            return retVal.GetAttachmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.GetAttachmentResponse1> Bravilio.NH.AttachmentServiceReference.AttachmentPort.GetAttachmentAsync(Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest1 request) {
            return base.Channel.GetAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.GetAttachmentResponse1> GetAttachmentAsync(Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest GetAttachmentRequest) {
            Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest1 inValue = new Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest1();
            inValue.GetAttachmentRequest = GetAttachmentRequest;
            return ((Bravilio.NH.AttachmentServiceReference.AttachmentPort)(this)).GetAttachmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.AttachmentServiceReference.SaveAttachmentResponse1 Bravilio.NH.AttachmentServiceReference.AttachmentPort.SaveAttachment(Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest1 request) {
            return base.Channel.SaveAttachment(request);
        }
        
        public Bravilio.NH.AttachmentServiceReference.SaveAttachmentResponse SaveAttachment(Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest SaveAttachmentRequest) {
            Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest1 inValue = new Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest1();
            inValue.SaveAttachmentRequest = SaveAttachmentRequest;
            Bravilio.NH.AttachmentServiceReference.SaveAttachmentResponse1 retVal = ((Bravilio.NH.AttachmentServiceReference.AttachmentPort)(this)).SaveAttachment(inValue);
            return retVal.SaveAttachmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.SaveAttachmentResponse1> Bravilio.NH.AttachmentServiceReference.AttachmentPort.SaveAttachmentAsync(Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest1 request) {
            return base.Channel.SaveAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.SaveAttachmentResponse1> SaveAttachmentAsync(Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest SaveAttachmentRequest) {
            Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest1 inValue = new Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest1();
            inValue.SaveAttachmentRequest = SaveAttachmentRequest;
            return ((Bravilio.NH.AttachmentServiceReference.AttachmentPort)(this)).SaveAttachmentAsync(inValue);
        }
    }
}
