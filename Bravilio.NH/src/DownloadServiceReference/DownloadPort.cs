namespace Bravilio.NH.DownloadServiceReference {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/download", ConfigurationName="Bravilio.NH.DownloadServiceReference.DownloadPort")]
    public interface DownloadPort {
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.DownloadServiceReference.GetPdfFilesResponse1 GetPdfFiles(Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.DownloadServiceReference.GetPdfFilesResponse1> GetPdfFilesAsync(Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest1 request);
    }
}
