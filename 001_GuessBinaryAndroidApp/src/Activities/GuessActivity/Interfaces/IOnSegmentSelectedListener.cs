namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    /// <summary>
    /// The host of the segment fragments; a tapped segment is passed on to it.
    /// </summary>
    public interface IOnSegmentSelectedListener
    {
        void OnSegmentSelected(SegmentFragment segmentFragment);
    }
}
