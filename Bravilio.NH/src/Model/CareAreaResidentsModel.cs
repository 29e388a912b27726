/*
 * Carries a care area's identifiers, descriptions, sort position and version together with the
 * residents in it. Each setter stores a new value and raises a change notice only when
 * object.Equals sees a difference. No property is derived from another, and nothing here checks
 * that the residents belong to CareAreaId.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// A care area with the residents in it.
    /// </summary>
    public class CareAreaResidentsModel : AuditedModel {
        private string _m_CareAreaId;
        private string _m_Description;
        private string _m_NgsDefinitionCareAreaId;
        /// <summary>
        /// Replacing the collection raises ResidentModels; adding or removing residents is reported
        /// only through the collection's own events. It is null until assigned, because the
        /// parameterless constructor allocates nothing.
        /// </summary>
        private ObservableCollection<ResidentModel> _m_ResidentModels;
        private string _m_ShortDescription;
        private int _m_SortOrder;
        private float _m_VersionNum;

        public CareAreaResidentsModel() {
        }

        /// <summary>
        /// Strings compare by value, ordinal and case-sensitive, so "ab" over "AB" raises a notice
        /// while an equal string does not.
        /// </summary>
        public string CareAreaId {
            get { return _m_CareAreaId; }
            set {
                if (!Equals(_m_CareAreaId, value)) {
                    _m_CareAreaId = value;
                    RaisePropertyChanged("CareAreaId");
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

        public string NgsDefinitionCareAreaId {
            get { return _m_NgsDefinitionCareAreaId; }
            set {
                if (!Equals(_m_NgsDefinitionCareAreaId, value)) {
                    _m_NgsDefinitionCareAreaId = value;
                    RaisePropertyChanged("NgsDefinitionCareAreaId");
                }
            }
        }

        public ObservableCollection<ResidentModel> ResidentModels {
            get { return _m_ResidentModels; }
            set {
                if (!Equals(_m_ResidentModels, value)) {
                    _m_ResidentModels = value;
                    RaisePropertyChanged("ResidentModels");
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

        /// <summary>
        /// Compared as boxed ints by value. The default is 0, so setting 0 on a fresh instance
        /// raises nothing.
        /// </summary>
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
        /// Boxed float comparison treats 0 and -0 as equal, and NaN as equal to NaN, so those
        /// reassignments raise nothing.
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
