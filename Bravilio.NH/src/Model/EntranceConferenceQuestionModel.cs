/*
 * Wraps one entrance conference question-and-answer service record for the view. It exposes the
 * question number and text, maps the "1"/"0" response switch to a checked flag, and decides
 * whether a checkbox is shown and whether it can be edited.
 */
using System;
using GalaSoft.MvvmLight;
using Bravilio.NH.EntranceConferenceServiceReference;

namespace Bravilio.NH.Model
{
    public class EntranceConferenceQuestionModel : AuditedModel
    {
        protected QuestionAndAnswer _SOAPObject;

        /// <summary>
        /// The record is held as-is, so IsChecked writes go straight into it.
        /// </summary>
        public EntranceConferenceQuestionModel(QuestionAndAnswer inSOAPObject)
        {
            _SOAPObject = inSOAPObject;
        }

        public int QuestionNumber
        {
            get
            {
                return _SOAPObject.questionNum;
            }
        }

        public string Text
        {
            get
            {
                return _SOAPObject.questionText;
            }
        }

        public bool IsChecked
        {
            get
            {
                // Only "1" reads as checked; "0", null or empty read as unchecked.
                return _SOAPObject.responseSwitch == "1";
            }
            set
            {
                string newValue = value ? "1" : "0";
                if (_SOAPObject.responseSwitch != newValue)
                {
                    _SOAPObject.responseSwitch = newValue;
                    RaisePropertyChanged("IsChecked");
                }
            }
        }

        /// <summary>
        /// The raw switch, which may be null or empty where IsChecked would simply read false.
        /// </summary>
        public string ResponseSwitch
        {
            get
            {
                return _SOAPObject.responseSwitch;
            }
        }

        public bool IsShowCheckbox
        {
            get
            {
                // SINGLE_MULTIPLE and BOTH always show a checkbox; SYSTEM shows one only once a
                // response switch value exists; any other code hides it.
                if (_SOAPObject.responseTypeCode == ResponseTypeCode.SINGLE_MULTIPLE)
                {
                    return true;
                }
                else if (_SOAPObject.responseTypeCode == ResponseTypeCode.BOTH)
                {
                    return true;
                }
                else if (_SOAPObject.responseTypeCode == ResponseTypeCode.SYSTEM && !String.IsNullOrEmpty(_SOAPObject.responseSwitch))
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsEnabled
        {
            get
            {
                // Editable only for non-SYSTEM questions and only when App.IsLeader is true; no
                // change event is raised for it.
                return _SOAPObject.responseTypeCode != ResponseTypeCode.SYSTEM && App.IsLeader == true;
            }

        }
    }
}
