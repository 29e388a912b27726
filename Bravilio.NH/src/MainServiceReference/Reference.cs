using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Bravilio.NH.MainServiceReference
{
    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/main")]
    public class GetResourcesMenuRequest
    {
        private string eventIdField;

        [XmlElement(Order = 0)]
        public string eventId
        {
            get { return eventIdField; }
            set { eventIdField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://services.example/ws/main")]
    public class ReportMenuItem
    {
        private int sortOrderField;

        private string displayTextField;

        private string reportIdField;

        [XmlElement(Order = 0)]
        public int sortOrder
        {
            get { return sortOrderField; }
            set { sortOrderField = value; }
        }

        [XmlElement(Order = 1)]
        public string displayText
        {
            get { return displayTextField; }
            set { displayTextField = value; }
        }

        [XmlElement(Order = 2)]
        public string reportId
        {
            get { return reportIdField; }
            set { reportIdField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/main")]
    public class GetResourcesMenuResponse
    {
        private ReportMenuItem[] resourcesMenuListField;

        private bool successField;

        private string errorMessageField;

        [XmlElement("resourcesMenuList", Order = 0)]
        public ReportMenuItem[] resourcesMenuList
        {
            get { return resourcesMenuListField; }
            set { resourcesMenuListField = value; }
        }

        [XmlElement(Order = 1)]
        public bool success
        {
            get { return successField; }
            set { successField = value; }
        }

        [XmlElement(Order = 2)]
        public string errorMessage
        {
            get { return errorMessageField; }
            set { errorMessageField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class MainPortClient : ClientBase<MainPort>, MainPort
    {
        public MainPortClient()
        {
        }

        public MainPortClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public MainPortClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public MainPortClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public MainPortClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetResourcesMenuResponse1 MainPort.GetResourcesMenu(GetResourcesMenuRequest1 request)
        {
            return Channel.GetResourcesMenu(request);
        }

        public GetResourcesMenuResponse GetResourcesMenu(GetResourcesMenuRequest GetResourcesMenuRequest)
        {
            GetResourcesMenuRequest1 inValue = new GetResourcesMenuRequest1();
            inValue.GetResourcesMenuRequest = GetResourcesMenuRequest;
            return ((MainPort)this).GetResourcesMenu(inValue).GetResourcesMenuResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<GetResourcesMenuResponse1> MainPort.GetResourcesMenuAsync(GetResourcesMenuRequest1 request)
        {
            return Channel.GetResourcesMenuAsync(request);
        }

        public Task<GetResourcesMenuResponse1> GetResourcesMenuAsync(GetResourcesMenuRequest GetResourcesMenuRequest)
        {
            GetResourcesMenuRequest1 inValue = new GetResourcesMenuRequest1();
            inValue.GetResourcesMenuRequest = GetResourcesMenuRequest;
            return ((MainPort)this).GetResourcesMenuAsync(inValue);
        }
    }
}
