namespace Bravilio.NH.SurveyServiceReference
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;

	
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/survey", ConfigurationName="Bravilio.NH.SurveyServiceReference.SurveyPort")]
    public interface SurveyPort
    {
        
        // CODEGEN: Generating message contract since the wrapper name (GetSurveyResponse) of message GetSurveyResponse1 does not match the default value (GetSurveyResponse)
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        GetSurveyResponse1 GetSurvey(GetSurveyRequest1 request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSurveyResponse1> GetSurveyAsync(GetSurveyRequest1 request);
    }
}
