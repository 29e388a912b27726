/*
 * Holds one surveyor's sort value for one resident in an event, keyed by its own id plus the
 * resident, event and staff ids. Setters store the value and notify through RaisePropertyChanged
 * only when the new value differs from the current one.
 */
namespace Bravilio.NH.Model
{
    public class ResidentSurveyorSortModel : AuditedModel 
    {


        #region Public Properties and Declarations

        private string ngsResidentSurveyorSortId;
        private string ngsResidentId;
        private string eventId;
        private string staffId;
        /// <summary>
        /// Plain int with no range or uniqueness enforced here, so two rows may carry the same sort
        /// value and negative values are accepted.
        /// </summary>
        private int staffSortValue;

        public string NgsResidentSurveyorSortId
        {
            get
            {
                return (ngsResidentSurveyorSortId);
            }
            set
            {
                // Ids compare by string value, so an equal id raises no notification.
                if (ngsResidentSurveyorSortId != value)
                {
                    ngsResidentSurveyorSortId = value;
                    RaisePropertyChanged("NgsResidentSurveyorSortId");
                }
            }
        }

        public string NgsResidentId
        {
            get
            {
                return (ngsResidentId);
            }
            set
            {
                if (ngsResidentId != value)
                {
                    ngsResidentId = value;
                    RaisePropertyChanged("NgsResidentId");
                }
            }
        }

        public string EventId
        {
            get
            {
                return (eventId);
            }
            set
            {
                if (eventId != value)
                {
                    eventId = value;
                    RaisePropertyChanged("EventId");
                }
            }
        }

        public string StaffId
        {
            get
            {
                return (staffId);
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

        public int StaffSortValue
        {
            get
            {
                return (staffSortValue);
            }
            set
            {
                // An int comparison guards the notification, so setting 0 on a new model, whose
                // field already defaults to 0, raises nothing.
                if (staffSortValue != value)
                {
                    staffSortValue = value;
                    RaisePropertyChanged("StaffSortValue");
                }
            }
        }


        #endregion Public Properties and Declarations

    }
}
