/*
 * Converts between the generated SOAP records of the offsite service and the screen models, in
 * both directions, through a set of Marshal overloads. Two dictionaries keyed by event id hold the
 * last raw record and its model, and Keep fills both after each read or save. Outgoing conversion
 * reuses the raw record: the survey itself is looked up by the model's EventId, but complaint
 * details and complaint residents are looked up by App.EventId. A survey should therefore be read
 * for the current event before it is saved, or the fields the model does not carry are sent unset.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bravilio.NH.Model;
using Bravilio.NH.OffsiteServiceReference;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Wraps one OffsitePortClient: the offsite preparation record of an event (read, cached,
    /// saved), its staff concerns and the complaint-sample check. The record last read or saved is
    /// kept per event: GetSurveyCached answers from it, and a save sends back the parts of the
    /// record the model does not hold (the RO comparison lists) as they were read.
    /// </summary>
    internal partial class OffsiteService : IOffsiteService
    {
        /// <summary>
        /// One client per service instance, built with the parameterless constructor, so its
        /// endpoint comes from configuration.
        /// </summary>
        private OffsitePortClient _m_offsitePortClient = new OffsitePortClient();

        /// <summary>
        /// Raw records as last read or saved; the outgoing Marshal overloads copy fields from these
        /// that the models cannot rebuild.
        /// </summary>
        private Dictionary<string, OffsitePrepSurvey> _m_surveys = new Dictionary<string, OffsitePrepSurvey>();
        /// <summary>
        /// Models built from those records, which GetSurveyCached returns without calling the
        /// server.
        /// </summary>
        private Dictionary<string, OffsiteModel> _m_models = new Dictionary<string, OffsiteModel>();

        #region Public API Methods

        /// <summary>
        /// Always calls the server and refreshes both caches for the event, replacing any earlier
        /// entry.
        /// </summary>
        public OffsiteModel GetSurvey(string inEventId)
        {
            GetOffsitePrepSurveyRequest req = new GetOffsitePrepSurveyRequest();
            req.eventId = inEventId;

            OffsitePrepSurvey survey = _m_offsitePortClient.GetOffsitePrepSurvey(req).offsitePrepSurvey;
            if (survey == null)
            {
                // No record yet for the event: a new one is filled in and saved by the screen.
                survey = new OffsitePrepSurvey();
                // Setting eventId lets Keep and later saves key the new record even though the
                // server has none yet.
                survey.eventId = inEventId;
            }
            return Keep(inEventId, survey);
        }

        public OffsiteModel GetSurveyCached(string inEventId)
        {
            OffsiteModel model;
            // The null check is needed because Dictionary.TryGetValue throws on a null key; a null
            // id goes straight to GetSurvey.
            if (inEventId != null && _m_models.TryGetValue(inEventId, out model))
            {
                return model;
            }
            return GetSurvey(inEventId);
        }

        /// <summary>
        /// The event comes from App.EventId rather than a parameter, and a null message is returned
        /// as an empty string.
        /// </summary>
        public string ValidateComplaintSample()
        {
            ValidateComplaintSampleRequest req = new ValidateComplaintSampleRequest();
            req.eventId = App.EventId;

            return _m_offsitePortClient.ValidateComplaintSample(req).message ?? "";
        }

        public OffsiteModel SaveSurvey(OffsiteModel inSurvey)
        {
            SaveOffsitePrepSurveyRequest req = new SaveOffsitePrepSurveyRequest();
            // Marshal here reads the cached record for this event, so the RO comparison lists
            // travel back only if the event was read or saved earlier.
            req.offsitePrepSurvey = Marshal(inSurvey);

            // If the server returns no record, the record just sent is cached and returned in its
            // place.
            OffsitePrepSurvey saved = _m_offsitePortClient.SaveOffsitePrepSurvey(req).offsitePrepSurvey ?? req.offsitePrepSurvey;
            return Keep(inSurvey.EventId, saved);
        }

        /// <summary>
        /// When the server sends nothing back, the caller's own model is returned unchanged.
        /// </summary>
        public OffsiteStaffConcernModel SaveOffsiteStaffConcern(OffsiteStaffConcernModel inConcern)
        {
            SaveOffsiteStaffConcernRequest req = new SaveOffsiteStaffConcernRequest();
            req.offsiteStaffConcern = Marshal(inConcern);

            OffsiteStaffConcern saved = _m_offsitePortClient.SaveOffsiteStaffConcern(req).offsiteStaffConcern;
            return saved != null ? Marshal(saved) : inConcern;
        }

        public bool RemoveOffsiteStaffConcern(OffsiteStaffConcernModel inConcern)
        {
            RemoveOffsiteStaffConcernRequest req = new RemoveOffsiteStaffConcernRequest();
            req.offsiteStaffConcern = Marshal(inConcern);

            return _m_offsitePortClient.RemoveOffsiteStaffConcern(req).success;
        }

        #endregion

        #region Marshal

        /// <summary>
        /// The explicit id wins over the record's own eventId; if both are null the model is still
        /// returned but nothing is cached.
        /// </summary>
        private OffsiteModel Keep(string inEventId, OffsitePrepSurvey inSurvey)
        {
            OffsiteModel model = Marshal(inSurvey);
            string eventId = inEventId ?? inSurvey.eventId;
            if (eventId != null)
            {
                _m_surveys[eventId] = inSurvey;
                _m_models[eventId] = model;
            }
            return model;
        }

        /// <summary>
        /// Each list that is null on the record becomes an empty collection, so screens can bind to
        /// it without null checks. The RO comparison lists are not carried into the model.
        /// </summary>
        private OffsiteModel Marshal(OffsitePrepSurvey inSurvey)
        {
            OffsiteModel model = new OffsiteModel();
            model.EventId = inSurvey.eventId;
            model.NgsSurveyId = inSurvey.ngsSurveyId;
            model.VersionNum = inSurvey.versionNum;
            model.PreviousSurveyDate = inSurvey.prevSurveyDate;
            model.AdministratorName = inSurvey.administratorName;
            model.OmbudsmanPhoneNumber = inSurvey.ombudsmanPhoneNumber;
            model.OmbudsmanName = inSurvey.ombudsmanName;
            model.OmbudsmanConcerns = inSurvey.ombudsmanConcern;
            model.OmbudsmanContactDate = inSurvey.ombudsmanContactedDate;
            model.Oscar3RepeatDeficiencies = inSurvey.oscar3RepeatDeficiencies;
            model.FederalWaiversVariances = inSurvey.federalWaiversVariances;
            model.AbuseSwitch = inSurvey.abuseSwitch;
            model.PreviousComplaints = inSurvey.previousComplaint;
            model.PreviousFRIs = inSurvey.previousFRI;
            model.PreviousSurveyResults = inSurvey.prevSurveyResults;
            model.ActiveEnforcements = inSurvey.activeEnforcements;
            model.UnitAssignments = inSurvey.unitAssignments;
            model.RelatedSurveyId = inSurvey.relatedSurveyId;
            model.SAExitDate = inSurvey.saExitDate;
            model.SaFacilityCensus = inSurvey.saFacilityCensus;
            model.NumOfInitialPoolResidents = inSurvey.numOfInitialPoolResidents;
            model.RecommendedInitialPoolSize = inSurvey.recommendedInitialPoolSize;
            model.SurveyTeamSize = inSurvey.surveyTeamSize;
            model.RecommendedSurveyTeamSize = inSurvey.recommendedSurveyTeamSize;
            model.InitialPoolConcernSwitch = inSurvey.initialPoolConcernSwitch;
            model.InitialPoolConcerns = inSurvey.initialPoolConcerns;
            model.TransmissionBasedPrecautionSwitch = inSurvey.transmissionBasedPrecautionSwitch;
            model.TransmissionBasedPrecautionResidentId = inSurvey.transmissionBasedPrecautionResidentId;
            model.TbpTeamMeetingResponse = inSurvey.tbpTeamMeetingResponse;
            model.StaffConcernsSwitch = inSurvey.staffConcernsSwitch;
            model.StaffNotes = inSurvey.staffNotes;
            model.StaffWaiversSwitch = inSurvey.staffWaiversSwitch;
            model.StaffWaivers = inSurvey.staffWaivers;

            model.UnAssignedOffsiteResidents = new ObservableCollection<ResidentNameModel>(
                (inSurvey.unAssignedOffsiteResidents ?? new ResidentName[] { }).Select(Marshal));
            model.ComplaintAndFRIResidents = new ObservableCollection<ResidentNameModel>(
                (inSurvey.complaintAndFRIResidents ?? new ResidentName[] { }).Select(Marshal));
            model.Complaints = new ObservableCollection<ComplaintModel>(
                (inSurvey.offsiteComplaintDetails ?? new OffsiteComplaintDetail[] { }).Select(Marshal));
            model.ComplaintResidents = new ObservableCollection<ComplaintResidentModel>(
                (inSurvey.offsiteComplaintResidents ?? new OffsiteComplaintResident[] { }).Select(Marshal));
            model.OffsiteStaffConcerns = new ObservableCollection<OffsiteStaffConcernModel>(
                (inSurvey.offsiteStaffConcerns ?? new OffsiteStaffConcern[] { }).Select(Marshal));
            return model;
        }

        private OffsitePrepSurvey Marshal(OffsiteModel inModel)
        {
            OffsitePrepSurvey read;
            // An empty string stands in for a null EventId because TryGetValue throws on null
            // keys; read stays null when nothing was cached.
            _m_surveys.TryGetValue(inModel.EventId ?? "", out read);

            OffsitePrepSurvey survey = new OffsitePrepSurvey();
            survey.eventId = inModel.EventId;
            survey.ngsSurveyId = inModel.NgsSurveyId;
            survey.versionNum = inModel.VersionNum;
            survey.prevSurveyDate = inModel.PreviousSurveyDate;
            survey.administratorName = inModel.AdministratorName;
            survey.ombudsmanPhoneNumber = inModel.OmbudsmanPhoneNumber;
            survey.ombudsmanName = inModel.OmbudsmanName;
            survey.ombudsmanConcern = inModel.OmbudsmanConcerns;
            survey.ombudsmanContactedDate = inModel.OmbudsmanContactDate;
            survey.oscar3RepeatDeficiencies = inModel.Oscar3RepeatDeficiencies;
            survey.federalWaiversVariances = inModel.FederalWaiversVariances;
            survey.abuseSwitch = inModel.AbuseSwitch;
            survey.previousComplaint = inModel.PreviousComplaints;
            survey.previousFRI = inModel.PreviousFRIs;
            survey.prevSurveyResults = inModel.PreviousSurveyResults;
            survey.activeEnforcements = inModel.ActiveEnforcements;
            survey.unitAssignments = inModel.UnitAssignments;
            survey.relatedSurveyId = inModel.RelatedSurveyId;
            survey.saExitDate = inModel.SAExitDate;
            survey.saFacilityCensus = inModel.SaFacilityCensus;
            survey.numOfInitialPoolResidents = inModel.NumOfInitialPoolResidents;
            survey.recommendedInitialPoolSize = inModel.RecommendedInitialPoolSize;
            survey.surveyTeamSize = inModel.SurveyTeamSize;
            survey.recommendedSurveyTeamSize = inModel.RecommendedSurveyTeamSize;
            survey.initialPoolConcernSwitch = inModel.InitialPoolConcernSwitch;
            survey.initialPoolConcerns = inModel.InitialPoolConcerns;
            survey.transmissionBasedPrecautionSwitch = inModel.TransmissionBasedPrecautionSwitch;
            survey.transmissionBasedPrecautionResidentId = inModel.TransmissionBasedPrecautionResidentId;
            survey.tbpTeamMeetingResponse = inModel.TbpTeamMeetingResponse;
            survey.staffConcernsSwitch = inModel.StaffConcernsSwitch;
            survey.staffNotes = inModel.StaffNotes;
            survey.staffWaiversSwitch = inModel.StaffWaiversSwitch;
            survey.staffWaivers = inModel.StaffWaivers;

            // A null collection on the model stays null here, unlike the inbound direction, which
            // turns null into empty.
            survey.unAssignedOffsiteResidents = inModel.UnAssignedOffsiteResidents?.Select(Marshal).ToArray();
            survey.complaintAndFRIResidents = inModel.ComplaintAndFRIResidents?.Select(Marshal).ToArray();
            survey.offsiteComplaintDetails = inModel.Complaints?.Select(Marshal).ToArray();
            survey.offsiteComplaintResidents = inModel.ComplaintResidents?.Select(Marshal).ToArray();
            survey.offsiteStaffConcerns = inModel.OffsiteStaffConcerns?.Select(Marshal).ToArray();
            // With no cached record the RO comparison lists are left unset on the record that is
            // sent.
            if (read != null)
            {
                survey.offsiteComplaintDetailsROComp = read.offsiteComplaintDetailsROComp;
                survey.offsiteComplaintResidentsROComp = read.offsiteComplaintResidentsROComp;
            }
            return survey;
        }

        private ResidentNameModel Marshal(ResidentName inName)
        {
            // The generated type's two name members differ in casing, so the mapping names each
            // one as it stands.
            return new ResidentNameModel { FirstName = inName.FirstName, LastName = inName.lastName };
        }

        private ResidentName Marshal(ResidentNameModel inName)
        {
            return new ResidentName { FirstName = inName.FirstName, lastName = inName.LastName };
        }

        /// <summary>
        /// Joins last and first as "Smith, Ann" for ("Smith", "Ann") and gives just the last name
        /// when the first is null or empty; the join is one-way.
        /// </summary>
        private static string FullName(string inLast, string inFirst)
        {
            return string.IsNullOrEmpty(inFirst) ? inLast : inLast + ", " + inFirst;
        }

        /// <summary>
        /// The resident name is joined by FullName, so the model cannot give separate first and
        /// last names back.
        /// </summary>
        private ComplaintModel Marshal(OffsiteComplaintDetail inDetail)
        {
            ComplaintModel model = new ComplaintModel();
            model.ComplaintType = inDetail.cmpType;
            model.ComplainantName = inDetail.complName;
            model.Relationship = inDetail.relationship;
            model.ResidentName = FullName(inDetail.residentLastName, inDetail.residentFirstName);
            model.Room = inDetail.residentRoom;
            model.Type = inDetail.typeDescription;
            model.Subtype = inDetail.subDescription;
            model.IntakeResidentId = inDetail.resId;
            model.NGSResidentId = inDetail.ngsResidentId;
            return model;
        }

        private OffsiteComplaintDetail Marshal(ComplaintModel inModel)
        {
            // The details are the server's (from the complaint intakes); the original record is
            // sent back where it was read, else the model's fields.
            OffsitePrepSurvey read;
            // The cache is looked up by App.EventId, not by the survey being saved, and the first
            // detail with the same resident id, complaint type and sub description is used.
            if (_m_surveys.TryGetValue(App.EventId ?? "", out read) && read.offsiteComplaintDetails != null)
            {
                OffsiteComplaintDetail detail = read.offsiteComplaintDetails.FirstOrDefault(d => d.resId == inModel.IntakeResidentId && d.cmpType == inModel.ComplaintType && d.subDescription == inModel.Subtype);
                if (detail != null)
                {
                    // This changes the cached record's element in place, so the cache holds the
                    // new resident id as well.
                    detail.ngsResidentId = inModel.NGSResidentId;
                    return detail;
                }
            }
            // This fallback carries no resident names, because the model keeps only the joined
            // form.
            return new OffsiteComplaintDetail
            {
                cmpType = inModel.ComplaintType,
                complName = inModel.ComplainantName,
                relationship = inModel.Relationship,
                residentRoom = inModel.Room,
                typeDescription = inModel.Type,
                subDescription = inModel.Subtype,
                resId = inModel.IntakeResidentId,
                ngsResidentId = inModel.NGSResidentId
            };
        }

        /// <summary>
        /// Allegations are flattened into text and names are joined, so this conversion cannot be
        /// reversed from the model alone.
        /// </summary>
        private ComplaintResidentModel Marshal(OffsiteComplaintResident inRes)
        {
            ComplaintResidentModel model = new ComplaintResidentModel();
            model.IntakeId = inRes.intakeId;
            model.ComplaintType = inRes.cmpType;
            model.ComplaintSubType = inRes.cmpSubType;
            model.ComplainantName = inRes.complName;
            model.Relationship = inRes.relationship;
            model.Phone = inRes.Phone;
            model.ResidentName = FullName(inRes.residentLastName, inRes.residentFirstName);
            model.Room = inRes.residentRoom;
            model.DateOfAdmission = inRes.dateOfAdmission;
            model.SANotes = inRes.saNotes;
            model.RONotes = inRes.roNotes;
            model.CONotes = inRes.coNotes;
            model.IntakeResidentId = inRes.resId;
            model.NGSResidentId = inRes.ngsResidentId;
            model.AssignedSurveyor = inRes.assignedSurveyor;
            model.InitialPoolStatus = inRes.initialPoolStatus;
            model.OffsiteSwitch = inRes.OffsiteSwitch;
            // A null discharge switch reads as 0.
            model.DischargeSwitch = inRes.DischargeSwitch ?? 0;
            model.ClosedRecordType = inRes.ClosedRecordType;
            // Each allegation becomes "type - sub", e.g. "Abuse" with "Verbal" gives "Abuse -
            // Verbal", or just the type when there is no sub description.
            model.Concerns = (inRes.offsiteComplaintAllegations ?? new OffsiteComplaintAllegation[] { })
                .Select(a => new ComplaintConcernModel { Concern = a.typeDescription + (string.IsNullOrEmpty(a.subDescription) ? "" : " - " + a.subDescription), ConcernDetail = a.concernDetail })
                .ToList();
            model.CareAreas = (inRes.careAreas ?? new CareArea[] { })
                .Select(c => new ComplaintCareAreaModel { CareAreaId = c.careAreaId, Description = c.careAreaDesc })
                .ToList();
            model.FacilityTasks = inRes.facilityTasks;
            model.Investigations = inRes.investigations;
            return model;
        }

        private OffsiteComplaintResident Marshal(ComplaintResidentModel inModel)
        {
            // Starts from the record as read (allegations, names), then takes what the screen edits.
            OffsiteComplaintResident res = null;
            OffsitePrepSurvey read;
            if (_m_surveys.TryGetValue(App.EventId ?? "", out read) && read.offsiteComplaintResidents != null)
            {
                // A record matches on both intake id and intake resident id; the first match is
                // taken.
                res = read.offsiteComplaintResidents.FirstOrDefault(r => r.intakeId == inModel.IntakeId && r.resId == inModel.IntakeResidentId);
            }
            // A record built here has no allegations and no resident names, since the model cannot
            // supply them.
            res = res ?? new OffsiteComplaintResident
            {
                intakeId = inModel.IntakeId,
                resId = inModel.IntakeResidentId,
                cmpType = inModel.ComplaintType,
                cmpSubType = inModel.ComplaintSubType,
                complName = inModel.ComplainantName,
                relationship = inModel.Relationship,
                residentRoom = inModel.Room
            };
            // These edits are written onto the cached record itself when one was found, so the
            // cache changes even if the save later fails.
            res.Phone = inModel.Phone;
            res.dateOfAdmission = inModel.DateOfAdmission;
            res.saNotes = inModel.SANotes;
            res.roNotes = inModel.RONotes;
            res.coNotes = inModel.CONotes;
            res.ngsResidentId = inModel.NGSResidentId;
            res.assignedSurveyor = inModel.AssignedSurveyor;
            res.initialPoolStatus = inModel.InitialPoolStatus;
            res.OffsiteSwitch = inModel.OffsiteSwitch;
            res.DischargeSwitch = inModel.DischargeSwitch;
            res.ClosedRecordType = inModel.ClosedRecordType;
            // A null CareAreas list stays null instead of becoming empty.
            res.careAreas = inModel.CareAreas?.Select(c => new CareArea { careAreaId = c.CareAreaId, careAreaDesc = c.Description }).ToArray();
            res.facilityTasks = inModel.FacilityTasks;
            res.investigations = inModel.Investigations;
            return res;
        }

        /// <summary>
        /// A missing quarter or year turns into an empty string so the model never holds null
        /// there.
        /// </summary>
        private OffsiteStaffConcernModel Marshal(OffsiteStaffConcern inConcern)
        {
            OffsiteStaffConcernModel model = new OffsiteStaffConcernModel();
            model.StaffConcernId = inConcern.staffConcernId;
            model.EventId = inConcern.eventId;
            model.ConcernCd = inConcern.concernCd;
            model.ConcernText = inConcern.concernText;
            // A concern the surveyor chose is a stored row, so it carries its id.
            model.ConcernSw = !string.IsNullOrEmpty(inConcern.staffConcernId);
            model.Quarter = inConcern.quarter ?? "";
            model.Year = inConcern.Year ?? "";
            return model;
        }

        private OffsiteStaffConcern Marshal(OffsiteStaffConcernModel inModel)
        {
            OffsiteStaffConcern concern = new OffsiteStaffConcern();
            concern.staffConcernId = inModel.StaffConcernId;
            // A concern with no event id of its own is sent under the current App.EventId.
            concern.eventId = inModel.EventId ?? App.EventId;
            concern.concernCd = inModel.ConcernCd;
            concern.concernText = inModel.ConcernText;
            concern.quarter = inModel.Quarter;
            concern.Year = inModel.Year;
            return concern;
        }

        #endregion
    }
}
