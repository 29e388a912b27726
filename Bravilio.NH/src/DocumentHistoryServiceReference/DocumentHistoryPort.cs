namespace Bravilio.NH.DocumentHistoryServiceReference {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/documenthistory", ConfigurationName="Bravilio.NH.DocumentHistoryServiceReference.DocumentHistoryPort")]
    public interface DocumentHistoryPort {
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryResponse1 SearchDocumentHistory(Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryResponse1> SearchDocumentHistoryAsync(Bravilio.NH.DocumentHistoryServiceReference.SearchDocumentHistoryRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryResponse1 GetDocumentHistory(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryResponse1> GetDocumentHistoryAsync(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1 GetDocumentHistoryListByEventIdStaffIdAndParentInfo(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse1> GetDocumentHistoryListByEventIdStaffIdAndParentInfoAsync(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest1 request);
    }
}
