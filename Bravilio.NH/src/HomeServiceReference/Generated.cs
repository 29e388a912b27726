namespace Bravilio.NH.HomeServiceReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CalculateCompletionStatusesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/home", Order=0)]
        public CalculateCompletionStatusesRequest CalculateCompletionStatusesRequest;
        
        public CalculateCompletionStatusesRequest1() {
        }
        
        public CalculateCompletionStatusesRequest1(CalculateCompletionStatusesRequest CalculateCompletionStatusesRequest) {
            this.CalculateCompletionStatusesRequest = CalculateCompletionStatusesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CalculateCompletionStatusesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/home", Order=0)]
        public CalculateCompletionStatusesResponse CalculateCompletionStatusesResponse;
        
        public CalculateCompletionStatusesResponse1() {
        }
        
        public CalculateCompletionStatusesResponse1(CalculateCompletionStatusesResponse CalculateCompletionStatusesResponse) {
            this.CalculateCompletionStatusesResponse = CalculateCompletionStatusesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PingRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/home", Order=0)]
        public PingRequest PingRequest;
        
        public PingRequest1() {
        }
        
        public PingRequest1(PingRequest PingRequest) {
            this.PingRequest = PingRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/home", Order=0)]
        public PingResponse PingResponse;
        
        public PingResponse1() {
        }
        
        public PingResponse1(PingResponse PingResponse) {
            this.PingResponse = PingResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://survey.example/ws/home")]
    public partial class PingRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ShutdownRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/home", Order=0)]
        public ShutdownRequest ShutdownRequest;
        
        public ShutdownRequest1() {
        }
        
        public ShutdownRequest1(ShutdownRequest ShutdownRequest) {
            this.ShutdownRequest = ShutdownRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ShutdownResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://survey.example/ws/home", Order=0)]
        public ShutdownResponse ShutdownResponse;
        
        public ShutdownResponse1() {
        }
        
        public ShutdownResponse1(ShutdownResponse ShutdownResponse) {
            this.ShutdownResponse = ShutdownResponse;
        }
    }
}
