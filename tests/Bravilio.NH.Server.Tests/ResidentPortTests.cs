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
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E6", ngsResidentId = "R61", lastName = "Ames", firstName = "Jo", assignedSurveyor = "S1", investigateSwitch = 1, initialPoolStatus = "01" } });
            client.SaveResident(new SaveResidentRequest { resident = new Resident { eventId = "E6", ngsResidentId = "R62", lastName = "Lane", firstName = "Al", assignedSurveyor = "S2", investigateSwitch = 1 } });
            var mine = client.GetResidentsForEventAndAssignedSurveyor(new GetResidentsForEventAndAssignedSurveyorRequest { EventKey = "E6", SurveyorKey = "S1" });
            int pool = client.GetCountOfInitialPoolResidentsforEventAndStaff(new GetCountOfInitialPoolResidentsforEventAndStaffRequest { EventKey = "E6", StaffKey = "S1" }).countOfInitialPoolResidents;
            client.ProhibitResidentFromUnnecessaryMedicationsSelection(new ProhibitResidentFromUnnecessaryMedicationsSelectionRequest { EventKey = "E6", Key = "R62", Reason = "Hospice" });
            client.CalculateUnnecessaryMedications(new CalculateUnnecessaryMedicationsRequest { EventKey = "E6" });
            var all = client.GetResidentsForEvent(new GetResidentsForEventRequest { EventKey = "E6" });
            client.Close();

            Assert.Equal("R61", Assert.Single(mine).ngsResidentId);
            Assert.Equal(1, pool);
            Assert.Equal(new[] { "R61:1", "R62:0" }, all.OrderBy(r => r.ngsResidentId).Select(r => r.ngsResidentId + ":" + r.unnecMedSelectionSwitch));
        }
    }
}
