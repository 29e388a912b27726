#pragma warning disable 1591

namespace Bravilio.NH.InterviewServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://survey.example/ws/interview", ConfigurationName="Bravilio.NH.InterviewServiceReference.InterviewPort")]
    public interface InterviewPort {
        
        // CODEGEN: Generating message contract since the operation AddCustomCareAreaProbe is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeResponse1 AddCustomCareAreaProbe(Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeResponse1> AddCustomCareAreaProbeAsync(Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetIsComplaintForEventResidentAndCareArea is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaResponse1 GetIsComplaintForEventResidentAndCareArea(Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaResponse1> GetIsComplaintForEventResidentAndCareAreaAsync(Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetAllCareAreas is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.GetAllCareAreasResponse GetAllCareAreas(Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetAllCareAreasResponse> GetAllCareAreasAsync(Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveInterviewDoc is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.SaveInterviewDocResponse1 SaveInterviewDoc(Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveInterviewDocResponse1> SaveInterviewDocAsync(Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest1 request);
        
        // CODEGEN: Generating message contract since the operation CountAllResponsesForResident is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentResponse1 CountAllResponsesForResident(Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentResponse1> CountAllResponsesForResidentAsync(Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest1 request);
        
        // CODEGEN: Generating message contract since the operation RefreshCache is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.RefreshCacheResponse1 RefreshCache(Bravilio.NH.InterviewServiceReference.RefreshCacheRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.RefreshCacheResponse1> RefreshCacheAsync(Bravilio.NH.InterviewServiceReference.RefreshCacheRequest1 request);
        
        // CODEGEN: Generating message contract since the operation RemoveCustomCareAreaProbe is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeResponse1 RemoveCustomCareAreaProbe(Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeResponse1> RemoveCustomCareAreaProbeAsync(Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetAllCareAreaProbes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesResponse GetAllCareAreaProbes(Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesResponse> GetAllCareAreaProbesAsync(Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveInterviewResponse is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.SaveInterviewResponseResponse1 SaveInterviewResponse(Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveInterviewResponseResponse1> SaveInterviewResponseAsync(Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveROCompareResponse is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.SaveROCompareResponseResponse1 SaveROCompareResponse(Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveROCompareResponseResponse1> SaveROCompareResponseAsync(Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetInterviewDataForEventResidentUserAndInterviewMode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeResponse1 GetInterviewDataForEventResidentUserAndInterviewMode(Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeResponse1> GetInterviewDataForEventResidentUserAndInterviewModeAsync(Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/interview")]
    public enum InterviewMode {
        
        INTERVIEW,
        
        OBSERVATION,
        
        RECORD_REVIEW,
        
        INTERVIEW_AND_OBSERVATION,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/interview")]
    public enum InterviewType {
        
        RI,
        
        RO,
        
        RR,
        
        RRI,
        
        SM,
        
        CMP,
    }
}

#pragma warning restore 1591
