/*
 * Represents one interview response recorded against a triggered sample area, keyed by a response
 * id and linked to a resident, event, care area and care area type. Beyond the answer and
 * interview type it also carries a removal reason code and a present-during flag, both held as
 * plain strings rather than booleans or enums. Every setter writes its field and raises a change
 * notification, named by a string literal matching the property, only when the new value differs
 * by ordinal string equality. The class adds no rules of its own and leaves the meaning of each
 * code to its callers.
 */
using Bravilio.Common;
using System.Runtime.CompilerServices;

namespace Bravilio.NH.Model
{
    public class ResidentTriggeredSampleAreaRespModel : AuditedModel
    {
        private string ngsInterviewResponseId;
        private string ngsResidentId;        
        private string eventId;
        private string careAreaId;
        private string careAreaType;
        private string interviewType;
        private string answerId;
        private string removedReasonCd;
        private string presentDuringSASurvey;

        public string NgsInterviewResponseId
        {
            get { return ngsInterviewResponseId; }
            set
            {
                if (ngsInterviewResponseId != value)
                {
                    ngsInterviewResponseId = value;
                    RaisePropertyChanged("NgsInterviewResponseId");
                }
            }
        }

        public string NgsResidentId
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

        public string EventId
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

        public string CareAreaId
        {
            get { return careAreaId; }
            set
            {
                if (careAreaId != value)
                {
                    careAreaId = value;
                    RaisePropertyChanged("CareAreaId");
                }
            }
        }

        /// <summary>
        /// CareAreaType is held on each response as well as on the owning sample area; nothing here
        /// keeps the two copies in step.
        /// </summary>
        public string CareAreaType
        {
            get { return careAreaType; }
            set
            {
                if (careAreaType != value)
                {
                    careAreaType = value;
                    RaisePropertyChanged("CareAreaType");
                }
            }
        }

        public string AnswerId
        {
            get { return answerId; }
            set
            {
                if (answerId != value)
                {
                    answerId = value;
                    RaisePropertyChanged("AnswerId");
                }
            }
        }

        /// <summary>
        /// RemovedReasonCd is a free string; a null or empty value is stored as is, with no code
        /// lookup.
        /// </summary>
        public string RemovedReasonCd
        {
            get { return removedReasonCd; }
            set
            {
                if (removedReasonCd != value)
                {
                    removedReasonCd = value;
                    RaisePropertyChanged("RemovedReasonCd");
                }
            }
        }

        public string InterviewType
        {
            get { return interviewType; }
            set
            {
                if (interviewType != value)
                {
                    interviewType = value;
                    RaisePropertyChanged("InterviewType");
                }
            }
        }

        /// <summary>
        /// PresentDuringSASurvey stays a string, so whatever encoding the caller uses is kept
        /// untouched and comparisons need the exact same text.
        /// </summary>
        public string PresentDuringSASurvey
        {
            get { return presentDuringSASurvey; }
            set
            {
                if (presentDuringSASurvey != value)
                {
                    presentDuringSASurvey = value;
                    RaisePropertyChanged("PresentDuringSASurvey");
                }
            }
        }
    }
}
