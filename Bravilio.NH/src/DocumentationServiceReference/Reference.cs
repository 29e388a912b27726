namespace Bravilio.NH.DocumentationServiceReference {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/documentation")]
    public enum DocumentationType {
        
        /// <remarks/>
        Invest,
        
        /// <remarks/>
        FacTask,
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/documentation", ConfigurationName="Bravilio.NH.DocumentationServiceReference.DocumentationPort")]
    public interface DocumentationPort {
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.DocumentationServiceReference.GetDocumentationResponse GetDocumentation(Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.GetDocumentationResponse> GetDocumentationAsync(Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.DocumentationServiceReference.SaveDocumentationResponse1 SaveDocumentation(Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.SaveDocumentationResponse1> SaveDocumentationAsync(Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.DocumentationServiceReference.SaveResidentNotesResponse1 SaveResidentNotes(Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentationServiceReference.SaveResidentNotesResponse1> SaveResidentNotesAsync(Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest1 request);
    }
}
