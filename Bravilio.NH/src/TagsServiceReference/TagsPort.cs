namespace Bravilio.NH.TagsServiceReference
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://ngs.zallenix.com/ws/tags", ConfigurationName="Bravilio.NH.TagsServiceReference.TagsPort")]
    public interface TagsPort
    {
        
        // CODEGEN: Generating message contract since the wrapper name (GetTagDetailResponse) of message GetTagDetailResponse1 does not match the default value (GetTagDetailResponse)
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        GetTagDetailResponse1 GetTagDetail(GetTagDetailRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTagDetailResponse1> GetTagDetailAsync(GetTagDetailRequest1 request);
        
        // CODEGEN: Generating message contract since the request/response format for operation 'SearchTags' does not exactly match the default form
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        SearchTagsResponse SearchTags(SearchTagsRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SearchTagsResponse> SearchTagsAsync(SearchTagsRequest1 request);
        
        // CODEGEN: Generating message contract since the request/response format for operation 'GetUnmappedTags' does not exactly match the default form
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        [XmlSerializerFormatAttribute()]
        GetUnmappedTagsResponse GetUnmappedTags(GetUnmappedTagsRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUnmappedTagsResponse> GetUnmappedTagsAsync(GetUnmappedTagsRequest1 request);
    }
}
