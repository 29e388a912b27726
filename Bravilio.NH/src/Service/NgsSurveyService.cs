/*
 * Fetches, starts up and saves survey records over a single WCF client, converting between the
 * generated SOAP types and NgsSurveyModel. GetNgsSurvey, GetNgsSurveyThin and SaveNgsSurvey each
 * build a request, call the port client and pass the result through one of the three private
 * Marshal overloads; the thin read fills fewer fields. InitializeSurveyGlobals instead writes the
 * startup values into static App properties that other services read later. All calls share the
 * one client, which Dispose closes, and no call may be made after that.
 */
using System;

using Bravilio.NH.Model;
using Bravilio.NH.NgsSurveyServiceReference;

namespace Bravilio.NH.Service
{
	public class NgsSurveyService : INgsSurveyService, IDisposable
	{
		/// <summary>
		/// One client per service instance, created with the generated client's parameterless
		/// constructor so its endpoint comes from configuration; Dispose closes it and sets it to
		/// null.
		/// </summary>
		private NgsSurveyPortClient ngsSurveyPortClient = new NgsSurveyPortClient();

		#region C'tor / D'tor / Dispose
		public NgsSurveyService()
		{
		}



		/// <summary>
		///		Deterministic routine to release unmanaged resources referenced by this object.
		/// </summary>
		~NgsSurveyService()
		{
			// Only the finalizer path arrives here with false, so the client, itself a managed
			// object, is left to its own finalization.
			Dispose(false);
		}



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
			// Dispose(true) closes the client and nulls the field, so every survey method called
			// afterwards fails on the null client.
			if (inDisposing)
			{
				// Dispose our other managed objects.
				try
				{
					ngsSurveyPortClient.Close();
				}
				catch
				{
					ngsSurveyPortClient.Abort();
				}
				ngsSurveyPortClient = null;
			}
		}
		#endregion


		public NgsSurveyModel GetNgsSurvey(string inEventId)
		{
			GetNgsSurveyRequest soapRequest = new GetNgsSurveyRequest();
			soapRequest.eventId = inEventId;
			GetNgsSurveyResponse soapResponse = ngsSurveyPortClient.GetNgsSurvey(soapRequest);

			// A missing survey reaches the caller as null rather than as an empty model.
			if (soapResponse.ngsSurvey != null)
			{
				return Marshal(soapResponse.ngsSurvey);
			}

			return null;
		}

		public NgsSurveyModel GetNgsSurveyThin(string inEventId)
		{
			GetNgsSurveyThinRequest soapRequest = new GetNgsSurveyThinRequest();
			soapRequest.eventId = inEventId;
			GetNgsSurveyThinResponse soapResponse = ngsSurveyPortClient.GetNgsSurveyThin(soapRequest);

			if (soapResponse.ngsSurveyThin != null)
			{
				// The thin record leaves RevisionNum and the created and last-updated fields at
				// their defaults in the returned model.
				return Marshal(soapResponse.ngsSurveyThin);
			}

			return null;
		}

		public void InitializeSurveyGlobals(string inEventId)
		{
			GetNgsSurveyStartupRequest soapRequest = new GetNgsSurveyStartupRequest();
			soapRequest.eventId = inEventId;
			GetNgsSurveyStartupResponse soapResponse = ngsSurveyPortClient.GetNgsSurveyStartup(soapRequest);

			// Copy the vars from the soapResponse.
			App.FacilityName = soapResponse.facilityName;
			App.SurveyVersionNumber = soapResponse.versionNum;
			App.IsFMSRelatedSurvey = soapResponse.isRelatedToFMS;
			// A survey category containing a C anywhere in the string marks the survey as
			// comparative. ReportService.GetReportList reads this flag, so this call must come
			// first for the report list to reflect it.
			App.IsROComparativeSurvey = soapResponse.survCateg != null && soapResponse.survCateg.Contains("C");
			App.RelatedSurveyID = soapResponse.relatedSurveyId;
			App.RelatedSurveyExitDate = soapResponse.relatedSurveyExitDate;
		}

