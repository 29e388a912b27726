namespace Bravilio.NH.InvestigationServiceReference {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class InvestigationPortClient : System.ServiceModel.ClientBase<InvestigationPort>, InvestigationPort {
        
        public InvestigationPortClient() {
        }
        
        public InvestigationPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public InvestigationPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InvestigationPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InvestigationPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.AddInvestigationResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.AddInvestigation(Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest1 request) {
            return base.Channel.AddInvestigation(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.AddInvestigationResponse AddInvestigation(Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest AddInvestigationRequest) {
            Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest1();
            inValue.AddInvestigationRequest = AddInvestigationRequest;
            Bravilio.NH.InvestigationServiceReference.AddInvestigationResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).AddInvestigation(inValue);
            return retVal.AddInvestigationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.AddInvestigationResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.AddInvestigationAsync(Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest1 request) {
            return base.Channel.AddInvestigationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.AddInvestigationResponse1> AddInvestigationAsync(Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest AddInvestigationRequest) {
            Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest1();
            inValue.AddInvestigationRequest = AddInvestigationRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).AddInvestigationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.GetCurrentTagsResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetCurrentTags(Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest1 request) {
            return base.Channel.GetCurrentTags(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.GetCurrentTagsResponse GetCurrentTags(Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest GetCurrentTagsRequest) {
            Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest1();
            inValue.GetCurrentTagsRequest = GetCurrentTagsRequest;
            Bravilio.NH.InvestigationServiceReference.GetCurrentTagsResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetCurrentTags(inValue);
            return retVal.GetCurrentTagsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetCurrentTagsResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetCurrentTagsAsync(Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest1 request) {
            return base.Channel.GetCurrentTagsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetCurrentTagsResponse1> GetCurrentTagsAsync(Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest GetCurrentTagsRequest) {
            Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetCurrentTagsRequest1();
            inValue.GetCurrentTagsRequest = GetCurrentTagsRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetCurrentTagsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.SetInvestigationCompletionSwitch(Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest1 request) {
            return base.Channel.SetInvestigationCompletionSwitch(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchResponse SetInvestigationCompletionSwitch(Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest SetInvestigationCompletionSwitchRequest) {
            Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest1();
            inValue.SetInvestigationCompletionSwitchRequest = SetInvestigationCompletionSwitchRequest;
            Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SetInvestigationCompletionSwitch(inValue);
            return retVal.SetInvestigationCompletionSwitchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.SetInvestigationCompletionSwitchAsync(Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest1 request) {
            return base.Channel.SetInvestigationCompletionSwitchAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchResponse1> SetInvestigationCompletionSwitchAsync(Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest SetInvestigationCompletionSwitchRequest) {
            Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SetInvestigationCompletionSwitchRequest1();
            inValue.SetInvestigationCompletionSwitchRequest = SetInvestigationCompletionSwitchRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SetInvestigationCompletionSwitchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdResponse Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetInvestigationsByInvestId(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest1 request) {
            return base.Channel.GetInvestigationsByInvestId(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.InvestigationGroup[] GetInvestigationsByInvestId(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest GetInvestigationsByInvestIdRequest) {
            Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest1();
            inValue.GetInvestigationsByInvestIdRequest = GetInvestigationsByInvestIdRequest;
            Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdResponse retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetInvestigationsByInvestId(inValue);
            return retVal.GetInvestigationsByInvestIdResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdResponse> Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetInvestigationsByInvestIdAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest1 request) {
            return base.Channel.GetInvestigationsByInvestIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdResponse> GetInvestigationsByInvestIdAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest GetInvestigationsByInvestIdRequest) {
            Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetInvestigationsByInvestIdRequest1();
            inValue.GetInvestigationsByInvestIdRequest = GetInvestigationsByInvestIdRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetInvestigationsByInvestIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentResponse Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetInvestigationsByResident(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest1 request) {
            return base.Channel.GetInvestigationsByResident(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.ResidentGroup[] GetInvestigationsByResident(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest GetInvestigationsByResidentRequest) {
            Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest1();
            inValue.GetInvestigationsByResidentRequest = GetInvestigationsByResidentRequest;
            Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentResponse retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetInvestigationsByResident(inValue);
            return retVal.GetInvestigationsByResidentResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentResponse> Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetInvestigationsByResidentAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest1 request) {
            return base.Channel.GetInvestigationsByResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentResponse> GetInvestigationsByResidentAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest GetInvestigationsByResidentRequest) {
            Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetInvestigationsByResidentRequest1();
            inValue.GetInvestigationsByResidentRequest = GetInvestigationsByResidentRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetInvestigationsByResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdResponse Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetAbsentInvestigationsByInvestId(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest1 request) {
            return base.Channel.GetAbsentInvestigationsByInvestId(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.InvestigationGroup[] GetAbsentInvestigationsByInvestId(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest GetAbsentInvestigationsByInvestIdRequest) {
            Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest1();
            inValue.GetAbsentInvestigationsByInvestIdRequest = GetAbsentInvestigationsByInvestIdRequest;
            Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdResponse retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetAbsentInvestigationsByInvestId(inValue);
            return retVal.GetAbsentInvestigationsByInvestIdResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdResponse> Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetAbsentInvestigationsByInvestIdAsync(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest1 request) {
            return base.Channel.GetAbsentInvestigationsByInvestIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdResponse> GetAbsentInvestigationsByInvestIdAsync(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest GetAbsentInvestigationsByInvestIdRequest) {
            Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByInvestIdRequest1();
            inValue.GetAbsentInvestigationsByInvestIdRequest = GetAbsentInvestigationsByInvestIdRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetAbsentInvestigationsByInvestIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetCountOfComplaintInvestigationsforResidentEvent(Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest1 request) {
            return base.Channel.GetCountOfComplaintInvestigationsforResidentEvent(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventResponse GetCountOfComplaintInvestigationsforResidentEvent(Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest GetCountOfComplaintInvestigationsforResidentEventRequest) {
            Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest1();
            inValue.GetCountOfComplaintInvestigationsforResidentEventRequest = GetCountOfComplaintInvestigationsforResidentEventRequest;
            Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetCountOfComplaintInvestigationsforResidentEvent(inValue);
            return retVal.GetCountOfComplaintInvestigationsforResidentEventResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetCountOfComplaintInvestigationsforResidentEventAsync(Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest1 request) {
            return base.Channel.GetCountOfComplaintInvestigationsforResidentEventAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventResponse1> GetCountOfComplaintInvestigationsforResidentEventAsync(Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest GetCountOfComplaintInvestigationsforResidentEventRequest) {
            Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetCountOfComplaintInvestigationsforResidentEventRequest1();
            inValue.GetCountOfComplaintInvestigationsforResidentEventRequest = GetCountOfComplaintInvestigationsforResidentEventRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetCountOfComplaintInvestigationsforResidentEventAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetInvestigationDetail(Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest1 request) {
            return base.Channel.GetInvestigationDetail(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailResponse GetInvestigationDetail(Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest GetInvestigationDetailRequest) {
            Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest1();
            inValue.GetInvestigationDetailRequest = GetInvestigationDetailRequest;
            Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetInvestigationDetail(inValue);
            return retVal.GetInvestigationDetailResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetInvestigationDetailAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest1 request) {
            return base.Channel.GetInvestigationDetailAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailResponse1> GetInvestigationDetailAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest GetInvestigationDetailRequest) {
            Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetInvestigationDetailRequest1();
            inValue.GetInvestigationDetailRequest = GetInvestigationDetailRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetInvestigationDetailAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationCEResponseAnswer(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest1 request) {
            return base.Channel.SaveInvestigationCEResponseAnswer(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerResponse SaveInvestigationCEResponseAnswer(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest SaveInvestigationCEResponseAnswerRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest1();
            inValue.SaveInvestigationCEResponseAnswerRequest = SaveInvestigationCEResponseAnswerRequest;
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationCEResponseAnswer(inValue);
            return retVal.SaveInvestigationCEResponseAnswerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationCEResponseAnswerAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest1 request) {
            return base.Channel.SaveInvestigationCEResponseAnswerAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerResponse1> SaveInvestigationCEResponseAnswerAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest SaveInvestigationCEResponseAnswerRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseAnswerRequest1();
            inValue.SaveInvestigationCEResponseAnswerRequest = SaveInvestigationCEResponseAnswerRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationCEResponseAnswerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationAssignedSurveyors(Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest1 request) {
            return base.Channel.SaveInvestigationAssignedSurveyors(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsResponse SaveInvestigationAssignedSurveyors(Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest SaveInvestigationAssignedSurveyorsRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest1();
            inValue.SaveInvestigationAssignedSurveyorsRequest = SaveInvestigationAssignedSurveyorsRequest;
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationAssignedSurveyors(inValue);
            return retVal.SaveInvestigationAssignedSurveyorsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationAssignedSurveyorsAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest1 request) {
            return base.Channel.SaveInvestigationAssignedSurveyorsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsResponse1> SaveInvestigationAssignedSurveyorsAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest SaveInvestigationAssignedSurveyorsRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationAssignedSurveyorsRequest1();
            inValue.SaveInvestigationAssignedSurveyorsRequest = SaveInvestigationAssignedSurveyorsRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationAssignedSurveyorsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.MoveInvestigationsToNewResident(Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest1 request) {
            return base.Channel.MoveInvestigationsToNewResident(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse MoveInvestigationsToNewResident(Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest MoveInvestigationsToNewResidentRequest) {
            Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest1();
            inValue.MoveInvestigationsToNewResidentRequest = MoveInvestigationsToNewResidentRequest;
            Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).MoveInvestigationsToNewResident(inValue);
            return retVal.MoveInvestigationsToNewResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.MoveInvestigationsToNewResidentAsync(Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest1 request) {
            return base.Channel.MoveInvestigationsToNewResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentResponse1> MoveInvestigationsToNewResidentAsync(Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest MoveInvestigationsToNewResidentRequest) {
            Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.MoveInvestigationsToNewResidentRequest1();
            inValue.MoveInvestigationsToNewResidentRequest = MoveInvestigationsToNewResidentRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).MoveInvestigationsToNewResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsResponse Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetInvestigationAssignments(Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest1 request) {
            return base.Channel.GetInvestigationAssignments(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.InvestigationAssignment[] GetInvestigationAssignments(Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest GetInvestigationAssignmentsRequest) {
            Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest1();
            inValue.GetInvestigationAssignmentsRequest = GetInvestigationAssignmentsRequest;
            Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsResponse retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetInvestigationAssignments(inValue);
            return retVal.GetInvestigationAssignmentsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsResponse> Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetInvestigationAssignmentsAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest1 request) {
            return base.Channel.GetInvestigationAssignmentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsResponse> GetInvestigationAssignmentsAsync(Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest GetInvestigationAssignmentsRequest) {
            Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetInvestigationAssignmentsRequest1();
            inValue.GetInvestigationAssignmentsRequest = GetInvestigationAssignmentsRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetInvestigationAssignmentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentResponse Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetAbsentInvestigationsByResident(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest1 request) {
            return base.Channel.GetAbsentInvestigationsByResident(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.ResidentGroup[] GetAbsentInvestigationsByResident(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest GetAbsentInvestigationsByResidentRequest) {
            Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest1();
            inValue.GetAbsentInvestigationsByResidentRequest = GetAbsentInvestigationsByResidentRequest;
            Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentResponse retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetAbsentInvestigationsByResident(inValue);
            return retVal.GetAbsentInvestigationsByResidentResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentResponse> Bravilio.NH.InvestigationServiceReference.InvestigationPort.GetAbsentInvestigationsByResidentAsync(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest1 request) {
            return base.Channel.GetAbsentInvestigationsByResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentResponse> GetAbsentInvestigationsByResidentAsync(Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest GetAbsentInvestigationsByResidentRequest) {
            Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.GetAbsentInvestigationsByResidentRequest1();
            inValue.GetAbsentInvestigationsByResidentRequest = GetAbsentInvestigationsByResidentRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).GetAbsentInvestigationsByResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.InvestigationsClosedRecordTrigger(Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest1 request) {
            return base.Channel.InvestigationsClosedRecordTrigger(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerResponse InvestigationsClosedRecordTrigger(Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest InvestigationsClosedRecordTriggerRequest) {
            Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest1();
            inValue.InvestigationsClosedRecordTriggerRequest = InvestigationsClosedRecordTriggerRequest;
            Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).InvestigationsClosedRecordTrigger(inValue);
            return retVal.InvestigationsClosedRecordTriggerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.InvestigationsClosedRecordTriggerAsync(Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest1 request) {
            return base.Channel.InvestigationsClosedRecordTriggerAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerResponse1> InvestigationsClosedRecordTriggerAsync(Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest InvestigationsClosedRecordTriggerRequest) {
            Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.InvestigationsClosedRecordTriggerRequest1();
            inValue.InvestigationsClosedRecordTriggerRequest = InvestigationsClosedRecordTriggerRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).InvestigationsClosedRecordTriggerAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationCEResponseTag(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest1 request) {
            return base.Channel.SaveInvestigationCEResponseTag(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagResponse SaveInvestigationCEResponseTag(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest SaveInvestigationCEResponseTagRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest1();
            inValue.SaveInvestigationCEResponseTagRequest = SaveInvestigationCEResponseTagRequest;
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationCEResponseTag(inValue);
            return retVal.SaveInvestigationCEResponseTagResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationCEResponseTagAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest1 request) {
            return base.Channel.SaveInvestigationCEResponseTagAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagResponse1> SaveInvestigationCEResponseTagAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest SaveInvestigationCEResponseTagRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationCEResponseTagRequest1();
            inValue.SaveInvestigationCEResponseTagRequest = SaveInvestigationCEResponseTagRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationCEResponseTagAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationSurveyor(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest1 request) {
            return base.Channel.SaveInvestigationSurveyor(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResponse SaveInvestigationSurveyor(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest SaveInvestigationSurveyorRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest1();
            inValue.SaveInvestigationSurveyorRequest = SaveInvestigationSurveyorRequest;
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationSurveyor(inValue);
            return retVal.SaveInvestigationSurveyorResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationSurveyorAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest1 request) {
            return base.Channel.SaveInvestigationSurveyorAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResponse1> SaveInvestigationSurveyorAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest SaveInvestigationSurveyorRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorRequest1();
            inValue.SaveInvestigationSurveyorRequest = SaveInvestigationSurveyorRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationSurveyorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.RemoveInvestigationResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.RemoveInvestigation(Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest1 request) {
            return base.Channel.RemoveInvestigation(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.RemoveInvestigationResponse RemoveInvestigation(Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest RemoveInvestigationRequest) {
            Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest1();
            inValue.RemoveInvestigationRequest = RemoveInvestigationRequest;
            Bravilio.NH.InvestigationServiceReference.RemoveInvestigationResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).RemoveInvestigation(inValue);
            return retVal.RemoveInvestigationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.RemoveInvestigationResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.RemoveInvestigationAsync(Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest1 request) {
            return base.Channel.RemoveInvestigationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.RemoveInvestigationResponse1> RemoveInvestigationAsync(Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest RemoveInvestigationRequest) {
            Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.RemoveInvestigationRequest1();
            inValue.RemoveInvestigationRequest = RemoveInvestigationRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).RemoveInvestigationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationCENotes(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest1 request) {
            return base.Channel.SaveInvestigationCENotes(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesResponse SaveInvestigationCENotes(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest SaveInvestigationCENotesRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest1();
            inValue.SaveInvestigationCENotesRequest = SaveInvestigationCENotesRequest;
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationCENotes(inValue);
            return retVal.SaveInvestigationCENotesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationCENotesAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest1 request) {
            return base.Channel.SaveInvestigationCENotesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesResponse1> SaveInvestigationCENotesAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest SaveInvestigationCENotesRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationCENotesRequest1();
            inValue.SaveInvestigationCENotesRequest = SaveInvestigationCENotesRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationCENotesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationSurveyorResidentNotes(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest1 request) {
            return base.Channel.SaveInvestigationSurveyorResidentNotes(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesResponse SaveInvestigationSurveyorResidentNotes(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest SaveInvestigationSurveyorResidentNotesRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest1();
            inValue.SaveInvestigationSurveyorResidentNotesRequest = SaveInvestigationSurveyorResidentNotesRequest;
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationSurveyorResidentNotes(inValue);
            return retVal.SaveInvestigationSurveyorResidentNotesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.SaveInvestigationSurveyorResidentNotesAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest1 request) {
            return base.Channel.SaveInvestigationSurveyorResidentNotesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesResponse1> SaveInvestigationSurveyorResidentNotesAsync(Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest SaveInvestigationSurveyorResidentNotesRequest) {
            Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.SaveInvestigationSurveyorResidentNotesRequest1();
            inValue.SaveInvestigationSurveyorResidentNotesRequest = SaveInvestigationSurveyorResidentNotesRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).SaveInvestigationSurveyorResidentNotesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerResponse1 Bravilio.NH.InvestigationServiceReference.InvestigationPort.InvestigationsTrigger(Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest1 request) {
            return base.Channel.InvestigationsTrigger(request);
        }
        
        public Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerResponse InvestigationsTrigger(Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest InvestigationsTriggerRequest) {
            Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest1();
            inValue.InvestigationsTriggerRequest = InvestigationsTriggerRequest;
            Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerResponse1 retVal = ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).InvestigationsTrigger(inValue);
            return retVal.InvestigationsTriggerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerResponse1> Bravilio.NH.InvestigationServiceReference.InvestigationPort.InvestigationsTriggerAsync(Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest1 request) {
            return base.Channel.InvestigationsTriggerAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerResponse1> InvestigationsTriggerAsync(Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest InvestigationsTriggerRequest) {
            Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest1 inValue = new Bravilio.NH.InvestigationServiceReference.InvestigationsTriggerRequest1();
            inValue.InvestigationsTriggerRequest = InvestigationsTriggerRequest;
            return ((Bravilio.NH.InvestigationServiceReference.InvestigationPort)(this)).InvestigationsTriggerAsync(inValue);
        }
    }
}
