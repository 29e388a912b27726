using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Bravilio.NH.ReportServiceReference
{
    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/report")]
    public class ReportListResponse
    {
        private ReportMetadata[] reportField;

        [XmlElement("report", Order = 0)]
        public ReportMetadata[] report
        {
            get { return reportField; }
            set { reportField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/report")]
    public class ReportRequest
    {
        private param[] paramsField;

        private string reportIdField;

        [XmlElement("params", Order = 0)]
        public param[] @params
        {
            get { return paramsField; }
            set { paramsField = value; }
        }

        [XmlElement(Order = 1)]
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
    [XmlType(AnonymousType = true, Namespace = "http://services.example/ws/report")]
    public class ReportResponse
    {
        private Report reportField;

        [XmlElement(Order = 0)]
        public Report report
        {
            get { return reportField; }
            set { reportField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ReportPortClient : ClientBase<ReportPort>, ReportPort
    {
        public ReportPortClient()
        {
        }

        public ReportPortClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public ReportPortClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ReportPortClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ReportPortClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ReportListResponse1 ReportPort.ReportList(ReportListRequest1 request)
        {
            return Channel.ReportList(request);
        }

        public ReportListResponse ReportList(ReportListRequest ReportListRequest)
        {
            ReportListRequest1 inValue = new ReportListRequest1();
            inValue.ReportListRequest = ReportListRequest;
            return ((ReportPort)this).ReportList(inValue).ReportListResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<ReportListResponse1> ReportPort.ReportListAsync(ReportListRequest1 request)
        {
            return Channel.ReportListAsync(request);
        }

        public Task<ReportListResponse1> ReportListAsync(ReportListRequest ReportListRequest)
        {
            ReportListRequest1 inValue = new ReportListRequest1();
            inValue.ReportListRequest = ReportListRequest;
            return ((ReportPort)this).ReportListAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ReportResponse1 ReportPort.Report(ReportRequest1 request)
        {
            return Channel.Report(request);
        }

        public ReportResponse Report(ReportRequest ReportRequest)
        {
            ReportRequest1 inValue = new ReportRequest1();
            inValue.ReportRequest = ReportRequest;
            return ((ReportPort)this).Report(inValue).ReportResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<ReportResponse1> ReportPort.ReportAsync(ReportRequest1 request)
        {
            return Channel.ReportAsync(request);
        }

        public Task<ReportResponse1> ReportAsync(ReportRequest ReportRequest)
        {
            ReportRequest1 inValue = new ReportRequest1();
            inValue.ReportRequest = ReportRequest;
            return ((ReportPort)this).ReportAsync(inValue);
        }
    }
}
