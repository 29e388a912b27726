namespace Bravilio.NH.ResidentServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class ClosedRecordResident {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class InterviewDocument {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class InterviewReason {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class MedicationItem {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class NullFacilityResident {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class Resident {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.example/ws/resident")]
    public partial class SampleMenuItem {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCareAreaSampleCandidatesForEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCareAreaSampleCandidatesForEventRequest GetCareAreaSampleCandidatesForEventRequest;
        
        public GetCareAreaSampleCandidatesForEventRequest1() {
        }
        
        public GetCareAreaSampleCandidatesForEventRequest1(GetCareAreaSampleCandidatesForEventRequest GetCareAreaSampleCandidatesForEventRequest) {
            this.GetCareAreaSampleCandidatesForEventRequest = GetCareAreaSampleCandidatesForEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCareAreaSampleCandidatesForEventResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCareAreaSampleCandidatesForEventResponse GetCareAreaSampleCandidatesForEventResponse;
        
        public GetCareAreaSampleCandidatesForEventResponse1() {
        }
        
        public GetCareAreaSampleCandidatesForEventResponse1(GetCareAreaSampleCandidatesForEventResponse GetCareAreaSampleCandidatesForEventResponse) {
            this.GetCareAreaSampleCandidatesForEventResponse = GetCareAreaSampleCandidatesForEventResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSampleMenuItemRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSampleMenuItemRequest GetSampleMenuItemRequest;
        
        public GetSampleMenuItemRequest1() {
        }
        
        public GetSampleMenuItemRequest1(GetSampleMenuItemRequest GetSampleMenuItemRequest) {
            this.GetSampleMenuItemRequest = GetSampleMenuItemRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSampleMenuItemResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSampleMenuItemResponse GetSampleMenuItemResponse;
        
        public GetSampleMenuItemResponse1() {
        }
        
        public GetSampleMenuItemResponse1(GetSampleMenuItemResponse GetSampleMenuItemResponse) {
            this.GetSampleMenuItemResponse = GetSampleMenuItemResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentCareAreaRemovedRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentCareAreaRemovedRequest SaveResidentCareAreaRemovedRequest;
        
        public SaveResidentCareAreaRemovedRequest1() {
        }
        
        public SaveResidentCareAreaRemovedRequest1(SaveResidentCareAreaRemovedRequest SaveResidentCareAreaRemovedRequest) {
            this.SaveResidentCareAreaRemovedRequest = SaveResidentCareAreaRemovedRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentCareAreaRemovedResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentCareAreaRemovedResponse SaveResidentCareAreaRemovedResponse;
        
        public SaveResidentCareAreaRemovedResponse1() {
        }
        
        public SaveResidentCareAreaRemovedResponse1(SaveResidentCareAreaRemovedResponse SaveResidentCareAreaRemovedResponse) {
            this.SaveResidentCareAreaRemovedResponse = SaveResidentCareAreaRemovedResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetROTbpSANgsResidentIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetROTbpSANgsResidentIdRequest GetROTbpSANgsResidentIdRequest;
        
        public GetROTbpSANgsResidentIdRequest1() {
        }
        
        public GetROTbpSANgsResidentIdRequest1(GetROTbpSANgsResidentIdRequest GetROTbpSANgsResidentIdRequest) {
            this.GetROTbpSANgsResidentIdRequest = GetROTbpSANgsResidentIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetROTbpSANgsResidentIdResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetROTbpSANgsResidentIdResponse GetROTbpSANgsResidentIdResponse;
        
        public GetROTbpSANgsResidentIdResponse1() {
        }
        
        public GetROTbpSANgsResidentIdResponse1(GetROTbpSANgsResidentIdResponse GetROTbpSANgsResidentIdResponse) {
            this.GetROTbpSANgsResidentIdResponse = GetROTbpSANgsResidentIdResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityResidentForEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetFacilityResidentForEventRequest GetFacilityResidentForEventRequest;
        
        public GetFacilityResidentForEventRequest1() {
        }
        
        public GetFacilityResidentForEventRequest1(GetFacilityResidentForEventRequest GetFacilityResidentForEventRequest) {
            this.GetFacilityResidentForEventRequest = GetFacilityResidentForEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFacilityResidentForEventResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetFacilityResidentForEventResponse GetFacilityResidentForEventResponse;
        
        public GetFacilityResidentForEventResponse1() {
        }
        
        public GetFacilityResidentForEventResponse1(GetFacilityResidentForEventResponse GetFacilityResidentForEventResponse) {
            this.GetFacilityResidentForEventResponse = GetFacilityResidentForEventResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/resident")]
    public partial class GetFacilityResidentForEventResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfResidentsforEventandInvestigateSwitchRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfResidentsforEventandInvestigateSwitchRequest GetCountOfResidentsforEventandInvestigateSwitchRequest;
        
        public GetCountOfResidentsforEventandInvestigateSwitchRequest1() {
        }
        
        public GetCountOfResidentsforEventandInvestigateSwitchRequest1(GetCountOfResidentsforEventandInvestigateSwitchRequest GetCountOfResidentsforEventandInvestigateSwitchRequest) {
            this.GetCountOfResidentsforEventandInvestigateSwitchRequest = GetCountOfResidentsforEventandInvestigateSwitchRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfResidentsforEventandInvestigateSwitchResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfResidentsforEventandInvestigateSwitchResponse GetCountOfResidentsforEventandInvestigateSwitchResponse;
        
        public GetCountOfResidentsforEventandInvestigateSwitchResponse1() {
        }
        
        public GetCountOfResidentsforEventandInvestigateSwitchResponse1(GetCountOfResidentsforEventandInvestigateSwitchResponse GetCountOfResidentsforEventandInvestigateSwitchResponse) {
            this.GetCountOfResidentsforEventandInvestigateSwitchResponse = GetCountOfResidentsforEventandInvestigateSwitchResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfOffsiteComplaintResidentsforEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfOffsiteComplaintResidentsforEventRequest GetCountOfOffsiteComplaintResidentsforEventRequest;
        
        public GetCountOfOffsiteComplaintResidentsforEventRequest1() {
        }
        
        public GetCountOfOffsiteComplaintResidentsforEventRequest1(GetCountOfOffsiteComplaintResidentsforEventRequest GetCountOfOffsiteComplaintResidentsforEventRequest) {
            this.GetCountOfOffsiteComplaintResidentsforEventRequest = GetCountOfOffsiteComplaintResidentsforEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfOffsiteComplaintResidentsforEventResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfOffsiteComplaintResidentsforEventResponse GetCountOfOffsiteComplaintResidentsforEventResponse;
        
        public GetCountOfOffsiteComplaintResidentsforEventResponse1() {
        }
        
        public GetCountOfOffsiteComplaintResidentsforEventResponse1(GetCountOfOffsiteComplaintResidentsforEventResponse GetCountOfOffsiteComplaintResidentsforEventResponse) {
            this.GetCountOfOffsiteComplaintResidentsforEventResponse = GetCountOfOffsiteComplaintResidentsforEventResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CalculateUnnecessaryMedicationsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public CalculateUnnecessaryMedicationsRequest CalculateUnnecessaryMedicationsRequest;
        
        public CalculateUnnecessaryMedicationsRequest1() {
        }
        
        public CalculateUnnecessaryMedicationsRequest1(CalculateUnnecessaryMedicationsRequest CalculateUnnecessaryMedicationsRequest) {
            this.CalculateUnnecessaryMedicationsRequest = CalculateUnnecessaryMedicationsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CalculateUnnecessaryMedicationsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public CalculateUnnecessaryMedicationsResponse CalculateUnnecessaryMedicationsResponse;
        
        public CalculateUnnecessaryMedicationsResponse1() {
        }
        
        public CalculateUnnecessaryMedicationsResponse1(CalculateUnnecessaryMedicationsResponse CalculateUnnecessaryMedicationsResponse) {
            this.CalculateUnnecessaryMedicationsResponse = CalculateUnnecessaryMedicationsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public DeleteResidentRequest DeleteResidentRequest;
        
        public DeleteResidentRequest1() {
        }
        
        public DeleteResidentRequest1(DeleteResidentRequest DeleteResidentRequest) {
            this.DeleteResidentRequest = DeleteResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public DeleteResidentResponse DeleteResidentResponse;
        
        public DeleteResidentResponse1() {
        }
        
        public DeleteResidentResponse1(DeleteResidentResponse DeleteResidentResponse) {
            this.DeleteResidentResponse = DeleteResidentResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRoCompIPScreeningCriteriaForResidentAndEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetRoCompIPScreeningCriteriaForResidentAndEventRequest GetRoCompIPScreeningCriteriaForResidentAndEventRequest;
        
        public GetRoCompIPScreeningCriteriaForResidentAndEventRequest1() {
        }
        
        public GetRoCompIPScreeningCriteriaForResidentAndEventRequest1(GetRoCompIPScreeningCriteriaForResidentAndEventRequest GetRoCompIPScreeningCriteriaForResidentAndEventRequest) {
            this.GetRoCompIPScreeningCriteriaForResidentAndEventRequest = GetRoCompIPScreeningCriteriaForResidentAndEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRoCompIPScreeningCriteriaForResidentAndEventResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetRoCompIPScreeningCriteriaForResidentAndEventResponse GetRoCompIPScreeningCriteriaForResidentAndEventResponse;
        
        public GetRoCompIPScreeningCriteriaForResidentAndEventResponse1() {
        }
        
        public GetRoCompIPScreeningCriteriaForResidentAndEventResponse1(GetRoCompIPScreeningCriteriaForResidentAndEventResponse GetRoCompIPScreeningCriteriaForResidentAndEventResponse) {
            this.GetRoCompIPScreeningCriteriaForResidentAndEventResponse = GetRoCompIPScreeningCriteriaForResidentAndEventResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/resident")]
    public partial class GetRoCompIPScreeningCriteriaForResidentAndEventResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest;
        
        public GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1() {
        }
        
        public GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1(GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest) {
            this.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest = GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse;
        
        public GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1() {
        }
        
        public GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1(GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse) {
            this.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse = GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/resident")]
    public partial class GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSpecificResidentSurveyorRemovedRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSpecificResidentSurveyorRemovedRequest GetSpecificResidentSurveyorRemovedRequest;
        
        public GetSpecificResidentSurveyorRemovedRequest1() {
        }
        
        public GetSpecificResidentSurveyorRemovedRequest1(GetSpecificResidentSurveyorRemovedRequest GetSpecificResidentSurveyorRemovedRequest) {
            this.GetSpecificResidentSurveyorRemovedRequest = GetSpecificResidentSurveyorRemovedRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSpecificResidentSurveyorRemovedResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSpecificResidentSurveyorRemovedResponse GetSpecificResidentSurveyorRemovedResponse;
        
        public GetSpecificResidentSurveyorRemovedResponse1() {
        }
        
        public GetSpecificResidentSurveyorRemovedResponse1(GetSpecificResidentSurveyorRemovedResponse GetSpecificResidentSurveyorRemovedResponse) {
            this.GetSpecificResidentSurveyorRemovedResponse = GetSpecificResidentSurveyorRemovedResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/resident")]
    public partial class GetSpecificResidentSurveyorRemovedResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ClearIntakeResidentIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ClearIntakeResidentIdRequest ClearIntakeResidentIdRequest;
        
        public ClearIntakeResidentIdRequest1() {
        }
        
        public ClearIntakeResidentIdRequest1(ClearIntakeResidentIdRequest ClearIntakeResidentIdRequest) {
            this.ClearIntakeResidentIdRequest = ClearIntakeResidentIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ClearIntakeResidentIdResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ClearIntakeResidentIdResponse ClearIntakeResidentIdResponse;
        
        public ClearIntakeResidentIdResponse1() {
        }
        
        public ClearIntakeResidentIdResponse1(ClearIntakeResidentIdResponse ClearIntakeResidentIdResponse) {
            this.ClearIntakeResidentIdResponse = ClearIntakeResidentIdResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/resident")]
    public partial class ClearIntakeResidentIdResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentRequest SaveResidentRequest;
        
        public SaveResidentRequest1() {
        }
        
        public SaveResidentRequest1(SaveResidentRequest SaveResidentRequest) {
            this.SaveResidentRequest = SaveResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentResponse SaveResidentResponse;
        
        public SaveResidentResponse1() {
        }
        
        public SaveResidentResponse1(SaveResidentResponse SaveResidentResponse) {
            this.SaveResidentResponse = SaveResidentResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAreasNeededByEventIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetAreasNeededByEventIdRequest GetAreasNeededByEventIdRequest;
        
        public GetAreasNeededByEventIdRequest1() {
        }
        
        public GetAreasNeededByEventIdRequest1(GetAreasNeededByEventIdRequest GetAreasNeededByEventIdRequest) {
            this.GetAreasNeededByEventIdRequest = GetAreasNeededByEventIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAreasNeededByEventIdResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetAreasNeededByEventIdResponse GetAreasNeededByEventIdResponse;
        
        public GetAreasNeededByEventIdResponse1() {
        }
        
        public GetAreasNeededByEventIdResponse1(GetAreasNeededByEventIdResponse GetAreasNeededByEventIdResponse) {
            this.GetAreasNeededByEventIdResponse = GetAreasNeededByEventIdResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/resident")]
    public partial class GetAreasNeededByEventIdResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSampleMenuMapItemsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSampleMenuMapItemsRequest GetSampleMenuMapItemsRequest;
        
        public GetSampleMenuMapItemsRequest1() {
        }
        
        public GetSampleMenuMapItemsRequest1(GetSampleMenuMapItemsRequest GetSampleMenuMapItemsRequest) {
            this.GetSampleMenuMapItemsRequest = GetSampleMenuMapItemsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentsForEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetResidentsForEventRequest GetResidentsForEventRequest;
        
        public GetResidentsForEventRequest1() {
        }
        
        public GetResidentsForEventRequest1(GetResidentsForEventRequest GetResidentsForEventRequest) {
            this.GetResidentsForEventRequest = GetResidentsForEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AllowResidentInUnnecessaryMedicationsSelectionRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public AllowResidentInUnnecessaryMedicationsSelectionRequest AllowResidentInUnnecessaryMedicationsSelectionRequest;
        
        public AllowResidentInUnnecessaryMedicationsSelectionRequest1() {
        }
        
        public AllowResidentInUnnecessaryMedicationsSelectionRequest1(AllowResidentInUnnecessaryMedicationsSelectionRequest AllowResidentInUnnecessaryMedicationsSelectionRequest) {
            this.AllowResidentInUnnecessaryMedicationsSelectionRequest = AllowResidentInUnnecessaryMedicationsSelectionRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AllowResidentInUnnecessaryMedicationsSelectionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public AllowResidentInUnnecessaryMedicationsSelectionResponse AllowResidentInUnnecessaryMedicationsSelectionResponse;
        
        public AllowResidentInUnnecessaryMedicationsSelectionResponse1() {
        }
        
        public AllowResidentInUnnecessaryMedicationsSelectionResponse1(AllowResidentInUnnecessaryMedicationsSelectionResponse AllowResidentInUnnecessaryMedicationsSelectionResponse) {
            this.AllowResidentInUnnecessaryMedicationsSelectionResponse = AllowResidentInUnnecessaryMedicationsSelectionResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentsForEventAndInterviewReasonsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetResidentsForEventAndInterviewReasonsRequest GetResidentsForEventAndInterviewReasonsRequest;
        
        public GetResidentsForEventAndInterviewReasonsRequest1() {
        }
        
        public GetResidentsForEventAndInterviewReasonsRequest1(GetResidentsForEventAndInterviewReasonsRequest GetResidentsForEventAndInterviewReasonsRequest) {
            this.GetResidentsForEventAndInterviewReasonsRequest = GetResidentsForEventAndInterviewReasonsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MoveInterviewsAndSurveysToNewResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public MoveInterviewsAndSurveysToNewResidentRequest MoveInterviewsAndSurveysToNewResidentRequest;
        
        public MoveInterviewsAndSurveysToNewResidentRequest1() {
        }
        
        public MoveInterviewsAndSurveysToNewResidentRequest1(MoveInterviewsAndSurveysToNewResidentRequest MoveInterviewsAndSurveysToNewResidentRequest) {
            this.MoveInterviewsAndSurveysToNewResidentRequest = MoveInterviewsAndSurveysToNewResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MoveInterviewsAndSurveysToNewResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewsAndSurveysToNewResidentResponse;
        
        public MoveInterviewsAndSurveysToNewResidentResponse1() {
        }
        
        public MoveInterviewsAndSurveysToNewResidentResponse1(MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewsAndSurveysToNewResidentResponse) {
            this.MoveInterviewsAndSurveysToNewResidentResponse = MoveInterviewsAndSurveysToNewResidentResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetResidentRequest GetResidentRequest;
        
        public GetResidentRequest1() {
        }
        
        public GetResidentRequest1(GetResidentRequest GetResidentRequest) {
            this.GetResidentRequest = GetResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetResidentResponse GetResidentResponse;
        
        public GetResidentResponse1() {
        }
        
        public GetResidentResponse1(GetResidentResponse GetResidentResponse) {
            this.GetResidentResponse = GetResidentResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfInitialPoolResidentsforEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfInitialPoolResidentsforEventRequest GetCountOfInitialPoolResidentsforEventRequest;
        
        public GetCountOfInitialPoolResidentsforEventRequest1() {
        }
        
        public GetCountOfInitialPoolResidentsforEventRequest1(GetCountOfInitialPoolResidentsforEventRequest GetCountOfInitialPoolResidentsforEventRequest) {
            this.GetCountOfInitialPoolResidentsforEventRequest = GetCountOfInitialPoolResidentsforEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfInitialPoolResidentsforEventResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfInitialPoolResidentsforEventResponse GetCountOfInitialPoolResidentsforEventResponse;
        
        public GetCountOfInitialPoolResidentsforEventResponse1() {
        }
        
        public GetCountOfInitialPoolResidentsforEventResponse1(GetCountOfInitialPoolResidentsforEventResponse GetCountOfInitialPoolResidentsforEventResponse) {
            this.GetCountOfInitialPoolResidentsforEventResponse = GetCountOfInitialPoolResidentsforEventResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInterviewResponseRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveInterviewResponseRequest SaveInterviewResponseRequest;
        
        public SaveInterviewResponseRequest1() {
        }
        
        public SaveInterviewResponseRequest1(SaveInterviewResponseRequest SaveInterviewResponseRequest) {
            this.SaveInterviewResponseRequest = SaveInterviewResponseRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInterviewResponseResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveInterviewResponseResponse SaveInterviewResponseResponse;
        
        public SaveInterviewResponseResponse1() {
        }
        
        public SaveInterviewResponseResponse1(SaveInterviewResponseResponse SaveInterviewResponseResponse) {
            this.SaveInterviewResponseResponse = SaveInterviewResponseResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ProhibitResidentFromUnnecessaryMedicationsSelectionRequest ProhibitResidentFromUnnecessaryMedicationsSelectionRequest;
        
        public ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1() {
        }
        
        public ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1(ProhibitResidentFromUnnecessaryMedicationsSelectionRequest ProhibitResidentFromUnnecessaryMedicationsSelectionRequest) {
            this.ProhibitResidentFromUnnecessaryMedicationsSelectionRequest = ProhibitResidentFromUnnecessaryMedicationsSelectionRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ProhibitResidentFromUnnecessaryMedicationsSelectionResponse ProhibitResidentFromUnnecessaryMedicationsSelectionResponse;
        
        public ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1() {
        }
        
        public ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1(ProhibitResidentFromUnnecessaryMedicationsSelectionResponse ProhibitResidentFromUnnecessaryMedicationsSelectionResponse) {
            this.ProhibitResidentFromUnnecessaryMedicationsSelectionResponse = ProhibitResidentFromUnnecessaryMedicationsSelectionResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSurveyorRemovedTextforEventAndResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSurveyorRemovedTextforEventAndResidentRequest GetSurveyorRemovedTextforEventAndResidentRequest;
        
        public GetSurveyorRemovedTextforEventAndResidentRequest1() {
        }
        
        public GetSurveyorRemovedTextforEventAndResidentRequest1(GetSurveyorRemovedTextforEventAndResidentRequest GetSurveyorRemovedTextforEventAndResidentRequest) {
            this.GetSurveyorRemovedTextforEventAndResidentRequest = GetSurveyorRemovedTextforEventAndResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSurveyorRemovedTextforEventAndResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSurveyorRemovedTextforEventAndResidentResponse GetSurveyorRemovedTextforEventAndResidentResponse;
        
        public GetSurveyorRemovedTextforEventAndResidentResponse1() {
        }
        
        public GetSurveyorRemovedTextforEventAndResidentResponse1(GetSurveyorRemovedTextforEventAndResidentResponse GetSurveyorRemovedTextforEventAndResidentResponse) {
            this.GetSurveyorRemovedTextforEventAndResidentResponse = GetSurveyorRemovedTextforEventAndResidentResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentInterviewReasonsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentInterviewReasonsRequest SaveResidentInterviewReasonsRequest;
        
        public SaveResidentInterviewReasonsRequest1() {
        }
        
        public SaveResidentInterviewReasonsRequest1(SaveResidentInterviewReasonsRequest SaveResidentInterviewReasonsRequest) {
            this.SaveResidentInterviewReasonsRequest = SaveResidentInterviewReasonsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentInterviewReasonsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentInterviewReasonsResponse SaveResidentInterviewReasonsResponse;
        
        public SaveResidentInterviewReasonsResponse1() {
        }
        
        public SaveResidentInterviewReasonsResponse1(SaveResidentInterviewReasonsResponse SaveResidentInterviewReasonsResponse) {
            this.SaveResidentInterviewReasonsResponse = SaveResidentInterviewReasonsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveClosedRecordResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveClosedRecordResidentRequest SaveClosedRecordResidentRequest;
        
        public SaveClosedRecordResidentRequest1() {
        }
        
        public SaveClosedRecordResidentRequest1(SaveClosedRecordResidentRequest SaveClosedRecordResidentRequest) {
            this.SaveClosedRecordResidentRequest = SaveClosedRecordResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveClosedRecordResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveClosedRecordResidentResponse SaveClosedRecordResidentResponse;
        
        public SaveClosedRecordResidentResponse1() {
        }
        
        public SaveClosedRecordResidentResponse1(SaveClosedRecordResidentResponse SaveClosedRecordResidentResponse) {
            this.SaveClosedRecordResidentResponse = SaveClosedRecordResidentResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllIncClosedResidentsForEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetAllIncClosedResidentsForEventRequest GetAllIncClosedResidentsForEventRequest;
        
        public GetAllIncClosedResidentsForEventRequest1() {
        }
        
        public GetAllIncClosedResidentsForEventRequest1(GetAllIncClosedResidentsForEventRequest GetAllIncClosedResidentsForEventRequest) {
            this.GetAllIncClosedResidentsForEventRequest = GetAllIncClosedResidentsForEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetClosedRecordCandidatesForEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetClosedRecordCandidatesForEventRequest GetClosedRecordCandidatesForEventRequest;
        
        public GetClosedRecordCandidatesForEventRequest1() {
        }
        
        public GetClosedRecordCandidatesForEventRequest1(GetClosedRecordCandidatesForEventRequest GetClosedRecordCandidatesForEventRequest) {
            this.GetClosedRecordCandidatesForEventRequest = GetClosedRecordCandidatesForEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CopySampleDocRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public CopySampleDocRequest CopySampleDocRequest;
        
        public CopySampleDocRequest1() {
        }
        
        public CopySampleDocRequest1(CopySampleDocRequest CopySampleDocRequest) {
            this.CopySampleDocRequest = CopySampleDocRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CopySampleDocResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public CopySampleDocResponse CopySampleDocResponse;
        
        public CopySampleDocResponse1() {
        }
        
        public CopySampleDocResponse1(CopySampleDocResponse CopySampleDocResponse) {
            this.CopySampleDocResponse = CopySampleDocResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentSurveyorRemovedRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetResidentSurveyorRemovedRequest GetResidentSurveyorRemovedRequest;
        
        public GetResidentSurveyorRemovedRequest1() {
        }
        
        public GetResidentSurveyorRemovedRequest1(GetResidentSurveyorRemovedRequest GetResidentSurveyorRemovedRequest) {
            this.GetResidentSurveyorRemovedRequest = GetResidentSurveyorRemovedRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentSurveyorRemovedResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetResidentSurveyorRemovedResponse GetResidentSurveyorRemovedResponse;
        
        public GetResidentSurveyorRemovedResponse1() {
        }
        
        public GetResidentSurveyorRemovedResponse1(GetResidentSurveyorRemovedResponse GetResidentSurveyorRemovedResponse) {
            this.GetResidentSurveyorRemovedResponse = GetResidentSurveyorRemovedResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSampleCandidatesForEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSampleCandidatesForEventRequest GetSampleCandidatesForEventRequest;
        
        public GetSampleCandidatesForEventRequest1() {
        }
        
        public GetSampleCandidatesForEventRequest1(GetSampleCandidatesForEventRequest GetSampleCandidatesForEventRequest) {
            this.GetSampleCandidatesForEventRequest = GetSampleCandidatesForEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCareAreaResidentsForEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCareAreaResidentsForEventRequest GetCareAreaResidentsForEventRequest;
        
        public GetCareAreaResidentsForEventRequest1() {
        }
        
        public GetCareAreaResidentsForEventRequest1(GetCareAreaResidentsForEventRequest GetCareAreaResidentsForEventRequest) {
            this.GetCareAreaResidentsForEventRequest = GetCareAreaResidentsForEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCareAreaResidentsForEventResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCareAreaResidentsForEventResponse GetCareAreaResidentsForEventResponse;
        
        public GetCareAreaResidentsForEventResponse1() {
        }
        
        public GetCareAreaResidentsForEventResponse1(GetCareAreaResidentsForEventResponse GetCareAreaResidentsForEventResponse) {
            this.GetCareAreaResidentsForEventResponse = GetCareAreaResidentsForEventResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResetSurveyorSortsForEventIdAndSurveyorIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ResetSurveyorSortsForEventIdAndSurveyorIdRequest ResetSurveyorSortsForEventIdAndSurveyorIdRequest;
        
        public ResetSurveyorSortsForEventIdAndSurveyorIdRequest1() {
        }
        
        public ResetSurveyorSortsForEventIdAndSurveyorIdRequest1(ResetSurveyorSortsForEventIdAndSurveyorIdRequest ResetSurveyorSortsForEventIdAndSurveyorIdRequest) {
            this.ResetSurveyorSortsForEventIdAndSurveyorIdRequest = ResetSurveyorSortsForEventIdAndSurveyorIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResetSurveyorSortsForEventIdAndSurveyorIdResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ResetSurveyorSortsForEventIdAndSurveyorIdResponse ResetSurveyorSortsForEventIdAndSurveyorIdResponse;
        
        public ResetSurveyorSortsForEventIdAndSurveyorIdResponse1() {
        }
        
        public ResetSurveyorSortsForEventIdAndSurveyorIdResponse1(ResetSurveyorSortsForEventIdAndSurveyorIdResponse ResetSurveyorSortsForEventIdAndSurveyorIdResponse) {
            this.ResetSurveyorSortsForEventIdAndSurveyorIdResponse = ResetSurveyorSortsForEventIdAndSurveyorIdResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSpecificResidentCareAreaRemovedRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSpecificResidentCareAreaRemovedRequest GetSpecificResidentCareAreaRemovedRequest;
        
        public GetSpecificResidentCareAreaRemovedRequest1() {
        }
        
        public GetSpecificResidentCareAreaRemovedRequest1(GetSpecificResidentCareAreaRemovedRequest GetSpecificResidentCareAreaRemovedRequest) {
            this.GetSpecificResidentCareAreaRemovedRequest = GetSpecificResidentCareAreaRemovedRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSpecificResidentCareAreaRemovedResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSpecificResidentCareAreaRemovedResponse GetSpecificResidentCareAreaRemovedResponse;
        
        public GetSpecificResidentCareAreaRemovedResponse1() {
        }
        
        public GetSpecificResidentCareAreaRemovedResponse1(GetSpecificResidentCareAreaRemovedResponse GetSpecificResidentCareAreaRemovedResponse) {
            this.GetSpecificResidentCareAreaRemovedResponse = GetSpecificResidentCareAreaRemovedResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/resident")]
    public partial class GetSpecificResidentCareAreaRemovedResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfInitialPoolResidentsforEventAndStaffRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfInitialPoolResidentsforEventAndStaffRequest GetCountOfInitialPoolResidentsforEventAndStaffRequest;
        
        public GetCountOfInitialPoolResidentsforEventAndStaffRequest1() {
        }
        
        public GetCountOfInitialPoolResidentsforEventAndStaffRequest1(GetCountOfInitialPoolResidentsforEventAndStaffRequest GetCountOfInitialPoolResidentsforEventAndStaffRequest) {
            this.GetCountOfInitialPoolResidentsforEventAndStaffRequest = GetCountOfInitialPoolResidentsforEventAndStaffRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfInitialPoolResidentsforEventAndStaffResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfInitialPoolResidentsforEventAndStaffResponse GetCountOfInitialPoolResidentsforEventAndStaffResponse;
        
        public GetCountOfInitialPoolResidentsforEventAndStaffResponse1() {
        }
        
        public GetCountOfInitialPoolResidentsforEventAndStaffResponse1(GetCountOfInitialPoolResidentsforEventAndStaffResponse GetCountOfInitialPoolResidentsforEventAndStaffResponse) {
            this.GetCountOfInitialPoolResidentsforEventAndStaffResponse = GetCountOfInitialPoolResidentsforEventAndStaffResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentsForEventAndInvestigateSwitchRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetResidentsForEventAndInvestigateSwitchRequest GetResidentsForEventAndInvestigateSwitchRequest;
        
        public GetResidentsForEventAndInvestigateSwitchRequest1() {
        }
        
        public GetResidentsForEventAndInvestigateSwitchRequest1(GetResidentsForEventAndInvestigateSwitchRequest GetResidentsForEventAndInvestigateSwitchRequest) {
            this.GetResidentsForEventAndInvestigateSwitchRequest = GetResidentsForEventAndInvestigateSwitchRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentSurveyorRemovedRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentSurveyorRemovedRequest SaveResidentSurveyorRemovedRequest;
        
        public SaveResidentSurveyorRemovedRequest1() {
        }
        
        public SaveResidentSurveyorRemovedRequest1(SaveResidentSurveyorRemovedRequest SaveResidentSurveyorRemovedRequest) {
            this.SaveResidentSurveyorRemovedRequest = SaveResidentSurveyorRemovedRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentSurveyorRemovedResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentSurveyorRemovedResponse SaveResidentSurveyorRemovedResponse;
        
        public SaveResidentSurveyorRemovedResponse1() {
        }
        
        public SaveResidentSurveyorRemovedResponse1(SaveResidentSurveyorRemovedResponse SaveResidentSurveyorRemovedResponse) {
            this.SaveResidentSurveyorRemovedResponse = SaveResidentSurveyorRemovedResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFinalSampleForUnnecessaryMedicationsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetFinalSampleForUnnecessaryMedicationsRequest GetFinalSampleForUnnecessaryMedicationsRequest;
        
        public GetFinalSampleForUnnecessaryMedicationsRequest1() {
        }
        
        public GetFinalSampleForUnnecessaryMedicationsRequest1(GetFinalSampleForUnnecessaryMedicationsRequest GetFinalSampleForUnnecessaryMedicationsRequest) {
            this.GetFinalSampleForUnnecessaryMedicationsRequest = GetFinalSampleForUnnecessaryMedicationsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResetResidentSurveyorRemovedRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ResetResidentSurveyorRemovedRequest ResetResidentSurveyorRemovedRequest;
        
        public ResetResidentSurveyorRemovedRequest1() {
        }
        
        public ResetResidentSurveyorRemovedRequest1(ResetResidentSurveyorRemovedRequest ResetResidentSurveyorRemovedRequest) {
            this.ResetResidentSurveyorRemovedRequest = ResetResidentSurveyorRemovedRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResetResidentSurveyorRemovedResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ResetResidentSurveyorRemovedResponse ResetResidentSurveyorRemovedResponse;
        
        public ResetResidentSurveyorRemovedResponse1() {
        }
        
        public ResetResidentSurveyorRemovedResponse1(ResetResidentSurveyorRemovedResponse ResetResidentSurveyorRemovedResponse) {
            this.ResetResidentSurveyorRemovedResponse = ResetResidentSurveyorRemovedResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetInterviewDocumentsForAllResidentsByFacilityTaskRequest GetInterviewDocumentsForAllResidentsByFacilityTaskRequest;
        
        public GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1() {
        }
        
        public GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1(GetInterviewDocumentsForAllResidentsByFacilityTaskRequest GetInterviewDocumentsForAllResidentsByFacilityTaskRequest) {
            this.GetInterviewDocumentsForAllResidentsByFacilityTaskRequest = GetInterviewDocumentsForAllResidentsByFacilityTaskRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetInterviewDocumentsForAllResidentsByFacilityTaskResponse GetInterviewDocumentsForAllResidentsByFacilityTaskResponse;
        
        public GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1() {
        }
        
        public GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1(GetInterviewDocumentsForAllResidentsByFacilityTaskResponse GetInterviewDocumentsForAllResidentsByFacilityTaskResponse) {
            this.GetInterviewDocumentsForAllResidentsByFacilityTaskResponse = GetInterviewDocumentsForAllResidentsByFacilityTaskResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResidentsForEventAndAssignedSurveyorRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetResidentsForEventAndAssignedSurveyorRequest GetResidentsForEventAndAssignedSurveyorRequest;
        
        public GetResidentsForEventAndAssignedSurveyorRequest1() {
        }
        
        public GetResidentsForEventAndAssignedSurveyorRequest1(GetResidentsForEventAndAssignedSurveyorRequest GetResidentsForEventAndAssignedSurveyorRequest) {
            this.GetResidentsForEventAndAssignedSurveyorRequest = GetResidentsForEventAndAssignedSurveyorRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSampleMenuForEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetSampleMenuForEventRequest GetSampleMenuForEventRequest;
        
        public GetSampleMenuForEventRequest1() {
        }
        
        public GetSampleMenuForEventRequest1(GetSampleMenuForEventRequest GetSampleMenuForEventRequest) {
            this.GetSampleMenuForEventRequest = GetSampleMenuForEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest;
        
        public GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1() {
        }
        
        public GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1(GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest) {
            this.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest = GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse;
        
        public GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1() {
        }
        
        public GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1(GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse) {
            this.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse = GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResidentHasInitialPoolDataRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ResidentHasInitialPoolDataRequest ResidentHasInitialPoolDataRequest;
        
        public ResidentHasInitialPoolDataRequest1() {
        }
        
        public ResidentHasInitialPoolDataRequest1(ResidentHasInitialPoolDataRequest ResidentHasInitialPoolDataRequest) {
            this.ResidentHasInitialPoolDataRequest = ResidentHasInitialPoolDataRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResidentHasInitialPoolDataResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ResidentHasInitialPoolDataResponse ResidentHasInitialPoolDataResponse;
        
        public ResidentHasInitialPoolDataResponse1() {
        }
        
        public ResidentHasInitialPoolDataResponse1(ResidentHasInitialPoolDataResponse ResidentHasInitialPoolDataResponse) {
            this.ResidentHasInitialPoolDataResponse = ResidentHasInitialPoolDataResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResetResidentCareAreaRemovedRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ResetResidentCareAreaRemovedRequest ResetResidentCareAreaRemovedRequest;
        
        public ResetResidentCareAreaRemovedRequest1() {
        }
        
        public ResetResidentCareAreaRemovedRequest1(ResetResidentCareAreaRemovedRequest ResetResidentCareAreaRemovedRequest) {
            this.ResetResidentCareAreaRemovedRequest = ResetResidentCareAreaRemovedRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResetResidentCareAreaRemovedResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public ResetResidentCareAreaRemovedResponse ResetResidentCareAreaRemovedResponse;
        
        public ResetResidentCareAreaRemovedResponse1() {
        }
        
        public ResetResidentCareAreaRemovedResponse1(ResetResidentCareAreaRemovedResponse ResetResidentCareAreaRemovedResponse) {
            this.ResetResidentCareAreaRemovedResponse = ResetResidentCareAreaRemovedResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfNonOffsiteComplaintResidentsforEventRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfNonOffsiteComplaintResidentsforEventRequest GetCountOfNonOffsiteComplaintResidentsforEventRequest;
        
        public GetCountOfNonOffsiteComplaintResidentsforEventRequest1() {
        }
        
        public GetCountOfNonOffsiteComplaintResidentsforEventRequest1(GetCountOfNonOffsiteComplaintResidentsforEventRequest GetCountOfNonOffsiteComplaintResidentsforEventRequest) {
            this.GetCountOfNonOffsiteComplaintResidentsforEventRequest = GetCountOfNonOffsiteComplaintResidentsforEventRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCountOfNonOffsiteComplaintResidentsforEventResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public GetCountOfNonOffsiteComplaintResidentsforEventResponse GetCountOfNonOffsiteComplaintResidentsforEventResponse;
        
        public GetCountOfNonOffsiteComplaintResidentsforEventResponse1() {
        }
        
        public GetCountOfNonOffsiteComplaintResidentsforEventResponse1(GetCountOfNonOffsiteComplaintResidentsforEventResponse GetCountOfNonOffsiteComplaintResidentsforEventResponse) {
            this.GetCountOfNonOffsiteComplaintResidentsforEventResponse = GetCountOfNonOffsiteComplaintResidentsforEventResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentSurveyorSortsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentSurveyorSortsRequest SaveResidentSurveyorSortsRequest;
        
        public SaveResidentSurveyorSortsRequest1() {
        }
        
        public SaveResidentSurveyorSortsRequest1(SaveResidentSurveyorSortsRequest SaveResidentSurveyorSortsRequest) {
            this.SaveResidentSurveyorSortsRequest = SaveResidentSurveyorSortsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveResidentSurveyorSortsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/resident", Order=0)]
        public SaveResidentSurveyorSortsResponse SaveResidentSurveyorSortsResponse;
        
        public SaveResidentSurveyorSortsResponse1() {
        }
        
        public SaveResidentSurveyorSortsResponse1(SaveResidentSurveyorSortsResponse SaveResidentSurveyorSortsResponse) {
            this.SaveResidentSurveyorSortsResponse = SaveResidentSurveyorSortsResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.example/ws/resident", ConfigurationName="Bravilio.NH.ResidentServiceReference.ResidentPort")]
    public interface ResidentPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetCareAreaSampleCandidatesForEventResponse1 GetCareAreaSampleCandidatesForEvent(Bravilio.NH.ResidentServiceReference.GetCareAreaSampleCandidatesForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetCareAreaSampleCandidatesForEventResponse1> GetCareAreaSampleCandidatesForEventAsync(Bravilio.NH.ResidentServiceReference.GetCareAreaSampleCandidatesForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetSampleMenuItemResponse1 GetSampleMenuItem(Bravilio.NH.ResidentServiceReference.GetSampleMenuItemRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetSampleMenuItemResponse1> GetSampleMenuItemAsync(Bravilio.NH.ResidentServiceReference.GetSampleMenuItemRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.SaveResidentCareAreaRemovedResponse1 SaveResidentCareAreaRemoved(Bravilio.NH.ResidentServiceReference.SaveResidentCareAreaRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.SaveResidentCareAreaRemovedResponse1> SaveResidentCareAreaRemovedAsync(Bravilio.NH.ResidentServiceReference.SaveResidentCareAreaRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetROTbpSANgsResidentIdResponse1 GetROTbpSANgsResidentId(Bravilio.NH.ResidentServiceReference.GetROTbpSANgsResidentIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetROTbpSANgsResidentIdResponse1> GetROTbpSANgsResidentIdAsync(Bravilio.NH.ResidentServiceReference.GetROTbpSANgsResidentIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetFacilityResidentForEventResponse1 GetFacilityResidentForEvent(Bravilio.NH.ResidentServiceReference.GetFacilityResidentForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetFacilityResidentForEventResponse1> GetFacilityResidentForEventAsync(Bravilio.NH.ResidentServiceReference.GetFacilityResidentForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetCountOfResidentsforEventandInvestigateSwitchResponse1 GetCountOfResidentsforEventandInvestigateSwitch(Bravilio.NH.ResidentServiceReference.GetCountOfResidentsforEventandInvestigateSwitchRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetCountOfResidentsforEventandInvestigateSwitchResponse1> GetCountOfResidentsforEventandInvestigateSwitchAsync(Bravilio.NH.ResidentServiceReference.GetCountOfResidentsforEventandInvestigateSwitchRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetCountOfOffsiteComplaintResidentsforEventResponse1 GetCountOfOffsiteComplaintResidentsforEvent(Bravilio.NH.ResidentServiceReference.GetCountOfOffsiteComplaintResidentsforEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetCountOfOffsiteComplaintResidentsforEventResponse1> GetCountOfOffsiteComplaintResidentsforEventAsync(Bravilio.NH.ResidentServiceReference.GetCountOfOffsiteComplaintResidentsforEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.CalculateUnnecessaryMedicationsResponse1 CalculateUnnecessaryMedications(Bravilio.NH.ResidentServiceReference.CalculateUnnecessaryMedicationsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.CalculateUnnecessaryMedicationsResponse1> CalculateUnnecessaryMedicationsAsync(Bravilio.NH.ResidentServiceReference.CalculateUnnecessaryMedicationsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.DeleteResidentResponse1 DeleteResident(Bravilio.NH.ResidentServiceReference.DeleteResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.DeleteResidentResponse1> DeleteResidentAsync(Bravilio.NH.ResidentServiceReference.DeleteResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetRoCompIPScreeningCriteriaForResidentAndEventResponse1 GetRoCompIPScreeningCriteriaForResidentAndEvent(Bravilio.NH.ResidentServiceReference.GetRoCompIPScreeningCriteriaForResidentAndEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetRoCompIPScreeningCriteriaForResidentAndEventResponse1> GetRoCompIPScreeningCriteriaForResidentAndEventAsync(Bravilio.NH.ResidentServiceReference.GetRoCompIPScreeningCriteriaForResidentAndEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1 GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorId(Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdResponse1> GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdAsync(Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForResidentByCareAreaIdAndOptionalSurveyorIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetSpecificResidentSurveyorRemovedResponse1 GetSpecificResidentSurveyorRemoved(Bravilio.NH.ResidentServiceReference.GetSpecificResidentSurveyorRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetSpecificResidentSurveyorRemovedResponse1> GetSpecificResidentSurveyorRemovedAsync(Bravilio.NH.ResidentServiceReference.GetSpecificResidentSurveyorRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.ClearIntakeResidentIdResponse1 ClearIntakeResidentId(Bravilio.NH.ResidentServiceReference.ClearIntakeResidentIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.ClearIntakeResidentIdResponse1> ClearIntakeResidentIdAsync(Bravilio.NH.ResidentServiceReference.ClearIntakeResidentIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.SaveResidentResponse1 SaveResident(Bravilio.NH.ResidentServiceReference.SaveResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.SaveResidentResponse1> SaveResidentAsync(Bravilio.NH.ResidentServiceReference.SaveResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetAreasNeededByEventIdResponse1 GetAreasNeededByEventId(Bravilio.NH.ResidentServiceReference.GetAreasNeededByEventIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetAreasNeededByEventIdResponse1> GetAreasNeededByEventIdAsync(Bravilio.NH.ResidentServiceReference.GetAreasNeededByEventIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetSampleMenuMapItemsResponse GetSampleMenuMapItems(Bravilio.NH.ResidentServiceReference.GetSampleMenuMapItemsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetSampleMenuMapItemsResponse> GetSampleMenuMapItemsAsync(Bravilio.NH.ResidentServiceReference.GetSampleMenuMapItemsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetResidentsForEventResponse GetResidentsForEvent(Bravilio.NH.ResidentServiceReference.GetResidentsForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetResidentsForEventResponse> GetResidentsForEventAsync(Bravilio.NH.ResidentServiceReference.GetResidentsForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.AllowResidentInUnnecessaryMedicationsSelectionResponse1 AllowResidentInUnnecessaryMedicationsSelection(Bravilio.NH.ResidentServiceReference.AllowResidentInUnnecessaryMedicationsSelectionRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.AllowResidentInUnnecessaryMedicationsSelectionResponse1> AllowResidentInUnnecessaryMedicationsSelectionAsync(Bravilio.NH.ResidentServiceReference.AllowResidentInUnnecessaryMedicationsSelectionRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndInterviewReasonsResponse GetResidentsForEventAndInterviewReasons(Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndInterviewReasonsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndInterviewReasonsResponse> GetResidentsForEventAndInterviewReasonsAsync(Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndInterviewReasonsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.MoveInterviewsAndSurveysToNewResidentResponse1 MoveInterviewsAndSurveysToNewResident(Bravilio.NH.ResidentServiceReference.MoveInterviewsAndSurveysToNewResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.MoveInterviewsAndSurveysToNewResidentResponse1> MoveInterviewsAndSurveysToNewResidentAsync(Bravilio.NH.ResidentServiceReference.MoveInterviewsAndSurveysToNewResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetResidentResponse1 GetResident(Bravilio.NH.ResidentServiceReference.GetResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetResidentResponse1> GetResidentAsync(Bravilio.NH.ResidentServiceReference.GetResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetCountOfInitialPoolResidentsforEventResponse1 GetCountOfInitialPoolResidentsforEvent(Bravilio.NH.ResidentServiceReference.GetCountOfInitialPoolResidentsforEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetCountOfInitialPoolResidentsforEventResponse1> GetCountOfInitialPoolResidentsforEventAsync(Bravilio.NH.ResidentServiceReference.GetCountOfInitialPoolResidentsforEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.SaveInterviewResponseResponse1 SaveInterviewResponse(Bravilio.NH.ResidentServiceReference.SaveInterviewResponseRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.SaveInterviewResponseResponse1> SaveInterviewResponseAsync(Bravilio.NH.ResidentServiceReference.SaveInterviewResponseRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1 ProhibitResidentFromUnnecessaryMedicationsSelection(Bravilio.NH.ResidentServiceReference.ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.ProhibitResidentFromUnnecessaryMedicationsSelectionResponse1> ProhibitResidentFromUnnecessaryMedicationsSelectionAsync(Bravilio.NH.ResidentServiceReference.ProhibitResidentFromUnnecessaryMedicationsSelectionRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetSurveyorRemovedTextforEventAndResidentResponse1 GetSurveyorRemovedTextforEventAndResident(Bravilio.NH.ResidentServiceReference.GetSurveyorRemovedTextforEventAndResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetSurveyorRemovedTextforEventAndResidentResponse1> GetSurveyorRemovedTextforEventAndResidentAsync(Bravilio.NH.ResidentServiceReference.GetSurveyorRemovedTextforEventAndResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.SaveResidentInterviewReasonsResponse1 SaveResidentInterviewReasons(Bravilio.NH.ResidentServiceReference.SaveResidentInterviewReasonsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.SaveResidentInterviewReasonsResponse1> SaveResidentInterviewReasonsAsync(Bravilio.NH.ResidentServiceReference.SaveResidentInterviewReasonsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.SaveClosedRecordResidentResponse1 SaveClosedRecordResident(Bravilio.NH.ResidentServiceReference.SaveClosedRecordResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.SaveClosedRecordResidentResponse1> SaveClosedRecordResidentAsync(Bravilio.NH.ResidentServiceReference.SaveClosedRecordResidentRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetAllIncClosedResidentsForEventResponse GetAllIncClosedResidentsForEvent(Bravilio.NH.ResidentServiceReference.GetAllIncClosedResidentsForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetAllIncClosedResidentsForEventResponse> GetAllIncClosedResidentsForEventAsync(Bravilio.NH.ResidentServiceReference.GetAllIncClosedResidentsForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetClosedRecordCandidatesForEventResponse GetClosedRecordCandidatesForEvent(Bravilio.NH.ResidentServiceReference.GetClosedRecordCandidatesForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetClosedRecordCandidatesForEventResponse> GetClosedRecordCandidatesForEventAsync(Bravilio.NH.ResidentServiceReference.GetClosedRecordCandidatesForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.CopySampleDocResponse1 CopySampleDoc(Bravilio.NH.ResidentServiceReference.CopySampleDocRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.CopySampleDocResponse1> CopySampleDocAsync(Bravilio.NH.ResidentServiceReference.CopySampleDocRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetResidentSurveyorRemovedResponse1 GetResidentSurveyorRemoved(Bravilio.NH.ResidentServiceReference.GetResidentSurveyorRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetResidentSurveyorRemovedResponse1> GetResidentSurveyorRemovedAsync(Bravilio.NH.ResidentServiceReference.GetResidentSurveyorRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetSampleCandidatesForEventResponse GetSampleCandidatesForEvent(Bravilio.NH.ResidentServiceReference.GetSampleCandidatesForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetSampleCandidatesForEventResponse> GetSampleCandidatesForEventAsync(Bravilio.NH.ResidentServiceReference.GetSampleCandidatesForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetCareAreaResidentsForEventResponse1 GetCareAreaResidentsForEvent(Bravilio.NH.ResidentServiceReference.GetCareAreaResidentsForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetCareAreaResidentsForEventResponse1> GetCareAreaResidentsForEventAsync(Bravilio.NH.ResidentServiceReference.GetCareAreaResidentsForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.ResetSurveyorSortsForEventIdAndSurveyorIdResponse1 ResetSurveyorSortsForEventIdAndSurveyorId(Bravilio.NH.ResidentServiceReference.ResetSurveyorSortsForEventIdAndSurveyorIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.ResetSurveyorSortsForEventIdAndSurveyorIdResponse1> ResetSurveyorSortsForEventIdAndSurveyorIdAsync(Bravilio.NH.ResidentServiceReference.ResetSurveyorSortsForEventIdAndSurveyorIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetSpecificResidentCareAreaRemovedResponse1 GetSpecificResidentCareAreaRemoved(Bravilio.NH.ResidentServiceReference.GetSpecificResidentCareAreaRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetSpecificResidentCareAreaRemovedResponse1> GetSpecificResidentCareAreaRemovedAsync(Bravilio.NH.ResidentServiceReference.GetSpecificResidentCareAreaRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetCountOfInitialPoolResidentsforEventAndStaffResponse1 GetCountOfInitialPoolResidentsforEventAndStaff(Bravilio.NH.ResidentServiceReference.GetCountOfInitialPoolResidentsforEventAndStaffRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetCountOfInitialPoolResidentsforEventAndStaffResponse1> GetCountOfInitialPoolResidentsforEventAndStaffAsync(Bravilio.NH.ResidentServiceReference.GetCountOfInitialPoolResidentsforEventAndStaffRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndInvestigateSwitchResponse GetResidentsForEventAndInvestigateSwitch(Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndInvestigateSwitchRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndInvestigateSwitchResponse> GetResidentsForEventAndInvestigateSwitchAsync(Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndInvestigateSwitchRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.SaveResidentSurveyorRemovedResponse1 SaveResidentSurveyorRemoved(Bravilio.NH.ResidentServiceReference.SaveResidentSurveyorRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.SaveResidentSurveyorRemovedResponse1> SaveResidentSurveyorRemovedAsync(Bravilio.NH.ResidentServiceReference.SaveResidentSurveyorRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetFinalSampleForUnnecessaryMedicationsResponse GetFinalSampleForUnnecessaryMedications(Bravilio.NH.ResidentServiceReference.GetFinalSampleForUnnecessaryMedicationsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetFinalSampleForUnnecessaryMedicationsResponse> GetFinalSampleForUnnecessaryMedicationsAsync(Bravilio.NH.ResidentServiceReference.GetFinalSampleForUnnecessaryMedicationsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.ResetResidentSurveyorRemovedResponse1 ResetResidentSurveyorRemoved(Bravilio.NH.ResidentServiceReference.ResetResidentSurveyorRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.ResetResidentSurveyorRemovedResponse1> ResetResidentSurveyorRemovedAsync(Bravilio.NH.ResidentServiceReference.ResetResidentSurveyorRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1 GetInterviewDocumentsForAllResidentsByFacilityTask(Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForAllResidentsByFacilityTaskResponse1> GetInterviewDocumentsForAllResidentsByFacilityTaskAsync(Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForAllResidentsByFacilityTaskRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndAssignedSurveyorResponse GetResidentsForEventAndAssignedSurveyor(Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndAssignedSurveyorRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndAssignedSurveyorResponse> GetResidentsForEventAndAssignedSurveyorAsync(Bravilio.NH.ResidentServiceReference.GetResidentsForEventAndAssignedSurveyorRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetSampleMenuForEventResponse GetSampleMenuForEvent(Bravilio.NH.ResidentServiceReference.GetSampleMenuForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetSampleMenuForEventResponse> GetSampleMenuForEventAsync(Bravilio.NH.ResidentServiceReference.GetSampleMenuForEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1 GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorId(Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdResponse1> GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdAsync(Bravilio.NH.ResidentServiceReference.GetInterviewDocumentsForResidentByFacilityTaskAndOptionalSurveyorIdRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.ResidentHasInitialPoolDataResponse1 ResidentHasInitialPoolData(Bravilio.NH.ResidentServiceReference.ResidentHasInitialPoolDataRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.ResidentHasInitialPoolDataResponse1> ResidentHasInitialPoolDataAsync(Bravilio.NH.ResidentServiceReference.ResidentHasInitialPoolDataRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.ResetResidentCareAreaRemovedResponse1 ResetResidentCareAreaRemoved(Bravilio.NH.ResidentServiceReference.ResetResidentCareAreaRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.ResetResidentCareAreaRemovedResponse1> ResetResidentCareAreaRemovedAsync(Bravilio.NH.ResidentServiceReference.ResetResidentCareAreaRemovedRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.GetCountOfNonOffsiteComplaintResidentsforEventResponse1 GetCountOfNonOffsiteComplaintResidentsforEvent(Bravilio.NH.ResidentServiceReference.GetCountOfNonOffsiteComplaintResidentsforEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.GetCountOfNonOffsiteComplaintResidentsforEventResponse1> GetCountOfNonOffsiteComplaintResidentsforEventAsync(Bravilio.NH.ResidentServiceReference.GetCountOfNonOffsiteComplaintResidentsforEventRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.ResidentServiceReference.SaveResidentSurveyorSortsResponse1 SaveResidentSurveyorSorts(Bravilio.NH.ResidentServiceReference.SaveResidentSurveyorSortsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.ResidentServiceReference.SaveResidentSurveyorSortsResponse1> SaveResidentSurveyorSortsAsync(Bravilio.NH.ResidentServiceReference.SaveResidentSurveyorSortsRequest1 request);
    }
}
