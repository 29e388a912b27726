/*
 * Provides an in-memory offsite-survey store, seeded by the constructor with one survey for
 * App.EventId that carries two sample complaints and several RTF text fields. Reads find the
 * survey by event id, and SaveSurvey swaps out any survey with the same event id. The
 * staff-concern methods look up the survey through the concern's own EventId and change that
 * survey's OffsiteStaffConcerns collection in place. As a result, those changes show up in later
 * GetSurvey results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    internal partial class OffsiteService : IOffsiteService
    {
        /// <summary>
        /// A list of surveys despite the singular name; at most one is expected per event id.
        /// </summary>
        private List<OffsiteModel> survey;

        public OffsiteService()
        {
            InitSurvey();
        }

        /// <summary>
        /// Returns null when no survey matches. The stored EventId is the receiver of Equals, so a
        /// null inEventId just fails to match.
        /// </summary>
        public OffsiteModel GetSurvey(string inEventId)
        {
            var mySurvey = survey.Find(delegate(OffsiteModel surveyMember)
                                                          {
                                                              return surveyMember.EventId.Equals(inEventId);
                                                          });
            return mySurvey;
        }

        /// <summary>
        /// No cache of its own: every call searches the list again through GetSurvey.
        /// </summary>
        public OffsiteModel GetSurveyCached(string inEventId)
        {
            var mySurvey = GetSurvey(inEventId);
            return mySurvey;
        }

        private void InitSurvey()
        {
            // The complaints are built first so the whole collection can be set through the
            // survey's Complaints property below.
            var myComplaints = new ObservableCollection<ComplaintModel>();
            myComplaints.Add(new ComplaintModel()
            {
                ComplaintType = "01",
                ComplainantName = "suzy comp",
                Relationship = "daughter",
                ResidentName = "comp, joe",
                Room = "123",
                Type = "Quality of Care/Treatment",
                Subtype = "Pressure Sores",
                RevisionNum = 0,
                CreatedDate = new DateTime(1999, 03, 17),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = new DateTime(2017, 1, 3),
                LastUpdatedBy = "ZALLENIX"
            });
            // This complaint differs from the first only in ComplaintType and Subtype.
            myComplaints.Add(new ComplaintModel()
            {
                ComplaintType = "02",
                ComplainantName = "suzy comp",
                Relationship = "daughter",
                ResidentName = "comp, joe",
                Room = "123",
                Type = "Quality of Care/Treatment",
                Subtype = "Infection Control",
                RevisionNum = 0,
                CreatedDate = new DateTime(1999, 03, 17),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = new DateTime(2017, 1, 3),
                LastUpdatedBy = "ZALLENIX"
            });


            // The list is created here with one survey keyed to the App.EventId value read at
            // construction time.
            survey = new List<OffsiteModel>();
            // Each text field holds a complete RTF document with short placeholder text. The two
            // DateTime.Now values differ each time the service is constructed.
            survey.Add(new OffsiteModel()
            {
                EventId = App.EventId,
                NgsSurveyId = "1",
                VersionNum = 1f,
                AdministratorName = "John Doe",
                AbuseSwitch = "N",
                OmbudsmanName = "Sally Jones",
                ActiveEnforcements =
                    "{\\rtf1\\ansi{\\fonttbl\\f0\\fnil Monospaced;\\f1\\fnil Segoe;}\\li0\\ri0\\fi0\\ql\\sa0\\sb0\\f1\\fs24\\i0\\b0\\ul0\\cf0 enforcements here \\par\\li0\\ri0\\fi0\\fs24\\i0\\b0\\ul0\\par}",
                FederalWaiversVariances =
                    "{\\rtf1\\ansi{\\fonttbl\\f0\\fnil Monospaced;\\f1\\fnil Segoe;}\\li0\\ri0\\fi0\\ql\\sa0\\sb0\\f1\\fs24\\i0\\b0\\ul0\\cf0 waivers here \\par\\li0\\ri0\\fi0\\fs24\\i0\\b0\\ul0\\par}",
                OmbudsmanConcerns =
                    "{\\rtf1\\ansi{\\fonttbl\\f0\\fnil Monospaced;\\f1\\fnil Segoe;}\\li0\\ri0\\fi0\\ql\\sa0\\sb0\\f1\\fs24\\i0\\b0\\ul0\\cf0 omb concerns here \\par\\li0\\ri0\\fi0\\fs24\\i0\\b0\\ul0\\par}",
                OmbudsmanContactDate = DateTime.Now,
                OmbudsmanPhoneNumber = "123-456-7890",
                Oscar3RepeatDeficiencies =
                    "{\\rtf1\\ansi{\\fonttbl\\f0\\fnil Monospaced;\\f1\\fnil Segoe;}\\li0\\ri0\\fi0\\ql\\sa0\\sb0\\f1\\fs24\\i0\\b0\\ul0\\cf0 repeat def here \\par\\li0\\ri0\\fi0\\fs24\\i0\\b0\\ul0\\par}",
                PreviousComplaints =
                    "{\\rtf1\\ansi{\\fonttbl\\f0\\fnil Monospaced;\\f1\\fnil Segoe;}\\li0\\ri0\\fi0\\ql\\sa0\\sb0\\f1\\fs24\\i0\\b0\\ul0\\cf0 complaints here \\par\\li0\\ri0\\fi0\\fs24\\i0\\b0\\ul0\\par}",
                PreviousFRIs =
                    "{\\rtf1\\ansi{\\fonttbl\\f0\\fnil Monospaced;\\f1\\fnil Segoe;}\\li0\\ri0\\fi0\\ql\\sa0\\sb0\\f1\\fs24\\i0\\b0\\ul0\\cf0 fris here \\par\\li0\\ri0\\fi0\\fs24\\i0\\b0\\ul0\\par}",
                PreviousSurveyDate = DateTime.Now,
                PreviousSurveyResults =
                    "{\\rtf1\\ansi{\\fonttbl\\f0\\fnil Monospaced;\\f1\\fnil Segoe;}\\li0\\ri0\\fi0\\ql\\sa0\\sb0\\f1\\fs24\\i0\\b0\\ul0\\cf0 previous survey results here \\par\\li0\\ri0\\fi0\\fs24\\i0\\b0\\ul0\\par}",
                UnitAssignments =
                    "{\\rtf1\\ansi{\\fonttbl\\f0\\fnil Monospaced;\\f1\\fnil Segoe;}\\li0\\ri0\\fi0\\ql\\sa0\\sb0\\f1\\fs24\\i0\\b0\\ul0\\cf0 unit assignments here \\par\\li0\\ri0\\fi0\\fs24\\i0\\b0\\ul0\\par}",
                RevisionNum = 0,
                CreatedDate = new DateTime(1999, 03, 17),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = new DateTime(2017, 1, 3),
                LastUpdatedBy = "ZALLENIX",
                Complaints = myComplaints
            });
        }
    
        /// <summary>
        /// Design-time data holds no complaint sample to check: no message.
        /// </summary>
        public string ValidateComplaintSample()
        {
            // An empty string, not null, is returned, so callers testing for empty text see no
            // message.
            return "";
        }

        /// <summary>
        /// Replaces the stored survey of the same event and returns it.
        /// </summary>
        public OffsiteModel SaveSurvey(OffsiteModel inSurvey)
        {
            // The earlier instance is dropped, and the saved one moves to the end of the list.
            survey.RemoveAll(s => s.EventId == inSurvey.EventId);
            survey.Add(inSurvey);
            return inSurvey;
        }

        public OffsiteStaffConcernModel SaveOffsiteStaffConcern(OffsiteStaffConcernModel inConcern)
        {
            // The survey is found through the concern's own EventId, not through a separate
            // argument.
            var mySurvey = GetSurvey(inConcern.EventId);
            // With no matching survey nothing is stored, yet the concern is still returned.
            // Contains, using the collection's equality test, keeps the same concern from being
            // added twice. The seeding above never sets OffsiteStaffConcerns, so this line relies
            // on the model giving it a non-null value.
            if (mySurvey != null && !mySurvey.OffsiteStaffConcerns.Contains(inConcern))
                mySurvey.OffsiteStaffConcerns.Add(inConcern);
            return inConcern;
        }

        public bool RemoveOffsiteStaffConcern(OffsiteStaffConcernModel inConcern)
        {
            var mySurvey = GetSurvey(inConcern.EventId);
            // The && short-circuits: with no survey the result is false and the collection is not
            // touched; otherwise it is Remove's result, which is false when the concern was not
            // present.
            return mySurvey != null && mySurvey.OffsiteStaffConcerns.Remove(inConcern);
        }
    }
}
