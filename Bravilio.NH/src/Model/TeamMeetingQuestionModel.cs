/*
 * Wraps one team-meeting question received from the team meeting service and reads and writes
 * straight through to the wrapped object instead of copying its values. Question number, day and
 * text are read-only, while the checkbox state, response switch and free text write back into that
 * same object. The Is... flags decide which input controls appear and whether they can be edited,
 * using the response type code, the current user's leader status and a cached lookup of the
 * current survey.
 */
using System;
using System.Linq;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using Bravilio.Common;

namespace Bravilio.NH.Model
{
   public class TeamMeetingQuestionModel : AuditedModel
   {
      //need the soap object to create, not a full updatable model so none made
      protected Bravilio.NH.TeamMeetingServiceReference.QuestionAndAnswer _SOAPObject;

      // Create from a SOAP object
      public TeamMeetingQuestionModel(Bravilio.NH.TeamMeetingServiceReference.QuestionAndAnswer inSOAPObject)
      {
         // The object is kept, not copied; every property dereferences it, so it must be non-null.
         _SOAPObject = inSOAPObject;
      }

      public int QuestionNumber
      {
         get { return _SOAPObject.questionNum; }
      }

      public string Day
      {
         get { return _SOAPObject.dayNum.ToString(); }
      }

      public string Text
      {
         get { return _SOAPObject.questionText; }
      }

      /// <summary>
      /// Reads true only when the switch is exactly "1"; null, "0" or any other text reads false.
      /// It shares the switch with ResponseSwitch, and each setter announces only its own property
      /// name.
      /// </summary>
      public bool IsChecked
      {
         get { return (_SOAPObject.responseSwitch == "1"); }
         set
         {
            string temp = value ? "1" : "0";
            if (_SOAPObject.responseSwitch != temp)
            {
               _SOAPObject.responseSwitch = temp;
               RaisePropertyChanged("IsChecked");
            }
         }
      }

      public string ResponseSwitch
      {
         get { return _SOAPObject.responseSwitch; }
         set
         {
            if (_SOAPObject.responseSwitch != value)
            {
               _SOAPObject.responseSwitch = value;
               RaisePropertyChanged("ResponseSwitch");
            }
         }
      }

      public string TextFieldValue
      {
         get { return _SOAPObject.responseText; }
         set
         {
            if (_SOAPObject.responseText != value)
            {
               _SOAPObject.responseText = value;
               RaisePropertyChanged("TextFieldValue");
            }
         }
      }

      //Y/N/N=A
      public bool IsShowCheckbox
      {

         // SUPERVISOR and BOTH always show the checkbox; SYSTEM shows it only once the switch
         // holds a value, and every other type hides it.
         get
         {
            if (_SOAPObject.responseTypeCode == Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.SUPERVISOR) { return true; }
            if (_SOAPObject.responseTypeCode == Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.BOTH) { return true; }
            if (_SOAPObject.responseTypeCode == Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.SYSTEM && !String.IsNullOrEmpty(_SOAPObject.responseSwitch)) { return true; }
            return false;
         }
      }

      //Y/N with a text field if Y
      public bool IsShowYesNo
      {
         get
         {
            if (_SOAPObject.responseTypeCode == Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.YESNOTEXT) { return true; }
            return false;
         }
      }

      //Text Field anytime
      public bool IsShowTextfield
      {
         // TEXTFIELD, YESNOTEXT and BOTH always show the text field; SYSTEM shows it only when
         // response text is present.
         get
         {
            if (_SOAPObject.responseTypeCode == Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.TEXTFIELD) { return true; }
            if (_SOAPObject.responseTypeCode == Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.YESNOTEXT) { return true; }
            if (_SOAPObject.responseTypeCode == Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.BOTH) { return true; }
            if (_SOAPObject.responseTypeCode == Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.SYSTEM && !String.IsNullOrEmpty(_SOAPObject.responseText)) { return true; }
            return false;
         }
      }

      /// <summary>
      /// Editable only for non-SYSTEM questions and only while App.IsLeader is true.
      /// </summary>
      public bool IsEnabled
      {
         get
         {
            return (_SOAPObject.responseTypeCode != Bravilio.NH.TeamMeetingServiceReference.ResponseTypeCode.SYSTEM && App.IsLeader);
         }
      }

      /// <summary>
      /// Resolves the offsite service and fetches the cached survey on every read; true only for
      /// question numbers 25 or 26, and only when that survey exists and its StaffConcernsSwitch is
      /// exactly "Y".
      /// </summary>
      public bool IsPBJ
      {
         get
         {
            IOffsiteService svc = ServiceLocator.Current.GetInstance<IOffsiteService>();
            OffsiteModel survey = svc.GetSurveyCached(App.EventId);
            if (survey == null) { return false; }
            if (survey.StaffConcernsSwitch != "Y") { return false; }
            if (QuestionNumber == 25 || QuestionNumber == 26) { return true; }
            return false;
         }
      }
   }

}
