namespace Bravilio.NH.UserSettingsServiceReference
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/usersettings", ConfigurationName="Bravilio.NH.UserSettingsServiceReference.UserSettingsPort")]
    public interface UserSettingsPort
    {
        
        // CODEGEN: Generating message contract since the wrapper name (GetBravilioSetupSettingsResponse) of message GetBravilioSetupSettingsResponse1 does not match the default value (GetBravilioSetupSettingsResponse)
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        GetBravilioSetupSettingsResponse GetBravilioSetupSettings(GetBravilioSetupSettingsRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetBravilioSetupSettingsResponse> GetBravilioSetupSettingsAsync(GetBravilioSetupSettingsRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SaveBravilioSetupSettingResponse) of message SaveBravilioSetupSettingResponse1 does not match the default value (SaveBravilioSetupSettingResponse)
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        SaveBravilioSetupSettingResponse1 SaveBravilioSetupSetting(SaveBravilioSetupSettingRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SaveBravilioSetupSettingResponse1> SaveBravilioSetupSettingAsync(SaveBravilioSetupSettingRequest1 request);
    }
}
