namespace Bravilio.NH.FacilityTaskServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class CurrentTag {
        
        private string investIdField;
        
        private string ngsResidentIdField;
        
        private string staffIdField;
        
        private string tagIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string investId {
            get {
                return this.investIdField;
            }
            set {
                this.investIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ngsResidentId {
            get {
                return this.ngsResidentIdField;
            }
            set {
                this.ngsResidentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staffId {
            get {
                return this.staffIdField;
            }
            set {
                this.staffIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string tagId {
            get {
                return this.tagIdField;
            }
            set {
                this.tagIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTask {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskResident {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTaskResidentToAddOrUpdate {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetCurrentTagsRequest {
        
        private string eventIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetCurrentTagsResponse {
        
        private CurrentTag[] currentTagListField;
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("currentTagList", Order=0)]
        public CurrentTag[] currentTagList {
            get {
                return this.currentTagListField;
            }
            set {
                this.currentTagListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskAssignedSurveyorsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskAssignedSurveyorsRequest SaveFacilityTaskAssignedSurveyorsRequest;
        
        public SaveFacilityTaskAssignedSurveyorsRequest1() {
        }
        
        public SaveFacilityTaskAssignedSurveyorsRequest1(SaveFacilityTaskAssignedSurveyorsRequest SaveFacilityTaskAssignedSurveyorsRequest) {
            this.SaveFacilityTaskAssignedSurveyorsRequest = SaveFacilityTaskAssignedSurveyorsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskAssignedSurveyorsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskAssignedSurveyorsResponse SaveFacilityTaskAssignedSurveyorsResponse;
        
        public SaveFacilityTaskAssignedSurveyorsResponse1() {
        }
        
        public SaveFacilityTaskAssignedSurveyorsResponse1(SaveFacilityTaskAssignedSurveyorsResponse SaveFacilityTaskAssignedSurveyorsResponse) {
            this.SaveFacilityTaskAssignedSurveyorsResponse = SaveFacilityTaskAssignedSurveyorsResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskAssignedSurveyorsResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetFacilityTaskComplaintSwitchRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetFacilityTaskComplaintSwitchRequest SetFacilityTaskComplaintSwitchRequest;
        
        public SetFacilityTaskComplaintSwitchRequest1() {
        }
        
        public SetFacilityTaskComplaintSwitchRequest1(SetFacilityTaskComplaintSwitchRequest SetFacilityTaskComplaintSwitchRequest) {
            this.SetFacilityTaskComplaintSwitchRequest = SetFacilityTaskComplaintSwitchRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetFacilityTaskComplaintSwitchResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetFacilityTaskComplaintSwitchResponse SetFacilityTaskComplaintSwitchResponse;
        
        public SetFacilityTaskComplaintSwitchResponse1() {
        }
        
        public SetFacilityTaskComplaintSwitchResponse1(SetFacilityTaskComplaintSwitchResponse SetFacilityTaskComplaintSwitchResponse) {
            this.SetFacilityTaskComplaintSwitchResponse = SetFacilityTaskComplaintSwitchResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetFacilityTaskComplaintSwitchRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetFacilityTaskComplaintSwitchResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddOrUpdateFacilityTaskResidentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddOrUpdateFacilityTaskResidentRequest", Order=0)]
        public FacilityTaskResidentToAddOrUpdate[] AddOrUpdateFacilityTaskResidentRequest1;
        
        public AddOrUpdateFacilityTaskResidentRequest() {
        }
        
        public AddOrUpdateFacilityTaskResidentRequest(FacilityTaskResidentToAddOrUpdate[] AddOrUpdateFacilityTaskResidentRequest1) {
            this.AddOrUpdateFacilityTaskResidentRequest1 = AddOrUpdateFacilityTaskResidentRequest1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddOrUpdateFacilityTaskResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public AddOrUpdateFacilityTaskResidentResponse AddOrUpdateFacilityTaskResidentResponse;
        
        public AddOrUpdateFacilityTaskResidentResponse1() {
        }
        
        public AddOrUpdateFacilityTaskResidentResponse1(AddOrUpdateFacilityTaskResidentResponse AddOrUpdateFacilityTaskResidentResponse) {
            this.AddOrUpdateFacilityTaskResidentResponse = AddOrUpdateFacilityTaskResidentResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class AddOrUpdateFacilityTaskResidentResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbsentFacilityTasksRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetAbsentFacilityTasksRequest GetAbsentFacilityTasksRequest;
        
        public GetAbsentFacilityTasksRequest1() {
        }
        
        public GetAbsentFacilityTasksRequest1(GetAbsentFacilityTasksRequest GetAbsentFacilityTasksRequest) {
            this.GetAbsentFacilityTasksRequest = GetAbsentFacilityTasksRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbsentFacilityTasksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAbsentFacilityTasksResponse", Order=0)]
        public FacilityTask[] GetAbsentFacilityTasksResponse1;
        
        public GetAbsentFacilityTasksResponse() {
        }
        
        public GetAbsentFacilityTasksResponse(FacilityTask[] GetAbsentFacilityTasksResponse1) {
            this.GetAbsentFacilityTasksResponse1 = GetAbsentFacilityTasksResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetAbsentFacilityTasksRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAssociatedCareAreasRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetAssociatedCareAreasRequest GetAssociatedCareAreasRequest;
        
        public GetAssociatedCareAreasRequest1() {
        }
        
        public GetAssociatedCareAreasRequest1(GetAssociatedCareAreasRequest GetAssociatedCareAreasRequest) {
            this.GetAssociatedCareAreasRequest = GetAssociatedCareAreasRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAssociatedCareAreasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAssociatedCareAreasResponse", Order=0)]
        public string[] GetAssociatedCareAreasResponse1;
        
        public GetAssociatedCareAreasResponse() {
        }
        
        public GetAssociatedCareAreasResponse(string[] GetAssociatedCareAreasResponse1) {
            this.GetAssociatedCareAreasResponse1 = GetAssociatedCareAreasResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetAssociatedCareAreasRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest;
        
        public GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1() {
        }
        
        public GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest1(GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest) {
            this.GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest = GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse;
        
        public GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1() {
        }
        
        public GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse1(GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse) {
            this.GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse = GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetCountOfMatrixAndResponseByTaskIdAndStaffIdResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskSurveyorRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskSurveyorRequest SaveFacilityTaskSurveyorRequest;
        
        public SaveFacilityTaskSurveyorRequest1() {
        }
        
        public SaveFacilityTaskSurveyorRequest1(SaveFacilityTaskSurveyorRequest SaveFacilityTaskSurveyorRequest) {
            this.SaveFacilityTaskSurveyorRequest = SaveFacilityTaskSurveyorRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskSurveyorResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskSurveyorResponse SaveFacilityTaskSurveyorResponse;
        
        public SaveFacilityTaskSurveyorResponse1() {
        }
        
        public SaveFacilityTaskSurveyorResponse1(SaveFacilityTaskSurveyorResponse SaveFacilityTaskSurveyorResponse) {
            this.SaveFacilityTaskSurveyorResponse = SaveFacilityTaskSurveyorResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskSurveyorRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskSurveyorResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskCEResponseAnswerRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskCEResponseAnswerRequest SaveFacilityTaskCEResponseAnswerRequest;
        
        public SaveFacilityTaskCEResponseAnswerRequest1() {
        }
        
        public SaveFacilityTaskCEResponseAnswerRequest1(SaveFacilityTaskCEResponseAnswerRequest SaveFacilityTaskCEResponseAnswerRequest) {
            this.SaveFacilityTaskCEResponseAnswerRequest = SaveFacilityTaskCEResponseAnswerRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskCEResponseAnswerResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskCEResponseAnswerResponse SaveFacilityTaskCEResponseAnswerResponse;
        
        public SaveFacilityTaskCEResponseAnswerResponse1() {
        }
        
        public SaveFacilityTaskCEResponseAnswerResponse1(SaveFacilityTaskCEResponseAnswerResponse SaveFacilityTaskCEResponseAnswerResponse) {
            this.SaveFacilityTaskCEResponseAnswerResponse = SaveFacilityTaskCEResponseAnswerResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskCEResponseAnswerRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskCEResponseAnswerResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskCEResponseTagRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskCEResponseTagRequest SaveFacilityTaskCEResponseTagRequest;
        
        public SaveFacilityTaskCEResponseTagRequest1() {
        }
        
        public SaveFacilityTaskCEResponseTagRequest1(SaveFacilityTaskCEResponseTagRequest SaveFacilityTaskCEResponseTagRequest) {
            this.SaveFacilityTaskCEResponseTagRequest = SaveFacilityTaskCEResponseTagRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskCEResponseTagResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskCEResponseTagResponse SaveFacilityTaskCEResponseTagResponse;
        
        public SaveFacilityTaskCEResponseTagResponse1() {
        }
        
        public SaveFacilityTaskCEResponseTagResponse1(SaveFacilityTaskCEResponseTagResponse SaveFacilityTaskCEResponseTagResponse) {
            this.SaveFacilityTaskCEResponseTagResponse = SaveFacilityTaskCEResponseTagResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskCEResponseTagRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskCEResponseTagResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetFacilityTaskCompletionSwitchRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetFacilityTaskCompletionSwitchRequest SetFacilityTaskCompletionSwitchRequest;
        
        public SetFacilityTaskCompletionSwitchRequest1() {
        }
        
        public SetFacilityTaskCompletionSwitchRequest1(SetFacilityTaskCompletionSwitchRequest SetFacilityTaskCompletionSwitchRequest) {
            this.SetFacilityTaskCompletionSwitchRequest = SetFacilityTaskCompletionSwitchRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetFacilityTaskCompletionSwitchResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetFacilityTaskCompletionSwitchResponse SetFacilityTaskCompletionSwitchResponse;
        
        public SetFacilityTaskCompletionSwitchResponse1() {
        }
        
        public SetFacilityTaskCompletionSwitchResponse1(SetFacilityTaskCompletionSwitchResponse SetFacilityTaskCompletionSwitchResponse) {
            this.SetFacilityTaskCompletionSwitchResponse = SetFacilityTaskCompletionSwitchResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetFacilityTaskCompletionSwitchRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetFacilityTaskCompletionSwitchResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FacilityTasksTriggerRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public FacilityTasksTriggerRequest FacilityTasksTriggerRequest;
        
        public FacilityTasksTriggerRequest1() {
        }
        
        public FacilityTasksTriggerRequest1(FacilityTasksTriggerRequest FacilityTasksTriggerRequest) {
            this.FacilityTasksTriggerRequest = FacilityTasksTriggerRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FacilityTasksTriggerResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public FacilityTasksTriggerResponse FacilityTasksTriggerResponse;
        
        public FacilityTasksTriggerResponse1() {
        }
        
        public FacilityTasksTriggerResponse1(FacilityTasksTriggerResponse FacilityTasksTriggerResponse) {
            this.FacilityTasksTriggerResponse = FacilityTasksTriggerResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTasksTriggerRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class FacilityTasksTriggerResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskPrimarySurveyorRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskPrimarySurveyorRequest SaveFacilityTaskPrimarySurveyorRequest;
        
        public SaveFacilityTaskPrimarySurveyorRequest1() {
        }
        
        public SaveFacilityTaskPrimarySurveyorRequest1(SaveFacilityTaskPrimarySurveyorRequest SaveFacilityTaskPrimarySurveyorRequest) {
            this.SaveFacilityTaskPrimarySurveyorRequest = SaveFacilityTaskPrimarySurveyorRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskPrimarySurveyorResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskPrimarySurveyorResponse SaveFacilityTaskPrimarySurveyorResponse;
        
        public SaveFacilityTaskPrimarySurveyorResponse1() {
        }
        
        public SaveFacilityTaskPrimarySurveyorResponse1(SaveFacilityTaskPrimarySurveyorResponse SaveFacilityTaskPrimarySurveyorResponse) {
            this.SaveFacilityTaskPrimarySurveyorResponse = SaveFacilityTaskPrimarySurveyorResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskPrimarySurveyorRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskPrimarySurveyorResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskAllSurveyorNotesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTaskAllSurveyorNotesRequest GetFacilityTaskAllSurveyorNotesRequest;
        
        public GetFacilityTaskAllSurveyorNotesRequest1() {
        }
        
        public GetFacilityTaskAllSurveyorNotesRequest1(GetFacilityTaskAllSurveyorNotesRequest GetFacilityTaskAllSurveyorNotesRequest) {
            this.GetFacilityTaskAllSurveyorNotesRequest = GetFacilityTaskAllSurveyorNotesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskAllSurveyorNotesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTaskAllSurveyorNotesResponse GetFacilityTaskAllSurveyorNotesResponse;
        
        public GetFacilityTaskAllSurveyorNotesResponse1() {
        }
        
        public GetFacilityTaskAllSurveyorNotesResponse1(GetFacilityTaskAllSurveyorNotesResponse GetFacilityTaskAllSurveyorNotesResponse) {
            this.GetFacilityTaskAllSurveyorNotesResponse = GetFacilityTaskAllSurveyorNotesResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTaskAllSurveyorNotesRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTaskAllSurveyorNotesResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemoveFacilityTaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public RemoveFacilityTaskRequest RemoveFacilityTaskRequest;
        
        public RemoveFacilityTaskRequest1() {
        }
        
        public RemoveFacilityTaskRequest1(RemoveFacilityTaskRequest RemoveFacilityTaskRequest) {
            this.RemoveFacilityTaskRequest = RemoveFacilityTaskRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemoveFacilityTaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public RemoveFacilityTaskResponse RemoveFacilityTaskResponse;
        
        public RemoveFacilityTaskResponse1() {
        }
        
        public RemoveFacilityTaskResponse1(RemoveFacilityTaskResponse RemoveFacilityTaskResponse) {
            this.RemoveFacilityTaskResponse = RemoveFacilityTaskResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class RemoveFacilityTaskRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class RemoveFacilityTaskResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTasksThinRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTasksThinRequest GetFacilityTasksThinRequest;
        
        public GetFacilityTasksThinRequest1() {
        }
        
        public GetFacilityTasksThinRequest1(GetFacilityTasksThinRequest GetFacilityTasksThinRequest) {
            this.GetFacilityTasksThinRequest = GetFacilityTasksThinRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTasksThinResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFacilityTasksThinResponse", Order=0)]
        public FacilityTask[] GetFacilityTasksThinResponse1;
        
        public GetFacilityTasksThinResponse() {
        }
        
        public GetFacilityTasksThinResponse(FacilityTask[] GetFacilityTasksThinResponse1) {
            this.GetFacilityTasksThinResponse1 = GetFacilityTasksThinResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTasksThinRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTasksRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTasksRequest GetFacilityTasksRequest;
        
        public GetFacilityTasksRequest1() {
        }
        
        public GetFacilityTasksRequest1(GetFacilityTasksRequest GetFacilityTasksRequest) {
            this.GetFacilityTasksRequest = GetFacilityTasksRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTasksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFacilityTasksResponse", Order=0)]
        public FacilityTask[] GetFacilityTasksResponse1;
        
        public GetFacilityTasksResponse() {
        }
        
        public GetFacilityTasksResponse(FacilityTask[] GetFacilityTasksResponse1) {
            this.GetFacilityTasksResponse1 = GetFacilityTasksResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTasksRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskResidentsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTaskResidentsRequest GetFacilityTaskResidentsRequest;
        
        public GetFacilityTaskResidentsRequest1() {
        }
        
        public GetFacilityTaskResidentsRequest1(GetFacilityTaskResidentsRequest GetFacilityTaskResidentsRequest) {
            this.GetFacilityTaskResidentsRequest = GetFacilityTaskResidentsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskResidentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFacilityTaskResidentsResponse", Order=0)]
        public FacilityTaskResident[] GetFacilityTaskResidentsResponse1;
        
        public GetFacilityTaskResidentsResponse() {
        }
        
        public GetFacilityTaskResidentsResponse(FacilityTaskResident[] GetFacilityTaskResidentsResponse1) {
            this.GetFacilityTaskResidentsResponse1 = GetFacilityTaskResidentsResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTaskResidentsRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentTagsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetCurrentTagsRequest GetCurrentTagsRequest;
        
        public GetCurrentTagsRequest1() {
        }
        
        public GetCurrentTagsRequest1(GetCurrentTagsRequest GetCurrentTagsRequest) {
            this.GetCurrentTagsRequest = GetCurrentTagsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCurrentTagsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetCurrentTagsResponse GetCurrentTagsResponse;
        
        public GetCurrentTagsResponse1() {
        }
        
        public GetCurrentTagsResponse1(GetCurrentTagsResponse GetCurrentTagsResponse) {
            this.GetCurrentTagsResponse = GetCurrentTagsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetMedStorageRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetMedStorageRequest SetMedStorageRequest;
        
        public SetMedStorageRequest1() {
        }
        
        public SetMedStorageRequest1(SetMedStorageRequest SetMedStorageRequest) {
            this.SetMedStorageRequest = SetMedStorageRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetMedStorageResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetMedStorageResponse SetMedStorageResponse;
        
        public SetMedStorageResponse1() {
        }
        
        public SetMedStorageResponse1(SetMedStorageResponse SetMedStorageResponse) {
            this.SetMedStorageResponse = SetMedStorageResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetMedStorageRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetMedStorageResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetMedAdminRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetMedAdminRequest SetMedAdminRequest;
        
        public SetMedAdminRequest1() {
        }
        
        public SetMedAdminRequest1(SetMedAdminRequest SetMedAdminRequest) {
            this.SetMedAdminRequest = SetMedAdminRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetMedAdminResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetMedAdminResponse SetMedAdminResponse;
        
        public SetMedAdminResponse1() {
        }
        
        public SetMedAdminResponse1(SetMedAdminResponse SetMedAdminResponse) {
            this.SetMedAdminResponse = SetMedAdminResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetMedAdminRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetMedAdminResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskMatrixRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTaskMatrixRequest GetFacilityTaskMatrixRequest;
        
        public GetFacilityTaskMatrixRequest1() {
        }
        
        public GetFacilityTaskMatrixRequest1(GetFacilityTaskMatrixRequest GetFacilityTaskMatrixRequest) {
            this.GetFacilityTaskMatrixRequest = GetFacilityTaskMatrixRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskMatrixResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFacilityTaskMatrixResponse", Order=0)]
        public FacTaskMatrix[] GetFacilityTaskMatrixResponse1;
        
        public GetFacilityTaskMatrixResponse() {
        }
        
        public GetFacilityTaskMatrixResponse(FacTaskMatrix[] GetFacilityTaskMatrixResponse1) {
            this.GetFacilityTaskMatrixResponse1 = GetFacilityTaskMatrixResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTaskMatrixRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddFacilityTaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public AddFacilityTaskRequest AddFacilityTaskRequest;
        
        public AddFacilityTaskRequest1() {
        }
        
        public AddFacilityTaskRequest1(AddFacilityTaskRequest AddFacilityTaskRequest) {
            this.AddFacilityTaskRequest = AddFacilityTaskRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddFacilityTaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public AddFacilityTaskResponse AddFacilityTaskResponse;
        
        public AddFacilityTaskResponse1() {
        }
        
        public AddFacilityTaskResponse1(AddFacilityTaskResponse AddFacilityTaskResponse) {
            this.AddFacilityTaskResponse = AddFacilityTaskResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class AddFacilityTaskRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class AddFacilityTaskResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskMatrixRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskMatrixRequest SaveFacilityTaskMatrixRequest;
        
        public SaveFacilityTaskMatrixRequest1() {
        }
        
        public SaveFacilityTaskMatrixRequest1(SaveFacilityTaskMatrixRequest SaveFacilityTaskMatrixRequest) {
            this.SaveFacilityTaskMatrixRequest = SaveFacilityTaskMatrixRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskMatrixResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskMatrixResponse SaveFacilityTaskMatrixResponse;
        
        public SaveFacilityTaskMatrixResponse1() {
        }
        
        public SaveFacilityTaskMatrixResponse1(SaveFacilityTaskMatrixResponse SaveFacilityTaskMatrixResponse) {
            this.SaveFacilityTaskMatrixResponse = SaveFacilityTaskMatrixResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskMatrixRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskMatrixResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskDefnUseAndInstructionsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTaskDefnUseAndInstructionsRequest GetFacilityTaskDefnUseAndInstructionsRequest;
        
        public GetFacilityTaskDefnUseAndInstructionsRequest1() {
        }
        
        public GetFacilityTaskDefnUseAndInstructionsRequest1(GetFacilityTaskDefnUseAndInstructionsRequest GetFacilityTaskDefnUseAndInstructionsRequest) {
            this.GetFacilityTaskDefnUseAndInstructionsRequest = GetFacilityTaskDefnUseAndInstructionsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskDefnUseAndInstructionsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTaskDefnUseAndInstructionsResponse GetFacilityTaskDefnUseAndInstructionsResponse;
        
        public GetFacilityTaskDefnUseAndInstructionsResponse1() {
        }
        
        public GetFacilityTaskDefnUseAndInstructionsResponse1(GetFacilityTaskDefnUseAndInstructionsResponse GetFacilityTaskDefnUseAndInstructionsResponse) {
            this.GetFacilityTaskDefnUseAndInstructionsResponse = GetFacilityTaskDefnUseAndInstructionsResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTaskDefnUseAndInstructionsRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTaskDefnUseAndInstructionsResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteFacilityTaskResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public DeleteFacilityTaskResidentRequest DeleteFacilityTaskResidentRequest;
        
        public DeleteFacilityTaskResidentRequest1() {
        }
        
        public DeleteFacilityTaskResidentRequest1(DeleteFacilityTaskResidentRequest DeleteFacilityTaskResidentRequest) {
            this.DeleteFacilityTaskResidentRequest = DeleteFacilityTaskResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteFacilityTaskResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public DeleteFacilityTaskResidentResponse DeleteFacilityTaskResidentResponse;
        
        public DeleteFacilityTaskResidentResponse1() {
        }
        
        public DeleteFacilityTaskResidentResponse1(DeleteFacilityTaskResidentResponse DeleteFacilityTaskResidentResponse) {
            this.DeleteFacilityTaskResidentResponse = DeleteFacilityTaskResidentResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class DeleteFacilityTaskResidentRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class DeleteFacilityTaskResidentResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetFacilityTaskCompletionDayRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetFacilityTaskCompletionDayRequest SetFacilityTaskCompletionDayRequest;
        
        public SetFacilityTaskCompletionDayRequest1() {
        }
        
        public SetFacilityTaskCompletionDayRequest1(SetFacilityTaskCompletionDayRequest SetFacilityTaskCompletionDayRequest) {
            this.SetFacilityTaskCompletionDayRequest = SetFacilityTaskCompletionDayRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetFacilityTaskCompletionDayResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SetFacilityTaskCompletionDayResponse SetFacilityTaskCompletionDayResponse;
        
        public SetFacilityTaskCompletionDayResponse1() {
        }
        
        public SetFacilityTaskCompletionDayResponse1(SetFacilityTaskCompletionDayResponse SetFacilityTaskCompletionDayResponse) {
            this.SetFacilityTaskCompletionDayResponse = SetFacilityTaskCompletionDayResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetFacilityTaskCompletionDayRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SetFacilityTaskCompletionDayResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskCENotesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskCENotesRequest SaveFacilityTaskCENotesRequest;
        
        public SaveFacilityTaskCENotesRequest1() {
        }
        
        public SaveFacilityTaskCENotesRequest1(SaveFacilityTaskCENotesRequest SaveFacilityTaskCENotesRequest) {
            this.SaveFacilityTaskCENotesRequest = SaveFacilityTaskCENotesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveFacilityTaskCENotesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public SaveFacilityTaskCENotesResponse SaveFacilityTaskCENotesResponse;
        
        public SaveFacilityTaskCENotesResponse1() {
        }
        
        public SaveFacilityTaskCENotesResponse1(SaveFacilityTaskCENotesResponse SaveFacilityTaskCENotesResponse) {
            this.SaveFacilityTaskCENotesResponse = SaveFacilityTaskCENotesResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskCENotesRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class SaveFacilityTaskCENotesResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskDetailRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTaskDetailRequest GetFacilityTaskDetailRequest;
        
        public GetFacilityTaskDetailRequest1() {
        }
        
        public GetFacilityTaskDetailRequest1(GetFacilityTaskDetailRequest GetFacilityTaskDetailRequest) {
            this.GetFacilityTaskDetailRequest = GetFacilityTaskDetailRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityTaskDetailResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public GetFacilityTaskDetailResponse GetFacilityTaskDetailResponse;
        
        public GetFacilityTaskDetailResponse1() {
        }
        
        public GetFacilityTaskDetailResponse1(GetFacilityTaskDetailResponse GetFacilityTaskDetailResponse) {
            this.GetFacilityTaskDetailResponse = GetFacilityTaskDetailResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTaskDetailRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class GetFacilityTaskDetailResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ArbitrationTaskTriggerRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public ArbitrationTaskTriggerRequest ArbitrationTaskTriggerRequest;
        
        public ArbitrationTaskTriggerRequest1() {
        }
        
        public ArbitrationTaskTriggerRequest1(ArbitrationTaskTriggerRequest ArbitrationTaskTriggerRequest) {
            this.ArbitrationTaskTriggerRequest = ArbitrationTaskTriggerRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ArbitrationTaskTriggerResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/facilitytask", Order=0)]
        public ArbitrationTaskTriggerResponse ArbitrationTaskTriggerResponse;
        
        public ArbitrationTaskTriggerResponse1() {
        }
        
        public ArbitrationTaskTriggerResponse1(ArbitrationTaskTriggerResponse ArbitrationTaskTriggerResponse) {
            this.ArbitrationTaskTriggerResponse = ArbitrationTaskTriggerResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class ArbitrationTaskTriggerRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/facilitytask")]
    public partial class ArbitrationTaskTriggerResponse {
    }
}
