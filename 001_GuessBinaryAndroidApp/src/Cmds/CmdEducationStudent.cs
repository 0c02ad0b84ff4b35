/*
 * Opens the student education purchase screen from the held activity with right-side slide
 * animations, setting the sound manager's KeepPlaying first.
 */
using Android.App;
using Android.Content;
using GuessBinaryAndroidApp.Activities.PurchaseActivity.Education.Student;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Cmds
{
    public class CmdEducationStudent : ICmd
    {
        private Activity CmdActivity;

        public CmdEducationStudent(Activity activity)
        {
            CmdActivity = activity;
        }

        public void Execute()
        {
            SoundManager.GetInstance().KeepPlaying = true;
            CmdActivity.StartActivity(new Intent(CmdActivity, typeof(EducationStudentActivity)));
            // Android applies this transition only when it is called right after StartActivity.
            CmdActivity.OverridePendingTransition(Resource.Animation.dialog_enter_right, Resource.Animation.dialog_exit_right);
        }
    }
}
