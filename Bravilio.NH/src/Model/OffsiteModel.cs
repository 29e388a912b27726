/*
 * Holds the offsite preparation data for one survey as bindable properties: identifiers,
 * previous-survey and ombudsman details, string switch fields with their free-text companions,
 * census, pool and team sizes, an exit date, and five collections of residents, complaints and
 * staff concerns. Scalar setters notify through RaisePropertyChanged only on a real change.
 * Collection setters first empty the outgoing collection, then swap in the new one. The
 * staff-concern setter also notifies SelectedOffsiteStaffConcerns, a filtered view rebuilt from
 * OffsiteStaffConcerns on every read.
 */
using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;

namespace Bravilio.NH.Model {
	public class OffsiteModel : AuditedModel {
		private string eventId;
		private string ngsSurveyId;
		private float versionNum;
		/// <summary>
		/// Dates are nullable, so an unknown date is null rather than a default DateTime, and the
		/// setters treat null-to-date and date-to-null as changes.
		/// </summary>
		private DateTime? previousSurveyDate;
		private string administratorName;
		/// <summary>
		/// Contact details are free strings with no format check; OmbudsmanPhoneNumber is stored
		/// exactly as entered.
		/// </summary>
		private string ombudsmanPhoneNumber;
		private string ombudsmanName;
		private string ombudsmanConcerns;
		private DateTime? ombudsmanContactDate;
		private string oscar3RepeatDeficiencies;
		private string federalWaiversVariances;
		/// <summary>
		/// Fields ending in Switch are plain strings, not bools; this class does not limit their
		/// values or clear the related text fields when a switch changes.
		/// </summary>
		private string abuseSwitch;
		private string previousComplaints;
		private string previousFRIs;
		private string previousSurveyResults;
		private string activeEnforcements;
		private string unitAssignments;
		private string relatedSurveyId;
		/// <summary>
		/// The counts are non-nullable ints that start at 0, so an unset count reads the same as
		/// zero. Unlike NgsSurveyModel.FacilityCensus, SaFacilityCensus is neither clamped nor
		/// turned into null.
		/// </summary>
		private int saFacilityCensus;
		private int numOfInitialPoolResidents;
		/// <summary>
		/// Recommended sizes are stored beside the actual NumOfInitialPoolResidents and
		/// SurveyTeamSize; nothing in this class computes one from the other or keeps them in step.
		/// </summary>
		private int recommendedInitialPoolSize;
		private int surveyTeamSize;
		private int recommendedSurveyTeamSize;
		private string initialPoolConcernSwitch;
		private string initialPoolConcerns;
		private string transmissionBasedPrecautionSwitch;
		/// <summary>
		/// Holds a single resident id as a string, set independently of
		/// TransmissionBasedPrecautionSwitch.
		/// </summary>
		private string transmissionBasedPrecautionResidentId;
		private string tbpTeamMeetingResponse;
		private DateTime? saExitDate;
		private string staffConcernsSwitch;
		private string staffNotes;
		private string staffWaiversSwitch;
		private string staffWaivers;
		/// <summary>
		/// The collection fields start null and stay null until their setters run.
		/// </summary>
		private ObservableCollection<ResidentNameModel> unAssignedOffsiteResidents;
		private ObservableCollection<ResidentNameModel> complaintAndFRIResidents;
		private ObservableCollection<ComplaintModel> complaints;
		private ObservableCollection<ComplaintResidentModel> complaintResidents;
		/// <summary>
		/// Also feeds the computed SelectedOffsiteStaffConcerns, which has no backing field of its
		/// own.
		/// </summary>
		private ObservableCollection<OffsiteStaffConcernModel> offsiteStaffConcerns;

