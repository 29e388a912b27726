/*
 * Runs the reference ports against the shared server. It searches tags by text and lists those
 * left unmapped, renders a report from its contract and checks the PDF bytes, and checks that two
 * guide documents are listed. It also reads one staff member's setup setting, and lists and reads
 * the lookup values of a column. Each test opens its own client and closes it before asserting.
 */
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

            // Searching "pain" matches exactly one tag, F697; F880 is the only tag the unmapped
            // list returns.
            Assert.Equal("F697", Assert.Single(found).tag);
            Assert.Equal("Free of Accident Hazards", detail.title);
            Assert.Equal("F880", Assert.Single(unmapped).tag);
        }

        [Fact]
        public void A_report_takes_the_parameters_its_contract_names_and_is_a_pdf_of_the_events_records()
        {
            var client = new Rpt.ReportPortClient();
            var list = client.ReportList(new Rpt.ReportListRequest { SurveyType = "S" }).report;
            var team = list.Single(r => r.id == "1");
            // As the reports screen fills the contract: each child of <params> by its name (EVENTID: the event).
            var prms = System.Xml.Linq.XElement.Parse(team.contract).Elements().Select(e => new Rpt.param { key = e.Name.LocalName, value = "E1" }).ToArray();
            // The report is asked for with the report's own id and one "E1" value per contract
            // parameter.
            var report = client.Report(new Rpt.ReportRequest { reportId = team.id, @params = prms }).report;
            client.Close();

            // Code page 28591 turns each byte into one character, so the PDF's header, trailer and
            // text operators can be compared as a string.
            string pdf = System.Text.Encoding.GetEncoding(28591).GetString(report.reportDocument);
            Assert.Equal("R params EVENTID", team.type + " " + System.Xml.Linq.XElement.Parse(team.contract).Name + " " + Assert.Single(prms).key);
            Assert.Equal("pdf", report.extensionCode);
            Assert.StartsWith("%PDF-", pdf);
            Assert.EndsWith("%%EOF\n", pdf);
            // Inside a PDF literal string, the parentheses of "NgsSrvyTeam (2)" are escaped with
            // backslashes, and ' is the operator that shows text on the next line.
            Assert.Contains("(NgsSrvyTeam \\(2\\)) '", pdf);
            Assert.Contains("Ann Lead", pdf);
        }

        [Fact]
        public void The_guides_home_runs_by_id_are_listed_as_documents_of_the_program()
        {
            var client = new Rpt.ReportPortClient();
            var list = client.ReportList(new Rpt.ReportListRequest { SurveyType = "S" }).report;
            client.Close();

            Assert.Equal(new[] { "PRCDRSGD U file://~ProceduresGuide.pdf", "APDXPP U file://~AppendixPP.pdf" },
                new[] { "PRCDRSGD", "APDXPP" }.Select(id => list.Where(r => r.id == id).Select(r => r.id + " " + r.type + " " + r.urlName).SingleOrDefault()));
        }

        [Fact]
        public void A_setup_setting_is_read_for_its_staff_member_only()
        {
            var client = new Set.UserSettingsPortClient();
            var mine = client.GetBravilioSetupSettings(new Set.GetBravilioSetupSettingsRequest { staffId = "S1", settingType = "NH", setting = "IsCollapseCareAreas" });
            var other = client.GetBravilioSetupSettings(new Set.GetBravilioSetupSettingsRequest { staffId = "S2", settingType = "NH", setting = "IsCollapseCareAreas" });
            client.Close();

            Assert.Equal("1", Assert.Single(mine).value);
            // S2 has no such setting; the assert accepts either a null or an empty array.
            Assert.True(other == null || other.Length == 0);
        }

        [Fact]
        public void Lookup_values_of_a_column_are_listed_and_one_is_read()
        {
            var client = new Lv.LookupValuesPortClient();
            var list = client.GetLookupValuesForTableAndColumnAndAllowedTypes(new Lv.GetLookupValuesForTableAndColumnAndAllowedTypesRequest { tableName = "NGS_RSDNT", columnName = "INTRVW_STUS_CD" });
            var one = client.GetLookupValue(new Lv.GetLookupValueRequest { tableName = "NGS_RSDNT", columnName = "INTRVW_STUS_CD", value = "02" }).lookupvalue;
            client.Close();

            // Order matters here: the values are expected as 01 then 02.
            Assert.Equal(new[] { "01", "02" }, list.Select(v => v.value));
            Assert.Equal("Not interviewable", one.valDesc);
        }
    }
}
