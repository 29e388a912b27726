/*
 * Holds the intake details of one complaint (type, complainant, relationship, resident, room, type
 * and subtype, and two resident ids) as bindable properties. Every setter follows one pattern:
 * compare with the stored value, store it and raise PropertyChanged under the property's own name
 * only when it differs. No property depends on another, so each change raises exactly one event.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace Bravilio.NH.Model
{
    public class ComplaintModel : AuditedModel
    {
        /// <summary>
        /// Kept apart from type and subtype below; no code here relates the three.
        /// </summary>
        private string complaintType;

        private string complainantName;

        private string relationship;

        private string residentName;

        private string room;

        private string type;

        private string subtype;

        /// <summary>
        /// Intake and NGS resident ids are two separate values, and nothing here links either one
        /// to residentName or room.
        /// </summary>
        private string intakeResidentId;

        private string ngsResidentId;

        public ComplaintModel()
            : base()
        { 
        }

        public string ComplaintType
        {
            get
            {
                return this.complaintType;
            }
            set
            {
                // Value comparison of strings, so setting the current value again, including null
                // over null, is a no-op.
                if (this.complaintType != value)
                {
                    this.complaintType = value;
                    RaisePropertyChanged("ComplaintType");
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
                    RaisePropertyChanged("ComplainantName");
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
                    RaisePropertyChanged("Relationship");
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
                    RaisePropertyChanged("ResidentName");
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
                    RaisePropertyChanged("Room");
                }
            }
        }

        /// <summary>
        /// Type and Subtype are set independently; changing Type leaves Subtype as it was.
        /// </summary>
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                if (this.type != value)
                {
                    this.type = value;
                    RaisePropertyChanged("Type");
                }
            }
        }

        public string Subtype
        {
            get
            {
                return this.subtype;
            }
            set
            {
                if (this.subtype != value)
                {
                    this.subtype = value;
                    RaisePropertyChanged("Subtype");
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
                if (this.intakeResidentId != value)
                {
                    this.intakeResidentId = value;
                    RaisePropertyChanged("IntakeResidentId");
                }
            }
        }

        /// <summary>
        /// The raised name "NGSResidentId" matches this property's casing rather than the field's,
        /// which is what a binding needs to refresh.
        /// </summary>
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
                    RaisePropertyChanged("NGSResidentId");
                }
            }
        }


    }
}
