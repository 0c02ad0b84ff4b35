using System;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    /// <summary>
    /// The host of the input panels (suggestions, keypad); takes the entered value and the check request.
    /// </summary>
    public interface IInputListener
    {
        void OnInputValueSubmited(string value);
        void OnInputAccepted();
        void onResultRequested(object sender, EventArgs e);
    }
}
