/*
 * Tests the model rules built from service data: which team-meeting and entrance-conference
 * questions show a checkbox, the description a formal documentation gives its type, and how
 * LookupValuesList orders, finds and rejects entries. Each case builds a model directly from a
 * service object with only the fields under test set.
 */
using System;
using Bravilio.NH.Model;
using Xunit;
using Doc = Bravilio.NH.DocumentationServiceReference;
using EC = Bravilio.NH.EntranceConferenceServiceReference;
using TM = Bravilio.NH.TeamMeetingServiceReference;

namespace Bravilio.NH.Tests
{
    public class ModelRuleTests
    {
        /// <summary>
        /// Each case pairs a response type and switch with the expected flag. For SYSTEM the result
        /// turns on whether a switch is given: null gives false and "1" gives true. TEXTFIELD with
        /// "1" still gives false.
        /// </summary>
        [Theory]
        [InlineData(TM.ResponseTypeCode.SUPERVISOR, null, true)]
        [InlineData(TM.ResponseTypeCode.BOTH, null, true)]
        [InlineData(TM.ResponseTypeCode.SYSTEM, null, false)]
        [InlineData(TM.ResponseTypeCode.SYSTEM, "1", true)]
        [InlineData(TM.ResponseTypeCode.TEXTFIELD, "1", false)]
        public void TeamMeetingQuestionShowsCheckboxByResponseType(TM.ResponseTypeCode type, string responseSwitch, bool shown)
        {
            var question = new TeamMeetingQuestionModel(new TM.QuestionAndAnswer { responseTypeCode = type, responseSwitch = responseSwitch });

            Assert.Equal(shown, question.IsShowCheckbox);
        }

        [Theory]
        [InlineData(EC.ResponseTypeCode.SINGLE_MULTIPLE, null, true)]
        [InlineData(EC.ResponseTypeCode.CHECKBOX, "1", false)]
        [InlineData(EC.ResponseTypeCode.SYSTEM, "", false)]
        [InlineData(EC.ResponseTypeCode.SYSTEM, "0", true)]
        public void EntranceConferenceQuestionShowsCheckboxByResponseType(EC.ResponseTypeCode type, string responseSwitch, bool shown)
        {
            var question = new EntranceConferenceQuestionModel(new EC.QuestionAndAnswer { responseTypeCode = type, responseSwitch = responseSwitch });

            Assert.Equal(shown, question.IsShowCheckbox);
        }

        [Theory]
        [InlineData(Doc.DocumentationType.Invest, "Investigation")]
        [InlineData(Doc.DocumentationType.FacTask, "Facility Task")]
        public void FormalDocumentationNamesItsDocumentType(Doc.DocumentationType type, string description)
        {
            var doc = new FormalDocumentationModel(new Doc.Documentation { docType = type });

            Assert.Equal(description, doc.DocumentTypeDescription);
        }

        [Fact]
        public void LookupListIsKeyedAndOrderedByCode()
        {
            var list = new LookupValuesList
            {
                new LookupValueModel { Value = "02", ValDesc = "Second" },
                new LookupValueModel { Value = "01", ValDesc = "First" }
            };

            var codes = new System.Collections.Generic.List<string>();
            foreach (LookupValueModel lookup in list)
                codes.Add(lookup.Value);

            // Entries were added "02" first, yet enumerate as "01", "02", so the list orders by
            // Value.
            Assert.Equal(new[] { "01", "02" }, codes);
            Assert.Equal("02", list.FindByDescription("Second").Value);
            Assert.Null(list.FindByDescription("Third"));
            // A second entry with Value "01" throws ArgumentException, so each code can appear
            // only once.
            Assert.Throws<ArgumentException>(() => list.Add(new LookupValueModel { Value = "01", ValDesc = "Again" }));
        }
    }
}
