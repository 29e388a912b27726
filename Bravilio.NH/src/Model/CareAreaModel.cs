/*
 * Describes one care area, with its identifiers, descriptions, sort position, version and
 * indicator collection. It also keeps the care area's probes in CareAreaProbeModels, normally one
 * per interview type. Each setter stores a value and raises a change notice only when
 * object.Equals reports a difference. GetProbe is the only logic: it picks the probe for an
 * interview type out of that list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.InterviewServiceReference;

namespace Bravilio.NH.Model {
    /// <summary>
    /// A care area of the interview definitions, with its probes by interview type.
    /// </summary>
    public class CareAreaModel : AuditedModel {
        private string _m_CareAreaId;
        /// <summary>
        /// A plain List: adding or removing probes in place raises nothing, and only assigning a
        /// different list raises CareAreaProbeModels. GetProbe always reads whatever list is
        /// current at call time.
        /// </summary>
        private List<CareAreaProbeModel> _m_CareAreaProbeModels;
        private string _m_Description;
        /// <summary>
        /// The collection reports its own item changes; this property raises only when the whole
        /// collection is replaced. It is null until assigned.
        /// </summary>
        private ObservableCollection<IndicatorModel> _m_MDSIndicators;
        private string _m_NgsDefinitionCareAreaId;
        private string _m_ShortDescription;
        private int _m_SortOrder;
        private float _m_VersionNum;

        public CareAreaModel() {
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

        public List<CareAreaProbeModel> CareAreaProbeModels {
            get { return _m_CareAreaProbeModels; }
            set {
                if (!Equals(_m_CareAreaProbeModels, value)) {
                    _m_CareAreaProbeModels = value;
                    RaisePropertyChanged("CareAreaProbeModels");
                }
            }
        }

        public string Description {
            get { return _m_Description; }
            set {
                if (!Equals(_m_Description, value)) {
                    _m_Description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        public ObservableCollection<IndicatorModel> MDSIndicators {
            get { return _m_MDSIndicators; }
            set {
                if (!Equals(_m_MDSIndicators, value)) {
                    _m_MDSIndicators = value;
                    RaisePropertyChanged("MDSIndicators");
                }
            }
        }

        public string NgsDefinitionCareAreaId {
            get { return _m_NgsDefinitionCareAreaId; }
            set {
                if (!Equals(_m_NgsDefinitionCareAreaId, value)) {
                    _m_NgsDefinitionCareAreaId = value;
                    RaisePropertyChanged("NgsDefinitionCareAreaId");
                }
            }
        }

        public string ShortDescription {
            get { return _m_ShortDescription; }
            set {
                if (!Equals(_m_ShortDescription, value)) {
                    _m_ShortDescription = value;
                    RaisePropertyChanged("ShortDescription");
                }
            }
        }

        public int SortOrder {
            get { return _m_SortOrder; }
            set {
                if (!Equals(_m_SortOrder, value)) {
                    _m_SortOrder = value;
                    RaisePropertyChanged("SortOrder");
                }
            }
        }

        /// <summary>
        /// Compared as boxed floats by value, so setting 1.5 over 1.5 raises nothing. Setting -0
        /// over 0, or NaN over NaN, raises nothing either, because float.Equals treats each pair as
        /// equal.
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

        /// <summary>
        /// The probe of an interview type, or null when the care area has none.
        /// </summary>
        public CareAreaProbeModel GetProbe(string inInterviewType) {
            // Returns null when the list itself is null or no probe matches. Otherwise it returns
            // the first probe in list order whose InterviewType equals the argument by ordinal,
            // case-sensitive comparison. For probes typed "A", "B", "A", GetProbe("A") returns the
            // first one, and GetProbe(null) matches a probe whose type is null.
            return CareAreaProbeModels?.FirstOrDefault(p => p.InterviewType == inInterviewType);
        }
    }
}
