/*
 * Keeps surveys in an in-memory list, seeded by the constructor with one survey keyed to
 * App.EventId. Lookups search that list by event id, and SaveNgsSurvey swaps out any survey with
 * the same event id. App.EventId is read when the service is constructed, so it has to be set
 * before then or the seeded survey carries whatever value it held at that moment.
 */
using System;
using System.Collections.Generic;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    public partial class NgsSurveyService : INgsSurveyService
    {
        private List<NgsSurveyModel> ngssurvey;

        public NgsSurveyService()
        {
            InitNgsSurvey();
        }

        /// <summary>
        /// Find returns null when no survey has the id. A null inEventId simply matches nothing,
        /// because string.Equals(null) is false.
        /// </summary>
        public NgsSurveyModel GetNgsSurvey(string inEventId)
        {
            var mySurvey = ngssurvey.Find(delegate(NgsSurveyModel ngsSurveyMember)
                                                    {
                                                        return ngsSurveyMember.EventId.Equals(inEventId);
                                                    });
            return mySurvey;
        }

        /// <summary>
        /// Runs the same search as GetNgsSurvey and returns the same stored instance, not a reduced
        /// copy.
        /// </summary>
        public NgsSurveyModel GetNgsSurveyThin(string inEventId)
        {
            var mySurvey = ngssurvey.Find(delegate(NgsSurveyModel ngsSurveyMember)
                                                    {
                                                        return ngsSurveyMember.EventId.Equals(inEventId);
                                                    });
            return mySurvey;
        }

        /// <summary>
        /// Sets the shared App.FacilityName to a fixed name and ignores inEventId.
        /// </summary>
        public void InitializeSurveyGlobals(string inEventId)
        {
            App.FacilityName = "Alpine Home for the Aged";
        }

        private void InitNgsSurvey()
        {
            ngssurvey = new List<NgsSurveyModel>();
            ngssurvey.Add(new NgsSurveyModel()
                                {
                                    EventId = App.EventId,
                                    NgsSurveyId = "1",
                                    VersionNum = 1f,
                                    FacInternalNum = 1,
                                    MdsProcessingDoneDate = new DateTime(2017, 1, 3),
                                    LockSurveyorId = "ZZTEST",
                                    ExportSurveyorId = "ZZTEST",
                                    SampleStatus = "S",
                                    RevisionNum = 0,
                                    CreatedDate = new DateTime(1999, 03, 17),
                                    CreatedBy = "ZALLENIX",
                                    LastUpdatedDate = new DateTime(2017, 1, 3),
                                    LastUpdatedBy = "ZALLENIX"
                                });
        }
    
        /// <summary>
        /// Replaces the stored survey of the same event and returns it.
        /// </summary>
        public NgsSurveyModel SaveNgsSurvey(NgsSurveyModel inNgsSurvey)
        {
            // The old instance is removed, not updated, so references to it held elsewhere no
            // longer reach the stored survey. The new one is added at the end of the list.
            ngssurvey.RemoveAll(s => s.EventId == inNgsSurvey.EventId);
            ngssurvey.Add(inNgsSurvey);
            return inNgsSurvey;
        }
    }
}
