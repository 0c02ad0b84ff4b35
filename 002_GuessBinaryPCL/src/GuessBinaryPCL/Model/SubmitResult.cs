/*
 * Carries the outcome of submitting a score: which unlocks happened and any new best scores. The
 * whole object can be round-tripped as XML text through Fullstatus, which uses
 * DataContractSerializer.
 */
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace GuessBinaryPCL.Model
{
    [DataContract]
    public class SubmitResult
    {

        [DataMember]
        public bool AchievementUnlocked { get; set; }

        [DataMember]
        public bool DigitsUnlocked { get; set; }

        [DataMember]
        public bool InputMethodUnlocked { get; set; }

        [DataMember]
        public List<BestScoreItem> NewBestScores;


        public SubmitResult()
        {
            NewBestScores = new List<BestScoreItem>();
        }

        /// <summary>
        /// Picks the entry with the widest time frame, since AllTime &gt; ThisWeek &gt; Today by
        /// enum value. Ties keep the earliest entry and an empty list gives null, so Today and
        /// AllTime entries return the AllTime one.
        /// </summary>
        public BestScoreItem GetLongestBestScore()
        {
            BestScoreItem item = null;
            foreach (BestScoreItem current in NewBestScores)
            {

                if (item == null)
                {
                    item = current;

                }
                else
                {
                    if (current.ScoreTimeFrame > item.ScoreTimeFrame)
                    {
                        item = current;
                    }
                }
            }
            return item;
        }


        public string Fullstatus
        {
            get
            {

                var ds = new DataContractSerializer(typeof(SubmitResult));
                var ms = new MemoryStream();
                ds.WriteObject(ms, this);
                ms.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                // The serializer writes UTF-8 by default, which matches the StreamReader's default
                // encoding when the text is read back.
                return new StreamReader(ms).ReadToEnd();
            }
            set
            {
                var ds = new DataContractSerializer(typeof(SubmitResult));
                var ms = new MemoryStream(new UTF8Encoding().GetBytes(value));
                SubmitResult result = (SubmitResult)ds.ReadObject(ms);

                AchievementUnlocked = result.AchievementUnlocked;
                DigitsUnlocked = result.DigitsUnlocked;
                InputMethodUnlocked = result.InputMethodUnlocked;
                // Loaded best scores are appended to the current list rather than replacing it, so
                // setting Fullstatus twice duplicates entries.
                foreach (BestScoreItem item in result.NewBestScores)
                {
                    NewBestScores.Add(item);
                }
            }
        }
    }
}
