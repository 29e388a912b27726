#pragma warning disable 1591

namespace Bravilio.NH.FacilityTaskServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://survey.example/ws/facilitytask", ConfigurationName="Bravilio.NH.FacilityTaskServiceReference.FacilityTaskPort")]
    public interface FacilityTaskPort {
        
        // CODEGEN: Generating message contract since the operation SaveFacilityTaskAssignedSurveyors is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskAssignedSurveyorsResponse1 SaveFacilityTaskAssignedSurveyors(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskAssignedSurveyorsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskAssignedSurveyorsResponse1> SaveFacilityTaskAssignedSurveyorsAsync(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskAssignedSurveyorsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SetFacilityTaskComplaintSwitch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskComplaintSwitchResponse1 SetFacilityTaskComplaintSwitch(Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskComplaintSwitchRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskComplaintSwitchResponse1> SetFacilityTaskComplaintSwitchAsync(Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskComplaintSwitchRequest1 request);
        
        // CODEGEN: Generating message contract since the operation AddOrUpdateFacilityTaskResident is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.AddOrUpdateFacilityTaskResidentResponse1 AddOrUpdateFacilityTaskResident(Bravilio.NH.FacilityTaskServiceReference.AddOrUpdateFacilityTaskResidentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.AddOrUpdateFacilityTaskResidentResponse1> AddOrUpdateFacilityTaskResidentAsync(Bravilio.NH.FacilityTaskServiceReference.AddOrUpdateFacilityTaskResidentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetAbsentFacilityTasks is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetAbsentFacilityTasksResponse GetAbsentFacilityTasks(Bravilio.NH.FacilityTaskServiceReference.GetAbsentFacilityTasksRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetAbsentFacilityTasksResponse> GetAbsentFacilityTasksAsync(Bravilio.NH.FacilityTaskServiceReference.GetAbsentFacilityTasksRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetAssociatedCareAreas is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetAssociatedCareAreasResponse GetAssociatedCareAreas(Bravilio.NH.FacilityTaskServiceReference.GetAssociatedCareAreasRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetAssociatedCareAreasResponse> GetAssociatedCareAreasAsync(Bravilio.NH.FacilityTaskServiceReference.GetAssociatedCareAreasRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetCountOfMatrixAndResponseByTaskIdAndStaffId is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1 GetCountOfMatrixAndResponseByTaskIdAndStaffId(Bravilio.NH.FacilityTaskServiceReference.GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1> GetCountOfMatrixAndResponseByTaskIdAndStaffIdAsync(Bravilio.NH.FacilityTaskServiceReference.GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveFacilityTaskSurveyor is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskSurveyorResponse1 SaveFacilityTaskSurveyor(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskSurveyorRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskSurveyorResponse1> SaveFacilityTaskSurveyorAsync(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskSurveyorRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveFacilityTaskCEResponseAnswer is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCEResponseAnswerResponse1 SaveFacilityTaskCEResponseAnswer(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCEResponseAnswerRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCEResponseAnswerResponse1> SaveFacilityTaskCEResponseAnswerAsync(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCEResponseAnswerRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveFacilityTaskCEResponseTag is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCEResponseTagResponse1 SaveFacilityTaskCEResponseTag(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCEResponseTagRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCEResponseTagResponse1> SaveFacilityTaskCEResponseTagAsync(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCEResponseTagRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SetFacilityTaskCompletionSwitch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskCompletionSwitchResponse1 SetFacilityTaskCompletionSwitch(Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskCompletionSwitchRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskCompletionSwitchResponse1> SetFacilityTaskCompletionSwitchAsync(Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskCompletionSwitchRequest1 request);
        
        // CODEGEN: Generating message contract since the operation FacilityTasksTrigger is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.FacilityTasksTriggerResponse1 FacilityTasksTrigger(Bravilio.NH.FacilityTaskServiceReference.FacilityTasksTriggerRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.FacilityTasksTriggerResponse1> FacilityTasksTriggerAsync(Bravilio.NH.FacilityTaskServiceReference.FacilityTasksTriggerRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveFacilityTaskPrimarySurveyor is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskPrimarySurveyorResponse1 SaveFacilityTaskPrimarySurveyor(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskPrimarySurveyorRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskPrimarySurveyorResponse1> SaveFacilityTaskPrimarySurveyorAsync(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskPrimarySurveyorRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetFacilityTaskAllSurveyorNotes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskAllSurveyorNotesResponse1 GetFacilityTaskAllSurveyorNotes(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskAllSurveyorNotesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskAllSurveyorNotesResponse1> GetFacilityTaskAllSurveyorNotesAsync(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskAllSurveyorNotesRequest1 request);
        
        // CODEGEN: Generating message contract since the operation RemoveFacilityTask is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.RemoveFacilityTaskResponse1 RemoveFacilityTask(Bravilio.NH.FacilityTaskServiceReference.RemoveFacilityTaskRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.RemoveFacilityTaskResponse1> RemoveFacilityTaskAsync(Bravilio.NH.FacilityTaskServiceReference.RemoveFacilityTaskRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetFacilityTasksThin is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetFacilityTasksThinResponse GetFacilityTasksThin(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTasksThinRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetFacilityTasksThinResponse> GetFacilityTasksThinAsync(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTasksThinRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetFacilityTasks is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetFacilityTasksResponse GetFacilityTasks(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTasksRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetFacilityTasksResponse> GetFacilityTasksAsync(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTasksRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetFacilityTaskResidents is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskResidentsResponse GetFacilityTaskResidents(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskResidentsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskResidentsResponse> GetFacilityTaskResidentsAsync(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskResidentsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetCurrentTags is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetCurrentTagsResponse1 GetCurrentTags(Bravilio.NH.FacilityTaskServiceReference.GetCurrentTagsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetCurrentTagsResponse1> GetCurrentTagsAsync(Bravilio.NH.FacilityTaskServiceReference.GetCurrentTagsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SetMedStorage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SetMedStorageResponse1 SetMedStorage(Bravilio.NH.FacilityTaskServiceReference.SetMedStorageRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SetMedStorageResponse1> SetMedStorageAsync(Bravilio.NH.FacilityTaskServiceReference.SetMedStorageRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SetMedAdmin is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SetMedAdminResponse1 SetMedAdmin(Bravilio.NH.FacilityTaskServiceReference.SetMedAdminRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SetMedAdminResponse1> SetMedAdminAsync(Bravilio.NH.FacilityTaskServiceReference.SetMedAdminRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetFacilityTaskMatrix is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskMatrixResponse GetFacilityTaskMatrix(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskMatrixRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskMatrixResponse> GetFacilityTaskMatrixAsync(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskMatrixRequest1 request);
        
        // CODEGEN: Generating message contract since the operation AddFacilityTask is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.AddFacilityTaskResponse1 AddFacilityTask(Bravilio.NH.FacilityTaskServiceReference.AddFacilityTaskRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.AddFacilityTaskResponse1> AddFacilityTaskAsync(Bravilio.NH.FacilityTaskServiceReference.AddFacilityTaskRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveFacilityTaskMatrix is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskMatrixResponse1 SaveFacilityTaskMatrix(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskMatrixRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskMatrixResponse1> SaveFacilityTaskMatrixAsync(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskMatrixRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetFacilityTaskDefnUseAndInstructions is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskDefnUseAndInstructionsResponse1 GetFacilityTaskDefnUseAndInstructions(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskDefnUseAndInstructionsRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskDefnUseAndInstructionsResponse1> GetFacilityTaskDefnUseAndInstructionsAsync(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskDefnUseAndInstructionsRequest1 request);
        
        // CODEGEN: Generating message contract since the operation DeleteFacilityTaskResident is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.DeleteFacilityTaskResidentResponse1 DeleteFacilityTaskResident(Bravilio.NH.FacilityTaskServiceReference.DeleteFacilityTaskResidentRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.DeleteFacilityTaskResidentResponse1> DeleteFacilityTaskResidentAsync(Bravilio.NH.FacilityTaskServiceReference.DeleteFacilityTaskResidentRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SetFacilityTaskCompletionDay is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskCompletionDayResponse1 SetFacilityTaskCompletionDay(Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskCompletionDayRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskCompletionDayResponse1> SetFacilityTaskCompletionDayAsync(Bravilio.NH.FacilityTaskServiceReference.SetFacilityTaskCompletionDayRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SaveFacilityTaskCENotes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCENotesResponse1 SaveFacilityTaskCENotes(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCENotesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCENotesResponse1> SaveFacilityTaskCENotesAsync(Bravilio.NH.FacilityTaskServiceReference.SaveFacilityTaskCENotesRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetFacilityTaskDetail is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskDetailResponse1 GetFacilityTaskDetail(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskDetailRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskDetailResponse1> GetFacilityTaskDetailAsync(Bravilio.NH.FacilityTaskServiceReference.GetFacilityTaskDetailRequest1 request);
        
        // CODEGEN: Generating message contract since the operation ArbitrationTaskTrigger is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.FacilityTaskServiceReference.ArbitrationTaskTriggerResponse1 ArbitrationTaskTrigger(Bravilio.NH.FacilityTaskServiceReference.ArbitrationTaskTriggerRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.FacilityTaskServiceReference.ArbitrationTaskTriggerResponse1> ArbitrationTaskTriggerAsync(Bravilio.NH.FacilityTaskServiceReference.ArbitrationTaskTriggerRequest1 request);
    }
}

#pragma warning restore 1591