		public NgsSurveyModel SaveNgsSurvey(NgsSurveyModel inNgsSurvey)
		{
			SaveNgsSurveyRequest soapRequest = new SaveNgsSurveyRequest();
			// The input model is not changed; whatever the server stored comes back only as a new
			// model built from the response.
			soapRequest.ngsSurvey = Marshal(inNgsSurvey);
			SaveNgsSurveyResponse soapResponse = ngsSurveyPortClient.SaveNgsSurvey(soapRequest);

			return Marshal(soapResponse.ngsSurvey);
		}



		private NgsSurveyModel Marshal(Bravilio.NH.NgsSurveyServiceReference.NgsSurvey src)
		{
			NgsSurveyModel ret = new NgsSurveyModel();
			ret.EventId = src.eventId;
			ret.NgsSurveyId = src.ngsSurveyId;
			ret.VersionNum = src.versionNum;
			ret.FacInternalNum = src.facInternalNum;
			ret.MdsProcessingDoneDate = src.mdsProcessingDoneDate;
			ret.LockSurveyorId = src.lockSurveyorId;
			ret.ExportSurveyorId = src.exportSurveyorId;
			ret.SampleStatus = src.sampleStatus;
			ret.ClosedRecordSampleStatus = src.closedRecordSampleStatus;
			ret.FacilityCensus = src.facilityCensus;
			ret.SampleOverrideReason = src.sampleOverrideReason;
			ret.RevisionNum = src.revisionNum;
			ret.CreatedDate = src.createdDate;
			ret.CreatedBy = src.createdBy;
			ret.LastUpdatedDate = src.lastUpdatedDate;
			ret.LastUpdatedBy = src.lastUpdatedBy;

			return ret;
		}



		private NgsSurveyModel Marshal(Bravilio.NH.NgsSurveyServiceReference.NgsSurveyThin src)
		{
			NgsSurveyModel ret = new NgsSurveyModel();
			ret.EventId = src.eventId;
			ret.NgsSurveyId = src.ngsSurveyId;
			ret.VersionNum = src.versionNum;
			ret.FacInternalNum = src.facInternalNum;
			ret.MdsProcessingDoneDate = src.mdsProcessingDoneDate;
			ret.LockSurveyorId = src.lockSurveyorId;
			ret.ExportSurveyorId = src.exportSurveyorId;
			ret.SampleStatus = src.sampleStatus;
			ret.ClosedRecordSampleStatus = src.closedRecordSampleStatus;
			ret.FacilityCensus = src.facilityCensus;
			ret.SampleOverrideReason = src.sampleOverrideReason;

			return ret;
		}



		private NgsSurvey Marshal(NgsSurveyModel src)
		{
			NgsSurvey ret = new NgsSurvey();
			ret.eventId = src.EventId;
			ret.ngsSurveyId = src.NgsSurveyId;
			ret.versionNum = src.VersionNum;
			ret.facInternalNum = src.FacInternalNum;
			ret.mdsProcessingDoneDate = src.MdsProcessingDoneDate;
			ret.lockSurveyorId = src.LockSurveyorId;
			ret.exportSurveyorId = src.ExportSurveyorId;
			ret.sampleStatus = src.SampleStatus;
			ret.closedRecordSampleStatus = src.ClosedRecordSampleStatus;
			ret.facilityCensus = src.FacilityCensus;
			ret.sampleOverrideReason = src.SampleOverrideReason;
			ret.revisionNum = src.RevisionNum;
			ret.createdDate = src.CreatedDate;
			ret.createdBy = src.CreatedBy;
			ret.lastUpdatedDate = src.LastUpdatedDate;
			ret.lastUpdatedBy = src.LastUpdatedBy;

			return ret;
		}
	}
}
