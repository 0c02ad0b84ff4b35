using System;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    /// <summary>
    /// The host of the result and explanation panels; their buttons call it.
    /// </summary>
    public interface IOnFragmentCommandListener
    {
        void onResultRequested(object sender, EventArgs e);
        void onForwardExplanation(object sender, EventArgs e);
        void onRewindExplanation(object sender, EventArgs e);
        void onOptimizationClicked(object sender, EventArgs e);
        void onRestartRequested(object sender, EventArgs e);
        void onExplainRequested(object sender, EventArgs e);
    }
}
