#pragma warning disable 1591

namespace Bravilio.NH.HandwritingServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://survey.example/ws/handwriting", ConfigurationName="Bravilio.NH.HandwritingServiceReference.HandwritingPort")]
    public interface HandwritingPort {
        
        // CODEGEN: Generating message contract since the operation GetHandwritingDocs is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.HandwritingServiceReference.GetHandwritingDocsResponse GetHandwritingDocs(Bravilio.NH.HandwritingServiceReference.GetHandwritingDocsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.HandwritingServiceReference.GetHandwritingDocsResponse> GetHandwritingDocsAsync(Bravilio.NH.HandwritingServiceReference.GetHandwritingDocsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation DeleteHandwritingDoc is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.HandwritingServiceReference.DeleteHandwritingDocResponse1 DeleteHandwritingDoc(Bravilio.NH.HandwritingServiceReference.DeleteHandwritingDocRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.HandwritingServiceReference.DeleteHandwritingDocResponse1> DeleteHandwritingDocAsync(Bravilio.NH.HandwritingServiceReference.DeleteHandwritingDocRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetHandwritingDocsByParentId is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.HandwritingServiceReference.GetHandwritingDocsByParentIdResponse GetHandwritingDocsByParentId(Bravilio.NH.HandwritingServiceReference.GetHandwritingDocsByParentIdRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.HandwritingServiceReference.GetHandwritingDocsByParentIdResponse> GetHandwritingDocsByParentIdAsync(Bravilio.NH.HandwritingServiceReference.GetHandwritingDocsByParentIdRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveHandwritingDoc is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.HandwritingServiceReference.SaveHandwritingDocResponse1 SaveHandwritingDoc(Bravilio.NH.HandwritingServiceReference.SaveHandwritingDocRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.HandwritingServiceReference.SaveHandwritingDocResponse1> SaveHandwritingDocAsync(Bravilio.NH.HandwritingServiceReference.SaveHandwritingDocRequest1 request);
    }
}

#pragma warning restore 1591
