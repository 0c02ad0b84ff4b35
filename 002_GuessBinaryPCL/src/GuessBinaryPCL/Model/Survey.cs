/*
 * Holds one survey question with its answer options and settings. Only the date it was last asked
 * is kept outside the object, in preferences keyed by QuestionName. All instances share one random
 * generator seeded from the current millisecond.
 */
using System;

namespace GuessBinaryPCL.Model
{
    public class Survey
    {
        private string _Question;
        private string _QuestionName;
        private static Random _rnd = new Random(DateTime.Now.Millisecond);
        private string[] _Answers;
        private int askTillNthDay=1;

        public string Question
        {
            get { return _Question; }
            set { _Question = value; }
        }

        public string QuestionName
        {
            get { return _QuestionName; }
            set { _QuestionName = value; }
        }

        public string[] Answers
        {
            get { return _Answers; }
            set { _Answers = value; }
        }

        public int AskTillNthDay
        {
            get { return askTillNthDay; }
            set { askTillNthDay = value; }
        }

        public bool MultipleChoice { get; set; }

        public int MaxAnswerIndex { get; set; }

        public DateTime LastAsked
        {
            get
            {
                // QuestionName must be set first, because it is the key for this stored date.
                return PreferenceHelper.GetSurvQstLastDatePref(QuestionName);
            }
            set
            {
                PreferenceHelper.SetSurvQstLastDatePref(QuestionName,value);
            }
        }

        public void RandomizeAnswers()
        {
            // Swaps each position with a randomly chosen one in place, changing the very array the
            // caller assigned to Answers. Answers must not be null.
            for (var i = 0; i < Answers.Length; i++)
            {
                int next = _rnd.Next(Answers.Length);
                string ans = Answers[next];
                Answers[next] = Answers[i];
                Answers[i] = ans;
            }
        }

        public Survey()
        {

        }
    }
}
