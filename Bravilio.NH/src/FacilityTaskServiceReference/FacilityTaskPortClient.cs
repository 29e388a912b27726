namespace Bravilio.NH.FacilityTaskServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FacilityTaskPortClient : System.ServiceModel.ClientBase<FacilityTaskPort>, FacilityTaskPort {
        
        public FacilityTaskPortClient() {
        }
        
        public FacilityTaskPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FacilityTaskPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FacilityTaskPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FacilityTaskPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveFacilityTaskAssignedSurveyorsResponse1 FacilityTaskPort.SaveFacilityTaskAssignedSurveyors(SaveFacilityTaskAssignedSurveyorsRequest1 request) {
            return base.Channel.SaveFacilityTaskAssignedSurveyors(request);
        }
        
        public SaveFacilityTaskAssignedSurveyorsResponse SaveFacilityTaskAssignedSurveyors(SaveFacilityTaskAssignedSurveyorsRequest SaveFacilityTaskAssignedSurveyorsRequest) {
            SaveFacilityTaskAssignedSurveyorsRequest1 inValue = new SaveFacilityTaskAssignedSurveyorsRequest1();
            inValue.SaveFacilityTaskAssignedSurveyorsRequest = SaveFacilityTaskAssignedSurveyorsRequest;
            SaveFacilityTaskAssignedSurveyorsResponse1 retVal = ((FacilityTaskPort)(this)).SaveFacilityTaskAssignedSurveyors(inValue);
            return retVal.SaveFacilityTaskAssignedSurveyorsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveFacilityTaskAssignedSurveyorsResponse1> FacilityTaskPort.SaveFacilityTaskAssignedSurveyorsAsync(SaveFacilityTaskAssignedSurveyorsRequest1 request) {
            return base.Channel.SaveFacilityTaskAssignedSurveyorsAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveFacilityTaskAssignedSurveyorsResponse1> SaveFacilityTaskAssignedSurveyorsAsync(SaveFacilityTaskAssignedSurveyorsRequest SaveFacilityTaskAssignedSurveyorsRequest) {
            SaveFacilityTaskAssignedSurveyorsRequest1 inValue = new SaveFacilityTaskAssignedSurveyorsRequest1();
            inValue.SaveFacilityTaskAssignedSurveyorsRequest = SaveFacilityTaskAssignedSurveyorsRequest;
            return ((FacilityTaskPort)(this)).SaveFacilityTaskAssignedSurveyorsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetFacilityTaskComplaintSwitchResponse1 FacilityTaskPort.SetFacilityTaskComplaintSwitch(SetFacilityTaskComplaintSwitchRequest1 request) {
            return base.Channel.SetFacilityTaskComplaintSwitch(request);
        }
        
        public SetFacilityTaskComplaintSwitchResponse SetFacilityTaskComplaintSwitch(SetFacilityTaskComplaintSwitchRequest SetFacilityTaskComplaintSwitchRequest) {
            SetFacilityTaskComplaintSwitchRequest1 inValue = new SetFacilityTaskComplaintSwitchRequest1();
            inValue.SetFacilityTaskComplaintSwitchRequest = SetFacilityTaskComplaintSwitchRequest;
            SetFacilityTaskComplaintSwitchResponse1 retVal = ((FacilityTaskPort)(this)).SetFacilityTaskComplaintSwitch(inValue);
            return retVal.SetFacilityTaskComplaintSwitchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetFacilityTaskComplaintSwitchResponse1> FacilityTaskPort.SetFacilityTaskComplaintSwitchAsync(SetFacilityTaskComplaintSwitchRequest1 request) {
            return base.Channel.SetFacilityTaskComplaintSwitchAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetFacilityTaskComplaintSwitchResponse1> SetFacilityTaskComplaintSwitchAsync(SetFacilityTaskComplaintSwitchRequest SetFacilityTaskComplaintSwitchRequest) {
            SetFacilityTaskComplaintSwitchRequest1 inValue = new SetFacilityTaskComplaintSwitchRequest1();
            inValue.SetFacilityTaskComplaintSwitchRequest = SetFacilityTaskComplaintSwitchRequest;
            return ((FacilityTaskPort)(this)).SetFacilityTaskComplaintSwitchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddOrUpdateFacilityTaskResidentResponse1 FacilityTaskPort.AddOrUpdateFacilityTaskResident(AddOrUpdateFacilityTaskResidentRequest request) {
            return base.Channel.AddOrUpdateFacilityTaskResident(request);
        }
        
        public AddOrUpdateFacilityTaskResidentResponse AddOrUpdateFacilityTaskResident(FacilityTaskResidentToAddOrUpdate[] AddOrUpdateFacilityTaskResidentRequest1) {
            AddOrUpdateFacilityTaskResidentRequest inValue = new AddOrUpdateFacilityTaskResidentRequest();
            inValue.AddOrUpdateFacilityTaskResidentRequest1 = AddOrUpdateFacilityTaskResidentRequest1;
            AddOrUpdateFacilityTaskResidentResponse1 retVal = ((FacilityTaskPort)(this)).AddOrUpdateFacilityTaskResident(inValue);
            return retVal.AddOrUpdateFacilityTaskResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddOrUpdateFacilityTaskResidentResponse1> FacilityTaskPort.AddOrUpdateFacilityTaskResidentAsync(AddOrUpdateFacilityTaskResidentRequest request) {
            return base.Channel.AddOrUpdateFacilityTaskResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddOrUpdateFacilityTaskResidentResponse1> AddOrUpdateFacilityTaskResidentAsync(FacilityTaskResidentToAddOrUpdate[] AddOrUpdateFacilityTaskResidentRequest1) {
            AddOrUpdateFacilityTaskResidentRequest inValue = new AddOrUpdateFacilityTaskResidentRequest();
            inValue.AddOrUpdateFacilityTaskResidentRequest1 = AddOrUpdateFacilityTaskResidentRequest1;
            return ((FacilityTaskPort)(this)).AddOrUpdateFacilityTaskResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAbsentFacilityTasksResponse FacilityTaskPort.GetAbsentFacilityTasks(GetAbsentFacilityTasksRequest1 request) {
            return base.Channel.GetAbsentFacilityTasks(request);
        }
        
        public FacilityTask[] GetAbsentFacilityTasks(GetAbsentFacilityTasksRequest GetAbsentFacilityTasksRequest) {
            GetAbsentFacilityTasksRequest1 inValue = new GetAbsentFacilityTasksRequest1();
            inValue.GetAbsentFacilityTasksRequest = GetAbsentFacilityTasksRequest;
            GetAbsentFacilityTasksResponse retVal = ((FacilityTaskPort)(this)).GetAbsentFacilityTasks(inValue);
            return retVal.GetAbsentFacilityTasksResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAbsentFacilityTasksResponse> FacilityTaskPort.GetAbsentFacilityTasksAsync(GetAbsentFacilityTasksRequest1 request) {
            return base.Channel.GetAbsentFacilityTasksAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAbsentFacilityTasksResponse> GetAbsentFacilityTasksAsync(GetAbsentFacilityTasksRequest GetAbsentFacilityTasksRequest) {
            GetAbsentFacilityTasksRequest1 inValue = new GetAbsentFacilityTasksRequest1();
            inValue.GetAbsentFacilityTasksRequest = GetAbsentFacilityTasksRequest;
            return ((FacilityTaskPort)(this)).GetAbsentFacilityTasksAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAssociatedCareAreasResponse FacilityTaskPort.GetAssociatedCareAreas(GetAssociatedCareAreasRequest1 request) {
            return base.Channel.GetAssociatedCareAreas(request);
        }
        
        public string[] GetAssociatedCareAreas(GetAssociatedCareAreasRequest GetAssociatedCareAreasRequest) {
            GetAssociatedCareAreasRequest1 inValue = new GetAssociatedCareAreasRequest1();
            inValue.GetAssociatedCareAreasRequest = GetAssociatedCareAreasRequest;
            GetAssociatedCareAreasResponse retVal = ((FacilityTaskPort)(this)).GetAssociatedCareAreas(inValue);
            return retVal.GetAssociatedCareAreasResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAssociatedCareAreasResponse> FacilityTaskPort.GetAssociatedCareAreasAsync(GetAssociatedCareAreasRequest1 request) {
            return base.Channel.GetAssociatedCareAreasAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAssociatedCareAreasResponse> GetAssociatedCareAreasAsync(GetAssociatedCareAreasRequest GetAssociatedCareAreasRequest) {
            GetAssociatedCareAreasRequest1 inValue = new GetAssociatedCareAreasRequest1();
            inValue.GetAssociatedCareAreasRequest = GetAssociatedCareAreasRequest;
            return ((FacilityTaskPort)(this)).GetAssociatedCareAreasAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1 FacilityTaskPort.GetCountOfMatrixAndResponseByTaskIdAndStaffId(GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1 request) {
            return base.Channel.GetCountOfMatrixAndResponseByTaskIdAndStaffId(request);
        }
        
        public GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse GetCountOfMatrixAndResponseByTaskIdAndStaffId(GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest) {
            GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1 inValue = new GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1();
            inValue.GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest = GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest;
            GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1 retVal = ((FacilityTaskPort)(this)).GetCountOfMatrixAndResponseByTaskIdAndStaffId(inValue);
            return retVal.GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1> FacilityTaskPort.GetCountOfMatrixAndResponseByTaskIdAndStaffIdAsync(GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1 request) {
            return base.Channel.GetCountOfMatrixAndResponseByTaskIdAndStaffIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1> GetCountOfMatrixAndResponseByTaskIdAndStaffIdAsync(GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest) {
            GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1 inValue = new GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1();
            inValue.GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest = GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest;
            return ((FacilityTaskPort)(this)).GetCountOfMatrixAndResponseByTaskIdAndStaffIdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveFacilityTaskSurveyorResponse1 FacilityTaskPort.SaveFacilityTaskSurveyor(SaveFacilityTaskSurveyorRequest1 request) {
            return base.Channel.SaveFacilityTaskSurveyor(request);
        }
        
        public SaveFacilityTaskSurveyorResponse SaveFacilityTaskSurveyor(SaveFacilityTaskSurveyorRequest SaveFacilityTaskSurveyorRequest) {
            SaveFacilityTaskSurveyorRequest1 inValue = new SaveFacilityTaskSurveyorRequest1();
            inValue.SaveFacilityTaskSurveyorRequest = SaveFacilityTaskSurveyorRequest;
            SaveFacilityTaskSurveyorResponse1 retVal = ((FacilityTaskPort)(this)).SaveFacilityTaskSurveyor(inValue);
            return retVal.SaveFacilityTaskSurveyorResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveFacilityTaskSurveyorResponse1> FacilityTaskPort.SaveFacilityTaskSurveyorAsync(SaveFacilityTaskSurveyorRequest1 request) {
            return base.Channel.SaveFacilityTaskSurveyorAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveFacilityTaskSurveyorResponse1> SaveFacilityTaskSurveyorAsync(SaveFacilityTaskSurveyorRequest SaveFacilityTaskSurveyorRequest) {
            SaveFacilityTaskSurveyorRequest1 inValue = new SaveFacilityTaskSurveyorRequest1();
            inValue.SaveFacilityTaskSurveyorRequest = SaveFacilityTaskSurveyorRequest;
            return ((FacilityTaskPort)(this)).SaveFacilityTaskSurveyorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveFacilityTaskCEResponseAnswerResponse1 FacilityTaskPort.SaveFacilityTaskCEResponseAnswer(SaveFacilityTaskCEResponseAnswerRequest1 request) {
            return base.Channel.SaveFacilityTaskCEResponseAnswer(request);
        }
        
        public SaveFacilityTaskCEResponseAnswerResponse SaveFacilityTaskCEResponseAnswer(SaveFacilityTaskCEResponseAnswerRequest SaveFacilityTaskCEResponseAnswerRequest) {
            SaveFacilityTaskCEResponseAnswerRequest1 inValue = new SaveFacilityTaskCEResponseAnswerRequest1();
            inValue.SaveFacilityTaskCEResponseAnswerRequest = SaveFacilityTaskCEResponseAnswerRequest;
            SaveFacilityTaskCEResponseAnswerResponse1 retVal = ((FacilityTaskPort)(this)).SaveFacilityTaskCEResponseAnswer(inValue);
            return retVal.SaveFacilityTaskCEResponseAnswerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveFacilityTaskCEResponseAnswerResponse1> FacilityTaskPort.SaveFacilityTaskCEResponseAnswerAsync(SaveFacilityTaskCEResponseAnswerRequest1 request) {
            return base.Channel.SaveFacilityTaskCEResponseAnswerAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveFacilityTaskCEResponseAnswerResponse1> SaveFacilityTaskCEResponseAnswerAsync(SaveFacilityTaskCEResponseAnswerRequest SaveFacilityTaskCEResponseAnswerRequest) {
            SaveFacilityTaskCEResponseAnswerRequest1 inValue = new SaveFacilityTaskCEResponseAnswerRequest1();
            inValue.SaveFacilityTaskCEResponseAnswerRequest = SaveFacilityTaskCEResponseAnswerRequest;
            return ((FacilityTaskPort)(this)).SaveFacilityTaskCEResponseAnswerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveFacilityTaskCEResponseTagResponse1 FacilityTaskPort.SaveFacilityTaskCEResponseTag(SaveFacilityTaskCEResponseTagRequest1 request) {
            return base.Channel.SaveFacilityTaskCEResponseTag(request);
        }
        
        public SaveFacilityTaskCEResponseTagResponse SaveFacilityTaskCEResponseTag(SaveFacilityTaskCEResponseTagRequest SaveFacilityTaskCEResponseTagRequest) {
            SaveFacilityTaskCEResponseTagRequest1 inValue = new SaveFacilityTaskCEResponseTagRequest1();
            inValue.SaveFacilityTaskCEResponseTagRequest = SaveFacilityTaskCEResponseTagRequest;
            SaveFacilityTaskCEResponseTagResponse1 retVal = ((FacilityTaskPort)(this)).SaveFacilityTaskCEResponseTag(inValue);
            return retVal.SaveFacilityTaskCEResponseTagResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveFacilityTaskCEResponseTagResponse1> FacilityTaskPort.SaveFacilityTaskCEResponseTagAsync(SaveFacilityTaskCEResponseTagRequest1 request) {
            return base.Channel.SaveFacilityTaskCEResponseTagAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveFacilityTaskCEResponseTagResponse1> SaveFacilityTaskCEResponseTagAsync(SaveFacilityTaskCEResponseTagRequest SaveFacilityTaskCEResponseTagRequest) {
            SaveFacilityTaskCEResponseTagRequest1 inValue = new SaveFacilityTaskCEResponseTagRequest1();
            inValue.SaveFacilityTaskCEResponseTagRequest = SaveFacilityTaskCEResponseTagRequest;
            return ((FacilityTaskPort)(this)).SaveFacilityTaskCEResponseTagAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetFacilityTaskCompletionSwitchResponse1 FacilityTaskPort.SetFacilityTaskCompletionSwitch(SetFacilityTaskCompletionSwitchRequest1 request) {
            return base.Channel.SetFacilityTaskCompletionSwitch(request);
        }
        
        public SetFacilityTaskCompletionSwitchResponse SetFacilityTaskCompletionSwitch(SetFacilityTaskCompletionSwitchRequest SetFacilityTaskCompletionSwitchRequest) {
            SetFacilityTaskCompletionSwitchRequest1 inValue = new SetFacilityTaskCompletionSwitchRequest1();
            inValue.SetFacilityTaskCompletionSwitchRequest = SetFacilityTaskCompletionSwitchRequest;
            SetFacilityTaskCompletionSwitchResponse1 retVal = ((FacilityTaskPort)(this)).SetFacilityTaskCompletionSwitch(inValue);
            return retVal.SetFacilityTaskCompletionSwitchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetFacilityTaskCompletionSwitchResponse1> FacilityTaskPort.SetFacilityTaskCompletionSwitchAsync(SetFacilityTaskCompletionSwitchRequest1 request) {
            return base.Channel.SetFacilityTaskCompletionSwitchAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetFacilityTaskCompletionSwitchResponse1> SetFacilityTaskCompletionSwitchAsync(SetFacilityTaskCompletionSwitchRequest SetFacilityTaskCompletionSwitchRequest) {
            SetFacilityTaskCompletionSwitchRequest1 inValue = new SetFacilityTaskCompletionSwitchRequest1();
            inValue.SetFacilityTaskCompletionSwitchRequest = SetFacilityTaskCompletionSwitchRequest;
            return ((FacilityTaskPort)(this)).SetFacilityTaskCompletionSwitchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FacilityTasksTriggerResponse1 FacilityTaskPort.FacilityTasksTrigger(FacilityTasksTriggerRequest1 request) {
            return base.Channel.FacilityTasksTrigger(request);
        }
        
        public FacilityTasksTriggerResponse FacilityTasksTrigger(FacilityTasksTriggerRequest FacilityTasksTriggerRequest) {
            FacilityTasksTriggerRequest1 inValue = new FacilityTasksTriggerRequest1();
            inValue.FacilityTasksTriggerRequest = FacilityTasksTriggerRequest;
            FacilityTasksTriggerResponse1 retVal = ((FacilityTaskPort)(this)).FacilityTasksTrigger(inValue);
            return retVal.FacilityTasksTriggerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FacilityTasksTriggerResponse1> FacilityTaskPort.FacilityTasksTriggerAsync(FacilityTasksTriggerRequest1 request) {
            return base.Channel.FacilityTasksTriggerAsync(request);
        }
        
        public System.Threading.Tasks.Task<FacilityTasksTriggerResponse1> FacilityTasksTriggerAsync(FacilityTasksTriggerRequest FacilityTasksTriggerRequest) {
            FacilityTasksTriggerRequest1 inValue = new FacilityTasksTriggerRequest1();
            inValue.FacilityTasksTriggerRequest = FacilityTasksTriggerRequest;
            return ((FacilityTaskPort)(this)).FacilityTasksTriggerAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveFacilityTaskPrimarySurveyorResponse1 FacilityTaskPort.SaveFacilityTaskPrimarySurveyor(SaveFacilityTaskPrimarySurveyorRequest1 request) {
            return base.Channel.SaveFacilityTaskPrimarySurveyor(request);
        }
        
        public SaveFacilityTaskPrimarySurveyorResponse SaveFacilityTaskPrimarySurveyor(SaveFacilityTaskPrimarySurveyorRequest SaveFacilityTaskPrimarySurveyorRequest) {
            SaveFacilityTaskPrimarySurveyorRequest1 inValue = new SaveFacilityTaskPrimarySurveyorRequest1();
            inValue.SaveFacilityTaskPrimarySurveyorRequest = SaveFacilityTaskPrimarySurveyorRequest;
            SaveFacilityTaskPrimarySurveyorResponse1 retVal = ((FacilityTaskPort)(this)).SaveFacilityTaskPrimarySurveyor(inValue);
            return retVal.SaveFacilityTaskPrimarySurveyorResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveFacilityTaskPrimarySurveyorResponse1> FacilityTaskPort.SaveFacilityTaskPrimarySurveyorAsync(SaveFacilityTaskPrimarySurveyorRequest1 request) {
            return base.Channel.SaveFacilityTaskPrimarySurveyorAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveFacilityTaskPrimarySurveyorResponse1> SaveFacilityTaskPrimarySurveyorAsync(SaveFacilityTaskPrimarySurveyorRequest SaveFacilityTaskPrimarySurveyorRequest) {
            SaveFacilityTaskPrimarySurveyorRequest1 inValue = new SaveFacilityTaskPrimarySurveyorRequest1();
            inValue.SaveFacilityTaskPrimarySurveyorRequest = SaveFacilityTaskPrimarySurveyorRequest;
            return ((FacilityTaskPort)(this)).SaveFacilityTaskPrimarySurveyorAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFacilityTaskAllSurveyorNotesResponse1 FacilityTaskPort.GetFacilityTaskAllSurveyorNotes(GetFacilityTaskAllSurveyorNotesRequest1 request) {
            return base.Channel.GetFacilityTaskAllSurveyorNotes(request);
        }
        
        public GetFacilityTaskAllSurveyorNotesResponse GetFacilityTaskAllSurveyorNotes(GetFacilityTaskAllSurveyorNotesRequest GetFacilityTaskAllSurveyorNotesRequest) {
            GetFacilityTaskAllSurveyorNotesRequest1 inValue = new GetFacilityTaskAllSurveyorNotesRequest1();
            inValue.GetFacilityTaskAllSurveyorNotesRequest = GetFacilityTaskAllSurveyorNotesRequest;
            GetFacilityTaskAllSurveyorNotesResponse1 retVal = ((FacilityTaskPort)(this)).GetFacilityTaskAllSurveyorNotes(inValue);
            return retVal.GetFacilityTaskAllSurveyorNotesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFacilityTaskAllSurveyorNotesResponse1> FacilityTaskPort.GetFacilityTaskAllSurveyorNotesAsync(GetFacilityTaskAllSurveyorNotesRequest1 request) {
            return base.Channel.GetFacilityTaskAllSurveyorNotesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFacilityTaskAllSurveyorNotesResponse1> GetFacilityTaskAllSurveyorNotesAsync(GetFacilityTaskAllSurveyorNotesRequest GetFacilityTaskAllSurveyorNotesRequest) {
            GetFacilityTaskAllSurveyorNotesRequest1 inValue = new GetFacilityTaskAllSurveyorNotesRequest1();
            inValue.GetFacilityTaskAllSurveyorNotesRequest = GetFacilityTaskAllSurveyorNotesRequest;
            return ((FacilityTaskPort)(this)).GetFacilityTaskAllSurveyorNotesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveFacilityTaskResponse1 FacilityTaskPort.RemoveFacilityTask(RemoveFacilityTaskRequest1 request) {
            return base.Channel.RemoveFacilityTask(request);
        }
        
        public RemoveFacilityTaskResponse RemoveFacilityTask(RemoveFacilityTaskRequest RemoveFacilityTaskRequest) {
            RemoveFacilityTaskRequest1 inValue = new RemoveFacilityTaskRequest1();
            inValue.RemoveFacilityTaskRequest = RemoveFacilityTaskRequest;
            RemoveFacilityTaskResponse1 retVal = ((FacilityTaskPort)(this)).RemoveFacilityTask(inValue);
            return retVal.RemoveFacilityTaskResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveFacilityTaskResponse1> FacilityTaskPort.RemoveFacilityTaskAsync(RemoveFacilityTaskRequest1 request) {
            return base.Channel.RemoveFacilityTaskAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveFacilityTaskResponse1> RemoveFacilityTaskAsync(RemoveFacilityTaskRequest RemoveFacilityTaskRequest) {
            RemoveFacilityTaskRequest1 inValue = new RemoveFacilityTaskRequest1();
            inValue.RemoveFacilityTaskRequest = RemoveFacilityTaskRequest;
            return ((FacilityTaskPort)(this)).RemoveFacilityTaskAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFacilityTasksThinResponse FacilityTaskPort.GetFacilityTasksThin(GetFacilityTasksThinRequest1 request) {
            return base.Channel.GetFacilityTasksThin(request);
        }
        
        public FacilityTask[] GetFacilityTasksThin(GetFacilityTasksThinRequest GetFacilityTasksThinRequest) {
            GetFacilityTasksThinRequest1 inValue = new GetFacilityTasksThinRequest1();
            inValue.GetFacilityTasksThinRequest = GetFacilityTasksThinRequest;
            GetFacilityTasksThinResponse retVal = ((FacilityTaskPort)(this)).GetFacilityTasksThin(inValue);
            return retVal.GetFacilityTasksThinResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFacilityTasksThinResponse> FacilityTaskPort.GetFacilityTasksThinAsync(GetFacilityTasksThinRequest1 request) {
            return base.Channel.GetFacilityTasksThinAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFacilityTasksThinResponse> GetFacilityTasksThinAsync(GetFacilityTasksThinRequest GetFacilityTasksThinRequest) {
            GetFacilityTasksThinRequest1 inValue = new GetFacilityTasksThinRequest1();
            inValue.GetFacilityTasksThinRequest = GetFacilityTasksThinRequest;
            return ((FacilityTaskPort)(this)).GetFacilityTasksThinAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFacilityTasksResponse FacilityTaskPort.GetFacilityTasks(GetFacilityTasksRequest1 request) {
            return base.Channel.GetFacilityTasks(request);
        }
        
        public FacilityTask[] GetFacilityTasks(GetFacilityTasksRequest GetFacilityTasksRequest) {
            GetFacilityTasksRequest1 inValue = new GetFacilityTasksRequest1();
            inValue.GetFacilityTasksRequest = GetFacilityTasksRequest;
            GetFacilityTasksResponse retVal = ((FacilityTaskPort)(this)).GetFacilityTasks(inValue);
            return retVal.GetFacilityTasksResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFacilityTasksResponse> FacilityTaskPort.GetFacilityTasksAsync(GetFacilityTasksRequest1 request) {
            return base.Channel.GetFacilityTasksAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFacilityTasksResponse> GetFacilityTasksAsync(GetFacilityTasksRequest GetFacilityTasksRequest) {
            GetFacilityTasksRequest1 inValue = new GetFacilityTasksRequest1();
            inValue.GetFacilityTasksRequest = GetFacilityTasksRequest;
            return ((FacilityTaskPort)(this)).GetFacilityTasksAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFacilityTaskResidentsResponse FacilityTaskPort.GetFacilityTaskResidents(GetFacilityTaskResidentsRequest1 request) {
            return base.Channel.GetFacilityTaskResidents(request);
        }
        
        public FacilityTaskResident[] GetFacilityTaskResidents(GetFacilityTaskResidentsRequest GetFacilityTaskResidentsRequest) {
            GetFacilityTaskResidentsRequest1 inValue = new GetFacilityTaskResidentsRequest1();
            inValue.GetFacilityTaskResidentsRequest = GetFacilityTaskResidentsRequest;
            GetFacilityTaskResidentsResponse retVal = ((FacilityTaskPort)(this)).GetFacilityTaskResidents(inValue);
            return retVal.GetFacilityTaskResidentsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFacilityTaskResidentsResponse> FacilityTaskPort.GetFacilityTaskResidentsAsync(GetFacilityTaskResidentsRequest1 request) {
            return base.Channel.GetFacilityTaskResidentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFacilityTaskResidentsResponse> GetFacilityTaskResidentsAsync(GetFacilityTaskResidentsRequest GetFacilityTaskResidentsRequest) {
            GetFacilityTaskResidentsRequest1 inValue = new GetFacilityTaskResidentsRequest1();
            inValue.GetFacilityTaskResidentsRequest = GetFacilityTaskResidentsRequest;
            return ((FacilityTaskPort)(this)).GetFacilityTaskResidentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCurrentTagsResponse1 FacilityTaskPort.GetCurrentTags(GetCurrentTagsRequest1 request) {
            return base.Channel.GetCurrentTags(request);
        }
        
        public GetCurrentTagsResponse GetCurrentTags(GetCurrentTagsRequest GetCurrentTagsRequest) {
            GetCurrentTagsRequest1 inValue = new GetCurrentTagsRequest1();
            inValue.GetCurrentTagsRequest = GetCurrentTagsRequest;
            GetCurrentTagsResponse1 retVal = ((FacilityTaskPort)(this)).GetCurrentTags(inValue);
            return retVal.GetCurrentTagsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCurrentTagsResponse1> FacilityTaskPort.GetCurrentTagsAsync(GetCurrentTagsRequest1 request) {
            return base.Channel.GetCurrentTagsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCurrentTagsResponse1> GetCurrentTagsAsync(GetCurrentTagsRequest GetCurrentTagsRequest) {
            GetCurrentTagsRequest1 inValue = new GetCurrentTagsRequest1();
            inValue.GetCurrentTagsRequest = GetCurrentTagsRequest;
            return ((FacilityTaskPort)(this)).GetCurrentTagsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetMedStorageResponse1 FacilityTaskPort.SetMedStorage(SetMedStorageRequest1 request) {
            return base.Channel.SetMedStorage(request);
        }
        
        public SetMedStorageResponse SetMedStorage(SetMedStorageRequest SetMedStorageRequest) {
            SetMedStorageRequest1 inValue = new SetMedStorageRequest1();
            inValue.SetMedStorageRequest = SetMedStorageRequest;
            SetMedStorageResponse1 retVal = ((FacilityTaskPort)(this)).SetMedStorage(inValue);
            return retVal.SetMedStorageResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetMedStorageResponse1> FacilityTaskPort.SetMedStorageAsync(SetMedStorageRequest1 request) {
            return base.Channel.SetMedStorageAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetMedStorageResponse1> SetMedStorageAsync(SetMedStorageRequest SetMedStorageRequest) {
            SetMedStorageRequest1 inValue = new SetMedStorageRequest1();
            inValue.SetMedStorageRequest = SetMedStorageRequest;
            return ((FacilityTaskPort)(this)).SetMedStorageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetMedAdminResponse1 FacilityTaskPort.SetMedAdmin(SetMedAdminRequest1 request) {
            return base.Channel.SetMedAdmin(request);
        }
        
        public SetMedAdminResponse SetMedAdmin(SetMedAdminRequest SetMedAdminRequest) {
            SetMedAdminRequest1 inValue = new SetMedAdminRequest1();
            inValue.SetMedAdminRequest = SetMedAdminRequest;
            SetMedAdminResponse1 retVal = ((FacilityTaskPort)(this)).SetMedAdmin(inValue);
            return retVal.SetMedAdminResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetMedAdminResponse1> FacilityTaskPort.SetMedAdminAsync(SetMedAdminRequest1 request) {
            return base.Channel.SetMedAdminAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetMedAdminResponse1> SetMedAdminAsync(SetMedAdminRequest SetMedAdminRequest) {
            SetMedAdminRequest1 inValue = new SetMedAdminRequest1();
            inValue.SetMedAdminRequest = SetMedAdminRequest;
            return ((FacilityTaskPort)(this)).SetMedAdminAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFacilityTaskMatrixResponse FacilityTaskPort.GetFacilityTaskMatrix(GetFacilityTaskMatrixRequest1 request) {
            return base.Channel.GetFacilityTaskMatrix(request);
        }
        
        public FacTaskMatrix[] GetFacilityTaskMatrix(GetFacilityTaskMatrixRequest GetFacilityTaskMatrixRequest) {
            GetFacilityTaskMatrixRequest1 inValue = new GetFacilityTaskMatrixRequest1();
            inValue.GetFacilityTaskMatrixRequest = GetFacilityTaskMatrixRequest;
            GetFacilityTaskMatrixResponse retVal = ((FacilityTaskPort)(this)).GetFacilityTaskMatrix(inValue);
            return retVal.GetFacilityTaskMatrixResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFacilityTaskMatrixResponse> FacilityTaskPort.GetFacilityTaskMatrixAsync(GetFacilityTaskMatrixRequest1 request) {
            return base.Channel.GetFacilityTaskMatrixAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFacilityTaskMatrixResponse> GetFacilityTaskMatrixAsync(GetFacilityTaskMatrixRequest GetFacilityTaskMatrixRequest) {
            GetFacilityTaskMatrixRequest1 inValue = new GetFacilityTaskMatrixRequest1();
            inValue.GetFacilityTaskMatrixRequest = GetFacilityTaskMatrixRequest;
            return ((FacilityTaskPort)(this)).GetFacilityTaskMatrixAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddFacilityTaskResponse1 FacilityTaskPort.AddFacilityTask(AddFacilityTaskRequest1 request) {
            return base.Channel.AddFacilityTask(request);
        }
        
        public AddFacilityTaskResponse AddFacilityTask(AddFacilityTaskRequest AddFacilityTaskRequest) {
            AddFacilityTaskRequest1 inValue = new AddFacilityTaskRequest1();
            inValue.AddFacilityTaskRequest = AddFacilityTaskRequest;
            AddFacilityTaskResponse1 retVal = ((FacilityTaskPort)(this)).AddFacilityTask(inValue);
            return retVal.AddFacilityTaskResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddFacilityTaskResponse1> FacilityTaskPort.AddFacilityTaskAsync(AddFacilityTaskRequest1 request) {
            return base.Channel.AddFacilityTaskAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddFacilityTaskResponse1> AddFacilityTaskAsync(AddFacilityTaskRequest AddFacilityTaskRequest) {
            AddFacilityTaskRequest1 inValue = new AddFacilityTaskRequest1();
            inValue.AddFacilityTaskRequest = AddFacilityTaskRequest;
            return ((FacilityTaskPort)(this)).AddFacilityTaskAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveFacilityTaskMatrixResponse1 FacilityTaskPort.SaveFacilityTaskMatrix(SaveFacilityTaskMatrixRequest1 request) {
            return base.Channel.SaveFacilityTaskMatrix(request);
        }
        
        public SaveFacilityTaskMatrixResponse SaveFacilityTaskMatrix(SaveFacilityTaskMatrixRequest SaveFacilityTaskMatrixRequest) {
            SaveFacilityTaskMatrixRequest1 inValue = new SaveFacilityTaskMatrixRequest1();
            inValue.SaveFacilityTaskMatrixRequest = SaveFacilityTaskMatrixRequest;
            SaveFacilityTaskMatrixResponse1 retVal = ((FacilityTaskPort)(this)).SaveFacilityTaskMatrix(inValue);
            return retVal.SaveFacilityTaskMatrixResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveFacilityTaskMatrixResponse1> FacilityTaskPort.SaveFacilityTaskMatrixAsync(SaveFacilityTaskMatrixRequest1 request) {
            return base.Channel.SaveFacilityTaskMatrixAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveFacilityTaskMatrixResponse1> SaveFacilityTaskMatrixAsync(SaveFacilityTaskMatrixRequest SaveFacilityTaskMatrixRequest) {
            SaveFacilityTaskMatrixRequest1 inValue = new SaveFacilityTaskMatrixRequest1();
            inValue.SaveFacilityTaskMatrixRequest = SaveFacilityTaskMatrixRequest;
            return ((FacilityTaskPort)(this)).SaveFacilityTaskMatrixAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFacilityTaskDefnUseAndInstructionsResponse1 FacilityTaskPort.GetFacilityTaskDefnUseAndInstructions(GetFacilityTaskDefnUseAndInstructionsRequest1 request) {
            return base.Channel.GetFacilityTaskDefnUseAndInstructions(request);
        }
        
        public GetFacilityTaskDefnUseAndInstructionsResponse GetFacilityTaskDefnUseAndInstructions(GetFacilityTaskDefnUseAndInstructionsRequest GetFacilityTaskDefnUseAndInstructionsRequest) {
            GetFacilityTaskDefnUseAndInstructionsRequest1 inValue = new GetFacilityTaskDefnUseAndInstructionsRequest1();
            inValue.GetFacilityTaskDefnUseAndInstructionsRequest = GetFacilityTaskDefnUseAndInstructionsRequest;
            GetFacilityTaskDefnUseAndInstructionsResponse1 retVal = ((FacilityTaskPort)(this)).GetFacilityTaskDefnUseAndInstructions(inValue);
            return retVal.GetFacilityTaskDefnUseAndInstructionsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFacilityTaskDefnUseAndInstructionsResponse1> FacilityTaskPort.GetFacilityTaskDefnUseAndInstructionsAsync(GetFacilityTaskDefnUseAndInstructionsRequest1 request) {
            return base.Channel.GetFacilityTaskDefnUseAndInstructionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFacilityTaskDefnUseAndInstructionsResponse1> GetFacilityTaskDefnUseAndInstructionsAsync(GetFacilityTaskDefnUseAndInstructionsRequest GetFacilityTaskDefnUseAndInstructionsRequest) {
            GetFacilityTaskDefnUseAndInstructionsRequest1 inValue = new GetFacilityTaskDefnUseAndInstructionsRequest1();
            inValue.GetFacilityTaskDefnUseAndInstructionsRequest = GetFacilityTaskDefnUseAndInstructionsRequest;
            return ((FacilityTaskPort)(this)).GetFacilityTaskDefnUseAndInstructionsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteFacilityTaskResidentResponse1 FacilityTaskPort.DeleteFacilityTaskResident(DeleteFacilityTaskResidentRequest1 request) {
            return base.Channel.DeleteFacilityTaskResident(request);
        }
        
        public DeleteFacilityTaskResidentResponse DeleteFacilityTaskResident(DeleteFacilityTaskResidentRequest DeleteFacilityTaskResidentRequest) {
            DeleteFacilityTaskResidentRequest1 inValue = new DeleteFacilityTaskResidentRequest1();
            inValue.DeleteFacilityTaskResidentRequest = DeleteFacilityTaskResidentRequest;
            DeleteFacilityTaskResidentResponse1 retVal = ((FacilityTaskPort)(this)).DeleteFacilityTaskResident(inValue);
            return retVal.DeleteFacilityTaskResidentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteFacilityTaskResidentResponse1> FacilityTaskPort.DeleteFacilityTaskResidentAsync(DeleteFacilityTaskResidentRequest1 request) {
            return base.Channel.DeleteFacilityTaskResidentAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteFacilityTaskResidentResponse1> DeleteFacilityTaskResidentAsync(DeleteFacilityTaskResidentRequest DeleteFacilityTaskResidentRequest) {
            DeleteFacilityTaskResidentRequest1 inValue = new DeleteFacilityTaskResidentRequest1();
            inValue.DeleteFacilityTaskResidentRequest = DeleteFacilityTaskResidentRequest;
            return ((FacilityTaskPort)(this)).DeleteFacilityTaskResidentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetFacilityTaskCompletionDayResponse1 FacilityTaskPort.SetFacilityTaskCompletionDay(SetFacilityTaskCompletionDayRequest1 request) {
            return base.Channel.SetFacilityTaskCompletionDay(request);
        }
        
        public SetFacilityTaskCompletionDayResponse SetFacilityTaskCompletionDay(SetFacilityTaskCompletionDayRequest SetFacilityTaskCompletionDayRequest) {
            SetFacilityTaskCompletionDayRequest1 inValue = new SetFacilityTaskCompletionDayRequest1();
            inValue.SetFacilityTaskCompletionDayRequest = SetFacilityTaskCompletionDayRequest;
            SetFacilityTaskCompletionDayResponse1 retVal = ((FacilityTaskPort)(this)).SetFacilityTaskCompletionDay(inValue);
            return retVal.SetFacilityTaskCompletionDayResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetFacilityTaskCompletionDayResponse1> FacilityTaskPort.SetFacilityTaskCompletionDayAsync(SetFacilityTaskCompletionDayRequest1 request) {
            return base.Channel.SetFacilityTaskCompletionDayAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetFacilityTaskCompletionDayResponse1> SetFacilityTaskCompletionDayAsync(SetFacilityTaskCompletionDayRequest SetFacilityTaskCompletionDayRequest) {
            SetFacilityTaskCompletionDayRequest1 inValue = new SetFacilityTaskCompletionDayRequest1();
            inValue.SetFacilityTaskCompletionDayRequest = SetFacilityTaskCompletionDayRequest;
            return ((FacilityTaskPort)(this)).SetFacilityTaskCompletionDayAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveFacilityTaskCENotesResponse1 FacilityTaskPort.SaveFacilityTaskCENotes(SaveFacilityTaskCENotesRequest1 request) {
            return base.Channel.SaveFacilityTaskCENotes(request);
        }
        
        public SaveFacilityTaskCENotesResponse SaveFacilityTaskCENotes(SaveFacilityTaskCENotesRequest SaveFacilityTaskCENotesRequest) {
            SaveFacilityTaskCENotesRequest1 inValue = new SaveFacilityTaskCENotesRequest1();
            inValue.SaveFacilityTaskCENotesRequest = SaveFacilityTaskCENotesRequest;
            SaveFacilityTaskCENotesResponse1 retVal = ((FacilityTaskPort)(this)).SaveFacilityTaskCENotes(inValue);
            return retVal.SaveFacilityTaskCENotesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SaveFacilityTaskCENotesResponse1> FacilityTaskPort.SaveFacilityTaskCENotesAsync(SaveFacilityTaskCENotesRequest1 request) {
            return base.Channel.SaveFacilityTaskCENotesAsync(request);
        }
        
        public System.Threading.Tasks.Task<SaveFacilityTaskCENotesResponse1> SaveFacilityTaskCENotesAsync(SaveFacilityTaskCENotesRequest SaveFacilityTaskCENotesRequest) {
            SaveFacilityTaskCENotesRequest1 inValue = new SaveFacilityTaskCENotesRequest1();
            inValue.SaveFacilityTaskCENotesRequest = SaveFacilityTaskCENotesRequest;
            return ((FacilityTaskPort)(this)).SaveFacilityTaskCENotesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetFacilityTaskDetailResponse1 FacilityTaskPort.GetFacilityTaskDetail(GetFacilityTaskDetailRequest1 request) {
            return base.Channel.GetFacilityTaskDetail(request);
        }
        
        public GetFacilityTaskDetailResponse GetFacilityTaskDetail(GetFacilityTaskDetailRequest GetFacilityTaskDetailRequest) {
            GetFacilityTaskDetailRequest1 inValue = new GetFacilityTaskDetailRequest1();
            inValue.GetFacilityTaskDetailRequest = GetFacilityTaskDetailRequest;
            GetFacilityTaskDetailResponse1 retVal = ((FacilityTaskPort)(this)).GetFacilityTaskDetail(inValue);
            return retVal.GetFacilityTaskDetailResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetFacilityTaskDetailResponse1> FacilityTaskPort.GetFacilityTaskDetailAsync(GetFacilityTaskDetailRequest1 request) {
            return base.Channel.GetFacilityTaskDetailAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetFacilityTaskDetailResponse1> GetFacilityTaskDetailAsync(GetFacilityTaskDetailRequest GetFacilityTaskDetailRequest) {
            GetFacilityTaskDetailRequest1 inValue = new GetFacilityTaskDetailRequest1();
            inValue.GetFacilityTaskDetailRequest = GetFacilityTaskDetailRequest;
            return ((FacilityTaskPort)(this)).GetFacilityTaskDetailAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ArbitrationTaskTriggerResponse1 FacilityTaskPort.ArbitrationTaskTrigger(ArbitrationTaskTriggerRequest1 request) {
            return base.Channel.ArbitrationTaskTrigger(request);
        }
        
        public ArbitrationTaskTriggerResponse ArbitrationTaskTrigger(ArbitrationTaskTriggerRequest ArbitrationTaskTriggerRequest) {
            ArbitrationTaskTriggerRequest1 inValue = new ArbitrationTaskTriggerRequest1();
            inValue.ArbitrationTaskTriggerRequest = ArbitrationTaskTriggerRequest;
            ArbitrationTaskTriggerResponse1 retVal = ((FacilityTaskPort)(this)).ArbitrationTaskTrigger(inValue);
            return retVal.ArbitrationTaskTriggerResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ArbitrationTaskTriggerResponse1> FacilityTaskPort.ArbitrationTaskTriggerAsync(ArbitrationTaskTriggerRequest1 request) {
            return base.Channel.ArbitrationTaskTriggerAsync(request);
        }
        
        public System.Threading.Tasks.Task<ArbitrationTaskTriggerResponse1> ArbitrationTaskTriggerAsync(ArbitrationTaskTriggerRequest ArbitrationTaskTriggerRequest) {
            ArbitrationTaskTriggerRequest1 inValue = new ArbitrationTaskTriggerRequest1();
            inValue.ArbitrationTaskTriggerRequest = ArbitrationTaskTriggerRequest;
            return ((FacilityTaskPort)(this)).ArbitrationTaskTriggerAsync(inValue);
        }
    }
}
