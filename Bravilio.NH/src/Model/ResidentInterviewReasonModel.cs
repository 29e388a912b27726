/*
 * Carries one interview reason for a resident within an event as bindable string properties. Each
 * setter stores the value and raises a change notification named after the property, but only when
 * the value differs.
 */
using System;

namespace Bravilio.NH.Model
{
    public class ResidentInterviewReasonModel : AuditedModel
    {
        #region Fields
        /// <summary>
        /// All fields start as null; nothing here fills in defaults or checks formats.
        /// </summary>
        private String ngsResidentInterviewReasonId;
        private String ngsResidentId;
        private String eventId;
        private String reasonInterviewedCode;
        /// <summary>
        /// Free text kept beside ReasonInterviewedCode. The class does not tie the two together, so
        /// changing or clearing the code leaves this text as it was.
        /// </summary>
        private String reasonOtherText;
        #endregion

        #region Construction
        public ResidentInterviewReasonModel()
        {
        }
        #endregion

        #region Properties
        public String NgsResidentInterviewReasonId
        {
            get { return ngsResidentInterviewReasonId; }
            set
            {
                if (ngsResidentInterviewReasonId != value)
                {
                    ngsResidentInterviewReasonId = value;
                    RaisePropertyChanged("NgsResidentInterviewReasonId");
                }
            }
        }

        public String NgsResidentId
        {
            get { return ngsResidentId; }
            set
            {
                if (ngsResidentId != value)
                {
                    ngsResidentId = value;
                    RaisePropertyChanged("NgsResidentId");
                }
            }
        }

        public String EventId
        {
            get { return eventId; }
            set
            {
                if (eventId != value)
                {
                    eventId = value;
                    RaisePropertyChanged("EventId");
                }
            }
        }

        public String ReasonInterviewedCode
        {
            get { return reasonInterviewedCode; }
            set
            {
                if (reasonInterviewedCode != value)
                {
                    reasonInterviewedCode = value;
                    RaisePropertyChanged("ReasonInterviewedCode");
                }
            }
        }

        public String ReasonOtherText
        {
            get { return reasonOtherText; }
            set
            {
                if (reasonOtherText != value)
                {
                    reasonOtherText = value;
                    RaisePropertyChanged("ReasonOtherText");
                }
            }
        }
        #endregion
    }
}
