/*
 * Holds one investigation area, keyed by an event ID and an investigation ID with a display name,
 * together with the investigations filed under it. Each setter stores a new value only when it
 * differs from the current one, then raises a change notification under the property's name so
 * bound views refresh without duplicate events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// An investigation area with the residents' investigations of it.
    /// </summary>
    public class InvestigationGroupModel : AuditedModel {
        private string _m_EventID;
        private string _m_InvestigateID;
        private string _m_InvestigateName;
        private ObservableCollection<InvestigateModel> _m_Investigations;

        /// <summary>
        /// Leaves every field null, including Investigations, so a caller must assign a collection
        /// before adding items to it.
        /// </summary>
        public InvestigationGroupModel() {
        }

        public string EventID {
            get { return _m_EventID; }
            set {
                if (!Equals(_m_EventID, value)) {
                    _m_EventID = value;
                    RaisePropertyChanged("EventID");
                }
            }
        }

        public string InvestigateID {
            get { return _m_InvestigateID; }
            set {
                if (!Equals(_m_InvestigateID, value)) {
                    _m_InvestigateID = value;
                    RaisePropertyChanged("InvestigateID");
                }
            }
        }

        public string InvestigateName {
            get { return _m_InvestigateName; }
            set {
                if (!Equals(_m_InvestigateName, value)) {
                    _m_InvestigateName = value;
                    RaisePropertyChanged("InvestigateName");
                }
            }
        }

        /// <summary>
        /// Only replacing the whole collection raises this notification; adding or removing items
        /// is reported through the collection's own events instead.
        /// </summary>
        public ObservableCollection<InvestigateModel> Investigations {
            get { return _m_Investigations; }
            set {
                if (!Equals(_m_Investigations, value)) {
                    _m_Investigations = value;
                    RaisePropertyChanged("Investigations");
                }
            }
        }
    }
}
