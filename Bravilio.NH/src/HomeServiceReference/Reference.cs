namespace Bravilio.NH.HomeServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/home")]
    public class CalculateCompletionStatusesRequest {
        
        private string eventIdField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/home")]
    public class CalculateCompletionStatusesResponse {
        
        private bool successField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/home")]
    public class PingResponse {
        
        private bool successField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/home")]
    public class ShutdownRequest {
        
        private string messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/home")]
    public class ShutdownResponse {
        
        private bool successField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
    public class HomePortClient : System.ServiceModel.ClientBase<Bravilio.NH.HomeServiceReference.HomePort>, Bravilio.NH.HomeServiceReference.HomePort {
        
        public HomePortClient() {
        }
        
        public HomePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HomePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HomePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HomePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesResponse1 Bravilio.NH.HomeServiceReference.HomePort.CalculateCompletionStatuses(Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest1 request) {
            return base.Channel.CalculateCompletionStatuses(request);
        }
        
        public Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesResponse CalculateCompletionStatuses(Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest CalculateCompletionStatusesRequest) {
            Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest1 inValue = new Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest1();
            inValue.CalculateCompletionStatusesRequest = CalculateCompletionStatusesRequest;
            Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesResponse1 retVal = ((Bravilio.NH.HomeServiceReference.HomePort)(this)).CalculateCompletionStatuses(inValue);
            return retVal.CalculateCompletionStatusesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesResponse1> Bravilio.NH.HomeServiceReference.HomePort.CalculateCompletionStatusesAsync(Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest1 request) {
            return base.Channel.CalculateCompletionStatusesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesResponse1> CalculateCompletionStatusesAsync(Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest CalculateCompletionStatusesRequest) {
            Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest1 inValue = new Bravilio.NH.HomeServiceReference.CalculateCompletionStatusesRequest1();
            inValue.CalculateCompletionStatusesRequest = CalculateCompletionStatusesRequest;
            return ((Bravilio.NH.HomeServiceReference.HomePort)(this)).CalculateCompletionStatusesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.HomeServiceReference.PingResponse1 Bravilio.NH.HomeServiceReference.HomePort.Ping(Bravilio.NH.HomeServiceReference.PingRequest1 request) {
            return base.Channel.Ping(request);
        }
        
        public Bravilio.NH.HomeServiceReference.PingResponse Ping(Bravilio.NH.HomeServiceReference.PingRequest PingRequest) {
            Bravilio.NH.HomeServiceReference.PingRequest1 inValue = new Bravilio.NH.HomeServiceReference.PingRequest1();
            inValue.PingRequest = PingRequest;
            Bravilio.NH.HomeServiceReference.PingResponse1 retVal = ((Bravilio.NH.HomeServiceReference.HomePort)(this)).Ping(inValue);
            return retVal.PingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.PingResponse1> Bravilio.NH.HomeServiceReference.HomePort.PingAsync(Bravilio.NH.HomeServiceReference.PingRequest1 request) {
            return base.Channel.PingAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.PingResponse1> PingAsync(Bravilio.NH.HomeServiceReference.PingRequest PingRequest) {
            Bravilio.NH.HomeServiceReference.PingRequest1 inValue = new Bravilio.NH.HomeServiceReference.PingRequest1();
            inValue.PingRequest = PingRequest;
            return ((Bravilio.NH.HomeServiceReference.HomePort)(this)).PingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.HomeServiceReference.ShutdownResponse1 Bravilio.NH.HomeServiceReference.HomePort.Shutdown(Bravilio.NH.HomeServiceReference.ShutdownRequest1 request) {
            return base.Channel.Shutdown(request);
        }
        
        public Bravilio.NH.HomeServiceReference.ShutdownResponse Shutdown(Bravilio.NH.HomeServiceReference.ShutdownRequest ShutdownRequest) {
            Bravilio.NH.HomeServiceReference.ShutdownRequest1 inValue = new Bravilio.NH.HomeServiceReference.ShutdownRequest1();
            inValue.ShutdownRequest = ShutdownRequest;
            Bravilio.NH.HomeServiceReference.ShutdownResponse1 retVal = ((Bravilio.NH.HomeServiceReference.HomePort)(this)).Shutdown(inValue);
            return retVal.ShutdownResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.ShutdownResponse1> Bravilio.NH.HomeServiceReference.HomePort.ShutdownAsync(Bravilio.NH.HomeServiceReference.ShutdownRequest1 request) {
            return base.Channel.ShutdownAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.HomeServiceReference.ShutdownResponse1> ShutdownAsync(Bravilio.NH.HomeServiceReference.ShutdownRequest ShutdownRequest) {
            Bravilio.NH.HomeServiceReference.ShutdownRequest1 inValue = new Bravilio.NH.HomeServiceReference.ShutdownRequest1();
            inValue.ShutdownRequest = ShutdownRequest;
            return ((Bravilio.NH.HomeServiceReference.HomePort)(this)).ShutdownAsync(inValue);
        }
    }
}
