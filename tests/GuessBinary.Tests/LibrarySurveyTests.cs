/*
 * Checks SurveyController's two gates: whether a question may be asked at a given time, and which
 * question TheSurvey offers next. Both tests set PreferenceHelper.FirstAppStartDate and the static
 * PctOfChancesToAskQ, then build a controller from a given time. Because both settings are static,
 * each must be set before the assertions that depend on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.ViewController;
using Xunit;

namespace GuessBinary.Tests
{
    public class LibrarySurveyTests : LibraryTestBase
    {
        /// <summary>
        /// All checks are exact offsets from this fixed start time, so the results never depend on
        /// the clock.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 5, 4, 10, 0, 0);

        [Fact]
        public void Survey_NoQuestionForTenMinutes_ThenOneEveryTwoDaysAtMost()
        {
            PreferenceHelper.FirstAppStartDate = Start;
            // With this set to 1, the chance check passes in every assertion below, so only the
            // waiting rules decide the result.
            SurveyController.PctOfChancesToAskQ = 1;
            var survey = new SurveyController(Start);

            Assert.False(survey.MayAskSurveyQuestion(Start));
            Assert.False(survey.MayAskSurveyQuestion(Start.AddMinutes(9)));
            Assert.True(survey.MayAskSurveyQuestion(Start.AddMinutes(11)));
            // The two-day wait counts from the grant at minute 11. Day 2 plus 10 minutes is one
            // minute short of that, and day 2 plus 12 minutes is one minute past it.
            Assert.False(survey.MayAskSurveyQuestion(Start.AddMinutes(12)));
            Assert.False(survey.MayAskSurveyQuestion(Start.AddDays(2).AddMinutes(10)));
            Assert.True(survey.MayAskSurveyQuestion(Start.AddDays(2).AddMinutes(12)));

            SurveyController.PctOfChancesToAskQ = 0; // the chance decides once the waiting is over
            Assert.False(survey.MayAskSurveyQuestion(Start.AddDays(5)));
        }

        [Fact]
        public void Survey_AsksOpenQuestionsFirstThenByDeadline_EachOnce()
        {
            PreferenceHelper.FirstAppStartDate = Start;
            var survey = new SurveyController(Start);
            var asked = new List<string>();
            // Each ReportAnswer moves TheSurvey on until it becomes null, and the assertion fails
            // on any repeated question.
            while (survey.TheSurvey != null)
            {
                Assert.DoesNotContain(survey.TheSurvey.QuestionName, asked);
                asked.Add(survey.TheSurvey.QuestionName);
                // an answer index past the answers is not reported (no analytics needed) but still counts as asked
                survey.ReportAnswer(int.MaxValue, Start.AddDays(asked.Count));
            }
            // The answer time moves one day per answer, so no deadline is missed here, and the
            // asked order must equal every survey sorted by AskTillNthDay.
            Assert.Equal(SurveyController.AllSurveys.OrderBy(s => s.AskTillNthDay).Select(s => s.QuestionName), asked);
            Assert.Equal("SpecialOffer", asked[0]);
            // Skipping 24 and still matching a two-element array means exactly 26 questions are
            // asked, and Satisfaction and Action are the last two.
            Assert.Equal(new[] { "Satisfaction", "Action" }, asked.Skip(24));

            SurveyController.PctOfChancesToAskQ = 1;
            Assert.False(survey.MayAskSurveyQuestion(Start.AddDays(100))); // all asked

            // past its deadline (day 42) a question is skipped
            PreferenceHelper.Prefs = new TestPreferences();
            PreferenceHelper.FirstAppStartDate = Start;
            // Building the controller 43 days after the first start puts it one day past
            // Satisfaction's deadline.
            var late = new SurveyController(Start.AddDays(43));
            var names = new List<string>();
            for (; late.TheSurvey != null; late.ReportAnswer(int.MaxValue, Start.AddDays(43)))
                names.Add(late.TheSurvey.QuestionName);
            // Only the expired question is dropped, so SpecialOffer still comes first and Action
            // still comes last.
            Assert.Equal(new[] { "SpecialOffer", "Action" }, new[] { names.First(), names.Last() });
            Assert.DoesNotContain("Satisfaction", names);
        }
    }
}
