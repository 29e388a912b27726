/*
 * Records that a surveyor, identified by StaffId, was removed from a resident in an event, with a
 * reason code and free text, keyed by its own id. Every setter stores a new value and calls
 * RaisePropertyChanged with the property's name only when it differs from the current one.
 * Reassigning an equal value raises nothing, and the model carries no further rules of its own.
 */
namespace Bravilio.NH.Model
{
    /// <summary>
    /// No field is validated: null, empty or duplicate ids are stored as given.
    /// </summary>
    public class ResidentSurveyorRemovedModel : AuditedModel  
    {


        #region Public Properties and Declarations

        private string ngsResidentSurveyorRemovedId;
        private string ngsResidentId;
        private string eventId;
        private string staffId;
        /// <summary>
        /// The reason code and the free text are independent; setting the code neither clears nor
        /// requires OtherText.
        /// </summary>
        private string reasonRemovedCode;
        private string otherText;


        public string NgsResidentSurveyorRemovedId
        {
            get
            {
                return (ngsResidentSurveyorRemovedId);
            }
            set
            {
                // String != compares contents, so reassigning an id with the same characters, or
                // null over null, leaves the model untouched and silent.
                if (ngsResidentSurveyorRemovedId != value)
                {
                    ngsResidentSurveyorRemovedId = value;
                    RaisePropertyChanged("NgsResidentSurveyorRemovedId");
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

        public string OtherText
        {
            get
            {
                return (otherText);
            }
            set
            {
                if (otherText != value)
                {
                    otherText = value;
                    RaisePropertyChanged("OtherText");
                }
            }
        }
        
        #endregion Public Properties and Declarations
    }
}
