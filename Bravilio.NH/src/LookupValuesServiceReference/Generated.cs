namespace Bravilio.NH.LookupValuesServiceReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLookupValuesForTableAndColumnRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/lookupvalues", Order=0)]
        public GetLookupValuesForTableAndColumnRequest GetLookupValuesForTableAndColumnRequest;
        
        public GetLookupValuesForTableAndColumnRequest1() {
        }
        
        public GetLookupValuesForTableAndColumnRequest1(GetLookupValuesForTableAndColumnRequest GetLookupValuesForTableAndColumnRequest) {
            this.GetLookupValuesForTableAndColumnRequest = GetLookupValuesForTableAndColumnRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLookupValuesForTableAndColumnResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLookupValuesForTableAndColumnResponse", Order=0)]
        public LookupValue[] GetLookupValuesForTableAndColumnResponse1;
        
        public GetLookupValuesForTableAndColumnResponse() {
        }
        
        public GetLookupValuesForTableAndColumnResponse(LookupValue[] GetLookupValuesForTableAndColumnResponse1) {
            this.GetLookupValuesForTableAndColumnResponse1 = GetLookupValuesForTableAndColumnResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ShutdownRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/lookupvalues", Order=0)]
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/lookupvalues", Order=0)]
        public ShutdownResponse ShutdownResponse;
        
        public ShutdownResponse1() {
        }
        
        public ShutdownResponse1(ShutdownResponse ShutdownResponse) {
            this.ShutdownResponse = ShutdownResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PingRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/lookupvalues", Order=0)]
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/lookupvalues", Order=0)]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.example/ws/lookupvalues")]
    public partial class PingRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLookupValueRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/lookupvalues", Order=0)]
        public GetLookupValueRequest GetLookupValueRequest;
        
        public GetLookupValueRequest1() {
        }
        
        public GetLookupValueRequest1(GetLookupValueRequest GetLookupValueRequest) {
            this.GetLookupValueRequest = GetLookupValueRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLookupValueResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/lookupvalues", Order=0)]
        public GetLookupValueResponse GetLookupValueResponse;
        
        public GetLookupValueResponse1() {
        }
        
        public GetLookupValueResponse1(GetLookupValueResponse GetLookupValueResponse) {
            this.GetLookupValueResponse = GetLookupValueResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLookupValuesForTableAndColumnAndAllowedTypesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/lookupvalues", Order=0)]
        public GetLookupValuesForTableAndColumnAndAllowedTypesRequest GetLookupValuesForTableAndColumnAndAllowedTypesRequest;
        
        public GetLookupValuesForTableAndColumnAndAllowedTypesRequest1() {
        }
        
        public GetLookupValuesForTableAndColumnAndAllowedTypesRequest1(GetLookupValuesForTableAndColumnAndAllowedTypesRequest GetLookupValuesForTableAndColumnAndAllowedTypesRequest) {
            this.GetLookupValuesForTableAndColumnAndAllowedTypesRequest = GetLookupValuesForTableAndColumnAndAllowedTypesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLookupValuesForTableAndColumnAndAllowedTypesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLookupValuesForTableAndColumnAndAllowedTypesResponse", Order=0)]
        public LookupValue[] GetLookupValuesForTableAndColumnAndAllowedTypesResponse1;
        
        public GetLookupValuesForTableAndColumnAndAllowedTypesResponse() {
        }
        
        public GetLookupValuesForTableAndColumnAndAllowedTypesResponse(LookupValue[] GetLookupValuesForTableAndColumnAndAllowedTypesResponse1) {
            this.GetLookupValuesForTableAndColumnAndAllowedTypesResponse1 = GetLookupValuesForTableAndColumnAndAllowedTypesResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.example/ws/lookupvalues", ConfigurationName="Bravilio.NH.LookupValuesServiceReference.LookupValuesPort")]
    public interface LookupValuesPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnResponse GetLookupValuesForTableAndColumn(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnResponse> GetLookupValuesForTableAndColumnAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.LookupValuesServiceReference.ShutdownResponse1 Shutdown(Bravilio.NH.LookupValuesServiceReference.ShutdownRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.ShutdownResponse1> ShutdownAsync(Bravilio.NH.LookupValuesServiceReference.ShutdownRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.LookupValuesServiceReference.PingResponse1 Ping(Bravilio.NH.LookupValuesServiceReference.PingRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.PingResponse1> PingAsync(Bravilio.NH.LookupValuesServiceReference.PingRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.LookupValuesServiceReference.GetLookupValueResponse1 GetLookupValue(Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValueResponse1> GetLookupValueAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValueRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesResponse GetLookupValuesForTableAndColumnAndAllowedTypes(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesResponse> GetLookupValuesForTableAndColumnAndAllowedTypesAsync(Bravilio.NH.LookupValuesServiceReference.GetLookupValuesForTableAndColumnAndAllowedTypesRequest1 request);
    }
}
