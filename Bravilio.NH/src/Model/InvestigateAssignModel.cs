/*
 * Holds one row for assigning an investigation of a resident. It carries investigation and
 * resident IDs and names, the event, the assigned surveyor fields, a staff dictionary and a few
 * flags. Each setter stores a new value and raises a change notice only when object.Equals sees a
 * difference. No setter updates another property, so the caller must keep AssignedSurveyorId,
 * AssignedSurveyorName, AssignedSurveyorWorkload, AssignedSurveyors and PrimarySurveyorId in step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bravilio.NH.Model {
    /// <summary>
    /// One row of the investigation assignment tree: an investigation of a resident and its surveyors.
    /// </summary>
    public class InvestigateAssignModel : AuditedModel {
        /// <summary>
        /// Compared by reference: adding or removing keys in place raises nothing, and only
        /// assigning another dictionary raises AllStaff. Null until assigned.
        /// </summary>
        private Dictionary<string, object> _m_AllStaff;
        private bool _m_AssignByResidentSelected;
        private string _m_AssignedSurveyorId;
        private string _m_AssignedSurveyorName;
        private string _m_AssignedSurveyorWorkload;
        /// <summary>
        /// Null until assigned. Replacing the collection raises AssignedSurveyors; changes to its
        /// items are reported by the collection itself.
        /// </summary>
        private ObservableCollection<Surveyor> _m_AssignedSurveyors;
        private int _m_Complaint;
        private string _m_EventID;
        private bool _m_InvestDeleted;
        private string _m_InvestType;
        private string _m_InvestigateID;
        private string _m_InvestigateName;
        private string _m_NgsId;
        /// <summary>
        /// Declared as String, the same type as string, so it compares by value like the other IDs.
        /// </summary>
        private String _m_PrimarySurveyorId;
        private string _m_ResidentID;
        private string _m_ResidentName;

        public InvestigateAssignModel() {
        }

        public Dictionary<string, object> AllStaff {
            get { return _m_AllStaff; }
            set {
                if (!Equals(_m_AllStaff, value)) {
                    _m_AllStaff = value;
                    RaisePropertyChanged("AllStaff");
                }
            }
        }

        /// <summary>
        /// A bool compared by value, defaulting to false, so setting true twice raises the notice
        /// once.
        /// </summary>
        public bool AssignByResidentSelected {
            get { return _m_AssignByResidentSelected; }
            set {
                if (!Equals(_m_AssignByResidentSelected, value)) {
                    _m_AssignByResidentSelected = value;
                    RaisePropertyChanged("AssignByResidentSelected");
                }
            }
        }

        public string AssignedSurveyorId {
            get { return _m_AssignedSurveyorId; }
            set {
                if (!Equals(_m_AssignedSurveyorId, value)) {
                    _m_AssignedSurveyorId = value;
                    RaisePropertyChanged("AssignedSurveyorId");
                }
            }
        }

        public string AssignedSurveyorName {
            get { return _m_AssignedSurveyorName; }
            set {
                if (!Equals(_m_AssignedSurveyorName, value)) {
                    _m_AssignedSurveyorName = value;
                    RaisePropertyChanged("AssignedSurveyorName");
                }
            }
        }

        /// <summary>
        /// Held as text, not a number, so no arithmetic or range check applies; any string,
        /// including null or empty, is stored.
        /// </summary>
        public string AssignedSurveyorWorkload {
            get { return _m_AssignedSurveyorWorkload; }
            set {
                if (!Equals(_m_AssignedSurveyorWorkload, value)) {
                    _m_AssignedSurveyorWorkload = value;
                    RaisePropertyChanged("AssignedSurveyorWorkload");
                }
            }
        }

        public ObservableCollection<Surveyor> AssignedSurveyors {
            get { return _m_AssignedSurveyors; }
            set {
                if (!Equals(_m_AssignedSurveyors, value)) {
                    _m_AssignedSurveyors = value;
                    RaisePropertyChanged("AssignedSurveyors");
                }
            }
        }

        /// <summary>
        /// Compared as boxed ints and defaults to 0, so setting 0 on a fresh row raises nothing.
        /// </summary>
        public int Complaint {
            get { return _m_Complaint; }
            set {
                if (!Equals(_m_Complaint, value)) {
                    _m_Complaint = value;
                    RaisePropertyChanged("Complaint");
                }
            }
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

        /// <summary>
        /// Defaults to false. Setting it only stores the flag and raises the notice; nothing here
        /// removes the row or clears its IDs.
        /// </summary>
        public bool InvestDeleted {
            get { return _m_InvestDeleted; }
            set {
                if (!Equals(_m_InvestDeleted, value)) {
                    _m_InvestDeleted = value;
                    RaisePropertyChanged("InvestDeleted");
                }
            }
        }

        public string InvestType {
            get { return _m_InvestType; }
            set {
                if (!Equals(_m_InvestType, value)) {
                    _m_InvestType = value;
                    RaisePropertyChanged("InvestType");
                }
            }
        }

        /// <summary>
        /// InvestigateID, InvestigateName and InvestType are set separately; none is derived from
        /// another here.
        /// </summary>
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
        /// Stored apart from InvestigateID; neither is derived from the other.
        /// </summary>
        public string NgsId {
            get { return _m_NgsId; }
            set {
                if (!Equals(_m_NgsId, value)) {
                    _m_NgsId = value;
                    RaisePropertyChanged("NgsId");
                }
            }
        }

        public String PrimarySurveyorId {
            get { return _m_PrimarySurveyorId; }
            set {
                if (!Equals(_m_PrimarySurveyorId, value)) {
                    _m_PrimarySurveyorId = value;
                    RaisePropertyChanged("PrimarySurveyorId");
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
        /// Independent of ResidentID: changing one does not refresh the other.
        /// </summary>
        public string ResidentName {
            get { return _m_ResidentName; }
            set {
                if (!Equals(_m_ResidentName, value)) {
                    _m_ResidentName = value;
                    RaisePropertyChanged("ResidentName");
                }
            }
        }
    }
}
