namespace Bravilio.NH.TeamMeetingServiceReference
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <remarks/>
    [System.SerializableAttribute()]
    [GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting")]
    public enum ResponseTypeCode
    {
        
        /// <remarks/>
        CHECKBOX,
        
        /// <remarks/>
        TEXTFIELD,
        
        /// <remarks/>
        BOTH,
        
        /// <remarks/>
        SYSTEM,
        
        /// <remarks/>
        YESNOTEXT,
        
        /// <remarks/>
        SUPERVISOR,
    }
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/teammeeting", ConfigurationName="Bravilio.NH.TeamMeetingServiceReference.TeamMeetingPort")]
    public interface TeamMeetingPort
    {
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        GetTeamMeetingResponse1 GetTeamMeeting(GetTeamMeetingRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTeamMeetingResponse1> GetTeamMeetingAsync(GetTeamMeetingRequest1 request);
        
        // CODEGEN: Generating message contract since element name responses from namespace http://ngs.zallenix.com/ws/teammeeting is not marked nillable
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        SaveTeamMeetingQuestionResponsesResponse1 SaveTeamMeetingQuestionResponses(SaveTeamMeetingQuestionResponsesRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SaveTeamMeetingQuestionResponsesResponse1> SaveTeamMeetingQuestionResponsesAsync(SaveTeamMeetingQuestionResponsesRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SaveTeamMeetingNotesResponse) of message SaveTeamMeetingNotesResponse1 does not match the default value (SaveTeamMeetingNotesResponse)
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        SaveTeamMeetingNotesResponse1 SaveTeamMeetingNotes(SaveTeamMeetingNotesRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SaveTeamMeetingNotesResponse1> SaveTeamMeetingNotesAsync(SaveTeamMeetingNotesRequest1 request);
    }
}
