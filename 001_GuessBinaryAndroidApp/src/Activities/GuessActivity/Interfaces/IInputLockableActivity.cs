/*
 * Contract for an activity whose user inputs can be locked and unlocked.
 */
using Android.App;

namespace GuessBinaryAndroidApp.Activities.GuessActivity.Interfaces
{
    public interface IInputLockableActivity
    {
        void LockInputs();
        void UnlockInputs();
    }
}
