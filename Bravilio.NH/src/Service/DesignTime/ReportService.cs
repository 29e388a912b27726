/*
 * Wraps one WCF report client that the instance creates as it is built. GetReportList asks the
 * remote service for its catalogue and copies each entry into a ReportModel. GetReport fetches one
 * report's document by ID using caller-supplied parameters. Dispose closes and clears the shared
 * client, so neither method can be used after disposal.
 */
using System;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    public class ReportService : IReportService, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ReportService()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool inDisposing)
        {
            // Only the explicit Dispose path closes the client. The finalizer passes false and
            // leaves the managed client untouched.
            if (inDisposing && _m_reportPortClient != null)
            {
                try
                {
                    _m_reportPortClient.Close();
                }
                catch
                {
                    _m_reportPortClient.Abort();
                }
                _m_reportPortClient = null;
            }
        }

        ReportServiceReference.ReportPortClient _m_reportPortClient = new ReportServiceReference.ReportPortClient();

        public ReportModel[] GetReportList()
        {
            int ii;

            ReportServiceReference.ReportListRequest lRequest = new ReportServiceReference.ReportListRequest();
            ReportServiceReference.ReportListResponse lResponse = _m_reportPortClient.ReportList(lRequest);

            // The response's report count sizes the result array, so each returned entry yields
            // exactly one ReportModel, in the same order. An empty catalogue yields an empty
            // array.
            int lResponseListLength = lResponse.report.Length;

            ReportModel[] lReportList = new ReportModel[lResponseListLength];

            for (ii = 0; ii < lResponseListLength; ii += 1)
            {
                lReportList[ii] = new ReportModel
                {
                    NgsReportID = lResponse.report[ii].id,
                    Type = lResponse.report[ii].type[0],
                    DisplayReportName = lResponse.report[ii].name,
                    Description = lResponse.report[ii].description,
                    ActualReportName = lResponse.report[ii].fileName,
                    URL = lResponse.report[ii].urlName,
                    PrimaryContext = lResponse.report[ii].context,
                    SubContext = lResponse.report[ii].subContext,
                    Contract = lResponse.report[ii].contract
                };
            }
            return lReportList;
        }

        public ReportModel GetReport(ReportModel ioReportItem, ReportServiceReference.param[] inParams)
        {
            ReportServiceReference.ReportRequest lRequest = new ReportServiceReference.ReportRequest();
            // The @ prefix lets the keyword params serve as a member name on the generated request
            // type.
            lRequest.@reportId = ioReportItem.NgsReportID;
            lRequest.@params = inParams;

            ReportServiceReference.ReportResponse lResponse = _m_reportPortClient.Report(lRequest);

            // Fills in the caller's own object and returns that same instance, so the caller's
            // reference already holds the document.
            ioReportItem.Report = lResponse.report.reportDocument;
            return ioReportItem;
        }
    }
}
