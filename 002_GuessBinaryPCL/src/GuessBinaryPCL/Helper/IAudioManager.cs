/*
 * Lists the sound actions game code can trigger: starting and stopping background music, and
 * one-shot effects for clicks, guess results and achievements. Playback itself is left to each
 * platform.
 */
namespace GuessBinaryPCL.Helper
{

    /// <summary>
    /// Base of all implementations of an audio manager. Java does not allow overriding procedure signatures without static method binding, which would result in an inflexible Android-specific class.
    /// </summary>
    public interface IAudioManager
    {
        void PlayMusic();

        void StopMusic();

        void PlayMainClick();

        void PlaySecondClick();

        void PlayCorrectGuess();

        void PlayWrongGuess();

        void  PlayAchievementUnlocked();
    }
}
