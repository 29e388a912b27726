/*
 * Holds one sample area's identifiers, descriptions and the residents in it as bindable
 * properties. Every setter compares the new value with the stored one through object.Equals and,
 * only when they differ, stores it and calls the inherited RaisePropertyChanged with the
 * property's own name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// A sample area with the residents in it.
    /// </summary>
    public class SampleAreaResidentsModel : AuditedModel {
        private string _m_CareAreaId;
        private string _m_CareAreaType;
        private string _m_Description;
        /// <summary>
        /// Null until a collection is assigned, since the constructor sets nothing, so callers must
        /// assign one before adding residents.
        /// </summary>
        private ObservableCollection<ResidentModel> _m_ResidentModels;
        private string _m_ShortDescription;

        public SampleAreaResidentsModel() {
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

        public string CareAreaType {
            get { return _m_CareAreaType; }
            set {
                if (!Equals(_m_CareAreaType, value)) {
                    _m_CareAreaType = value;
                    RaisePropertyChanged("CareAreaType");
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

        /// <summary>
        /// Equality here is by reference. Assigning a different collection with the same residents
        /// still raises a notification, while adding or removing residents in the current
        /// collection never passes through this setter.
        /// </summary>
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
    }
}
