/*
 * Ties a resident to one probe and tracks which of the probe's answers is chosen. The constructor
 * copies the probe's care area ID and interview type and builds one answer entry per potential
 * answer, none of them holding a record. SelectedAnswer derives the choice from which entry holds
 * a record; its setter moves a record onto the chosen entry and clears the rest. The remaining
 * flags and ROCompareResponseObject are only stored with change notices.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.InterviewServiceReference;

namespace Bravilio.NH.Model {
    /// <summary>
    /// A resident's response to one probe of a care area.
    /// </summary>
    public class CareAreaProbeResponseModel : AuditedModel {
        /// <summary>
        /// Starts as an empty collection. After the parameterless constructor, the SelectedAnswer
        /// setter loops over nothing and the getter finds no match.
        /// </summary>
        private ObservableCollection<CareAreaProbeResponseAnswerModel> _m_AnswerList = new ObservableCollection<CareAreaProbeResponseAnswerModel>();
        private string _m_CareAreaID;
        private bool _m_ForceClientInterviewRefresh;
        private string _m_InterviewType;
        private bool _m_IsAnswered;
        private bool _m_IsFurtherInvestigation;
        private CareAreaProbeModel _m_Probe;
        private InterviewROCompareResponse _m_ROCompareResponseObject;
        private ResidentModel _m_Resident;

        public CareAreaProbeResponseModel() {
        }

        public ObservableCollection<CareAreaProbeResponseAnswerModel> AnswerList {
            get { return _m_AnswerList; }
            set {
                if (!Equals(_m_AnswerList, value)) {
                    _m_AnswerList = value;
                    RaisePropertyChanged("AnswerList");
                }
            }
        }

        public string CareAreaID {
            get { return _m_CareAreaID; }
            set {
                if (!Equals(_m_CareAreaID, value)) {
                    _m_CareAreaID = value;
                    RaisePropertyChanged("CareAreaID");
                }
            }
        }

        public bool ForceClientInterviewRefresh {
            get { return _m_ForceClientInterviewRefresh; }
            set {
                if (!Equals(_m_ForceClientInterviewRefresh, value)) {
                    _m_ForceClientInterviewRefresh = value;
                    RaisePropertyChanged("ForceClientInterviewRefresh");
                }
            }
        }

        public string InterviewType {
            get { return _m_InterviewType; }
            set {
                if (!Equals(_m_InterviewType, value)) {
                    _m_InterviewType = value;
                    RaisePropertyChanged("InterviewType");
                }
            }
        }

        public bool IsAnswered {
            get { return _m_IsAnswered; }
            set {
                if (!Equals(_m_IsAnswered, value)) {
                    _m_IsAnswered = value;
                    RaisePropertyChanged("IsAnswered");
                }
            }
        }

        public bool IsFurtherInvestigation {
            get { return _m_IsFurtherInvestigation; }
            set {
                if (!Equals(_m_IsFurtherInvestigation, value)) {
                    _m_IsFurtherInvestigation = value;
                    RaisePropertyChanged("IsFurtherInvestigation");
                }
            }
        }

        /// <summary>
        /// Changing Probe later does not rebuild AnswerList or recopy CareAreaID and InterviewType;
        /// only the constructor derives those from the probe.
        /// </summary>
        public CareAreaProbeModel Probe {
            get { return _m_Probe; }
            set {
                if (!Equals(_m_Probe, value)) {
                    _m_Probe = value;
                    RaisePropertyChanged("Probe");
                }
            }
        }

        public InterviewROCompareResponse ROCompareResponseObject {
            get { return _m_ROCompareResponseObject; }
            set {
                if (!Equals(_m_ROCompareResponseObject, value)) {
                    _m_ROCompareResponseObject = value;
                    RaisePropertyChanged("ROCompareResponseObject");
                }
            }
        }

        public ResidentModel Resident {
            get { return _m_Resident; }
            set {
                if (!Equals(_m_Resident, value)) {
                    _m_Resident = value;
                    RaisePropertyChanged("Resident");
                }
            }
        }

        /// <summary>
        /// The probe's answer whose entry holds a response record. Choosing one gives its entry a
        /// record (kept if it had one) and clears the others' records.
        /// </summary>
        public PotentialInterviewResponse SelectedAnswer {
            // Walks Probe.Answers in order and returns the first answer that has an entry with the
            // same ID and a non-null record, or null when none has. Probe and its Answers must be
            // set, or this throws. With answers "1", "2", "3" and only entry "3" holding a record,
            // the result is answer "3".
            get { return Probe.Answers.FirstOrDefault(p => AnswerList.Any(a => a.AnswerID == p.responseId && a.SOAPObject != null)); }
            set {
                foreach (CareAreaProbeResponseAnswerModel answer in AnswerList) {
                    // Setting null clears every record. Otherwise the entry matching
                    // value.responseId keeps its record or gets a new InterviewResponse, and every
                    // other entry is set to null. Entries that share that ID all get records.
                    // Choosing "2" while "2" already holds record R keeps R, so its data survive a
                    // reselect.
                    answer.SOAPObject = value != null && answer.AnswerID == value.responseId ? (answer.SOAPObject ?? new InterviewResponse()) : null;
                }
                // Raised on every set, even when the choice is unchanged. Setting an entry's
                // SOAPObject directly raises only that entry's notice, not this one.
                RaisePropertyChanged("SelectedAnswer");
            }
        }

        /// <summary>
        /// A resident's response to one probe of a care area; its answers start from the probe's answers.
        /// </summary>
        public CareAreaProbeResponseModel(ResidentModel inResident, CareAreaProbeModel inProbe) {
            Resident = inResident;
            Probe = inProbe;
            CareAreaID = inProbe.CareAreaId;
            InterviewType = inProbe.InterviewType;
            // inProbe and its Answers must be non-null: a null probe throws at CareAreaId, and a
            // null Answers makes Select throw ArgumentNullException. The values are copied once
            // here.
            AnswerList = new ObservableCollection<CareAreaProbeResponseAnswerModel>(inProbe.Answers.Select(a => new CareAreaProbeResponseAnswerModel { AnswerID = a.responseId }));
        }
    }
}
