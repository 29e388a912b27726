/*
 * Lists the reports offered for the current survey and fetches a chosen report through one WCF
 * client. GetReportList picks a survey type from the static App flags, then copies each returned
 * report descriptor into a ReportModel. GetReport sends a report id with its parameters and writes
 * the produced document back into the model it was given.
 */
using Bravilio.NH.Model;
using Bravilio.NH.ReportServiceReference;
using System;

namespace Bravilio.NH.Service
{
	public class ReportService : IReportService, IDisposable
	{
		private ReportPortClient _m_reportPortClient = new ReportPortClient();

		#region C'tor/D'tor/Dispose
		/// <summary>
		///		Deterministic routine to release unmanaged resources referenced by this object.
		/// </summary>
		~ReportService()
		{
			Dispose(false);
		}
		#endregion



		#region "Dispose Methods"
		/// <summary>
		///		Deterministic routine to release unmanaged resources referenced by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);

			// Prevent Finalize from being called directly.
			GC.SuppressFinalize(this);
		}



		/// <summary>
		///		Deterministic routine to release unmanaged resources referenced by this object.
		/// </summary>
		/// <param name="inDisposing">
		///		If set to <b>true</b> resources are being released by the Dispose() method; anything
		///		else by a call to the destructor (Finalize()).
		///	</param>
		protected virtual void Dispose(bool inDisposing)
		{
			if (inDisposing)
			{
				// Dispose our other managed objects.
				try
				{
					this._m_reportPortClient.Close();
				}
				catch
				{
					this._m_reportPortClient.Abort();
				}
				this._m_reportPortClient = null;
			}
		}
		#endregion



		public ReportModel[] GetReportList()
		{
			// The comparative flag wins over the revisit flag: a survey that is both gets "C", and
			// one that is neither gets "S".
			ReportListRequest req = new ReportListRequest
			{
				SurveyType = App.IsROComparativeSurvey
					? "C"
					: App.IsRevisitSurvey
						? "R"
						: "S"
			};

			ReportListResponse res = this._m_reportPortClient.ReportList(req);


			if (res.report != null)
			{
				int reportCnt = res.report.Length;
				ReportModel[] returnArray = new ReportModel[reportCnt];

				for (int i = 0; i < reportCnt; i++)
				{
					returnArray[i] = new ReportModel
					{
						NgsReportID = res.report[i].id,
						Type = res.report[i].type[0],
						DisplayReportName = res.report[i].name,
						Description = res.report[i].description,
						ActualReportName = res.report[i].fileName,
						URL = res.report[i].urlName,
						PrimaryContext = res.report[i].context,
						SubContext = res.report[i].subContext,
						Contract = res.report[i].contract,
						VisibleItem = res.report[i].visibleInView,
						AttachmentCategoryCode = res.report[i].attachmentCategoryCode
					};
				}
				return returnArray;
			}
			// A response with no reports yields an empty array, so callers never receive null.
			return new ReportModel[0];
		}

		public ReportModel GetReport(ReportModel ioReportItem, param[] inParams)
		{
			ReportRequest req = new ReportRequest
			{
				reportId = ioReportItem.NgsReportID,
				@params = inParams
			};

			ReportResponse res = this._m_reportPortClient.Report(req);

			// The item passed in is filled in place and returned as the same instance; its URL is
			// overwritten with the one from the report response.
			ioReportItem.Report = res.report.reportDocument;
			ioReportItem.URL = res.report.urlName;
			ioReportItem.LOBRowFileExtension = res.report.extensionCode;

			return ioReportItem;
		}
	}
}
