/*
 * Holds one survey's identifiers, lock and export surveyor ids, sample status fields, processing
 * date, facility census and override reason as bindable properties. Every setter stores the new
 * value and calls RaisePropertyChanged with the property name only when it differs from the stored
 * one. FacilityCensus is the one property that also rewrites the value into a bounded range before
 * notifying.
 */
using System;

namespace Bravilio.NH.Model {
	public class NgsSurveyModel : AuditedModel {
		private string eventId;
		private string ngsSurveyId;
		private float versionNum;
		private long facInternalNum;
		private DateTime? mdsProcessingDoneDate;
		private string lockSurveyorId;
		private string exportSurveyorId;
		private string sampleStatus;
		private string closedRecordSampleStatus;
		private long? facilityCensus;
		private string sampleOverrideReason;

		public string EventId {
			get { return eventId; }
			set {
				if (eventId != value) {
					eventId = value;
					RaisePropertyChanged("EventId");
				}
			}
		}
		public string NgsSurveyId {
			get { return ngsSurveyId; }
			set {
				if (ngsSurveyId != value) {
					ngsSurveyId = value;
					RaisePropertyChanged("NgsSurveyId");
				}
			}
		}

		public string LockSurveyorId {
			get { return lockSurveyorId; }
			set {
				if (lockSurveyorId != value) {
					lockSurveyorId = value;
					RaisePropertyChanged("LockSurveyorId");
				}
			}
		}

		public string ExportSurveyorId {
			get { return exportSurveyorId; }
			set {
				if (exportSurveyorId != value) {
					exportSurveyorId = value;
					RaisePropertyChanged("ExportSurveyorId");
				}
			}
		}

		public string SampleStatus {
			get { return sampleStatus; }
			set {
				if ( sampleStatus != value ) {
					sampleStatus = value;
					RaisePropertyChanged( "SampleStatus" );
				}
			}
		}
		public string ClosedRecordSampleStatus {
			get { return closedRecordSampleStatus; }
			set {
				if (closedRecordSampleStatus != value) {
					closedRecordSampleStatus = value;
					RaisePropertyChanged("ClosedRecordSampleStatus");
				}
			}
		}

		public long FacInternalNum {
			get { return facInternalNum; }
			set {
				if (facInternalNum != value ) {
					facInternalNum = value;
					RaisePropertyChanged("FacInternalNum");
				}
			}
		}

		public float VersionNum {
			get { return versionNum; }
			set {
				if (versionNum != value) {
					versionNum = value;
					RaisePropertyChanged("VersionNum");
				}
			}
		}
		public DateTime? MdsProcessingDoneDate {
			get { return mdsProcessingDoneDate; }
			set {
				// Nullable comparison: null against a date counts as a change, while two nulls or
				// two equal dates do not.
				if (mdsProcessingDoneDate != value) {
					mdsProcessingDoneDate = value;
					RaisePropertyChanged("MdsProcessingDoneDate");
				}
			}
		}
		public long?  FacilityCensus {
			get { return facilityCensus; }
			set {
				// The check uses the raw value, so assigning 12000 while 9999 is stored still
				// enters here, stores 9999 again and raises the notification.
				if( facilityCensus != value ) {
					facilityCensus = value;
					// Lifted comparisons: 12000 becomes 9999, 0 or -5 becomes null, and null
					// passes both tests unchanged because any comparison with null is false.
					if( facilityCensus > 9999 ) {
						facilityCensus = 9999;
					} else if( facilityCensus < 1 ) {
						facilityCensus = null;
					}
					RaisePropertyChanged("FacilityCensus");
				}
			}
		}
		public string SampleOverrideReason {
			get { return sampleOverrideReason; }
			set { if( sampleOverrideReason != value ) {
					sampleOverrideReason = value;
					RaisePropertyChanged("SampleOverrideReason");
				}
			}
		}
    }
}
