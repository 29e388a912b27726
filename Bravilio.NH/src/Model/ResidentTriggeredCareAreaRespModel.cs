/*
 * Represents one interview response for a triggered care area, tying a response id to the
 * resident, event, care area, surveyor, interview type and chosen answer. All seven values are
 * plain strings with no validation or cross-checks in this class. Every property writes its field
 * and raises a change notification, named by a string literal, only when the value actually
 * changes. Renaming a property therefore also needs its literal updated, or bound views stop
 * refreshing for it.
 */
using Bravilio.Common;
using System.Runtime.CompilerServices;

namespace Bravilio.NH.Model
{
    public class ResidentTriggeredCareAreaRespModel : AuditedModel
    {
        private string ngsInterviewResponseId;
        private string ngsResidentId;        
        private string eventId;
        private string careAreaId;
        private string surveyorId;
        private string interviewType;
        private string answerId;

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
        /// AnswerId holds the selected answer as a string key; null and an empty string are
        /// distinct values, so switching between them raises a notification.
        /// </summary>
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

        public string SurveyorId
        {
            get { return surveyorId; }
            set
            {
                if (surveyorId != value)
                {
                    surveyorId = value;
                    RaisePropertyChanged("SurveyorId");
                }
            }
        }

        /// <summary>
        /// InterviewType is stored exactly as given; nothing here restricts it to a fixed set of
        /// values.
        /// </summary>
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
    }
}
