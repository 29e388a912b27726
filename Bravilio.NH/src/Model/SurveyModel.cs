/*
 * Plain survey record with event and facility ids, nullable start and exit dates and two code
 * strings, raising no change notifications.
 */
using System;
using System.Xml.Serialization;

namespace Bravilio.NH.Model
{
   public class SurveyModel
   {
      public string EventId { get; set; }
      public string FacId { get; set; }
      public DateTime? ExitDate { get; set; }
      public DateTime? StartDate { get; set; }

      public string SpecialSurveySwitch { get; set; }
      public string SurvCateg { get; set; }
   }
}
