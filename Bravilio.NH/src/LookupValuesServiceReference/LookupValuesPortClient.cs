namespace Bravilio.NH.LookupValuesServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LookupValuesPortClient : System.ServiceModel.ClientBase<LookupValuesPort>, LookupValuesPort {
        
        public LookupValuesPortClient() {
        }
        
        public LookupValuesPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LookupValuesPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LookupValuesPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LookupValuesPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnResponse Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.GetLookupValuesForTableAndColumn(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest1 request) {
            return base.Channel.GetLookupValuesForTableAndColumn(request);
        }
        
        public Bravilio.NH.LookupValuesServiceReference.LookupValue[] GetLookupValuesForTableAndColumn(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest GetLookupValuesForTableAndColumnRequest) {
            Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest1();
            inValue.GetLookupValuesForTableAndColumnRequest = GetLookupValuesForTableAndColumnRequest;
            Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnResponse retVal = ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).GetLookupValuesForTableAndColumn(inValue);
            return retVal.GetLookupValuesForTableAndColumnResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnResponse> Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.GetLookupValuesForTableAndColumnAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest1 request) {
            return base.Channel.GetLookupValuesForTableAndColumnAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnResponse> GetLookupValuesForTableAndColumnAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest GetLookupValuesForTableAndColumnRequest) {
            Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest1();
            inValue.GetLookupValuesForTableAndColumnRequest = GetLookupValuesForTableAndColumnRequest;
            return ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).GetLookupValuesForTableAndColumnAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.LookupValuesServiceReference.ShutdownResponse1 Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.Shutdown(Bravilio.NH.LookupValuesServiceReference.ShutdownRequest1 request) {
            return base.Channel.Shutdown(request);
        }
        
        public Bravilio.NH.LookupValuesServiceReference.ShutdownResponse Shutdown(Bravilio.NH.LookupValuesServiceReference.ShutdownRequest ShutdownRequest) {
            Bravilio.NH.LookupValuesServiceReference.ShutdownRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.ShutdownRequest1();
            inValue.ShutdownRequest = ShutdownRequest;
            Bravilio.NH.LookupValuesServiceReference.ShutdownResponse1 retVal = ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).Shutdown(inValue);
            return retVal.ShutdownResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.ShutdownResponse1> Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.ShutdownAsync(Bravilio.NH.LookupValuesServiceReference.ShutdownRequest1 request) {
            return base.Channel.ShutdownAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.ShutdownResponse1> ShutdownAsync(Bravilio.NH.LookupValuesServiceReference.ShutdownRequest ShutdownRequest) {
            Bravilio.NH.LookupValuesServiceReference.ShutdownRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.ShutdownRequest1();
            inValue.ShutdownRequest = ShutdownRequest;
            return ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).ShutdownAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.LookupValuesServiceReference.PingResponse1 Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.Ping(Bravilio.NH.LookupValuesServiceReference.PingRequest1 request) {
            return base.Channel.Ping(request);
        }
        
        public Bravilio.NH.LookupValuesServiceReference.PingResponse Ping(Bravilio.NH.LookupValuesServiceReference.PingRequest PingRequest) {
            Bravilio.NH.LookupValuesServiceReference.PingRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.PingRequest1();
            inValue.PingRequest = PingRequest;
            Bravilio.NH.LookupValuesServiceReference.PingResponse1 retVal = ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).Ping(inValue);
            return retVal.PingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.PingResponse1> Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.PingAsync(Bravilio.NH.LookupValuesServiceReference.PingRequest1 request) {
            return base.Channel.PingAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.PingResponse1> PingAsync(Bravilio.NH.LookupValuesServiceReference.PingRequest PingRequest) {
            Bravilio.NH.LookupValuesServiceReference.PingRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.PingRequest1();
            inValue.PingRequest = PingRequest;
            return ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).PingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.LookupValuesServiceReference.GetLookupValueResponse1 Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.GetLookupValue(Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest1 request) {
            return base.Channel.GetLookupValue(request);
        }
        
        public Bravilio.NH.LookupValuesServiceReference.GetLookupValueResponse GetLookupValue(Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest GetLookupValueRequest) {
            Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest1();
            inValue.GetLookupValueRequest = GetLookupValueRequest;
            Bravilio.NH.LookupValuesServiceReference.GetLookupValueResponse1 retVal = ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).GetLookupValue(inValue);
            return retVal.GetLookupValueResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValueResponse1> Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.GetLookupValueAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest1 request) {
            return base.Channel.GetLookupValueAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValueResponse1> GetLookupValueAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest GetLookupValueRequest) {
            Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest1();
            inValue.GetLookupValueRequest = GetLookupValueRequest;
            return ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).GetLookupValueAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesResponse Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.GetLookupValuesForTableAndColumnAndAllowedTypes(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest1 request) {
            return base.Channel.GetLookupValuesForTableAndColumnAndAllowedTypes(request);
        }
        
        public Bravilio.NH.LookupValuesServiceReference.LookupValue[] GetLookupValuesForTableAndColumnAndAllowedTypes(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest GetLookupValuesForTableAndColumnAndAllowedTypesRequest) {
            Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest1();
            inValue.GetLookupValuesForTableAndColumnAndAllowedTypesRequest = GetLookupValuesForTableAndColumnAndAllowedTypesRequest;
            Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesResponse retVal = ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).GetLookupValuesForTableAndColumnAndAllowedTypes(inValue);
            return retVal.GetLookupValuesForTableAndColumnAndAllowedTypesResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesResponse> Bravilio.NH.LookupValuesServiceReference.LookupValuesPort.GetLookupValuesForTableAndColumnAndAllowedTypesAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest1 request) {
            return base.Channel.GetLookupValuesForTableAndColumnAndAllowedTypesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesResponse> GetLookupValuesForTableAndColumnAndAllowedTypesAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest GetLookupValuesForTableAndColumnAndAllowedTypesRequest) {
            Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest1 inValue = new Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest1();
            inValue.GetLookupValuesForTableAndColumnAndAllowedTypesRequest = GetLookupValuesForTableAndColumnAndAllowedTypesRequest;
            return ((Bravilio.NH.LookupValuesServiceReference.LookupValuesPort)(this)).GetLookupValuesForTableAndColumnAndAllowedTypesAsync(inValue);
        }
    }
}
