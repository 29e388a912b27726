/*
 * Models a resident in a survey event with change notification, plus a subclass that adds
 * investigative documentation and a separate, smaller model for closed-record residents. Most
 * properties store a field and call RaisePropertyChanged only when the value changes. Several are
 * instead computed on every read: FullName, IsInitialPool, NotInitialPool, OffsiteSwitch,
 * AllCompleteSwitch and UnnecMedYesNo derive their results from other fields and from the
 * SampleAreas and ResidentInterviewReasons collections. Setting InitialPoolStatus away from "Y"
 * clears the investigate and sample-selected switches, so the order in which a loader assigns
 * these properties matters. The using static import supplies WCdetails.
 */
using static Bravilio.NH.Window.WeightCalculator;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model
{
    public class ResidentModel : AuditedModel
    {
        #region Public Properties and Declarations
        /// <summary>
        /// Every collection field starts as an empty ObservableCollection, so a fresh model can be
        /// iterated and queried without null checks until a setter replaces a collection with null.
        /// </summary>
        private ObservableCollection<ResidentInterviewReasonModel> residentInterviewReasons = new ObservableCollection<ResidentInterviewReasonModel>();
        private ObservableCollection<ResidentSurveyorSortModel> surveyorSorts = new ObservableCollection<ResidentSurveyorSortModel>();
        private ObservableCollection<IndicatorModel> indicators = new ObservableCollection<IndicatorModel>();
        /// <summary>
        /// Backs DisplayMDSIndicators, a second indicator collection kept apart from the one behind
        /// MDSIndicators; the two are replaced and cleared independently.
        /// </summary>
        private ObservableCollection<IndicatorModel> dispindicators = new ObservableCollection<IndicatorModel>();
        private ObservableCollection<ResidentTriggeredCareAreaModel> careAreas = new ObservableCollection<ResidentTriggeredCareAreaModel>();
        private ObservableCollection<ResidentTriggeredSampleAreaModel> sampleAreas = new ObservableCollection<ResidentTriggeredSampleAreaModel>();
        /// <summary>
        /// Identifier strings such as ngsResidentId and eventId are stored as given; no setter in
        /// this class checks format, emptiness or null.
        /// </summary>
        private string ngsResidentId;
        private int investigateSwitch;
        private int preInvestigateSwitch;
        private string eventId;
        /// <summary>
        /// long, unlike surveyResidentNum; FullName shows surveyResidentNum, not this number.
        /// </summary>
        private long mdsResidentNum;
        private int surveyResidentNum;
        private string lastName;
        private string firstName;
        private string middleName;
        private string roomNumber;
        private string interviewStatus;
        private string initialPoolStatus;
        private string bimsScore;
        private Nullable<DateTime> dateOfAdmission;
        private string otherText;
        private string assignedSurveyor;
        private string assignedSurveyorDisplay;
        private int offsiteSwitch;
        private int interviewCompleteSwitch;
        private int observationsCompleteSwitch;
        private int recordreviewCompleteSwitch;
        /// <summary>
        /// Stored as a bool, while the neighbouring completion flags are ints compared with 1;
        /// AllCompleteSwitch does not look at this one.
        /// </summary>
        private bool representativeInterviewSwitch;


        /// <summary>
        /// State behind IsSelectedInGrid only; no other member of this class reads it.
        /// </summary>
        private bool _isSelected;
        private string residentRepresentativeInfo;
        private string includeInSampleCode;
        private string includeInSampleOtherText;
        /// <summary>
        /// Held as a string. NotInitialPool and UnnecMedYesNo both test it against "1" exactly, so
        /// values such as "Y", "true" or " 1" count as not selected.
        /// </summary>
        private string unnecMedSelectionSwitch;
        private string unnecMedCalculationText;

        /// <summary>
        /// An int flag that the InitialPoolStatus setter resets to 0 together with
        /// InvestigateSwitch.
        /// </summary>
        private int sampleSystemSelectedSwitch;

        private string sampleSelectedReason;
        private string unnecMedSelectionProhibitionSwitch;

        private string intakeResidentId;
        private int dischargeSwitch;
        /// <summary>
        /// The sa-prefixed fields back their own properties and are not read by any computed
        /// property in this class.
        /// </summary>
        private string saNgsResidentId;
        private string saInitialPoolStatus;
        private int saInvestigateSwitch;
        private string saMissed;

        /// <summary>
        /// property will help us to identify that the resident is a clossed record 
        /// resident. We will need this information on Interview screen where we don't want 
        /// to check for offsite, mark the samples complete automatically
        /// </summary>
        private bool isClosedRecord;
        /// <summary>
        /// Backs OnReport. This OnReport notifies on change, unlike the auto-property of the same
        /// name in ClosedRecordResidentModel.
        /// </summary>
        private string _m_onReport;


        public string NgsResidentId
        {
            get
            {
                return (ngsResidentId);
            }
            set
            {
                if (ngsResidentId != value)
                {
                    ngsResidentId = value;
                    RaisePropertyChanged("NgsResidentId");
                }
            }
        }

        /// <summary>
        /// Constructed Property Last Name, First Name, Middle Name
        /// </summary>
        public string FullName
        {
            get
            {
                // Null name parts concatenate as empty strings. LastName "Last", FirstName
                // "First", no middle name and SurveyResidentNum 12 give "Last, First  (12)", with
                // two spaces. Nothing raises a notification for FullName when any of its parts
                // change.
                return (this.lastName + ", " + this.firstName + " " + this.middleName + " (" + this.surveyResidentNum + ")");
            }
        }

        public string LastName
        {
            get
            {
                return (lastName);
            }
            set
            {
                if (lastName != value)
                {
                    lastName = value;
                    RaisePropertyChanged("LastName");
                }
            }
        }

        public string FirstName
        {
            get
            {
                return (firstName);
            }
            set
            {
                if (firstName != value)
                {
                    firstName = value;
                    RaisePropertyChanged("FirstName");
                }
            }
        }

        public string MiddleName
        {
            get
            {
                return (middleName);
            }
            set
            {
                if (middleName != value)
                {
                    middleName = value;
                    RaisePropertyChanged("MiddleName");
                }
            }
        }

        public Nullable<DateTime> DateOfAdmission
        {
            get
            {
                // DateTime.MinValue is treated like no date, so a stored MinValue reads back as
                // null. The setter still compares against the raw field, so assigning null over a
                // stored MinValue counts as a change and notifies.
                if (this.dateOfAdmission.HasValue && this.dateOfAdmission.Value != System.DateTime.MinValue)
                {
                    return (dateOfAdmission);
                }
                else
                {
                    return null;
                }
            }

            set
            {
                if (dateOfAdmission != value)
                {
                    dateOfAdmission = value;
                    RaisePropertyChanged("DateOfAdmission");
                }
            }
        }

        public int InvestigateSwitch
        {
            get
            {
                return (investigateSwitch);
            }
            set
            {
                // InitialPoolStatus also resets this to 0 when the status leaves "Y", going
                // through this setter, so the notification fires then too.
                if (investigateSwitch != value)
                {
                    investigateSwitch = value;
                    RaisePropertyChanged("InvestigateSwitch");
                }
            }
        }


        public int PreInvestigateSwitch
        {
            get
            {
                return (preInvestigateSwitch);
            }
            set
            {
                if (preInvestigateSwitch != value)
                {
                    preInvestigateSwitch = value;
                    RaisePropertyChanged("PreInvestigateSwitch");
                }
            }
        }

        public string EventId
        {
            get
            {
                return (eventId);
            }
            set
            {
                if (eventId != value)
                {
                    eventId = value;
                    RaisePropertyChanged("EventId");
                }
            }
        }

        public string RoomNumber
        {
            get
            {
                return (roomNumber);
            }
            set
            {
                if (roomNumber != value)
                {
                    roomNumber = value;
                    RaisePropertyChanged("RoomNumber");
                }
            }
        }

        public string InterviewStatus
        {
            get
            {
                return (interviewStatus);
            }
            set
            {
                // OriginalInterviewStatus is a separate auto-property and is not updated or
                // notified here.
                if (interviewStatus != value)
                {
                    interviewStatus = value;
                    RaisePropertyChanged("InterviewStatus");
                }
            }
        }

        public string InitialPoolStatus
        {
            get
            {
                return (initialPoolStatus);
            }
            set
            {
                if (initialPoolStatus != value)
                {
                    // Only a move away from "Y" can clear the switches, and null, "N" and "y" all
                    // count as leaving; moving into "Y" changes nothing else. The switches are
                    // cleared through their properties before the field changes, so their
                    // listeners still see the status as "Y". Example: status "Y",
                    // InvestigateSwitch 1, SampleSystemSelectedSwitch 0, new value "N". Both are
                    // set to 0, but only InvestigateSwitch notifies because the other was already
                    // 0. A switch holding 2 while the other is 0 is left alone.
                    if (initialPoolStatus == "Y" && value != "Y")
                    {
                        if (this.InvestigateSwitch == 1 || this.SampleSystemSelectedSwitch == 1)
                        {
                            this.InvestigateSwitch = 0;
                            this.SampleSystemSelectedSwitch = 0;
                        }
                    }
                    initialPoolStatus = value;
                    RaisePropertyChanged("InitialPoolStatus");
                    // IsInitialPool has no setter, so this is the only place in this class that
                    // tells listeners its value may have changed.
                    RaisePropertyChanged("IsInitialPool");
                }
            }
        }

        public Boolean IsInitialPool
        {
            get
            {
                // Exact, case-sensitive match on "Y"; null or "y" gives false.
                return (this.InitialPoolStatus == "Y");
            }
        }

        /// <summary>
        /// Checks whether a resident has enough triggered sample areas 
        /// or not.
        /// </summary>
        public bool NotInitialPool
        {
            // Computed on every read and never notified by this class, so listeners are not told
            // when SampleAreas, DischargeSwitch, InitialPoolStatus or the unnecessary-medication
            // switch changes.
            get
            {
                // Because of the break, watchcount ends as either 0 or 1. It records only whether
                // at least one sample area has CareAreaType "C" or "F".
                int watchcount = 0;
                foreach (ResidentTriggeredSampleAreaModel samplearea in this.sampleAreas)
                {
                    if (samplearea.CareAreaType.Equals("C") || samplearea.CareAreaType.Equals("F"))
                    {
                        watchcount = watchcount + 1;
                        break;
                    }

                }
                // Discharge is checked before every other rule, so a discharged resident gives
                // true whatever the sample areas or status.
                if (this.DischargeSwitch == 1)
                {
                    return true;
                }
                if (this.InitialPoolStatus == "Y" && watchcount > 0)
                {
                    return false;
                }
                // Example: not discharged, no "C" or "F" sample area and unnecMedSelectionSwitch
                // "1" gives false. The same resident with "0" falls through and gives true,
                // because watchcount is 0.
                if (this.unnecMedSelectionSwitch == "1")
                {
                    return false;
                }
                // This line is reached with watchcount 1 only when the status is not "Y", and then
                // it also yields false. So any undischarged resident with a "C" or "F" area gets
                // false.
                return watchcount <= 0;
            }

        }

        /// <summary>
        /// property for the For choosing residents from left grid
        /// </summary>
        public bool IsSelectedInGrid
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if (this._isSelected != value)
                {
                    this._isSelected = value;
                    RaisePropertyChanged("IsSelectedInGrid");
                }
            }
        }


        /// <summary>
        /// Auto-property, so assigning it raises no notification.
        /// </summary>
        public String OriginalInterviewStatus { get; set; }

        public string BimsScore
        {
            get
            {
                return bimsScore;
            }
            set
            {
                if (bimsScore != value)
                {
                    bimsScore = value;
                    RaisePropertyChanged("BimsScore");
                }
            }
        }

        public ObservableCollection<ResidentTriggeredCareAreaModel> CareAreas
        {
            get
            {
                return careAreas;
            }
            set
            {
                if (this.careAreas != value)
                {
                    // Replacing CareAreas first empties the outgoing collection, so code still
                    // holding the previous instance sees it cleared. Setting the same instance is
                    // ignored by the != check.
                    this.careAreas?.Clear();
                    this.careAreas = value;
                    RaisePropertyChanged("CareAreas");
                }
            }
        }

        public ObservableCollection<ResidentTriggeredSampleAreaModel> SampleAreas
        {
            get
            {
                return sampleAreas;
            }
            set
            {
                if (this.sampleAreas != value)
                {
                    // Same clear-then-replace rule as CareAreas. NotInitialPool iterates this
                    // field, so it must not be null whenever that property is read.
                    this.sampleAreas?.Clear();
                    this.sampleAreas = value;
                    RaisePropertyChanged("SampleAreas");
                }
            }
        }

        public ObservableCollection<ResidentInterviewReasonModel> ResidentInterviewReasons
        {
            get
            {
                return (residentInterviewReasons);
            }
            set
            {
                if (residentInterviewReasons != value)
                {
                    // OffsiteSwitch copies this collection into a List, so a null value here makes
                    // that getter throw ArgumentNullException.
                    residentInterviewReasons?.Clear();
                    residentInterviewReasons = value;
                    RaisePropertyChanged("ResidentInterviewReasons");
                }
            }
        }

        public ObservableCollection<ResidentSurveyorSortModel> SurveyorSorts
        {
            get
            {
                return surveyorSorts;
            }
            set
            {
                if (this.surveyorSorts != value)
                {
                    this.surveyorSorts?.Clear();
                    this.surveyorSorts = value;
                    RaisePropertyChanged("SurveyorSorts");
                }
            }
        }


        public ObservableCollection<IndicatorModel> MDSIndicators
        {
            get
            {
                return indicators;
            }
            set
            {
                if (indicators != value)
                {
                    // Clears the outgoing indicator collection before swapping it;
                    // DisplayMDSIndicators is not touched by this setter.
                    indicators?.Clear();
                    indicators = value;
                    RaisePropertyChanged("MDSIndicators");
                }
            }
        }

        public ObservableCollection<IndicatorModel> DisplayMDSIndicators
        {
            get
            {
                return dispindicators;
            }
            set
            {
                if (dispindicators != value)
                {
                    dispindicators?.Clear();
                    dispindicators = value;
                    RaisePropertyChanged("DisplayMDSIndicators");
                }
            }
        }

        public string OtherText
        {
            get
            {
                return otherText;
            }
            set
            {
                if (otherText != value)
                {
                    otherText = value;
                    RaisePropertyChanged("OtherText");
                }
            }
        }

        public string AssignedSurveyor
        {
            get
            {
                return assignedSurveyor;
            }
            set
            {
                // AssignedSurveyor and AssignedSurveyorDisplay are independent: changing one
                // neither updates nor notifies the other.
                if (assignedSurveyor != value)
                {
                    assignedSurveyor = value;
                    RaisePropertyChanged("AssignedSurveyor");
                }
            }
        }

        public string AssignedSurveyorDisplay
        {
            get
            {
                return assignedSurveyorDisplay;
            }
            set
            {
                if (assignedSurveyorDisplay != value)
                {
                    assignedSurveyorDisplay = value;
                    RaisePropertyChanged("AssignedSurveyorDisplay");
                }
            }
        }


        public int SurveyResidentNum
        {
            get
            {
                return surveyResidentNum;
            }
            set
            {
                // FullName embeds this number but is not notified when it changes.
                if (surveyResidentNum != value)
                {
                    surveyResidentNum = value;
                    RaisePropertyChanged("SurveyResidentNum");
                }
            }
        }

        public long MdsResidentNum
        {
            get
            {
                return mdsResidentNum;
            }
            set
            {
                if (mdsResidentNum != value)
                {
                    mdsResidentNum = value;
                    RaisePropertyChanged("MdsResidentNum");
                }
            }
        }

        public int OffsiteSwitch
        {
            get
            {
                // Builds a List copy only so that List.Exists can be used. The local variable
                // shadows the field, which is why the field is reached through this.
                System.Collections.Generic.List<ResidentInterviewReasonModel> residentInterviewReasons = new System.Collections.Generic.List<ResidentInterviewReasonModel>(this.residentInterviewReasons);
                // Returns 1 when any interview reason has ReasonInterviewedCode exactly "01",
                // otherwise 0, including for an empty collection. Example: reasons with codes "03"
                // and "01" give 1.
                if (residentInterviewReasons.Exists(delegate (ResidentInterviewReasonModel it) { return it.ReasonInterviewedCode == "01"; }))
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                if (offsiteSwitch != value)
                {
                    offsiteSwitch = value;
                    RaisePropertyChanged("OffsiteSwitch");
                }
            }
        }

        public int InterviewCompleteSwitch
        {
            get
            {
                return interviewCompleteSwitch;
            }
            set
            {
                if (interviewCompleteSwitch != value)
                {
                    interviewCompleteSwitch = value;
                    RaisePropertyChanged("InterviewCompleteSwitch");
                }
            }
        }

        public int ObservationsCompleteSwitch
        {
            get
            {
                return observationsCompleteSwitch;
            }
            set
            {
                if (observationsCompleteSwitch != value)
                {
                    observationsCompleteSwitch = value;
                    RaisePropertyChanged("ObservationsCompleteSwitch");
                }
            }
        }

        public int RecordreviewCompleteSwitch
        {
            get
            {
                return recordreviewCompleteSwitch;
            }
            set
            {
                if (recordreviewCompleteSwitch != value)
                {
                    recordreviewCompleteSwitch = value;
                    RaisePropertyChanged("RecordreviewCompleteSwitch");
                }
            }
        }

        public bool RepresentativeInterviewSwitch
        {
            get
            {
                return representativeInterviewSwitch;
            }
            set
            {
                if (representativeInterviewSwitch != value)
                {
                    representativeInterviewSwitch = value;
                    RaisePropertyChanged("RepresentativeInterviewSwitch");
                }
            }
        }

        public string ResidentRepresentativeInfo
        {
            get
            {
                return residentRepresentativeInfo;
            }
            set
            {
                if (residentRepresentativeInfo != value)
                {
                    residentRepresentativeInfo = value;
                    RaisePropertyChanged("ResidentRepresentativeInfo");
                }
            }
        }


        /// <summary>
        /// For entire row color
        /// </summary>
        public int AllCompleteSwitch
        {
            get
            {
                // Each switch must equal exactly 1, so a 2 in any of them leaves the result at 0;
                // for example 1, 1, 0 gives 0. Nothing raises a notification for AllCompleteSwitch
                // when the three switches change.
                if (InterviewCompleteSwitch == 1 && ObservationsCompleteSwitch == 1 && RecordreviewCompleteSwitch == 1)
                {
                    return 1;
                }
                return 0;
            }
        }

        public string IncludeInSample
        {
            get
            {
                return includeInSampleCode;
            }
            set
            {
                // The property name differs from its field, includeInSampleCode; the notification
                // uses the property name IncludeInSample.
                if (includeInSampleCode != value)
                {
                    includeInSampleCode = value;
                    RaisePropertyChanged("IncludeInSample");
                }
            }
        }

        public string IncludeInSampleOther
        {
            get
            {
                return includeInSampleOtherText;
            }
            set
            {
                if (includeInSampleOtherText != value)
                {
                    includeInSampleOtherText = value;
                    RaisePropertyChanged("IncludeInSampleOther");
                }
            }
        }

        public string UnnecMedSelectionProhibitionSwitch
        {
            get
            {
                return unnecMedSelectionProhibitionSwitch;
            }
            set
            {
                if (unnecMedSelectionProhibitionSwitch != value)
                {
                    unnecMedSelectionProhibitionSwitch = value;
                    RaisePropertyChanged("UnnecMedSelectionProhibitionSwitch");
                }
            }
        }

        public string UnnecMedSelectionSwitch
        {
            get
            {
                return unnecMedSelectionSwitch;
            }
            set
            {
                if (unnecMedSelectionSwitch != value)
                {
                    // NotInitialPool and UnnecMedYesNo read the field behind this property, but
                    // only UnnecMedSelectionSwitch itself is notified here.
                    unnecMedSelectionSwitch = value;
                    RaisePropertyChanged("UnnecMedSelectionSwitch");
                }
            }
        }

        public string UnnecMedYesNo
        {
            get
            {
                // Only the exact string "1" yields "Yes"; null, empty or any other text yields
                // "No". This value is not notified when UnnecMedSelectionSwitch changes.
                if (this.unnecMedSelectionSwitch == "1")
                {
                    return "Yes";
                }
                return "No";
            }
        }

        public string UnnecMedCalculationText
        {
            get
            {
                return unnecMedCalculationText;
            }
            set
            {
                if (unnecMedCalculationText != value)
                {
                    unnecMedCalculationText = value;
                    RaisePropertyChanged("UnnecMedCalculationText");
                }
            }
        }

        public  int SampleSystemSelectedSwitch
        { 
            get
            {
                
            return sampleSystemSelectedSwitch;
            
            }
            set
            {
                // The InitialPoolStatus setter also writes this switch, dropping it to 0 when the
                // status leaves "Y".
                if(sampleSystemSelectedSwitch!= value)
                {
                    sampleSystemSelectedSwitch = value;
                    RaisePropertyChanged("SampleSystemSelectedSwitch");
                }
            }
        }

        public string SampleSelectedReason
        {
            get
            {
                return sampleSelectedReason;
            }
            set
            {
                if (sampleSelectedReason != value)
                {
                    sampleSelectedReason = value;
                    RaisePropertyChanged("SampleSelectedReason");
                }
            }
        }

        public string IntakeResidentId
        {
            get
            {
                return intakeResidentId;
            }
            set
            {
                if (intakeResidentId != value)
                {
                    intakeResidentId = value;
                    RaisePropertyChanged("IntakeResidentId");
                }
            }
        }

        public int DischargeSwitch
        {
            get
            {
                return dischargeSwitch;
            }
            set
            {
                // NotInitialPool returns true whenever this equals 1, before any other test.
                if (dischargeSwitch != value)
                {
                    dischargeSwitch = value;
                    RaisePropertyChanged("DischargeSwitch");
                }
            }
        }

        public string SANgsResidentId
        {
            get
            {
                return saNgsResidentId;
            }
            set
            {
                if (saNgsResidentId != value)
                {
                    saNgsResidentId = value;
                    RaisePropertyChanged("SANgsResidentId");
                }
            }
        }

        public string SAInitialPoolStatus
        {
            get
            {
                return saInitialPoolStatus;
            }
            set
            {
                if (saInitialPoolStatus != value)
                {
                    saInitialPoolStatus = value;
                    RaisePropertyChanged("SAInitialPoolStatus");
                }
            }
        }

        public int SaInvestigateSwitch
        {
            get
            {
                return saInvestigateSwitch;
            }
            set
            {
                if (saInvestigateSwitch != value)
                {
                    saInvestigateSwitch = value;
                    RaisePropertyChanged("SaInvestigateSwitch");
                }
            }
        }

        public string SaMissed
        {
            get
            {
                return saMissed;
            }
            set
            {
                if (saMissed != value)
                {
                    saMissed = value;
                    RaisePropertyChanged("SaMissed");
                }
            }
        }
        /// <summary>
        /// property will help us to identify that the resident is a clossed record 
        /// resident. We will need this information on Interview screen where we don't want 
        /// to check for offsite, mark the samples complete automatically
        /// </summary>
        public bool IsClosedRecordResident
        {
            get
            {
                return (isClosedRecord);
            }
            set
            {
                if (isClosedRecord != value)
                {
                    isClosedRecord = value;
                    RaisePropertyChanged("IsClosedRecordResident");
                }
            }
        }

        public string OnReport
        {
            get
            {
                return _m_onReport;
            }
            set
            {
                if (_m_onReport != value)
                {
                    _m_onReport = value;
                    RaisePropertyChanged("OnReport");
                }
            }
        }

        private string _m_weightCalcText;
        public string WeightCalcText
        {
            get
            {
                return _m_weightCalcText;
            }
            set
            {
                if (_m_weightCalcText != value)
                {
                    _m_weightCalcText = value;
                    RaisePropertyChanged("WeightCalcText");
                }
            }
        }

        /// <summary>
        /// WCdetails is resolved through the using static import of WeightCalculator.
        /// </summary>
        private WCdetails weightCalcDetails;
        public WCdetails WeightCalcDetails
        {
            get
            {
                return weightCalcDetails;
            }
            set
            {
                // Unlike the other setters here, this one neither compares values nor calls
                // RaisePropertyChanged, so replacing the details is invisible to listeners.
                weightCalcDetails = value;
            }
        }

        #endregion Public Properties and Declarations
    }

    /// <summary>
    /// A smaller resident record with closed-record fields. It shares many member names with
    /// ResidentModel but does not derive from it, so code handling both must treat them as separate
    /// types.
    /// </summary>
    public class ClosedRecordResidentModel : AuditedModel
    {

        #region Public Properties and Declarations
        /// <summary>
        /// Starts empty, and its setter clears the outgoing collection before replacing it, as in
        /// ResidentModel. No property in this class derives a value from it.
        /// </summary>
        private ObservableCollection<ResidentInterviewReasonModel> residentInterviewReasons = new ObservableCollection<ResidentInterviewReasonModel>();

        private string ngsResidentId;
        private string eventId;
        private long mdsResidentNum;
        private int surveyResidentNum;
        private string lastName;
        private string firstName;
        private string middleName;
        /// <summary>
        /// Review code kept as a free string with no validation in this class.
        /// </summary>
        private string closedRecordReviewCode;
        private int closedRecordSelectedSwitch;
        private int sampleSystemSelectedSwitch;
        private string closedRecordSelectedReason;
        private int offsiteSwitch;

        private string intakeResidentId;

        public string NgsResidentId
        {
            get
            {
                return (ngsResidentId);
            }
            set
            {
                if (ngsResidentId != value)
                {
                    ngsResidentId = value;
                    RaisePropertyChanged("NgsResidentId");
                }
            }
        }

        /// <summary>
        /// Constructed Property Last Name, First Name, Middle Name
        /// </summary>
        public string FullName
        {
            get
            {
                // Same format as ResidentModel.FullName, for example "Last, First M (7)", with
                // null parts becoming empty.
                return (this.lastName + ", " + this.firstName + " " + this.middleName + " (" + this.surveyResidentNum + ")");
            }
        }

        public string LastName
        {
            get
            {
                return (lastName);
            }
            set
            {
                if (lastName != value)
                {
                    lastName = value;
                    RaisePropertyChanged("LastName");
                }
            }
        }

        public string FirstName
        {
            get
            {
                return (firstName);
            }
            set
            {
                if (firstName != value)
                {
                    firstName = value;
                    RaisePropertyChanged("FirstName");
                }
            }
        }

        public string MiddleName
        {
            get
            {
                return (middleName);
            }
            set
            {
                if (middleName != value)
                {
                    middleName = value;
                    RaisePropertyChanged("MiddleName");
                }
            }
        }



        public int SurveyResidentNum
        {
            get
            {
                return (surveyResidentNum);
            }
            set
            {
                if (surveyResidentNum != value)
                {
                    surveyResidentNum = value;
                    RaisePropertyChanged("SurveyResidentNum");
                }
            }
        }

        public long MdsResidentNum
        {
            get
            {
                return (mdsResidentNum);
            }
            set
            {
                if (mdsResidentNum != value)
                {
                    mdsResidentNum = value;
                    RaisePropertyChanged("MdsResidentNum");
                }
            }
        }

        public int ClosedRecordSelectedSwitch
        {
            get
            {
                return (closedRecordSelectedSwitch);
            }
            set
            {
                // Stored as given; no rule in this class ties it to SampleSystemSelectedSwitch or
                // ClosedRecordSelectedReason.
                if (closedRecordSelectedSwitch != value)
                {
                    closedRecordSelectedSwitch = value;
                    RaisePropertyChanged("ClosedRecordSelectedSwitch");
                }
            }
        }

        public string EventId
        {
            get
            {
                return (eventId);
            }
            set
            {
                if (eventId != value)
                {
                    eventId = value;
                    RaisePropertyChanged("EventId");
                }
            }
        }


        public string ClosedRecordReviewCode
        {
            get
            {
                return closedRecordReviewCode;
            }
            set
            {
                if (closedRecordReviewCode != value)
                {
                    closedRecordReviewCode = value;
                    RaisePropertyChanged("ClosedRecordReviewCode");
                }
            }
        }

        public int SampleSystemSelectedSwitch
        {
            get
            {
                return sampleSystemSelectedSwitch;
            }
            set
            {
                if (sampleSystemSelectedSwitch != value)
                {
                    sampleSystemSelectedSwitch = value;
                    RaisePropertyChanged("SampleSystemSelectedSwitch");
                }
            }
        }

        public string ClosedRecordSelectedReason
        {
            get
            {
                return closedRecordSelectedReason;
            }
            set
            {
                if (closedRecordSelectedReason != value)
                {
                    closedRecordSelectedReason = value;
                    RaisePropertyChanged("ClosedRecordSelectedReason");
                }
            }
        }

        public int OffsiteSwitch
        {
            get
            {
                // Returns the stored field, unlike ResidentModel.OffsiteSwitch, which computes its
                // value from the interview reasons.
                return offsiteSwitch;
            }
            set
            {
                if (offsiteSwitch != value)
                {
                    offsiteSwitch = value;
                    RaisePropertyChanged("OffsiteSwitch");
                }
            }
        }

        public string IntakeResidentId
        {
            get
            {
                return intakeResidentId;
            }
            set
            {
                if (intakeResidentId != value)
                {
                    intakeResidentId = value;
                    RaisePropertyChanged("IntakeResidentId");
                }
            }
        }


        public ObservableCollection<ResidentInterviewReasonModel> ResidentInterviewReasons
        {
            get
            {
                return residentInterviewReasons;
            }
            set
            {
                if (residentInterviewReasons != value)
                {
                    residentInterviewReasons?.Clear();
                    residentInterviewReasons = value;
                    RaisePropertyChanged("ResidentInterviewReasons");
                }
            }
        }

        /// <summary>
        /// property marks a record as closed record if it has been sampled but does not get investigated
        /// since it doesn't have interview, observation or mds completed. For closed records
        /// no involvement triggers are created. We still treat the record as a regular RP record and
        /// all the buttons of summary report will get enabled.
        /// </summary>
        public String OnReport { get; set; }
        #endregion Public Properties and Declarations

    }

    /// <summary>
    /// Adds three documentation strings to ResidentModel and inherits all of its computed
    /// properties and the InitialPoolStatus reset rule.
    /// </summary>
    public class InvestResidentModel : ResidentModel
    {
        private string _m_resInvestDoc;
        public string ResidentInvestigativeDocumentation
        {
            get
            {
                return this._m_resInvestDoc;
            }
            set
            {
                if (this._m_resInvestDoc != value)
                {
                    this._m_resInvestDoc = value;
                    // Of the three documentation properties, only this one notifies listeners; the
                    // staff and combined ones below change silently.
                    RaisePropertyChanged("ResidentInvestigativeDocumentation");
                }
            }
        }

        private string _m_staffResInvDoc;
        public string StaffResidentInvestigativeDocumentation
        {
            get
            {
                return this._m_staffResInvDoc;
            }
            set
            {
                if (this._m_staffResInvDoc != value)
                {
                    // Stores the text without calling RaisePropertyChanged, so listeners are not
                    // told of the new value.
                    this._m_staffResInvDoc = value;
                }
            }
        }

        private string _m_allResInvestDoc;

        public string AllResidentInvestigativeDocumentation
        {
            get
            {
                return this._m_allResInvestDoc;
            }
            set
            {
                if (this._m_allResInvestDoc != value)
                {
                    // Same silent store as the staff documentation; the != check only avoids a
                    // redundant assignment.
                    this._m_allResInvestDoc = value;
                }
            }
        }


    }
}
