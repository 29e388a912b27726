#pragma warning disable 1591

namespace Bravilio.NH.HomeServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://survey.example/ws/home", ConfigurationName="Bravilio.NH.HomeServiceReference.HomePort")]
    public interface HomePort {
        
        // CODEGEN: Generating message contract since the operation CalculateCompletionStatuses is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesResponse1 CalculateCompletionStatuses(Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesResponse1> CalculateCompletionStatusesAsync(Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest1 request);
        
        // CODEGEN: Generating message contract since the operation Ping is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.HomeServiceReference.PingResponse1 Ping(Bravilio.NH.HomeServiceReference.PingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.PingResponse1> PingAsync(Bravilio.NH.HomeServiceReference.PingRequest1 request);
        
        // CODEGEN: Generating message contract since the operation Shutdown is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.HomeServiceReference.ShutdownResponse1 Shutdown(Bravilio.NH.HomeServiceReference.ShutdownRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.ShutdownResponse1> ShutdownAsync(Bravilio.NH.HomeServiceReference.ShutdownRequest1 request);
    }
}

#pragma warning restore 1591
