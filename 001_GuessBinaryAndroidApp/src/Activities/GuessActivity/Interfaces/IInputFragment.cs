namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    /// <summary>
    /// An input panel (suggestions or keypad) in the guess screen's input container.
    /// </summary>
    public interface IInputFragment
    {
        void onSegmentMarked(SegmentFragment segmentFragment);
        void MarkCorrectValue();
        void ToggleCheckButton(bool visible);
    }
}
