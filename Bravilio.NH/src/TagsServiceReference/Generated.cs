namespace Bravilio.NH.TagsServiceReference {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/tags")]
    public partial class GetTagDetailRequest {
        
        private string eventIdField;
        
        private string tagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/tags")]
    public partial class GetTagDetailResponse {
        
        private Tag tagField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Tag tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/tags")]
    public partial class GetUnmappedTagsRequest {
        
        private string eventIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ngs.zallenix.com/ws/tags")]
    public partial class SearchTagsRequest {
        
        private string eventIdField;
        
        private string searchTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string searchText {
            get {
                return this.searchTextField;
            }
            set {
                this.searchTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ngs.zallenix.com/ws/tags")]
    public partial class Tag {
        
        private string igField;
        
        private string regIdTagField;
        
        private string regSetIdField;
        
        private string tagField;
        
        private string tagTextMField;
        
        private string tagTypeField;
        
        private string titleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ig {
            get {
                return this.igField;
            }
            set {
                this.igField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string regIdTag {
            get {
                return this.regIdTagField;
            }
            set {
                this.regIdTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string regSetId {
            get {
                return this.regSetIdField;
            }
            set {
                this.regSetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string tagTextM {
            get {
                return this.tagTextMField;
            }
            set {
                this.tagTextMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string tagType {
            get {
                return this.tagTypeField;
            }
            set {
                this.tagTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTagDetailRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/tags", Order=0)]
        public GetTagDetailRequest GetTagDetailRequest;
        
        public GetTagDetailRequest1() {
        }
        
        public GetTagDetailRequest1(GetTagDetailRequest GetTagDetailRequest) {
            this.GetTagDetailRequest = GetTagDetailRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTagDetailResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/tags", Order=0)]
        public GetTagDetailResponse GetTagDetailResponse;
        
        public GetTagDetailResponse1() {
        }
        
        public GetTagDetailResponse1(GetTagDetailResponse GetTagDetailResponse) {
            this.GetTagDetailResponse = GetTagDetailResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchTagsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/tags", Order=0)]
        public SearchTagsRequest SearchTagsRequest;
        
        public SearchTagsRequest1() {
        }
        
        public SearchTagsRequest1(SearchTagsRequest SearchTagsRequest) {
            this.SearchTagsRequest = SearchTagsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SearchTagsResponse", Order=0)]
        public Tag[] SearchTagsResponse1;
        
        public SearchTagsResponse() {
        }
        
        public SearchTagsResponse(Tag[] SearchTagsResponse1) {
            this.SearchTagsResponse1 = SearchTagsResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUnmappedTagsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ngs.zallenix.com/ws/tags", Order=0)]
        public GetUnmappedTagsRequest GetUnmappedTagsRequest;
        
        public GetUnmappedTagsRequest1() {
        }
        
        public GetUnmappedTagsRequest1(GetUnmappedTagsRequest GetUnmappedTagsRequest) {
            this.GetUnmappedTagsRequest = GetUnmappedTagsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUnmappedTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUnmappedTagsResponse", Order=0)]
        public Tag[] GetUnmappedTagsResponse1;
        
        public GetUnmappedTagsResponse() {
        }
        
        public GetUnmappedTagsResponse(Tag[] GetUnmappedTagsResponse1) {
            this.GetUnmappedTagsResponse1 = GetUnmappedTagsResponse1;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TagsPortClient : System.ServiceModel.ClientBase<Bravilio.NH.TagsServiceReference.TagsPort>, Bravilio.NH.TagsServiceReference.TagsPort {
        
        public TagsPortClient() {
        }
        
        public TagsPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TagsPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TagsPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TagsPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.TagsServiceReference.GetTagDetailResponse1 Bravilio.NH.TagsServiceReference.TagsPort.GetTagDetail(Bravilio.NH.TagsServiceReference.GetTagDetailRequest1 request) {
            return base.Channel.GetTagDetail(request);
        }
        
        public Bravilio.NH.TagsServiceReference.GetTagDetailResponse GetTagDetail(Bravilio.NH.TagsServiceReference.GetTagDetailRequest GetTagDetailRequest) {
            Bravilio.NH.TagsServiceReference.GetTagDetailRequest1 inValue = new Bravilio.NH.TagsServiceReference.GetTagDetailRequest1();
            inValue.GetTagDetailRequest = GetTagDetailRequest;
            Bravilio.NH.TagsServiceReference.GetTagDetailResponse1 retVal = ((Bravilio.NH.TagsServiceReference.TagsPort)(this)).GetTagDetail(inValue);
            return retVal.GetTagDetailResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.TagsServiceReference.GetTagDetailResponse1> Bravilio.NH.TagsServiceReference.TagsPort.GetTagDetailAsync(Bravilio.NH.TagsServiceReference.GetTagDetailRequest1 request) {
            return base.Channel.GetTagDetailAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.TagsServiceReference.GetTagDetailResponse1> GetTagDetailAsync(Bravilio.NH.TagsServiceReference.GetTagDetailRequest GetTagDetailRequest) {
            Bravilio.NH.TagsServiceReference.GetTagDetailRequest1 inValue = new Bravilio.NH.TagsServiceReference.GetTagDetailRequest1();
            inValue.GetTagDetailRequest = GetTagDetailRequest;
            return ((Bravilio.NH.TagsServiceReference.TagsPort)(this)).GetTagDetailAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.TagsServiceReference.SearchTagsResponse Bravilio.NH.TagsServiceReference.TagsPort.SearchTags(Bravilio.NH.TagsServiceReference.SearchTagsRequest1 request) {
            return base.Channel.SearchTags(request);
        }
        
        public Tag[] SearchTags(Bravilio.NH.TagsServiceReference.SearchTagsRequest SearchTagsRequest) {
            Bravilio.NH.TagsServiceReference.SearchTagsRequest1 inValue = new Bravilio.NH.TagsServiceReference.SearchTagsRequest1();
            inValue.SearchTagsRequest = SearchTagsRequest;
            Bravilio.NH.TagsServiceReference.SearchTagsResponse retVal = ((Bravilio.NH.TagsServiceReference.TagsPort)(this)).SearchTags(inValue);
            return retVal.SearchTagsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.TagsServiceReference.SearchTagsResponse> Bravilio.NH.TagsServiceReference.TagsPort.SearchTagsAsync(Bravilio.NH.TagsServiceReference.SearchTagsRequest1 request) {
            return base.Channel.SearchTagsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.TagsServiceReference.SearchTagsResponse> SearchTagsAsync(Bravilio.NH.TagsServiceReference.SearchTagsRequest SearchTagsRequest) {
            Bravilio.NH.TagsServiceReference.SearchTagsRequest1 inValue = new Bravilio.NH.TagsServiceReference.SearchTagsRequest1();
            inValue.SearchTagsRequest = SearchTagsRequest;
            return ((Bravilio.NH.TagsServiceReference.TagsPort)(this)).SearchTagsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Bravilio.NH.TagsServiceReference.GetUnmappedTagsResponse Bravilio.NH.TagsServiceReference.TagsPort.GetUnmappedTags(Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest1 request) {
            return base.Channel.GetUnmappedTags(request);
        }
        
        public Tag[] GetUnmappedTags(Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest GetUnmappedTagsRequest) {
            Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest1 inValue = new Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest1();
            inValue.GetUnmappedTagsRequest = GetUnmappedTagsRequest;
            Bravilio.NH.TagsServiceReference.GetUnmappedTagsResponse retVal = ((Bravilio.NH.TagsServiceReference.TagsPort)(this)).GetUnmappedTags(inValue);
            return retVal.GetUnmappedTagsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Bravilio.NH.TagsServiceReference.GetUnmappedTagsResponse> Bravilio.NH.TagsServiceReference.TagsPort.GetUnmappedTagsAsync(Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest1 request) {
            return base.Channel.GetUnmappedTagsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Bravilio.NH.TagsServiceReference.GetUnmappedTagsResponse> GetUnmappedTagsAsync(Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest GetUnmappedTagsRequest) {
            Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest1 inValue = new Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest1();
            inValue.GetUnmappedTagsRequest = GetUnmappedTagsRequest;
            return ((Bravilio.NH.TagsServiceReference.TagsPort)(this)).GetUnmappedTagsAsync(inValue);
        }
    }
}
