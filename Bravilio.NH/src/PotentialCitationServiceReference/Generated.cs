namespace Bravilio.NH.PotentialCitationServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public enum FedStatePotentialCitationOverlap {
        
        /// <remarks/>
        NA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation")]
    public enum PotentialCitationType {
        
        /// <remarks/>
        NA,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidatePotentialCitationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", Order=0)]
        public ValidatePotentialCitationRequest ValidatePotentialCitationRequest;
        
        public ValidatePotentialCitationRequest1() {
        }
        
        public ValidatePotentialCitationRequest1(ValidatePotentialCitationRequest ValidatePotentialCitationRequest) {
            this.ValidatePotentialCitationRequest = ValidatePotentialCitationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidatePotentialCitationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", Order=0)]
        public ValidatePotentialCitationResponse ValidatePotentialCitationResponse;
        
        public ValidatePotentialCitationResponse1() {
        }
        
        public ValidatePotentialCitationResponse1(ValidatePotentialCitationResponse ValidatePotentialCitationResponse) {
            this.ValidatePotentialCitationResponse = ValidatePotentialCitationResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateResponseTagRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", Order=0)]
        public UpdateResponseTagRequest UpdateResponseTagRequest;
        
        public UpdateResponseTagRequest1() {
        }
        
        public UpdateResponseTagRequest1(UpdateResponseTagRequest UpdateResponseTagRequest) {
            this.UpdateResponseTagRequest = UpdateResponseTagRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateResponseTagResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", Order=0)]
        public UpdateResponseTagResponse UpdateResponseTagResponse;
        
        public UpdateResponseTagResponse1() {
        }
        
        public UpdateResponseTagResponse1(UpdateResponseTagResponse UpdateResponseTagResponse) {
            this.UpdateResponseTagResponse = UpdateResponseTagResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SavePotentialCitationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", Order=0)]
        public SavePotentialCitationRequest SavePotentialCitationRequest;
        
        public SavePotentialCitationRequest1() {
        }
        
        public SavePotentialCitationRequest1(SavePotentialCitationRequest SavePotentialCitationRequest) {
            this.SavePotentialCitationRequest = SavePotentialCitationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SavePotentialCitationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", Order=0)]
        public SavePotentialCitationResponse SavePotentialCitationResponse;
        
        public SavePotentialCitationResponse1() {
        }
        
        public SavePotentialCitationResponse1(SavePotentialCitationResponse SavePotentialCitationResponse) {
            this.SavePotentialCitationResponse = SavePotentialCitationResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPotentialCitationsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", Order=0)]
        public GetPotentialCitationsRequest GetPotentialCitationsRequest;
        
        public GetPotentialCitationsRequest1() {
        }
        
        public GetPotentialCitationsRequest1(GetPotentialCitationsRequest GetPotentialCitationsRequest) {
            this.GetPotentialCitationsRequest = GetPotentialCitationsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPotentialCitationsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", Order=0)]
        public GetPotentialCitationsResponse GetPotentialCitationsResponse;
        
        public GetPotentialCitationsResponse1() {
        }
        
        public GetPotentialCitationsResponse1(GetPotentialCitationsResponse GetPotentialCitationsResponse) {
            this.GetPotentialCitationsResponse = GetPotentialCitationsResponse;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/potentialcitation", ConfigurationName="Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort")]
    public interface PotentialCitationPort {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationResponse1 ValidatePotentialCitation(Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationResponse1> ValidatePotentialCitationAsync(Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagResponse1 UpdateResponseTag(Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagResponse1> UpdateResponseTagAsync(Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationResponse1 SavePotentialCitation(Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationResponse1> SavePotentialCitationAsync(Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsResponse1 GetPotentialCitations(Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsResponse1> GetPotentialCitationsAsync(Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest1 request);
    }
}
