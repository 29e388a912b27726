/*
 * Pairs one resident with that resident's investigations, using the same notifying setters as the
 * other models: a value is stored and announced only when it differs from the current one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// A resident with the resident's investigations.
    /// </summary>
    public class ResidentGroupModel : AuditedModel {
        private ObservableCollection<InvestigateModel> _m_Investigations;
        private ResidentModel _m_Resident;

        /// <summary>
        /// Resident and Investigations both start null, so readers must check them before use.
        /// </summary>
        public ResidentGroupModel() {
        }

        public ObservableCollection<InvestigateModel> Investigations {
            get { return _m_Investigations; }
            set {
                if (!Equals(_m_Investigations, value)) {
                    _m_Investigations = value;
                    RaisePropertyChanged("Investigations");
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
    }
}
