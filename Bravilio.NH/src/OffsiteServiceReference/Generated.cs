namespace Bravilio.NH.OffsiteServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.surveyvendor.example/ws/offsite", ConfigurationName="Bravilio.NH.OffsiteServiceReference.OffsitePort")]
    public partial interface OffsitePort {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class OffsitePortClient : System.ServiceModel.ClientBase<Bravilio.NH.OffsiteServiceReference.OffsitePort>, Bravilio.NH.OffsiteServiceReference.OffsitePort {
        
        public OffsitePortClient() {
        }
        
        public OffsitePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OffsitePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OffsitePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OffsitePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    }
}
