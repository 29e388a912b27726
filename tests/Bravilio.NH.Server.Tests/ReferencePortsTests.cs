using System.Linq;
using Xunit;
using Tags = Bravilio.NH.TagsServiceReference;
using Rpt = Bravilio.NH.ReportServiceReference;
using Set = Bravilio.NH.UserSettingsServiceReference;
using Lv = Bravilio.NH.LookupValuesServiceReference;

namespace Bravilio.NH.Server.Tests
{
    /// <summary>Tags, reports, settings and lookup lists.</summary>
    [Collection("server")]
    public class ReferencePortsTests
    {
        [Fact]
        public void Tags_are_found_by_text_and_those_no_investigation_leads_to_are_unmapped()
        {
            var client = new Tags.TagsPortClient();
            var found = client.SearchTags(new Tags.SearchTagsRequest { eventId = "E1", searchText = "pain" });
            var detail = client.GetTagDetail(new Tags.GetTagDetailRequest { eventId = "E1", tag = "F689" }).tag;
            var unmapped = client.GetUnmappedTags(new Tags.GetUnmappedTagsRequest { eventId = "E1" });
            client.Close();

            Assert.Equal("F697", Assert.Single(found).tag);
            Assert.Equal("Free of Accident Hazards", detail.title);
            Assert.Equal("F880", Assert.Single(unmapped).tag);
        }

        [Fact]
        public void A_report_is_produced_from_the_records_of_the_event()
        {
            var client = new Rpt.ReportPortClient();
            var list = client.ReportList(new Rpt.ReportListRequest { SurveyType = "S" });
            var report = client.Report(new Rpt.ReportRequest { reportId = "1", @params = new[] { new Rpt.param { key = "eventId", value = "E1" } } }).report;
            client.Close();

            Assert.Equal(3, list.report.Length);
            string html = System.Text.Encoding.UTF8.GetString(report.reportDocument);
            Assert.Equal("html", report.extensionCode);
            Assert.Contains("NgsSrvyTeam (2)", html);
            Assert.Contains("Ann Lead", html);
        }

        [Fact]
        public void A_setup_setting_is_read_for_its_staff_member_only()
        {
            var client = new Set.UserSettingsPortClient();
            var mine = client.GetBravilioSetupSettings(new Set.GetBravilioSetupSettingsRequest { staffId = "S1", settingType = "NH", setting = "IsCollapseCareAreas" });
            var other = client.GetBravilioSetupSettings(new Set.GetBravilioSetupSettingsRequest { staffId = "S2", settingType = "NH", setting = "IsCollapseCareAreas" });
            client.Close();

            Assert.Equal("1", Assert.Single(mine).value);
            Assert.True(other == null || other.Length == 0);
        }

        [Fact]
        public void Lookup_values_of_a_column_are_listed_and_one_is_read()
        {
            var client = new Lv.LookupValuesPortClient();
            var list = client.GetLookupValuesForTableAndColumnAndAllowedTypes(new Lv.GetLookupValuesForTableAndColumnAndAllowedTypesRequest { tableName = "NGS_RSDNT", columnName = "INTRVW_STUS_CD" });
            var one = client.GetLookupValue(new Lv.GetLookupValueRequest { tableName = "NGS_RSDNT", columnName = "INTRVW_STUS_CD", value = "02" }).lookupvalue;
            client.Close();

            Assert.Equal(new[] { "01", "02" }, list.Select(v => v.value));
            Assert.Equal("Not interviewable", one.valDesc);
        }
    }
}
