/*
 * Holds an event's entrance conference details (event id, date, instructions, notes and
 * arbitration switch) as bindable properties. Each setter stores the value and raises
 * PropertyChanged under the property's name only when the value differs.
 */
using System;
using Microsoft.Practices.ServiceLocation;
using Bravilio.NH;
using Bravilio.NH.Service;

namespace Bravilio.NH.Model
{
    public class EntranceConferenceModel : AuditedModel
    {
        private string eventId;
        /// <summary>
        /// Nullable so a conference can exist without a date.
        /// </summary>
        private DateTime? entranceConfDate;
        private string entranceConfInstructions;
        private string entranceConfNotes;
        private string arbitrationSwitch;

        public EntranceConferenceModel()
            : base()
        {
        }

        public string EventID
        {
            get
            {
                return this.eventId;
            }

            set
            {
                if (this.eventId != value)
                {
                    this.eventId = value;
                    // The raised name is "EventID", matching the property's casing rather than the
                    // field's.
                    RaisePropertyChanged("EventID");
                }
            }
        }

        public DateTime? EntranceConfDate
        {
            get
            {
                return this.entranceConfDate;
            }

            set
            {
                // Lifted DateTime equality compares ticks only, so two values with the same ticks
                // but a different Kind count as equal and raise nothing.
                if (this.entranceConfDate != value)
                {
                    this.entranceConfDate = value;
                    RaisePropertyChanged("EntranceConfDate");
                }
            }
        }

        public string EntranceConfInstructions
        {
            get
            {
                return this.entranceConfInstructions;
            }

            set
            {
                if (this.entranceConfInstructions != value)
                {
                    this.entranceConfInstructions = value;
                    RaisePropertyChanged("EntranceConfInstructions");
                }
            }
        }

        public string EntranceConfNotes
        {
            get
            {
                return this.entranceConfNotes;
            }

            set
            {
                if (this.entranceConfNotes != value)
                {
                    this.entranceConfNotes = value;
                    RaisePropertyChanged("EntranceConfNotes");
                }
            }
        }

        /// <summary>
        /// Kept as the raw string; no mapping to a bool is done here.
        /// </summary>
        public string ArbitrationSwitch
        {
            get
            {
                return this.arbitrationSwitch;
            }
            set
            {
                if (arbitrationSwitch != value)
                {
                    arbitrationSwitch = value;
                    RaisePropertyChanged("ArbitrationSwitch");
                }
            }
        }
    }
}
