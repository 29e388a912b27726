namespace Bravilio.NH.EntranceConferenceServiceReference {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference")]
    public enum ResponseTypeCode {
        
        /// <remarks/>
        CHECKBOX,
        
        /// <remarks/>
        TEXTFIELD,
        
        /// <remarks/>
        BOTH,
        
        /// <remarks/>
        SYSTEM,
        
        /// <remarks/>
        HEADER,
        
        /// <remarks/>
        SINGLE_MULTIPLE,
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/entranceconference", ConfigurationName="Bravilio.NH.EntranceConferenceServiceReference.EntranceConferencePort")]
    public interface EntranceConferencePort {
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceResponse1 GetEntranceConference(Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceResponse1> GetEntranceConferenceAsync(Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerResponse1 SaveEntranceConferenceAnswer(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerResponse1> SaveEntranceConferenceAnswerAsync(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceResponse1 SaveEntranceConference(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceResponse1> SaveEntranceConferenceAsync(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceRequest1 request);
    }
}
