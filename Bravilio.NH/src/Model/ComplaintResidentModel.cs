/*
 * Holds one complaint intake for a resident as a set of bindable properties, each backed by a
 * private field whose setter stores the value and raises PropertyChanged, inherited through
 * AuditedModel, under the property's own name. Most getters return the field unchanged. Two
 * properties derive their values. InitialPoolSwitch is recomputed from InitialPoolStatus on every
 * read. DateOfAdmission reports DateTime.MinValue as no date. The list and array properties keep
 * whatever reference the caller assigns.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Bravilio.NH.Model
{
    using System;


    /// <summary>
    /// Complaint intake for one resident, with concerns, care areas, tasks and notes; setters
    /// announce only actual changes.
    /// </summary>
    public class ComplaintResidentModel : AuditedModel
    {
        /// <summary>
        /// Fields start at their defaults: every string, list and array is null, each int switch is
        /// 0 and dateOfAdmission is null. Getters return these defaults until a setter runs.
        /// </summary>
        private string intakeId;
        private string complaintType;
        private string complaintSubType;
        private string complainantName;

        private string relationship;

        private string residentName;

        private string room;

        private DateTime? dateOfAdmission;

        private string intakeResidentId;
        private string ngsResidentId;
        private string assignedSurveyor;
        /// <summary>
        /// Works as a cache that the InitialPoolSwitch getter rewrites on every read. Between reads
        /// it can hold a value that no longer matches initialPoolStatus.
        /// </summary>
        private int initialPoolSwitch;
        private string initialPoolStatus;

        private int offsiteSwitch;
        private int dischargeSwitch;
        private string closedRecordType;

        private List<ComplaintConcernModel> concerns;
        private List<ComplaintCareAreaModel> careAreas;
        private string[] facilityTasks;
        private string[] investigations;
        private string saNotes;
        private string roNotes;
        private string coNotes;
        private string phone;

        public string IntakeId
        {
            get
            {
                return this.intakeId;
            }

            set
            {
                // String != compares by value and ordinally, so assigning an equal string raises
                // nothing. Null and "" are different values, so switching between them is
                // announced.
                if (this.intakeId != value)
                {
                    this.intakeId = value;
                    this.RaisePropertyChanged("IntakeId");
                }
            }
        }

        public string ComplaintType
        {
            get
            {
                return this.complaintType;
            }

            set
            {
                if (this.complaintType != value)
                {
                    this.complaintType = value;
                    this.RaisePropertyChanged("ComplaintType");
                }
            }
        }

        public string ComplaintSubType
        {
            get
            {
                return this.complaintSubType;
            }

            set
            {
                if (this.complaintSubType != value)
                {
                    this.complaintSubType = value;
                    this.RaisePropertyChanged("ComplaintSubType");
                }
            }
        }

        public string ComplainantName
        {
            get
            {
                return this.complainantName;
            }

            set
            {
                if (this.complainantName != value)
                {
                    this.complainantName = value;
                    this.RaisePropertyChanged("ComplainantName");
                }
            }
        }

        public string Relationship
        {
            get
            {
                return this.relationship;
            }

            set
            {
                if (this.relationship != value)
                {
                    this.relationship = value;
                    this.RaisePropertyChanged("Relationship");
                }
            }
        }

        public string ResidentName
        {
            get
            {
                return this.residentName;
            }

            set
            {
                if (this.residentName != value)
                {
                    this.residentName = value;
                    this.RaisePropertyChanged("ResidentName");
                }
            }
        }

        public string Room
        {
            get
            {
                return this.room;
            }

            set
            {
                if (this.room != value)
                {
                    this.room = value;
                    this.RaisePropertyChanged("Room");
                }
            }
        }

        public string AssignedSurveyor
        {
            get
            {
                return this.assignedSurveyor;
            }

            set
            {
                if (this.assignedSurveyor != value)
                {
                    this.assignedSurveyor = value;
                    this.RaisePropertyChanged("AssignedSurveyor");
                }
            }
        }

        public string InitialPoolStatus
        {
            get
            {
                return initialPoolStatus;
            }

            set
            {
                // Only the status field is stored here. The switch field catches up the next time
                // the InitialPoolSwitch getter runs.
                if (initialPoolStatus != value)
                {
                    initialPoolStatus = value;
                    RaisePropertyChanged("InitialPoolStatus");
                    RaisePropertyChanged("InitialPoolSwitch");
                }
            }
        }

        /// <summary>
        /// The getter always derives the value from InitialPoolStatus ("Y" gives 1, anything else
        /// 0) and overwrites the field, so a value set here is replaced on the next read.
        /// </summary>
        public int InitialPoolSwitch
        {
            get
            {
                // The comparison is case-sensitive: "Y" gives 1, while "y", "N", "" or null all
                // give 0.
                if (this.initialPoolStatus == "Y")
                {
                    this.initialPoolSwitch = 1;
                }
                else
                {
                    this.initialPoolSwitch = 0;
                }

                return this.initialPoolSwitch;
            }

            set
            {
                // Changing InitialPoolStatus also raises a change for this property, so bound
                // views are told the derived value moved.
                if (this.initialPoolSwitch != value)
                {
                    // For example, with status "N", setting 1 stores 1 and raises a change. A
                    // bound view that re-reads then gets 0, and the field is rewritten to 0.
                    this.initialPoolSwitch = value;
                    this.RaisePropertyChanged("InitialPoolSwitch");
                }
            }
        }

        public DateTime? DateOfAdmission
        {
            get
            {
                // DateTime.MinValue is treated the same as no date, so views show an empty date
                // rather than the minimum date.
                if (this.dateOfAdmission == null || this.dateOfAdmission.Value == DateTime.MinValue)
                {
                    return null;
                }

                return this.dateOfAdmission;
            }

            set
            {
                // The setter compares against the raw field, not the getter's result. With
                // DateTime.MinValue stored, setting null raises a change even though the getter
                // returned null before and after.
                if (this.dateOfAdmission != value)
                {
                    this.dateOfAdmission = value;
                    this.RaisePropertyChanged("DateOfAdmission");
                }
            }
        }

        public string IntakeResidentId
        {
            get
            {
                return this.intakeResidentId;
            }

            set
            {
                // Both resident identifiers are stored independently. Nothing here keeps
                // IntakeResidentId and NGSResidentId consistent with each other.
                if (this.intakeResidentId != value)
                {
                    this.intakeResidentId = value;
                    this.RaisePropertyChanged("IntakeResidentId");
                }
            }
        }

        public string NGSResidentId
        {
            get
            {
                return this.ngsResidentId;
            }

            set
            {
                if (this.ngsResidentId != value)
                {
                    this.ngsResidentId = value;
                    this.RaisePropertyChanged("NGSResidentId");
                }
            }
        }

        public int OffsiteSwitch
        {
            get
            {
                return this.offsiteSwitch;
            }

            set
            {
                // The int switches accept any value with no range check. Only a different number
                // raises a change.
                if (this.offsiteSwitch != value)
                {
                    this.offsiteSwitch = value;
                    this.RaisePropertyChanged("OffsiteSwitch");
                }
            }
        }

        public int DischargeSwitch
        {
            get
            {
                return this.dischargeSwitch;
            }

            set
            {
                if (this.dischargeSwitch != value)
                {
                    this.dischargeSwitch = value;
                    this.RaisePropertyChanged("DischargeSwitch");
                }
            }
        }

        public string ClosedRecordType
        {
            get
            {
                return this.closedRecordType;
            }
            set
            {
                // Like the other strings, the value is stored as given, with no check against a
                // set of allowed record types.
                if (this.closedRecordType != value)
                {
                    this.closedRecordType = value;
                    RaisePropertyChanged("ClosedRecordType");
                }
            }
        }

        public List<ComplaintConcernModel> Concerns
        {
            get
            {
                return this.concerns;
            }
            set
            {
                // Compares references only; changing the list's contents in place raises no
                // change.
                if (this.concerns != value)
                {
                    this.concerns = value;
                    this.RaisePropertyChanged("Concerns");
                }
            }
        }

        public List<ComplaintCareAreaModel> CareAreas
        {
            get
            {
                return this.careAreas;
            }
            set
            {
                // Assigning the same list instance again raises nothing. Only a different
                // reference, or null over a list, is announced.
                if (this.careAreas != value)
                {
                    this.careAreas = value;
                    this.RaisePropertyChanged("CareAreas");
                }
            }
        }

        public string[] FacilityTasks
        {
            get
            {
                return this.facilityTasks;
            }

            set
            {
                // Reference comparison, as with the lists: replacing an element inside the array
                // is not announced.
                if (this.facilityTasks != value)
                {
                    this.facilityTasks = value;
                    this.RaisePropertyChanged("FacilityTasks");
                }
            }
        }

        public string[] Investigations
        {
            get
            {
                return this.investigations;
            }

            set
            {
                // The same reference rule as FacilityTasks applies: a new array with identical
                // elements still counts as a change, because the references differ.
                if (this.investigations != value)
                {
                    this.investigations = value;
                    this.RaisePropertyChanged("Investigations");
                }
            }
        }

        public string SANotes
        {
            get
            {
                return this.saNotes;
            }

            set
            {
                // The three notes fields are independent; changing one raises a change only for
                // that property.
                if (this.saNotes != value)
                {
                    this.saNotes = value;
                    this.RaisePropertyChanged("SANotes");
                }
            }
        }

        public string RONotes
        {
            get
            {
                return this.roNotes;
            }

            set
            {
                if (this.roNotes != value)
                {
                    this.roNotes = value;
                    this.RaisePropertyChanged("RONotes");
                }
            }
        }

        public string CONotes
        {
            get
            {
                return this.coNotes;
            }

            set
            {
                if (this.coNotes != value)
                {
                    this.coNotes = value;
                    this.RaisePropertyChanged("CONotes");
                }
            }
        }

        public string Phone
        {
            get
            {
                return this.phone;
            }

            set
            {
                // The number is kept as free text; nothing here validates or normalises its
                // format.
                if (this.phone != value)
                {
                    this.phone = value;
                    this.RaisePropertyChanged("Phone");
                }
            }
        }
       
    }
}
