/*
 * Lets game code submit a score for a given setup to an online service.
 */
using GuessBinarySharedLib.Model;

namespace GuessBinaryPCL.Helper
{
    public interface IOnlineScoreService
    {
        void SubmitScore(GuessValueSetup setup, int score);
    }
}
