namespace Bravilio.NH.PotentialCitationServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PotentialCitationPortClient : System.ServiceModel.ClientBase<PotentialCitationPort>, PotentialCitationPort {
        public PotentialCitationPortClient() {
        }

        public PotentialCitationPortClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public PotentialCitationPortClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public PotentialCitationPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public PotentialCitationPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationResponse1 Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort.ValidatePotentialCitation(Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest1 request) {
            return base.Channel.ValidatePotentialCitation(request);
        }
        
        public Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationResponse ValidatePotentialCitation(Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest ValidatePotentialCitationRequest) {
            Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest1 inValue = new Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest1();
            inValue.ValidatePotentialCitationRequest = ValidatePotentialCitationRequest;
            Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationResponse1 retVal = ((Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort)(this)).ValidatePotentialCitation(inValue);
            return retVal.ValidatePotentialCitationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationResponse1> Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort.ValidatePotentialCitationAsync(Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest1 request) {
            return base.Channel.ValidatePotentialCitationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationResponse1> ValidatePotentialCitationAsync(Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest ValidatePotentialCitationRequest) {
            Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest1 inValue = new Bravilio.NH.PotentialCitationServiceReference.ValidatePotentialCitationRequest1();
            inValue.ValidatePotentialCitationRequest = ValidatePotentialCitationRequest;
            return ((Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort)(this)).ValidatePotentialCitationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagResponse1 Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort.UpdateResponseTag(Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest1 request) {
            return base.Channel.UpdateResponseTag(request);
        }
        
        public Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagResponse UpdateResponseTag(Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest UpdateResponseTagRequest) {
            Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest1 inValue = new Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest1();
            inValue.UpdateResponseTagRequest = UpdateResponseTagRequest;
            Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagResponse1 retVal = ((Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort)(this)).UpdateResponseTag(inValue);
            return retVal.UpdateResponseTagResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagResponse1> Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort.UpdateResponseTagAsync(Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest1 request) {
            return base.Channel.UpdateResponseTagAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagResponse1> UpdateResponseTagAsync(Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest UpdateResponseTagRequest) {
            Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest1 inValue = new Bravilio.NH.PotentialCitationServiceReference.UpdateResponseTagRequest1();
            inValue.UpdateResponseTagRequest = UpdateResponseTagRequest;
            return ((Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort)(this)).UpdateResponseTagAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationResponse1 Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort.SavePotentialCitation(Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest1 request) {
            return base.Channel.SavePotentialCitation(request);
        }
        
        public Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationResponse SavePotentialCitation(Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest SavePotentialCitationRequest) {
            Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest1 inValue = new Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest1();
            inValue.SavePotentialCitationRequest = SavePotentialCitationRequest;
            Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationResponse1 retVal = ((Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort)(this)).SavePotentialCitation(inValue);
            return retVal.SavePotentialCitationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationResponse1> Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort.SavePotentialCitationAsync(Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest1 request) {
            return base.Channel.SavePotentialCitationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationResponse1> SavePotentialCitationAsync(Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest SavePotentialCitationRequest) {
            Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest1 inValue = new Bravilio.NH.PotentialCitationServiceReference.SavePotentialCitationRequest1();
            inValue.SavePotentialCitationRequest = SavePotentialCitationRequest;
            return ((Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort)(this)).SavePotentialCitationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsResponse1 Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort.GetPotentialCitations(Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest1 request) {
            return base.Channel.GetPotentialCitations(request);
        }
        
        public Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsResponse GetPotentialCitations(Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest GetPotentialCitationsRequest) {
            Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest1 inValue = new Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest1();
            inValue.GetPotentialCitationsRequest = GetPotentialCitationsRequest;
            Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsResponse1 retVal = ((Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort)(this)).GetPotentialCitations(inValue);
            return retVal.GetPotentialCitationsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsResponse1> Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort.GetPotentialCitationsAsync(Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest1 request) {
            return base.Channel.GetPotentialCitationsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsResponse1> GetPotentialCitationsAsync(Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest GetPotentialCitationsRequest) {
            Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest1 inValue = new Bravilio.NH.PotentialCitationServiceReference.GetPotentialCitationsRequest1();
            inValue.GetPotentialCitationsRequest = GetPotentialCitationsRequest;
            return ((Bravilio.NH.PotentialCitationServiceReference.PotentialCitationPort)(this)).GetPotentialCitationsAsync(inValue);
        }
    }
}