		public string EventId {
			get { return eventId; }
			set {
				// String != compares content, so assigning an equal id from another source raises
				// no notification, while null and empty string count as different.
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

		public float VersionNum {
			get { return versionNum; }
			set {
				// Exact float comparison, so any difference in the stored value raises VersionNum.
				if (versionNum != value) {
					versionNum = value;
					RaisePropertyChanged("VersionNum");
				}
			}
		}

		public DateTime? PreviousSurveyDate {
			get { return previousSurveyDate; }
			set {
				if (previousSurveyDate != value) {
					previousSurveyDate = value;
					RaisePropertyChanged("PreviousSurveyDate");
				}
			}
		}

		public string AdministratorName {
			get { return administratorName; }
			set {
				if (administratorName != value) {
					administratorName = value;
					RaisePropertyChanged("AdministratorName");
				}
			}
		}

		public string OmbudsmanPhoneNumber {
			get { return ombudsmanPhoneNumber; }
			set {
				if (ombudsmanPhoneNumber != value) {
					ombudsmanPhoneNumber = value;
					RaisePropertyChanged("OmbudsmanPhoneNumber");
				}
			}
		}

		public string OmbudsmanName {
			get { return ombudsmanName; }
			set {
				if (ombudsmanName != value) {
					ombudsmanName = value;
					RaisePropertyChanged("OmbudsmanName");
				}
			}
		}

		public string OmbudsmanConcerns {
			get { return ombudsmanConcerns; }
			set {
				if (ombudsmanConcerns != value) {
					ombudsmanConcerns = value;
					RaisePropertyChanged("OmbudsmanConcerns");
				}
			}
		}

		public DateTime? OmbudsmanContactDate {
			get { return ombudsmanContactDate; }
			set {
				if (ombudsmanContactDate != value) {
					ombudsmanContactDate = value;
					RaisePropertyChanged("OmbudsmanContactDate");
				}
			}
		}

		public string Oscar3RepeatDeficiencies {
			get { return oscar3RepeatDeficiencies; }
			set {
				if (oscar3RepeatDeficiencies != value) {
					oscar3RepeatDeficiencies = value;
					RaisePropertyChanged("Oscar3RepeatDeficiencies");
				}
			}
		}

		public string FederalWaiversVariances {
			get { return federalWaiversVariances; }
			set {
				if (federalWaiversVariances != value) {
					federalWaiversVariances = value;
					RaisePropertyChanged("FederalWaiversVariances");
				}
			}
		}

		public string AbuseSwitch {
			get { return abuseSwitch; }
			set {
				if (abuseSwitch != value) {
					abuseSwitch = value;
					RaisePropertyChanged("AbuseSwitch");
				}
			}
		}

		public string PreviousComplaints {
			get { return previousComplaints; }
			set {
				if (previousComplaints != value) {
					previousComplaints = value;
					RaisePropertyChanged("PreviousComplaints");
				}
			}
		}

		public string PreviousFRIs {
			get { return previousFRIs; }
			set {
				if( previousFRIs != value ) {
					previousFRIs = value;
					RaisePropertyChanged( "PreviousFRIs" );
				}
			}
		}

		public string PreviousSurveyResults {
			get { return previousSurveyResults; }
			set {
				if (previousSurveyResults != value) {
					previousSurveyResults = value;
					RaisePropertyChanged("PreviousSurveyResults");
				}
			}
		}

		public string ActiveEnforcements {
			get { return activeEnforcements; }
			set {
				if (activeEnforcements != value) {
					activeEnforcements = value;
					RaisePropertyChanged("ActiveEnforcements");
				}
			}
		}

		public string UnitAssignments {
			get { return unitAssignments; }
			set {
				if (unitAssignments != value) {
					unitAssignments = value;
					RaisePropertyChanged("UnitAssignments");
				}
			}
		}

		public string RelatedSurveyId {
			get { return relatedSurveyId; }
			set {
				if (relatedSurveyId != value) {
					relatedSurveyId = value;
					RaisePropertyChanged("RelatedSurveyId");
				}
			}
		}

		public int SaFacilityCensus {
			get { return saFacilityCensus; }
			set {
				// Equal ints skip the notification, and there is no range check, so negative
				// counts are stored as given.
				if (saFacilityCensus != value) {
					saFacilityCensus = value;
					RaisePropertyChanged("SaFacilityCensus");
				}
			}
		}

		public int NumOfInitialPoolResidents {
			get { return numOfInitialPoolResidents; }
			set {
				if (numOfInitialPoolResidents != value) {
					numOfInitialPoolResidents = value;
					RaisePropertyChanged("NumOfInitialPoolResidents");
				}
			}
		}

		public int RecommendedInitialPoolSize {
			get { return recommendedInitialPoolSize; }
			set {
				if (recommendedInitialPoolSize != value) {
					recommendedInitialPoolSize = value;
					RaisePropertyChanged("RecommendedInitialPoolSize");
				}
			}
		}

		public int SurveyTeamSize {
			get { return surveyTeamSize; }
			set {
				if (surveyTeamSize != value) {
					surveyTeamSize = value;
					RaisePropertyChanged("SurveyTeamSize");
				}
			}
		}

		public int RecommendedSurveyTeamSize {
			get { return recommendedSurveyTeamSize; }
			set {
				if (recommendedSurveyTeamSize != value) {
					recommendedSurveyTeamSize = value;
					RaisePropertyChanged("RecommendedSurveyTeamSize");
				}
			}
		}

		public string InitialPoolConcernSwitch {
			get { return initialPoolConcernSwitch; }
			set {
				if (initialPoolConcernSwitch != value) {
					initialPoolConcernSwitch = value;
					RaisePropertyChanged("InitialPoolConcernSwitch");
				}
			}
		}

		public string InitialPoolConcerns {
			get { return initialPoolConcerns; }
			set {
				if (initialPoolConcerns != value) {
					initialPoolConcerns = value;
					RaisePropertyChanged("InitialPoolConcerns");
				}
			}
		}

		public string TransmissionBasedPrecautionSwitch {
			get { return transmissionBasedPrecautionSwitch; }
			set {
				if (transmissionBasedPrecautionSwitch != value) {
					transmissionBasedPrecautionSwitch = value;
					RaisePropertyChanged("TransmissionBasedPrecautionSwitch");
				}
			}
		}

		public string TransmissionBasedPrecautionResidentId {
			get { return transmissionBasedPrecautionResidentId; }
			set {
				if (transmissionBasedPrecautionResidentId != value) {
					transmissionBasedPrecautionResidentId = value;
					RaisePropertyChanged("TransmissionBasedPrecautionResidentId");
				}
			}
		}

		public string TbpTeamMeetingResponse { 
			get { return tbpTeamMeetingResponse; }
			set {
				if (tbpTeamMeetingResponse != value) {
					tbpTeamMeetingResponse = value;
					RaisePropertyChanged("TbpTeamMeetingResponse");
				}
			}
		}

		public DateTime? SAExitDate {
			get { return saExitDate; }
			set {
				if (saExitDate != value) {
					saExitDate = value;
					RaisePropertyChanged("SAExitDate");
				}
			}
		}

		public string StaffConcernsSwitch {
			get { return staffConcernsSwitch; }
			set {
				if (staffConcernsSwitch != value) {
					staffConcernsSwitch = value;
					RaisePropertyChanged("StaffConcernsSwitch");
				}
			}
		}

		public string StaffNotes {
			get { return staffNotes; }
			set {
				if (staffNotes != value) {
					staffNotes = value;
					RaisePropertyChanged("StaffNotes");
				}
			}
		}

		public string StaffWaiversSwitch {
			get { return staffWaiversSwitch; }
			set {
				if (staffWaiversSwitch != value) {
					staffWaiversSwitch = value;
					RaisePropertyChanged("StaffWaiversSwitch");
				}
			}
		}

		public string StaffWaivers {
			get { return staffWaivers; }
			set {
				if (staffWaivers != value) {
					staffWaivers = value;
					RaisePropertyChanged("StaffWaivers");
				}
			}
		}

		public ObservableCollection<ResidentNameModel> UnAssignedOffsiteResidents {
			get  { return unAssignedOffsiteResidents; }
			set {
				// Reference comparison: re-assigning the same collection instance does nothing,
				// while a different instance with identical items still counts as a change.
				if( unAssignedOffsiteResidents != value ) {
					// The old collection is emptied before it is released, so any other code still
					// holding that instance sees it become empty and gets a reset
					// CollectionChanged. The ?. skips this on the first assignment, when the field
					// is null.
					unAssignedOffsiteResidents?.Clear();
					unAssignedOffsiteResidents = value;
					RaisePropertyChanged( "UnAssignedOffsiteResidents" );
				}
			}
		}
		public ObservableCollection<ResidentNameModel> ComplaintAndFRIResidents {
			get { return complaintAndFRIResidents; }
			set {
				if( complaintAndFRIResidents != value ) {
					// Same replace pattern as UnAssignedOffsiteResidents: clear the previous
					// instance, swap, then notify.
					complaintAndFRIResidents?.Clear();
					complaintAndFRIResidents = value;
					RaisePropertyChanged( "ComplaintAndFRIResidents" );
				}
			}
		}
		public ObservableCollection<ComplaintModel> Complaints {
			get { return complaints; }
			set {
				if( complaints != value ) {
					// A caller that passed in a collection and later reassigns the property gets
					// its own instance cleared, because the setter empties whatever it held.
					complaints?.Clear();
					complaints = value;
					RaisePropertyChanged( "Complaints" );
				}
			}
		}
		public ObservableCollection<ComplaintResidentModel> ComplaintResidents {
			get { return complaintResidents; }
			set {
				if( complaintResidents != value ) {
					complaintResidents?.Clear();
					complaintResidents = value;
					RaisePropertyChanged( "ComplaintResidents" );
				}
			}
		}

		public ObservableCollection<OffsiteStaffConcernModel> OffsiteStaffConcerns {
			get { return offsiteStaffConcerns; }
			set {
				if( offsiteStaffConcerns != value ) {
					offsiteStaffConcerns?.Clear();
					offsiteStaffConcerns = value;
					// make sure this property change also gets processed for
					// the selected staff concerns
					RaisePropertyChanged( "OffsiteStaffConcerns" );
					// Without this second notification, bindings to SelectedOffsiteStaffConcerns
					// would keep the list built from the old collection, since that property has
					// no setter to raise its own change.
					RaisePropertyChanged("SelectedOffsiteStaffConcerns");
				}
			}
		}

		// convenience method to filter the selected Survey Concerns
		public ObservableCollection<OffsiteStaffConcernModel> SelectedOffsiteStaffConcerns {
			// Builds a fresh collection on every read by scanning OffsiteStaffConcerns in order
			// and keeping the items whose ConcernSw is true: for three concerns flagged true,
			// false, true it returns the first and third. Adding or removing items in the result
			// does not touch the source. Toggling ConcernSw on an item raises no
			// SelectedOffsiteStaffConcerns notification from this class.
			get {
				ObservableCollection<OffsiteStaffConcernModel> selectedConcerns = new ObservableCollection<OffsiteStaffConcernModel>();
				foreach( OffsiteStaffConcernModel model in offsiteStaffConcerns ) {
					if( model.ConcernSw ) {
						selectedConcerns.Add( model );
					}
				}
				// The result is never cached, so two reads give two distinct instances, and a
				// binding sees a new list only when a notification makes it read again.
				return selectedConcerns;
			}
		}
	}
}
