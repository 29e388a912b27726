namespace Bravilio.NH.InterviewServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class InterviewPortClient : System.ServiceModel.ClientBase<Bravilio.NH.InterviewServiceReference.InterviewPort>, Bravilio.NH.InterviewServiceReference.InterviewPort {
        
        public InterviewPortClient() {
        }
        
        public InterviewPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public InterviewPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InterviewPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InterviewPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.AddCustomCareAreaProbe(Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest1 request) {
            return base.Channel.AddCustomCareAreaProbe(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeResponse AddCustomCareAreaProbe(Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest AddCustomCareAreaProbeRequest) {
            Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest1 inValue = new Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest1();
            inValue.AddCustomCareAreaProbeRequest = AddCustomCareAreaProbeRequest;
            Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).AddCustomCareAreaProbe(inValue);
            return retVal.AddCustomCareAreaProbeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.AddCustomCareAreaProbeAsync(Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest1 request) {
            return base.Channel.AddCustomCareAreaProbeAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeResponse1> AddCustomCareAreaProbeAsync(Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest AddCustomCareAreaProbeRequest) {
            Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest1 inValue = new Bravilio.NH.InterviewServiceReference.AddCustomCareAreaProbeRequest1();
            inValue.AddCustomCareAreaProbeRequest = AddCustomCareAreaProbeRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).AddCustomCareAreaProbeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.GetIsComplaintForEventResidentAndCareArea(Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest1 request) {
            return base.Channel.GetIsComplaintForEventResidentAndCareArea(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaResponse GetIsComplaintForEventResidentAndCareArea(Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest GetIsComplaintForEventResidentAndCareAreaRequest) {
            Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest1 inValue = new Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest1();
            inValue.GetIsComplaintForEventResidentAndCareAreaRequest = GetIsComplaintForEventResidentAndCareAreaRequest;
            Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).GetIsComplaintForEventResidentAndCareArea(inValue);
            return retVal.GetIsComplaintForEventResidentAndCareAreaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.GetIsComplaintForEventResidentAndCareAreaAsync(Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest1 request) {
            return base.Channel.GetIsComplaintForEventResidentAndCareAreaAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaResponse1> GetIsComplaintForEventResidentAndCareAreaAsync(Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest GetIsComplaintForEventResidentAndCareAreaRequest) {
            Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest1 inValue = new Bravilio.NH.InterviewServiceReference.GetIsComplaintForEventResidentAndCareAreaRequest1();
            inValue.GetIsComplaintForEventResidentAndCareAreaRequest = GetIsComplaintForEventResidentAndCareAreaRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).GetIsComplaintForEventResidentAndCareAreaAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.GetAllCareAreasResponse Bravilio.NH.InterviewServiceReference.InterviewPort.GetAllCareAreas(Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest1 request) {
            return base.Channel.GetAllCareAreas(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.CareArea[] GetAllCareAreas(Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest GetAllCareAreasRequest) {
            Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest1 inValue = new Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest1();
            inValue.GetAllCareAreasRequest = GetAllCareAreasRequest;
            Bravilio.NH.InterviewServiceReference.GetAllCareAreasResponse retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).GetAllCareAreas(inValue);
            return retVal.GetAllCareAreasResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetAllCareAreasResponse> Bravilio.NH.InterviewServiceReference.InterviewPort.GetAllCareAreasAsync(Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest1 request) {
            return base.Channel.GetAllCareAreasAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetAllCareAreasResponse> GetAllCareAreasAsync(Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest GetAllCareAreasRequest) {
            Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest1 inValue = new Bravilio.NH.InterviewServiceReference.GetAllCareAreasRequest1();
            inValue.GetAllCareAreasRequest = GetAllCareAreasRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).GetAllCareAreasAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.SaveInterviewDocResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.SaveInterviewDoc(Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest1 request) {
            return base.Channel.SaveInterviewDoc(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.SaveInterviewDocResponse SaveInterviewDoc(Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest SaveInterviewDocRequest) {
            Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest1 inValue = new Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest1();
            inValue.SaveInterviewDocRequest = SaveInterviewDocRequest;
            Bravilio.NH.InterviewServiceReference.SaveInterviewDocResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).SaveInterviewDoc(inValue);
            return retVal.SaveInterviewDocResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveInterviewDocResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.SaveInterviewDocAsync(Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest1 request) {
            return base.Channel.SaveInterviewDocAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveInterviewDocResponse1> SaveInterviewDocAsync(Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest SaveInterviewDocRequest) {
            Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest1 inValue = new Bravilio.NH.InterviewServiceReference.SaveInterviewDocRequest1();
            inValue.SaveInterviewDocRequest = SaveInterviewDocRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).SaveInterviewDocAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.CountAllResponsesForResident(Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest1 request) {
            return base.Channel.CountAllResponsesForResident(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentResponse CountAllResponsesForResident(Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest CountAllResponsesForResidentRequest) {
            Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest1 inValue = new Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest1();
            inValue.CountAllResponsesForResidentRequest = CountAllResponsesForResidentRequest;
            Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).CountAllResponsesForResident(inValue);
            return retVal.CountAllResponsesForResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.CountAllResponsesForResidentAsync(Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest1 request) {
            return base.Channel.CountAllResponsesForResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentResponse1> CountAllResponsesForResidentAsync(Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest CountAllResponsesForResidentRequest) {
            Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest1 inValue = new Bravilio.NH.InterviewServiceReference.CountAllResponsesForResidentRequest1();
            inValue.CountAllResponsesForResidentRequest = CountAllResponsesForResidentRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).CountAllResponsesForResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.RefreshCacheResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.RefreshCache(Bravilio.NH.InterviewServiceReference.RefreshCacheRequest1 request) {
            return base.Channel.RefreshCache(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.RefreshCacheResponse RefreshCache(Bravilio.NH.InterviewServiceReference.RefreshCacheRequest RefreshCacheRequest) {
            Bravilio.NH.InterviewServiceReference.RefreshCacheRequest1 inValue = new Bravilio.NH.InterviewServiceReference.RefreshCacheRequest1();
            inValue.RefreshCacheRequest = RefreshCacheRequest;
            Bravilio.NH.InterviewServiceReference.RefreshCacheResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).RefreshCache(inValue);
            return retVal.RefreshCacheResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.RefreshCacheResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.RefreshCacheAsync(Bravilio.NH.InterviewServiceReference.RefreshCacheRequest1 request) {
            return base.Channel.RefreshCacheAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.RefreshCacheResponse1> RefreshCacheAsync(Bravilio.NH.InterviewServiceReference.RefreshCacheRequest RefreshCacheRequest) {
            Bravilio.NH.InterviewServiceReference.RefreshCacheRequest1 inValue = new Bravilio.NH.InterviewServiceReference.RefreshCacheRequest1();
            inValue.RefreshCacheRequest = RefreshCacheRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).RefreshCacheAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.RemoveCustomCareAreaProbe(Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest1 request) {
            return base.Channel.RemoveCustomCareAreaProbe(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeResponse RemoveCustomCareAreaProbe(Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest RemoveCustomCareAreaProbeRequest) {
            Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest1 inValue = new Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest1();
            inValue.RemoveCustomCareAreaProbeRequest = RemoveCustomCareAreaProbeRequest;
            Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).RemoveCustomCareAreaProbe(inValue);
            return retVal.RemoveCustomCareAreaProbeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.RemoveCustomCareAreaProbeAsync(Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest1 request) {
            return base.Channel.RemoveCustomCareAreaProbeAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeResponse1> RemoveCustomCareAreaProbeAsync(Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest RemoveCustomCareAreaProbeRequest) {
            Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest1 inValue = new Bravilio.NH.InterviewServiceReference.RemoveCustomCareAreaProbeRequest1();
            inValue.RemoveCustomCareAreaProbeRequest = RemoveCustomCareAreaProbeRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).RemoveCustomCareAreaProbeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesResponse Bravilio.NH.InterviewServiceReference.InterviewPort.GetAllCareAreaProbes(Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest1 request) {
            return base.Channel.GetAllCareAreaProbes(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.CareAreaProbe[] GetAllCareAreaProbes(Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest GetAllCareAreaProbesRequest) {
            Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest1 inValue = new Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest1();
            inValue.GetAllCareAreaProbesRequest = GetAllCareAreaProbesRequest;
            Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesResponse retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).GetAllCareAreaProbes(inValue);
            return retVal.GetAllCareAreaProbesResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesResponse> Bravilio.NH.InterviewServiceReference.InterviewPort.GetAllCareAreaProbesAsync(Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest1 request) {
            return base.Channel.GetAllCareAreaProbesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesResponse> GetAllCareAreaProbesAsync(Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest GetAllCareAreaProbesRequest) {
            Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest1 inValue = new Bravilio.NH.InterviewServiceReference.GetAllCareAreaProbesRequest1();
            inValue.GetAllCareAreaProbesRequest = GetAllCareAreaProbesRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).GetAllCareAreaProbesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.SaveInterviewResponseResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.SaveInterviewResponse(Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest1 request) {
            return base.Channel.SaveInterviewResponse(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.SaveInterviewResponseResponse SaveInterviewResponse(Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest SaveInterviewResponseRequest) {
            Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest1 inValue = new Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest1();
            inValue.SaveInterviewResponseRequest = SaveInterviewResponseRequest;
            Bravilio.NH.InterviewServiceReference.SaveInterviewResponseResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).SaveInterviewResponse(inValue);
            return retVal.SaveInterviewResponseResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveInterviewResponseResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.SaveInterviewResponseAsync(Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest1 request) {
            return base.Channel.SaveInterviewResponseAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveInterviewResponseResponse1> SaveInterviewResponseAsync(Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest SaveInterviewResponseRequest) {
            Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest1 inValue = new Bravilio.NH.InterviewServiceReference.SaveInterviewResponseRequest1();
            inValue.SaveInterviewResponseRequest = SaveInterviewResponseRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).SaveInterviewResponseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.SaveROCompareResponseResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.SaveROCompareResponse(Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest1 request) {
            return base.Channel.SaveROCompareResponse(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.SaveROCompareResponseResponse SaveROCompareResponse(Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest SaveROCompareResponseRequest) {
            Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest1 inValue = new Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest1();
            inValue.SaveROCompareResponseRequest = SaveROCompareResponseRequest;
            Bravilio.NH.InterviewServiceReference.SaveROCompareResponseResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).SaveROCompareResponse(inValue);
            return retVal.SaveROCompareResponseResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveROCompareResponseResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.SaveROCompareResponseAsync(Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest1 request) {
            return base.Channel.SaveROCompareResponseAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.SaveROCompareResponseResponse1> SaveROCompareResponseAsync(Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest SaveROCompareResponseRequest) {
            Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest1 inValue = new Bravilio.NH.InterviewServiceReference.SaveROCompareResponseRequest1();
            inValue.SaveROCompareResponseRequest = SaveROCompareResponseRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).SaveROCompareResponseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeResponse1 Bravilio.NH.InterviewServiceReference.InterviewPort.GetInterviewDataForEventResidentUserAndInterviewMode(Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest1 request) {
            return base.Channel.GetInterviewDataForEventResidentUserAndInterviewMode(request);
        }
        
        public Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeResponse GetInterviewDataForEventResidentUserAndInterviewMode(Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest GetInterviewDataForEventResidentUserAndInterviewModeRequest) {
            Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest1 inValue = new Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest1();
            inValue.GetInterviewDataForEventResidentUserAndInterviewModeRequest = GetInterviewDataForEventResidentUserAndInterviewModeRequest;
            Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeResponse1 retVal = ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).GetInterviewDataForEventResidentUserAndInterviewMode(inValue);
            return retVal.GetInterviewDataForEventResidentUserAndInterviewModeResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeResponse1> Bravilio.NH.InterviewServiceReference.InterviewPort.GetInterviewDataForEventResidentUserAndInterviewModeAsync(Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest1 request) {
            return base.Channel.GetInterviewDataForEventResidentUserAndInterviewModeAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeResponse1> GetInterviewDataForEventResidentUserAndInterviewModeAsync(Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest GetInterviewDataForEventResidentUserAndInterviewModeRequest) {
            Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest1 inValue = new Bravilio.NH.InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest1();
            inValue.GetInterviewDataForEventResidentUserAndInterviewModeRequest = GetInterviewDataForEventResidentUserAndInterviewModeRequest;
            return ((Bravilio.NH.InterviewServiceReference.InterviewPort)(this)).GetInterviewDataForEventResidentUserAndInterviewModeAsync(inValue);
        }
    }
}
