/*
 * Holds a fixed list of survey questions and decides which one to ask next, when asking is
 * allowed, and how answers reach analytics. The Survey objects in AllSurveys are static and
 * changed in place (LastAsked, RandomizeAnswers), so every controller instance sees the same asked
 * or unasked state. A controller picks its question at construction and again after each
 * ReportAnswer. MayAskSurveyQuestion lets the dialog appear only after a minimum gap since the
 * last showing, stored through PreferenceHelper.SurveyDlgShownLastDate, and only if a random draw
 * passes. A question counts as asked once its LastAsked is later than DateTime.MinValue.
 */
using System;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;

namespace GuessBinaryPCL.ViewController
{
    public class SurveyController
    {
        /// <summary>
        /// Array order matters: among unasked questions with the same AskTillNthDay,
        /// GetNextNewSurveyQuestion keeps the earliest one in this array.
        /// </summary>
        public static readonly Survey[] AllSurveys = new[]
        {
            new Survey
            {
                // QuestionName is sent to analytics as "Q " + QuestionName. AskTillNthDay is a
                // deadline in days after the first app start, and 0 means no deadline. Lower
                // values are picked first, so the questions with 0 come first in array order, then
                // Satisfaction (42), then Action (365), each only while inside its window.
                Question = "How often do you play this type of game?",
                QuestionName = "Action",
                Answers = new[]
                {
                    "Several times a day",
                    "Twice a day",
                    "Once a day",
                    "Few times a week",
                    "Once a week",
                    "Every 2-3 weeks",
                    "Once a month",
                    "Few times a year"
                },
                AskTillNthDay = 365
            },
            new Survey
            {
                Question = "Did you see the \"No Ads, Unlock Uberlevel and Numerical Systems\" offer several times?",
                QuestionName = "SpecialOffer",
                Answers = new[]
                {
                    "Yes",
                    "No"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "Did you see the \"No Ads, Unlock Uberlevel and Numerical Systems\" pop up occurring on your startscreen every 2nd day?",
                QuestionName = "DiscountHere",
                Answers = new[]
                {
                    "Yes",
                    "No"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "Have you ever sent a suggestion, feedback or a bug report to the developer of BiNumber via email?",
                QuestionName = "FeedbackSent",
                Answers = new[]
                {
                    "Yes",
                    "No"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "Have you ever found a \"Thank you for your suggestion\" email?",
                QuestionName = "FeedbackAnswerFound",
                Answers = new[]
                {
                    "Yes",
                    "No"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "Did you notice that BiNumber was updated?",
                QuestionName = "UpdateNoticed",
                Answers = new[]
                {
                    "Yes, it was announced",
                    "Yes, it was not announced",
                    "No, I didn't notice"
                },
                AskTillNthDay = 0
            },            
            new Survey
            {
                Question = "How much do you like the BiNumber app?",
                QuestionName = "Satisfaction",
                Answers = new[]
                {
                    "Highly liked it",
                    "Liked it a bit",
                    "Don't care about it",
                    "Don't like it, but my friends are using it",
                },
                AskTillNthDay = 42
            },
            new Survey
            {
                Question = "How much did you play?",
                QuestionName = "amountOfPlay",
                Answers = new[]
                {
                    "I'm a heavy player",
                    "I have it installed",
                    "I played once, now gonna delete it",
                    "I'm going to delete it now",
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "East time frame BiNumber shows number of guessed numbers. Do you find this valuable?",
                QuestionName = "shouldShowDaily",
                Answers = new[]
                {
                    "I find provided statistics valuable",
                    "I'm Ok with this data being shown",
                    "I feel neutral about it",
                    "I don't see any value in this data",
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "How much you play BiNumber per day?",
                QuestionName = "DayPlayMinutes",
                Answers = new[]
                {
                    "30 mins", "15 min", "10 min", "5 min", "1 min"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "What interval you'd like to have number showing?",
                QuestionName = "numberShowInterval",
                Answers = new[]
                {
                    "10 s", "5 s", "3 s", "2 s", "1 s", "500 ms", "250 ms", "150 ms", "instant"
                },
                AskTillNthDay = 0
            },            
            new Survey
            {
                Question = "What's your most preferred BiNumber setup?",
                QuestionName = "preferedSetup",
                Answers = new[]
                {
                    "4 digits in pro",
                    "8 digits in pro",
                    "12 digits in pro",
                    "16 digits in pro",
                    "24 digits in pro",
                    "32 digits in pro",
                    "4 digits in expert",
                    "8 digits in expert",
                    "12 digits in expert",
                    "16 digits in expert",
                    "24 digits in expert",
                    "32 digits in expert",
                    "4 digits in uberlevel",
                    "8 digits in uberlevel",
                    "12 digits in uberlevel",
                    "16 digits in uberlevel",
                    "24 digits in uberlevel",
                    "32 digits in uberlevel",
                    
                    "4 quaternary numbers in pro",
                    "8 quaternary numbers in pro",
                    "12 quaternary numbers in pro",
                    "16 quaternary numbers in pro",
                    "24 quaternary numbers in pro",
                    "32 quaternary numbers in pro",
                    "4 quaternary numbers in expert",
                    "8 quaternary numbers in expert",
                    "12 quaternary numbers in expert",
                    "16 quaternary numbers in expert",
                    "24 quaternary numbers in expert",
                    "32 quaternary numbers in expert",
                    "4 quaternary numbers in uberlevel",
                    "8 quaternary numbers in uberlevel",
                    "12 quaternary numbers in uberlevel",
                    "16 quaternary numbers in uberlevel",
                    "24 quaternary numbers in uberlevel",
                    "32 quaternary numbers in uberlevel",
                    
                    "4 hexadecimal numbers in pro",
                    "8 hexadecimal numbers in pro",
                    "12 hexadecimal numbers in pro",
                    "16 hexadecimal numbers in pro",
                    "24 hexadecimal numbers in pro",
                    "32 hexadecimal numbers in pro",
                    "4 hexadecimal numbers in expert",
                    "8 hexadecimal numbers in expert",
                    "12 hexadecimal numbers in expert",
                    "16 hexadecimal numbers in expert",
                    "24 hexadecimal numbers in expert",
                    "32 hexadecimal numbers in expert",
                    "4 hexadecimal numbers in uberlevel",
                    "8 hexadecimal numbers in uberlevel",
                    "12 hexadecimal numbers in uberlevel",
                    "16 hexadecimal numbers in uberlevel",
                    "24 hexadecimal numbers in uberlevel",
                    "32 hexadecimal numbers in uberlevel",
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "What is your most preferred way of displaying numbers? Please choose your favorites by clicking up to 10 options, second click will deselect.",
                QuestionName = "preferedNumBase",
                Answers = new[]
                {
                    "Binary",
                    "Quaternary",
                    "Hexadecimal",
                },
                MultipleChoice = true,
                MaxAnswerIndex = 9,
                AskTillNthDay = 0
            },            

            new Survey
            {
                Question = "Which BiNumber version would you have chosen at first install?",
                QuestionName = "strongestGDOAppAtBegin",
                Answers = new[]
                {
                    "I would have chosen QuaternaryNumber at first",
                    "I would have chosen BinaryNumber at first",
                    "I would have chosen HexadecimalNumber at first"
                },
                AskTillNthDay = 0,
            },
            new Survey
            {
                Question = "Which BiNumber version you find the strongest right now?",
                QuestionName = "strongestGDOAppAtNow",
                Answers = new[]
                {
                    "QuaternaryNumber is the best one right now",
                    "BinaryNumber is the best one right now",
                    "HexadecimalNumber is the best one right now"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "Which BiNumber version would be the best to spend time on what would be benefical for training?",
                QuestionName = "strongestGDOAppPreferenceTarget",
                Answers = new[]
                {
                    "QuaternaryNumber",
                    "BinaryNumber",
                    "HexadecimalNumber"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "Which one would be the best to spend time on what would be for the sake of completeness?",
                QuestionName = "strongestGDOAppPreferenceCompleteness",
                Answers = new[]
                {
                    "QuaternaryNumber",
                    "BinaryNumber",
                    "HexadecimalNumber"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "The \"Inputmethod\" setting in BiNumber has three values: \"Assisted\", \"Pure\" and \"Insane\". Which one is your preferred method of play?",
                QuestionName = "preferedInputMethod",
                Answers = new[]
                {
                    "In \"Insane\" method secret number gets added throughout entering number",
                    "In \"Pure\" method user has to determine his input and only: is it part or not",
                    "In \"Assisted\" method result gets asked directly after determining"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "BiNumber provides the same information in audio and visually. But number of digits... Which version would you like?",
                QuestionName = "optimalNumberOfDigits",
                Answers = new[]
                {
                    "Longer numbers are better than shorter ones, because it's harder to guess secret number",
                    "I'm Ok, with this separation on number of digits, but would enjoy short numbers more",
                    "Actually I don't care about this separation, but I'd rather have shorter numbers"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "I understand the following main/difference elements of BiNumber apps version (web, windows, mac, iphone...etc.)...",
                QuestionName = "businessModel",
                Answers = new[]
                {
                    "It's an educational game",
                    "It's logic training",
                    "Price/conversion numbers play of difficult games and easy ones",
                    "Availability on multiple platforms",
                    "Security of my profile and purchases, Cloud based synchronization"
                },
                MultipleChoice = true,
                MaxAnswerIndex = 5,
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "Do you agree with this business model?",
                QuestionName = "businessModelComment",
                Answers = new[]
                {
                    "I'm assured about this business model",
                    "I'm Ok with this business model",
                    "I don't have an opinion",
                    "I'm against this business model"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "How much would want to play following setups in your daily training? Please choose your best 3 (one more would click unselect first clicked option - so this is a 3 answer multi choice!)",
                QuestionName = "setupPreferedNumbers",
                Answers = new[]
                {
                    "16 bit Freeplay",
                    "Whole Binarymode",
                    "Whole Quatmode",
                    "Whole Hexmode",
                    "Binary guessing on new difficulty tiers",
                    "Quat guessing on new difficulty tiers",
                    "Hex guessing on new difficulty tiers",
                    "Change of inputmethods in Quatmode",
                    "Change of inputmethods in Hexmode"
                },
                MultipleChoice = true,
                MaxAnswerIndex = 3,
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "I think I'm correctly informed about the new and improved data structure of BiNumber.",
                QuestionName = "enoughInfoOnNewStructure",
                Answers = new[]
                {
                    "Yes",
                    "Yes, and I even often use this one on several digits",
                    "No",
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "The question \"I need Numberplays to improve my memory\" we try to reduce the risks on aiming a specific age block.",
                QuestionName = "memoryPlay",
                Answers = new[]
                {
                    "Numberplays help to improve memory",
                    "There is at least some existing evidence of the improving power of numberplays",
                    "There is even some evidence that numberplays influencing memory",
                    "Even I suspect that this exercises might help, there's hardly any evidence for this",
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "My score is better than expected",
                QuestionName = "scoreExpectation",
                Answers = new[]
                {
                    "Yes", "No", "I don't know"
                },
                AskTillNthDay = 0
            },
            new Survey
            {
                Question = "What is the most relevant motive for you to train BiNumber?",
                QuestionName = "mostMotiveToTrain",
                Answers = new[]
                {
                    "I want to achieve something",
                    "I want to train for my memory",
                    "I just try to have some fun",
                    "I want to compete with others on this specific app",
                    "I want to compete with friends",
                    "I want to compete outside of app with others",
                    "I want to have a bit training in leisure"
                },
                AskTillNthDay = 0
            }
        };

        /// <summary>
        /// Delay in minutes, counted from the very first MayAskSurveyQuestion call, before any
        /// question may appear.
        /// </summary>
        public const int FirstMinutesNoQuestion = 10;
        /// <summary>
        /// Minimum whole days between two showings. MayAskSurveyQuestion adds this to the stored
        /// date on each check.
        /// </summary>
        public const int MinDaysBetweenQuestion = 2;
        
        /// <summary>
        /// Draws the chance to ask in MayAskSurveyQuestion.
        /// </summary>
        private static readonly Random _rnd = new Random();
        /// <summary>
        /// Null when every question has been asked or is past its deadline; MayAskSurveyQuestion
        /// and ReportAnswer both handle that case.
        /// </summary>
        public Survey TheSurvey { get; private set; }

        /// <summary>
        /// Compared against Random.NextDouble, which lies in [0, 1), so it acts as a fraction: 0.25
        /// asks about one time in four. At its default of 0 nothing is ever asked.
        /// </summary>
        public static double PctOfChancesToAskQ { get; set; }

        /// <summary>
        /// Chooses the question up front, so TheSurvey is ready before the first
        /// MayAskSurveyQuestion call.
        /// </summary>
        public SurveyController(DateTime dateTimeNow)
        {
            GetNextNewSurveyQuestion(dateTimeNow);
        }

        public bool MayAskSurveyQuestion(DateTime dateTimeNow)
        {
            DateTime nextStart = PreferenceHelper.SurveyDlgShownLastDate;
            // First call ever: the stored date is set to now minus 2 days plus 10 minutes, so
            // after the 2 days are added back the first question can come 10 minutes from now.
            // Example: a first check at 12:00 allows questions after 12:10.
            if (nextStart.Equals(DateTime.MinValue))
            {
                nextStart = dateTimeNow.AddDays(-MinDaysBetweenQuestion); // start counting right now
                nextStart = nextStart.AddMinutes(FirstMinutesNoQuestion); // delay first question appearance by some time
                PreferenceHelper.SurveyDlgShownLastDate = nextStart; // some magic...  first question will pop up after this date
            }
            // The gap is always measured from the stored date, whether it was seeded above or
            // written by an earlier showing.
            nextStart = nextStart.AddDays(MinDaysBetweenQuestion);

            // Uses >=, so a check at exactly the allowed moment still waits.
            if (nextStart >= dateTimeNow)
            {
                return false;
            }

            // Picks a question again in case the list was reset or a deadline-limited question
            // came back into range after construction.
            if (TheSurvey == null)
            {
                GetNextNewSurveyQuestion(dateTimeNow);
            }

            if (TheSurvey == null)
            {
                return false; // apparently user saw all poll questions..
            }

            // Stored before the random draw, so a draw that says no still starts a new 2-day wait.
            PreferenceHelper.SurveyDlgShownLastDate = dateTimeNow;
            return _rnd.NextDouble() < PctOfChancesToAskQ;
        }

        /// <summary>
        /// Picks the unasked question with the smallest AskTillNthDay and skips any whose deadline
        /// has passed. Ties keep the earlier array entry, because the LastAsked comparison only
        /// replaces on strictly greater.
        /// </summary>
        protected void GetNextNewSurveyQuestion(DateTime dateTimeNow)
        {
            // Cleared first so that, if no question qualifies, callers see null rather than the
            // previous question.
            TheSurvey = null;

            foreach (Survey item in AllSurveys)
            {
                // An asked question is never chosen again until ResetSurveyQuestions clears
                // LastAsked.
                if (item.LastAsked > DateTime.MinValue)
                {
                    continue;
                }

                if (item.AskTillNthDay > 0)
                {
                    // The deadline counts from FirstAppStartDate; if that date is unset
                    // (DateTime.MinValue), this end lies far in the past and the question is
                    // skipped.
                    DateTime end = PreferenceHelper.FirstAppStartDate.AddDays(item.AskTillNthDay);
                    if (end < dateTimeNow)
                    {
                        continue; // dont ask this question anymore
                    }
                }

                if (TheSurvey == null
                    || TheSurvey.AskTillNthDay > item.AskTillNthDay
                    || (TheSurvey.AskTillNthDay == item.AskTillNthDay && TheSurvey.LastAsked > item.LastAsked))
                {
                    TheSurvey = item;
                }
            }

            // Runs only when a question was found. Answers should be read after this call, because
            // ReportAnswer indexes Answers as they stand then.
            TheSurvey?.RandomizeAnswers();
        }

        /// <summary>
        /// Makes every question unasked again and moves the last-shown date 3 days back, more than
        /// the 2-day gap, so the next check may ask at once. Controllers that already exist keep
        /// their current TheSurvey until they next pick one.
        /// </summary>
        public static void ResetSurveyQuestions()
        {
            DateTime prev = DateTime.Now;
            prev = prev.AddDays(-3);
            PreferenceHelper.SurveyDlgShownLastDate = prev;

            foreach (Survey survey in AllSurveys)
            {
                survey.LastAsked = DateTime.MinValue;
            }
        }

        /// <summary>
        /// i indexes TheSurvey.Answers. An index at or past the end sends no event, but the
        /// question is still marked asked and the next one is chosen.
        /// </summary>
        public void ReportAnswer(int i, DateTime dateTimeNow)
        {
            if (TheSurvey == null)
            {
                return; // shouldnt happen
            }

            if (i < TheSurvey.Answers.Length)
            {
                // The event name carries the question name and the label carries the answer text,
                // so the report doesn't depend on the answer's position.
                AnalyticsHelper.Instance.ReportEvent("Q " + TheSurvey.QuestionName, TheSurvey.Answers[i], "");
            }
            // Marks the question as asked before choosing again; without this
            // GetNextNewSurveyQuestion would pick the same question again.
            TheSurvey.LastAsked = dateTimeNow;
            GetNextNewSurveyQuestion(dateTimeNow);
        }
    }
}
