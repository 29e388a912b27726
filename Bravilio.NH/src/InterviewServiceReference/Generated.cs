namespace Bravilio.NH.InterviewServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://survey.example/ws/interview")]
    public partial class Resident {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddCustomCareAreaProbeRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public AddCustomCareAreaProbeRequest AddCustomCareAreaProbeRequest;
        
        public AddCustomCareAreaProbeRequest1() {
        }
        
        public AddCustomCareAreaProbeRequest1(AddCustomCareAreaProbeRequest AddCustomCareAreaProbeRequest) {
            this.AddCustomCareAreaProbeRequest = AddCustomCareAreaProbeRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddCustomCareAreaProbeResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public AddCustomCareAreaProbeResponse AddCustomCareAreaProbeResponse;
        
        public AddCustomCareAreaProbeResponse1() {
        }
        
        public AddCustomCareAreaProbeResponse1(AddCustomCareAreaProbeResponse AddCustomCareAreaProbeResponse) {
            this.AddCustomCareAreaProbeResponse = AddCustomCareAreaProbeResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class AddCustomCareAreaProbeResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetIsComplaintForEventResidentAndCareAreaRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public GetIsComplaintForEventResidentAndCareAreaRequest GetIsComplaintForEventResidentAndCareAreaRequest;
        
        public GetIsComplaintForEventResidentAndCareAreaRequest1() {
        }
        
        public GetIsComplaintForEventResidentAndCareAreaRequest1(GetIsComplaintForEventResidentAndCareAreaRequest GetIsComplaintForEventResidentAndCareAreaRequest) {
            this.GetIsComplaintForEventResidentAndCareAreaRequest = GetIsComplaintForEventResidentAndCareAreaRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetIsComplaintForEventResidentAndCareAreaResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public GetIsComplaintForEventResidentAndCareAreaResponse GetIsComplaintForEventResidentAndCareAreaResponse;
        
        public GetIsComplaintForEventResidentAndCareAreaResponse1() {
        }
        
        public GetIsComplaintForEventResidentAndCareAreaResponse1(GetIsComplaintForEventResidentAndCareAreaResponse GetIsComplaintForEventResidentAndCareAreaResponse) {
            this.GetIsComplaintForEventResidentAndCareAreaResponse = GetIsComplaintForEventResidentAndCareAreaResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class GetIsComplaintForEventResidentAndCareAreaRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class GetIsComplaintForEventResidentAndCareAreaResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllCareAreasRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public GetAllCareAreasRequest GetAllCareAreasRequest;
        
        public GetAllCareAreasRequest1() {
        }
        
        public GetAllCareAreasRequest1(GetAllCareAreasRequest GetAllCareAreasRequest) {
            this.GetAllCareAreasRequest = GetAllCareAreasRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllCareAreasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllCareAreasResponse", Order=0)]
        public CareArea[] GetAllCareAreasResponse1;
        
        public GetAllCareAreasResponse() {
        }
        
        public GetAllCareAreasResponse(CareArea[] GetAllCareAreasResponse1) {
            this.GetAllCareAreasResponse1 = GetAllCareAreasResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class GetAllCareAreasRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInterviewDocRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public SaveInterviewDocRequest SaveInterviewDocRequest;
        
        public SaveInterviewDocRequest1() {
        }
        
        public SaveInterviewDocRequest1(SaveInterviewDocRequest SaveInterviewDocRequest) {
            this.SaveInterviewDocRequest = SaveInterviewDocRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInterviewDocResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public SaveInterviewDocResponse SaveInterviewDocResponse;
        
        public SaveInterviewDocResponse1() {
        }
        
        public SaveInterviewDocResponse1(SaveInterviewDocResponse SaveInterviewDocResponse) {
            this.SaveInterviewDocResponse = SaveInterviewDocResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class SaveInterviewDocRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class SaveInterviewDocResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CountAllResponsesForResidentRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public CountAllResponsesForResidentRequest CountAllResponsesForResidentRequest;
        
        public CountAllResponsesForResidentRequest1() {
        }
        
        public CountAllResponsesForResidentRequest1(CountAllResponsesForResidentRequest CountAllResponsesForResidentRequest) {
            this.CountAllResponsesForResidentRequest = CountAllResponsesForResidentRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CountAllResponsesForResidentResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public CountAllResponsesForResidentResponse CountAllResponsesForResidentResponse;
        
        public CountAllResponsesForResidentResponse1() {
        }
        
        public CountAllResponsesForResidentResponse1(CountAllResponsesForResidentResponse CountAllResponsesForResidentResponse) {
            this.CountAllResponsesForResidentResponse = CountAllResponsesForResidentResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class CountAllResponsesForResidentRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class CountAllResponsesForResidentResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefreshCacheRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public RefreshCacheRequest RefreshCacheRequest;
        
        public RefreshCacheRequest1() {
        }
        
        public RefreshCacheRequest1(RefreshCacheRequest RefreshCacheRequest) {
            this.RefreshCacheRequest = RefreshCacheRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefreshCacheResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public RefreshCacheResponse RefreshCacheResponse;
        
        public RefreshCacheResponse1() {
        }
        
        public RefreshCacheResponse1(RefreshCacheResponse RefreshCacheResponse) {
            this.RefreshCacheResponse = RefreshCacheResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class RefreshCacheRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class RefreshCacheResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemoveCustomCareAreaProbeRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public RemoveCustomCareAreaProbeRequest RemoveCustomCareAreaProbeRequest;
        
        public RemoveCustomCareAreaProbeRequest1() {
        }
        
        public RemoveCustomCareAreaProbeRequest1(RemoveCustomCareAreaProbeRequest RemoveCustomCareAreaProbeRequest) {
            this.RemoveCustomCareAreaProbeRequest = RemoveCustomCareAreaProbeRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RemoveCustomCareAreaProbeResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public RemoveCustomCareAreaProbeResponse RemoveCustomCareAreaProbeResponse;
        
        public RemoveCustomCareAreaProbeResponse1() {
        }
        
        public RemoveCustomCareAreaProbeResponse1(RemoveCustomCareAreaProbeResponse RemoveCustomCareAreaProbeResponse) {
            this.RemoveCustomCareAreaProbeResponse = RemoveCustomCareAreaProbeResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class RemoveCustomCareAreaProbeRequest {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/interview")]
    public partial class RemoveCustomCareAreaProbeResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllCareAreaProbesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public GetAllCareAreaProbesRequest GetAllCareAreaProbesRequest;
        
        public GetAllCareAreaProbesRequest1() {
        }
        
        public GetAllCareAreaProbesRequest1(GetAllCareAreaProbesRequest GetAllCareAreaProbesRequest) {
            this.GetAllCareAreaProbesRequest = GetAllCareAreaProbesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAllCareAreaProbesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAllCareAreaProbesResponse", Order=0)]
        public CareAreaProbe[] GetAllCareAreaProbesResponse1;
        
        public GetAllCareAreaProbesResponse() {
        }
        
        public GetAllCareAreaProbesResponse(CareAreaProbe[] GetAllCareAreaProbesResponse1) {
            this.GetAllCareAreaProbesResponse1 = GetAllCareAreaProbesResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveInterviewResponseRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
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
    public partial class SaveROCompareResponseRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public SaveROCompareResponseRequest SaveROCompareResponseRequest;
        
        public SaveROCompareResponseRequest1() {
        }
        
        public SaveROCompareResponseRequest1(SaveROCompareResponseRequest SaveROCompareResponseRequest) {
            this.SaveROCompareResponseRequest = SaveROCompareResponseRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveROCompareResponseResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public SaveROCompareResponseResponse SaveROCompareResponseResponse;
        
        public SaveROCompareResponseResponse1() {
        }
        
        public SaveROCompareResponseResponse1(SaveROCompareResponseResponse SaveROCompareResponseResponse) {
            this.SaveROCompareResponseResponse = SaveROCompareResponseResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterviewDataForEventResidentUserAndInterviewModeRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public GetInterviewDataForEventResidentUserAndInterviewModeRequest GetInterviewDataForEventResidentUserAndInterviewModeRequest;
        
        public GetInterviewDataForEventResidentUserAndInterviewModeRequest1() {
        }
        
        public GetInterviewDataForEventResidentUserAndInterviewModeRequest1(GetInterviewDataForEventResidentUserAndInterviewModeRequest GetInterviewDataForEventResidentUserAndInterviewModeRequest) {
            this.GetInterviewDataForEventResidentUserAndInterviewModeRequest = GetInterviewDataForEventResidentUserAndInterviewModeRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInterviewDataForEventResidentUserAndInterviewModeResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/interview", Order=0)]
        public GetInterviewDataForEventResidentUserAndInterviewModeResponse GetInterviewDataForEventResidentUserAndInterviewModeResponse;
        
        public GetInterviewDataForEventResidentUserAndInterviewModeResponse1() {
        }
        
        public GetInterviewDataForEventResidentUserAndInterviewModeResponse1(GetInterviewDataForEventResidentUserAndInterviewModeResponse GetInterviewDataForEventResidentUserAndInterviewModeResponse) {
            this.GetInterviewDataForEventResidentUserAndInterviewModeResponse = GetInterviewDataForEventResidentUserAndInterviewModeResponse;
        }
    }
}
