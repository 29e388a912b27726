/*
 * Holds one surveyor's link to an investigation, event and resident, along with a leader flag and
 * free-text notes, as bindable properties. Each setter stores the value and calls the inherited
 * RaisePropertyChanged with its own property name only when object.Equals reports a difference, so
 * assigning the same value again raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// A surveyor assigned to an investigation, with the surveyor's notes.
    /// </summary>
    public class Surveyor : AuditedModel {
        private string _m_EventId;
        /// <summary>
        /// Both flags start false, so assigning false to a new instance matches the default and
        /// raises no notification.
        /// </summary>
        private bool _m_HasData;
        private string _m_InvestigateID;
        private bool _m_IsLeader;
        /// <summary>
        /// Notes compare by ordinal string value, so trailing whitespace or a change of case counts
        /// as an edit and raises a notification, while null to null does not.
        /// </summary>
        private string _m_Notes;
        private string _m_ResidentID;
        private string _m_SurveyorID;
        private string _m_SurveyorName;

        public Surveyor() {
        }

        public string EventId {
            get { return _m_EventId; }
            set {
                if (!Equals(_m_EventId, value)) {
                    _m_EventId = value;
                    RaisePropertyChanged("EventId");
                }
            }
        }

        public bool HasData {
            get { return _m_HasData; }
            set {
                if (!Equals(_m_HasData, value)) {
                    _m_HasData = value;
                    RaisePropertyChanged("HasData");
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

        /// <summary>
        /// Each instance holds its own flag, and no rule in this class ties it to other Surveyor
        /// objects.
        /// </summary>
        public bool IsLeader {
            get { return _m_IsLeader; }
            set {
                if (!Equals(_m_IsLeader, value)) {
                    _m_IsLeader = value;
                    RaisePropertyChanged("IsLeader");
                }
            }
        }

        public string Notes {
            get { return _m_Notes; }
            set {
                if (!Equals(_m_Notes, value)) {
                    _m_Notes = value;
                    RaisePropertyChanged("Notes");
                }
            }
        }

        public string ResidentID {
            get { return _m_ResidentID; }
            set {
                if (!Equals(_m_ResidentID, value)) {
                    _m_ResidentID = value;
                    RaisePropertyChanged("ResidentID");
                }
            }
        }

        /// <summary>
        /// SurveyorID and SurveyorName are stored independently, so changing one raises a
        /// notification for that property only.
        /// </summary>
        public string SurveyorID {
            get { return _m_SurveyorID; }
            set {
                if (!Equals(_m_SurveyorID, value)) {
                    _m_SurveyorID = value;
                    RaisePropertyChanged("SurveyorID");
                }
            }
        }

        public string SurveyorName {
            get { return _m_SurveyorName; }
            set {
                if (!Equals(_m_SurveyorName, value)) {
                    _m_SurveyorName = value;
                    RaisePropertyChanged("SurveyorName");
                }
            }
        }
    }
}
