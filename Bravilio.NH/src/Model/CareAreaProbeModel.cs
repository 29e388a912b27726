/*
 * Holds one probe of a care area for a single interview type: its text, identifiers, version and
 * list of potential responses. CareAreaModel.GetProbe chooses among these by InterviewType.
 * CareAreaProbeResponseModel builds one answer entry per item of Answers. Answers must therefore
 * be non-null before a response model is built from this probe, since that constructor enumerates
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.InterviewServiceReference;

namespace Bravilio.NH.Model {
    /// <summary>
    /// One probe (question) of a care area for an interview type, with its answers.
    /// </summary>
    public class CareAreaProbeModel : AuditedModel {
        /// <summary>
        /// Order matters: response models keep it for their answer entries, and their
        /// SelectedAnswer returns the first match in this order. The list is compared by reference,
        /// so editing it in place raises nothing.
        /// </summary>
        private List<PotentialInterviewResponse> _m_Answers;
        private string _m_CareAreaId;
        private string _m_InterviewType;
        private string _m_NgsDefinitionCareAreaProbeId;
        private string _m_ProbeText;
        private float _m_VersionNum;

        public CareAreaProbeModel() {
        }

        public List<PotentialInterviewResponse> Answers {
            get { return _m_Answers; }
            set {
                if (!Equals(_m_Answers, value)) {
                    _m_Answers = value;
                    RaisePropertyChanged("Answers");
                }
            }
        }

        public string CareAreaId {
            get { return _m_CareAreaId; }
            set {
                if (!Equals(_m_CareAreaId, value)) {
                    _m_CareAreaId = value;
                    RaisePropertyChanged("CareAreaId");
                }
            }
        }

        /// <summary>
        /// GetProbe matches this with ordinal, case-sensitive equality. It is copied into each
        /// response model at construction, so a later change does not reach responses that already
        /// exist.
        /// </summary>
        public string InterviewType {
            get { return _m_InterviewType; }
            set {
                if (!Equals(_m_InterviewType, value)) {
                    _m_InterviewType = value;
                    RaisePropertyChanged("InterviewType");
                }
            }
        }

        public string NgsDefinitionCareAreaProbeId {
            get { return _m_NgsDefinitionCareAreaProbeId; }
            set {
                if (!Equals(_m_NgsDefinitionCareAreaProbeId, value)) {
                    _m_NgsDefinitionCareAreaProbeId = value;
                    RaisePropertyChanged("NgsDefinitionCareAreaProbeId");
                }
            }
        }

        public string ProbeText {
            get { return _m_ProbeText; }
            set {
                if (!Equals(_m_ProbeText, value)) {
                    _m_ProbeText = value;
                    RaisePropertyChanged("ProbeText");
                }
            }
        }

        /// <summary>
        /// Boxed float comparison, so 0 over -0 and NaN over NaN raise no notice.
        /// </summary>
        public float VersionNum {
            get { return _m_VersionNum; }
            set {
                if (!Equals(_m_VersionNum, value)) {
                    _m_VersionNum = value;
                    RaisePropertyChanged("VersionNum");
                }
            }
        }
    }
}
