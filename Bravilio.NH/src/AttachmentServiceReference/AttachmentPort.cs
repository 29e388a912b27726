namespace Bravilio.NH.AttachmentServiceReference {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/attachment", ConfigurationName="Bravilio.NH.AttachmentServiceReference.AttachmentPort")]
    public interface AttachmentPort {
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.AttachmentServiceReference.GetAttachmentsListResponse1 GetAttachmentsList(Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.GetAttachmentsListResponse1> GetAttachmentsListAsync(Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.AttachmentServiceReference.DeleteAttachmentResponse1 DeleteAttachment(Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.DeleteAttachmentResponse1> DeleteAttachmentAsync(Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.AttachmentServiceReference.GetAttachmentResponse1 GetAttachment(Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.GetAttachmentResponse1> GetAttachmentAsync(Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.AttachmentServiceReference.SaveAttachmentResponse1 SaveAttachment(Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.AttachmentServiceReference.SaveAttachmentResponse1> SaveAttachmentAsync(Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest1 request);
    }
}
