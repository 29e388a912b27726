/*
 * Records that a care area was removed for one resident in one event, keyed by its own id plus the
 * resident, event and care area ids, with a coded reason. Each setter stores a new value and calls
 * RaisePropertyChanged with its own name only when the value differs. Reassigning an equal string,
 * including null over null, raises nothing.
 */
namespace Bravilio.NH.Model
{
    public class ResidentCareAreaRemovedModel : AuditedModel
    {


        #region Public Properties and Declarations

        private string ngsResidentCareAreaRemovedId;
        private string ngsResidentId;
        private string eventId;
        private string careAreaId;
        /// <summary>
        /// Kept as a plain code string. This class does not check it against any list of reasons,
        /// so any string, empty or null, is accepted.
        /// </summary>
        private string reasonRemovedCode;


        public string NgsResidentCareAreaRemovedId
        {
            get
            {
                return (ngsResidentCareAreaRemovedId);
            }
            set
            {
                if (ngsResidentCareAreaRemovedId != value)
                {
                    ngsResidentCareAreaRemovedId = value;
                    // String != compares by value, so a new string instance with the same
                    // characters does not trigger this notification.
                    RaisePropertyChanged("NgsResidentCareAreaRemovedId");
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

        public string CareAreaId
        {
            get
            {
                return (careAreaId);
            }
            set
            {
                if (careAreaId != value)
                {
                    careAreaId = value;
                    RaisePropertyChanged("CareAreaId");
                }
            }
        }

        public string ReasonRemovedCode
        {
            get
            {
                return (reasonRemovedCode);
            }
            set
            {
                if (reasonRemovedCode != value)
                {
                    reasonRemovedCode = value;
                    RaisePropertyChanged("ReasonRemovedCode");
                }
            }
        }

        #endregion Public Properties and Declarations

    }
}
