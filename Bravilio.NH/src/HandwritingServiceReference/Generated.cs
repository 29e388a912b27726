namespace Bravilio.NH.HandwritingServiceReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHandwritingDocsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/handwriting", Order=0)]
        public GetHandwritingDocsRequest GetHandwritingDocsRequest;
        
        public GetHandwritingDocsRequest1() {
        }
        
        public GetHandwritingDocsRequest1(GetHandwritingDocsRequest GetHandwritingDocsRequest) {
            this.GetHandwritingDocsRequest = GetHandwritingDocsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHandwritingDocsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHandwritingDocsResponse", Order=0)]
        public HandwritingDoc[] GetHandwritingDocsResponse1;
        
        public GetHandwritingDocsResponse() {
        }
        
        public GetHandwritingDocsResponse(HandwritingDoc[] GetHandwritingDocsResponse1) {
            this.GetHandwritingDocsResponse1 = GetHandwritingDocsResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteHandwritingDocRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/handwriting", Order=0)]
        public DeleteHandwritingDocRequest DeleteHandwritingDocRequest;
        
        public DeleteHandwritingDocRequest1() {
        }
        
        public DeleteHandwritingDocRequest1(DeleteHandwritingDocRequest DeleteHandwritingDocRequest) {
            this.DeleteHandwritingDocRequest = DeleteHandwritingDocRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteHandwritingDocResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/handwriting", Order=0)]
        public DeleteHandwritingDocResponse DeleteHandwritingDocResponse;
        
        public DeleteHandwritingDocResponse1() {
        }
        
        public DeleteHandwritingDocResponse1(DeleteHandwritingDocResponse DeleteHandwritingDocResponse) {
            this.DeleteHandwritingDocResponse = DeleteHandwritingDocResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHandwritingDocsByParentIdRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/handwriting", Order=0)]
        public GetHandwritingDocsByParentIdRequest GetHandwritingDocsByParentIdRequest;
        
        public GetHandwritingDocsByParentIdRequest1() {
        }
        
        public GetHandwritingDocsByParentIdRequest1(GetHandwritingDocsByParentIdRequest GetHandwritingDocsByParentIdRequest) {
            this.GetHandwritingDocsByParentIdRequest = GetHandwritingDocsByParentIdRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHandwritingDocsByParentIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHandwritingDocsByParentIdResponse", Order=0)]
        public HandwritingDoc[] GetHandwritingDocsByParentIdResponse1;
        
        public GetHandwritingDocsByParentIdResponse() {
        }
        
        public GetHandwritingDocsByParentIdResponse(HandwritingDoc[] GetHandwritingDocsByParentIdResponse1) {
            this.GetHandwritingDocsByParentIdResponse1 = GetHandwritingDocsByParentIdResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveHandwritingDocRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/handwriting", Order=0)]
        public SaveHandwritingDocRequest SaveHandwritingDocRequest;
        
        public SaveHandwritingDocRequest1() {
        }
        
        public SaveHandwritingDocRequest1(SaveHandwritingDocRequest SaveHandwritingDocRequest) {
            this.SaveHandwritingDocRequest = SaveHandwritingDocRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SaveHandwritingDocResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.example/ws/handwriting", Order=0)]
        public SaveHandwritingDocResponse SaveHandwritingDocResponse;
        
        public SaveHandwritingDocResponse1() {
        }
        
        public SaveHandwritingDocResponse1(SaveHandwritingDocResponse SaveHandwritingDocResponse) {
            this.SaveHandwritingDocResponse = SaveHandwritingDocResponse;
        }
    }
}
