#region

using System.Linq;
using Bravilio.NH.Model;

#endregion

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IReportService {
        /// <summary>
        /// Get a list of reports from the back-end service
        /// </summary>
        /// <returns>An array of all reports</returns>
        ReportModel[] GetReportList();

        /// <summary>
        /// Generates a report
        /// </summary>
        /// <param name="ioReportItem"></param>
        /// <param name="inParams"></param>
        /// <returns>The report item</returns>
        ReportModel GetReport(ReportModel ioReportItem, ReportServiceReference.param[] inParams);
    }
}
