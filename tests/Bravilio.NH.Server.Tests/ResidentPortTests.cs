/*
 * Exercises the resident port, with the interview port in one test, against the shared server.
 * Each test uses an event of its own, except the last, which reads E1. Residents are saved with
 * their care areas, sample areas, pool status and assignment. The tests then read what is built
 * from them: per-surveyor lists, initial pool counts, the unnecessary-medication switch, sample
 * candidates and menus, closed-record candidates, interview data, needed areas, deletion answers
 * and the facility resident.
 */
using System.Linq;
using Bravilio.NH.ResidentServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class ResidentPortTests
    {
        [Fact]
        public void A_saved_resident_is_listed_counted_and_kept_out_of_the_medication_review_once_prohibited()
        {
            var client = new ResidentPortClient();
            // Only R61 is assigned to S1 and has an initial pool status; R62 goes to S2.
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E6", ngsResidentId = "R61", lastName = "Ames", firstName = "Jo", assignedSurveyor = "S1", investigateSwitch = 1, initialPoolStatus = "01" } });
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E6", ngsResidentId = "R62", lastName = "Lane", firstName = "Al", assignedSurveyor = "S2", investigateSwitch = 1 } });
            var mine = client.GetResidentsForEventAndAssignedSurveyor(new GetResidentsForEventAndAssignedSurveyorRequest { EventKey = "E6", SurveyorKey = "S1" });
            int pool = client.GetCountOfInitialPoolResidentsforEventAndStaff(new GetCountOfInitialPoolResidentsforEventAndStaffRequest { EventKey = "E6", StaffKey = "S1" }).countOfInitialPoolResidents;
            // R62 is barred, with reason Hospice, before the calculation runs. The calculation
            // must then leave R62's switch at 0 while R61, equally marked for investigation, gets
            // 1.
            client.ProhibitResidentFromUnnecessaryMedicationsSelection(new ProhibitResidentFromUnnecessaryMedicationsSelectionRequest { EventKey = "E6", Key = "R62", Reason = "Hospice" });
            client.CalculateUnnecessaryMedications(new CalculateUnnecessaryMedicationsRequest { EventKey = "E6" });
            var all = client.GetResidentsForEvent(new GetResidentsForEventRequest { EventKey = "E6" });
            client.Close();

            Assert.Equal("R61", Assert.Single(mine).ngsResidentId);
            Assert.Equal(1, pool);
            // Sorting by id makes the expected R61:1, R62:0 independent of the list's order.
            Assert.Equal(new[] { "R61:1", "R62:0" }, all.OrderBy(r => r.ngsResidentId).Select(r => r.ngsResidentId + ":" + r.unnecMedSelectionSwitch));
        }

        /// <summary>
        /// Builds a sample-area entry of type "C" with one RI response for the same care area. The
        /// removed argument becomes that response's removedReasonCd, either null or a code such as
        /// "NI".
        /// </summary>
        static ResidentSampleArea Area(string id, string desc, string removed) =>
            new ResidentSampleArea { careAreaId = id, careAreaType = "C", description = desc, sampleResponses = new[] { new ResidentCareAreaResponse { careAreaId = id, interviewType = "RI", removedReasonCd = removed } } };

        [Fact]
        public void The_sample_screens_count_candidates_by_care_area_and_list_the_discharged_as_closed_records()
        {
            var client = new ResidentPortClient();
            var pain = new[] { new ResidentCareArea { careAreaId = "CA1", description = "Pain" } };
            // R71 to R73 are all in the initial pool with Pain (CA1). R71 has a CA1 sample
            // response with no removal code, R72 has one removed with "NI", and R73 has no sample
            // area at all.
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E7", ngsResidentId = "R71", lastName = "Ames", initialPoolStatus = "Y", investigateSwitch = 1, careAreas = pain, sampleAreas = new[] { Area("CA1", "Pain", null) } } });
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E7", ngsResidentId = "R72", lastName = "Bell", initialPoolStatus = "Y", careAreas = pain, sampleAreas = new[] { Area("CA1", "Pain", "NI") } } });
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E7", ngsResidentId = "R73", lastName = "Cole", initialPoolStatus = "Y", careAreas = pain } });
            // R74 is discharged and not in the pool; it is then saved as a selected closed record
            // with review code 01.
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E7", ngsResidentId = "R74", lastName = "Dunn", dischargeSwitch = 1 } });
            client.SaveClosedRecordResident(new SaveClosedRecordResidentRequest { Key = "R74", closedRecordResident = new ClosedRecordResident { eventId = "E7", ngsResidentId = "R74", closedRecordSelectedSwitch = 1, closedRecordReviewCode = "01" } });
            var areas = client.GetCareAreaSampleCandidatesForEvent(new GetCareAreaSampleCandidatesForEventRequest { EventKey = "E7" }).SampleAreaResidents;
            var menu = client.GetSampleMenuForEvent(new GetSampleMenuForEventRequest { EventKey = "E7" }).Single(m => m.menuId == "CA1");
            var closed = client.GetClosedRecordCandidatesForEvent(new GetClosedRecordCandidatesForEventRequest { EventKey = "E7" });
            client.Close();

            // Empty groups are dropped. The group without a care area has no id, so its
            // description "No Care Area" is used, and R73 is expected there even though its
            // careAreas list CA1.
            Assert.Equal(new[] { "CA1:R71,R72", "No Care Area:R73" }, areas.Where(a => a.residents.Length > 0).Select(a => (a.careAreaId ?? a.description) + ":" + string.Join(",", a.residents.Select(r => r.ngsResidentId).OrderBy(x => x))));
            // With R71 unremoved and R72 removed as NI, the CA1 menu is expected as 1/1 for the
            // main counts and 0/1 for the NI counts.
            Assert.Equal("Pain 1/1 0/1", menu.menuText + " " + menu.numerator + "/" + menu.denominator + " " + menu.ninumerator + "/" + menu.nidenominator);
            var r74 = Assert.Single(closed);
            // R74 comes back with the name from its resident record and the switch and code from
            // the closed-record save.
            Assert.Equal("R74 Dunn 1 01", r74.ngsResidentId + " " + r74.lastName + " " + r74.closedRecordSelectedSwitch + " " + r74.closedRecordReviewCode);
        }

        [Fact]
        public void An_interview_holds_the_triggered_and_added_care_areas_and_the_sample_its_needed_areas()
        {
            var client = new ResidentPortClient();
            var interview = new InterviewServiceReference.InterviewPortClient();
            // R81 is assigned to S2 with Pain (CA001). R82 has Dialysis (CA002) and a
            // Transmission-Based Precautions sample area removed with "NI".
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E8", ngsResidentId = "R81", assignedSurveyor = "S2", careAreas = new[] { new ResidentCareArea { careAreaId = "CA001", description = "Pain" } } } });
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E8", ngsResidentId = "R82", careAreas = new[] { new ResidentCareArea { careAreaId = "CA002", description = "Dialysis" } }, sampleAreas = new[] { Area("CA9", "Transmission-Based Precautions", "NI") } } });
            interview.SaveInterviewResponse(new InterviewServiceReference.SaveInterviewResponseRequest { interviewResponse = new InterviewServiceReference.InterviewResponse { eventId = "E8", ngsResidentId = "R81", careAreaId = "CA001", interviewType = "RI", surveyorId = "S1", answerId = "Y" } });
            // S1 answers CA001's RI interview with Y and adds CA005 as a custom probe of type RO.
            interview.AddCustomCareAreaProbe(new InterviewServiceReference.AddCustomCareAreaProbeRequest { eventId = "E8", ngsResidentId = "R81", careAreaId = "CA005", interviewType = "RO", surveyorId = "S1" });
            var data = interview.GetInterviewDataForEventResidentUserAndInterviewMode(new InterviewServiceReference.GetInterviewDataForEventResidentUserAndInterviewModeRequest
            {
                eventId = "E8", ngsResidentId = "R81", surveyorId = "S1", interviewMode = InterviewServiceReference.InterviewMode.INTERVIEW_AND_OBSERVATION
            });
            var needed = client.GetAreasNeededByEventId(new GetAreasNeededByEventIdRequest { EventKey = "E8" });
            client.Close();
            interview.Close();

            // CA001 is expected to require RI and RO and hold the answer Y, and CA005 to require
            // RO with no answers. A null interviewResponse is read as empty.
            Assert.Equal(new[] { "CA001:RI,RO:Y", "CA005:RO:" }, data.interviewData.Select(d => d.careAreaId + ":" + string.Join(",", d.requiredCareAreaInterviewTypes) + ":" + string.Join(",", (d.interviewResponse ?? new InterviewServiceReference.InterviewResponse[0]).Select(a => a.answerId))));
            // The predicate selects by the chosenCareAreaId flag, so exactly one probe must be
            // chosen, and it must be CA005.
            Assert.Equal("CA005", Assert.Single(data.customCareAreaProbes, c => c.chosenCareAreaId).careAreaId);
            // The data is asked for as S1, while R81 is assigned to S2.
            Assert.True(data.interviewIsReadOnly);
            // R82's Dialysis area sets needsDialysis. Its NI-removed precautions area is expected
            // as one no-issue count, with zero further-investigate and zero infection-task counts.
            Assert.Equal("True False 0 1 0", needed.needsDialysis + " " + needed.needsHospice + " " + needed.tbpFurtherInvestigateCount + " " + needed.tbpNoIssueCount + " " + needed.infectionTaskResidentsWithTBPNoIssueCount);
        }

        [Fact]
        public void New_residents_get_ids_of_their_own_and_a_deleted_one_is_named_in_the_answer()
        {
            var client = new ResidentPortClient();
            // Neither resident is given an id, so the saves must hand out two different ones.
            var first = client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E12", lastName = "Kirk", firstName = "Amy" } }).resident;
            var second = client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E12", lastName = "Lowe", firstName = "Ben" } }).resident;
            var listed = client.GetResidentsForEvent(new GetResidentsForEventRequest { EventKey = "E12" });
            var deleted = client.DeleteResident(new DeleteResidentRequest { Key = second.ngsResidentId });
            // Deleting the same key a second time is expected to report failure, not to throw.
            var missing = client.DeleteResident(new DeleteResidentRequest { Key = second.ngsResidentId });
            var left = client.GetResidentsForEvent(new GetResidentsForEventRequest { EventKey = "E12" });
            client.Close();

            Assert.NotEqual(first.ngsResidentId, second.ngsResidentId);
            Assert.Equal(new[] { "Kirk", "Lowe" }, listed.Select(r => r.lastName).OrderBy(n => n));
            Assert.Equal("True Resident Lowe, Ben was deleted.", deleted.success + " " + deleted.message);
            Assert.False(missing.success);
            Assert.Equal("Kirk", Assert.Single(left).lastName);
        }

        [Fact]
        public void The_facility_resident_is_found_for_the_event_and_listed_only_when_asked_for()
        {
            var client = new ResidentPortClient();
            // E1's facility resident is found by its own call, and its id then picks it out of the
            // list.
            string id = client.GetFacilityResidentForEvent(new GetFacilityResidentForEventRequest { EventKey = "E1" }).facilityResidentId;
            var with = client.GetResidentsForEvent(new GetResidentsForEventRequest { EventKey = "E1", IncludeFacility = true });
            var without = client.GetResidentsForEvent(new GetResidentsForEventRequest { EventKey = "E1" });
            client.Close();

            // The facility entry carries mdsResidentNum -1 and appears only when IncludeFacility
            // is true.
            Assert.Equal(-1, with.Single(r => r.ngsResidentId == id).mdsResidentNum);
            Assert.DoesNotContain(without, r => r.ngsResidentId == id);
        }
    }
}
