namespace Bravilio.NH.DownloadServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/download")]
    public partial class GetPdfFilesResponse {
        
        private string errorMessageField;
        
        private bool successField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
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
    public partial class GetPdfFilesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/download", Order=0)]
        public GetPdfFilesRequest GetPdfFilesRequest;
        
        public GetPdfFilesRequest1() {
        }
        
        public GetPdfFilesRequest1(GetPdfFilesRequest GetPdfFilesRequest) {
            this.GetPdfFilesRequest = GetPdfFilesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPdfFilesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/download", Order=0)]
        public GetPdfFilesResponse GetPdfFilesResponse;
        
        public GetPdfFilesResponse1() {
        }
        
        public GetPdfFilesResponse1(GetPdfFilesResponse GetPdfFilesResponse) {
            this.GetPdfFilesResponse = GetPdfFilesResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/download")]
    public partial class GetPdfFilesRequest {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DownloadPortClient : System.ServiceModel.ClientBase<Bravilio.NH.DownloadServiceReference.DownloadPort>, Bravilio.NH.DownloadServiceReference.DownloadPort {
        
        public DownloadPortClient() {
        }
        
        public DownloadPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DownloadPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DownloadPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DownloadPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.DownloadServiceReference.GetPdfFilesResponse1 Bravilio.NH.DownloadServiceReference.DownloadPort.GetPdfFiles(Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest1 request) {
            return base.Channel.GetPdfFiles(request);
        }
        
        public Bravilio.NH.DownloadServiceReference.GetPdfFilesResponse GetPdfFiles(Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest GetPdfFilesRequest) {
            Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest1 inValue = new Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest1();
            inValue.GetPdfFilesRequest = GetPdfFilesRequest;
            Bravilio.NH.DownloadServiceReference.GetPdfFilesResponse1 retVal = ((Bravilio.NH.DownloadServiceReference.DownloadPort)(this)).GetPdfFiles(inValue);
            return retVal.GetPdfFilesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.DownloadServiceReference.GetPdfFilesResponse1> Bravilio.NH.DownloadServiceReference.DownloadPort.GetPdfFilesAsync(Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest1 request) {
            return base.Channel.GetPdfFilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.DownloadServiceReference.GetPdfFilesResponse1> GetPdfFilesAsync(Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest GetPdfFilesRequest) {
            Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest1 inValue = new Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest1();
            inValue.GetPdfFilesRequest = GetPdfFilesRequest;
            return ((Bravilio.NH.DownloadServiceReference.DownloadPort)(this)).GetPdfFilesAsync(inValue);
        }
    }
}
