/*
 * Holds one surveyor's membership on a survey team for an event as a set of change-notifying
 * properties. Every setter follows the same pattern: it compares the incoming value with the
 * stored field, and only when they differ does it store the value and call RaisePropertyChanged
 * with the property's own name. Assigning an equal value therefore does nothing.
 */
namespace Bravilio.NH.Model
{
    using System;

    public class NgsSrvyTeamModel : AuditedModel
    {
        #region Public Properties and Declarations

        private string eventId;
        private string staffId;
        private string surveyorName;
        /// <summary>
        /// Plain int with no range check in this class, so any integer is stored as given.
        /// </summary>
        private int leaderSwitch;
        private string notes;
        /// <summary>
        /// Nullable so that an absent block number can be kept as null. The setter's lifted !=
        /// treats null and null as equal but null and 0 as different, so moving from null to 0
        /// raises a notification.
        /// </summary>
        private Nullable<int> surveyorBlockNum;
        private string ngsSrvyTeamId;

        public string EventId
        {
            get
            {
                return eventId;
            }
            set
            {
                if (eventId != value)
                {
                    eventId = value;
                    // The string passed must match the property name exactly. If the property is
                    // renamed and this string is not, listeners are told about a name that no
                    // longer exists.
                    RaisePropertyChanged("EventId");
                }
            }
        }

        public string StaffId
        {
            get
            {
                return staffId;
            }
            set
            {
                if (staffId != value)
                {
                    staffId = value;
                    RaisePropertyChanged("StaffId");
                }
            }
        }

        public string SurveyorName
        {
            get
            {
                return surveyorName;
            }
            set
            {
                if (surveyorName != value)
                {
                    surveyorName = value;
                    RaisePropertyChanged("SurveyorName");
                }
            }
        }

        public int LeaderSwitch
        {
            get
            {
                return leaderSwitch;
            }
            set
            {
                if (leaderSwitch != value)
                {
                    leaderSwitch = value;
                    RaisePropertyChanged("LeaderSwitch");
                }
            }
        }

        public string Notes
        {
            get
            {
                return notes;
            }
            set
            {
                if (notes != value)
                {
                    notes = value;
                    RaisePropertyChanged("Notes");
                }
            }
        }

        public Nullable<int> SurveyorBlockNum
        {
            get
            {
                return surveyorBlockNum;
            }
            set
            {
                if (surveyorBlockNum != value)
                {
                    surveyorBlockNum = value;
                    RaisePropertyChanged("SurveyorBlockNum");
                }
            }
        }

        public string NgsSrvyTeamId
        {
            get
            {
                return ngsSrvyTeamId;
            }
            set
            {
                if (ngsSrvyTeamId != value)
                {
                    ngsSrvyTeamId = value;
                    RaisePropertyChanged("NgsSrvyTeamId");
                }
            }
        }

        #endregion Public Properties and Declarations
    }
}
