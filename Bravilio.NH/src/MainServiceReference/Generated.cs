namespace Bravilio.NH.MainServiceReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResourcesMenuRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/main", Order=0)]
        public GetResourcesMenuRequest GetResourcesMenuRequest;
        
        public GetResourcesMenuRequest1() {
        }
        
        public GetResourcesMenuRequest1(GetResourcesMenuRequest GetResourcesMenuRequest) {
            this.GetResourcesMenuRequest = GetResourcesMenuRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetResourcesMenuResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/main", Order=0)]
        public GetResourcesMenuResponse GetResourcesMenuResponse;
        
        public GetResourcesMenuResponse1() {
        }
        
        public GetResourcesMenuResponse1(GetResourcesMenuResponse GetResourcesMenuResponse) {
            this.GetResourcesMenuResponse = GetResourcesMenuResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.example/ws/main", ConfigurationName="Bravilio.NH.MainServiceReference.MainPort")]
    public interface MainPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.MainServiceReference.GetResourcesMenuResponse1 GetResourcesMenu(Bravilio.NH.MainServiceReference.GetResourcesMenuRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.MainServiceReference.GetResourcesMenuResponse1> GetResourcesMenuAsync(Bravilio.NH.MainServiceReference.GetResourcesMenuRequest1 request);
    }
}
