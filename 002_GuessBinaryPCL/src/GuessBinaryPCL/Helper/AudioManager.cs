/*
 * Holds the single platform audio implementation in a static property, which stays null until the
 * platform sets it.
 */
namespace GuessBinaryPCL.Helper
{
    /// <summary>
    /// Base class for implementing a static audio manager class which will play audio track on background, and effects etc.
    /// <para> Audio Manager specific (Ex.: DroidAudioManager) needs to be set by the platform. </para>
    /// </summary>
    public static class AudioManager
{
    public static IAudioManager MyAudioManager { get; set; }
}
}
