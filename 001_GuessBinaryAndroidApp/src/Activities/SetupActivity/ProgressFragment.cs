/*
 * Shows achievement progress for the current setup as a title, a percentage text and a bar whose
 * layout weight is set to that percentage. On creation it loads the setup, then runs InitGui, then
 * LoadData to read points from ProfileManagerBase, then InitProgress. InitProgress starts the
 * first animation 300 ms later, in the style stored in the fragment arguments. UpdateSetup cancels
 * a pending post and the running animator, reloads data for the new setup and animates at once.
 * The animator field also supplies the last shown value for ANIMATE_FROM_LAST_VALUE.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Animation;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinarySharedLib.Model;
using GuessBinaryPCL.ViewController;
using GuessBinaryPCL.Helper;
using GuessBinarySharedLib.ViewController;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Activities.SetupActivity
{
    public class ProgressFragment : Fragment
    {
        public enum ProgressAnimationStyle
        {
            ANIMATE_FROM_ZERO,
            ANIMATE_LAST_GUESS,
            ANIMATE_FROM_LAST_VALUE,
            NONE
        }
        View FragmentView;

        TextSwitcher ProgressTitle;
        ImageView ProgressView;
        TextView AchievementPercentView;

        string baseName = string.Empty;
        string digitsName = string.Empty;
        string inputMethodName = string.Empty;

        long points;
        /// <summary>
        /// The score before the last submitted gain; for example, 500 points with 40 last submitted
        /// gives 460, the start value for ANIMATE_LAST_GUESS.
        /// </summary>
        long pointsBefore;
        long maxPoints;

        /// <summary>
        /// Key for the initial animation style in the fragment's arguments bundle.
        /// </summary>
        const string INITIAL_ANIMATION_STYLE = "initialAnimationStyle";

        protected const int ANIM_DURATION = 2000; //in ms

        GuessValueSetup Setup;

        ValueAnimator AchievementAnimator;

        /// <summary>
        /// Created in OnCreateView on the UI thread, so the runnables it posts run there.
        /// </summary>
        Handler handler;

        /// <summary>
        /// Putting the style in Arguments means Android keeps it if it recreates the fragment.
        /// </summary>
        public static ProgressFragment NewInstance(ProgressAnimationStyle style)
        {
            var fragment = new ProgressFragment();

            Bundle bundle = new Bundle();
            bundle.PutInt(INITIAL_ANIMATION_STYLE, (int)style);
            fragment.Arguments = bundle;

            return fragment;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            FragmentView = inflater.Inflate(Resource.Layout.ProgressFragment, container, false);

            Setup = GuessBinaryPCL.Helper.SetupHelper.LoadSetup();
            handler = new Handler();

            InitGui();

            LoadData();

            InitProgress();

            return FragmentView;
        }

        private void InitGui()
        {
            ProgressTitle = FragmentView.FindViewById<TextSwitcher>(Resource.Id.ActivitySetup_ProgressTitle);
            ProgressView = FragmentView.FindViewById<ImageView>(Resource.Id.ActivitySetup_ProgressView);
            AchievementPercentView = FragmentView.FindViewById<TextView>(Resource.Id.ActivitySetup_AchievementPercentageView);
            FontManager.applyNumberFont(AchievementPercentView);
            TextSwitchHelper helper = TextSwitchHelper.getInstance();
            helper.initTextSwitcher(Activity, ProgressTitle, Resources.GetDimension(Resource.Dimension.ProgressTitleFontSize), GravityFlags.Center, Resource.Animation.pump_top_in_slow, Resource.Animation.pump_bottom_out_slow, true);          
            helper.applyBlueFontColor(ProgressTitle);
        }

        private void LoadData()
        {          
            ProfileManagerBase manager = ProfileManagerBase.Instance;          
            points = manager.GetAchievementScore(Setup);          
            pointsBefore = points - manager.LastSubmittedScoreToAchievement;          
            maxPoints = ProfileManagerBase.MaxAchievementPoints;

            baseName = GuessBinaryAndroidApp.Helper.AchievementNameHandler.GetBaseName(Setup.ValueBase, true);
            digitsName = GuessBinaryAndroidApp.Helper.AchievementNameHandler.GetNumberOfDigitsName(Setup.NumberOfDigits, true);
            inputMethodName = GuessBinaryAndroidApp.Helper.AchievementNameHandler.GetInputmethodName(Setup.SelectedInputMethod, true);
        }

        void InitProgress()
        {
            ProgressAnimationStyle style;
            // Arguments is null when the fragment was made without NewInstance; ANIMATE_FROM_ZERO
            // is then used, and it is also the GetInt default when the key is missing.
            if (Arguments != null)
            {
                style = (ProgressAnimationStyle)Arguments.GetInt(INITIAL_ANIMATION_STYLE, (int)ProgressAnimationStyle.ANIMATE_FROM_ZERO);
            }
            else
            {
                style = ProgressAnimationStyle.ANIMATE_FROM_ZERO;
            }


            ((TextView)ProgressTitle.CurrentView).SetText(FontManager.buildSeparateColoredText("[]" + baseName + " " + digitsName + "[] " + inputMethodName),
                TextView.BufferType.Spannable);
            // Holds the starting text during the 300 ms before the first animation begins.
            AchievementPercentView.Text = "0.00%";

            handler.PostDelayed(() =>
            {
                animateAchievement(style);
            }, 300);

        }

        /// <summary>
        /// RemoveCallbacksAndMessages(null) clears every pending post, including the delayed first
        /// animation, so that it cannot start after this update. Cancel stops the old animator, but
        /// its last AnimatedValue stays readable.
        /// </summary>
        public void UpdateSetup(ProgressAnimationStyle animationStyle, GuessValueSetup guessSetup)
        {
            if (handler != null)
            {
                handler.RemoveCallbacksAndMessages(null);
            }
            if (AchievementAnimator != null)
            {
                AchievementAnimator.Cancel();
            }
            Setup = guessSetup;
            LoadData();         
            TextSwitchHelper.getInstance().ShowSpan(ProgressTitle,
                FontManager.buildSeparateColoredText("[]" + baseName + " " + digitsName + "[] " + inputMethodName));
            animateAchievement(animationStyle);

        }


        /// <summary>
        /// NONE still runs the animator, from 0 over 1 ms, so the bar and text jump to the final
        /// value through the same update handler.
        /// </summary>
        private void animateAchievement(ProgressAnimationStyle animationStyle)
        {

            switch (animationStyle)
            {
                case ProgressAnimationStyle.NONE:
                    animateProgressBar(0, 1);
                    break;
                case ProgressAnimationStyle.ANIMATE_FROM_ZERO:
                    animateProgressBar(0, ANIM_DURATION);
                    break;
                case ProgressAnimationStyle.ANIMATE_LAST_GUESS:
                    animateProgressBar((int)pointsBefore, ANIM_DURATION);
                    break;
                case ProgressAnimationStyle.ANIMATE_FROM_LAST_VALUE:
                    int lastAchievementValue = 0;
                    // When no earlier animator has produced a value, the animation starts from 0.
                    if (AchievementAnimator != null && AchievementAnimator.AnimatedValue != null)
                    {
                        // Read before animateProgressBar replaces AchievementAnimator; cancelled
                        // in UpdateSetup, it still holds the last value shown.
                        lastAchievementValue = (int)AchievementAnimator.AnimatedValue;
                    }
                    animateProgressBar(lastAchievementValue, ANIM_DURATION);
                    break;
                default:
                    break;
            }

        }

        private void animateProgressBar(int startValuePercentAnimation, int duration)
        {
            // Counts from the start value up to points, both truncated to int. Each frame, the
            // percentage is value / maxPoints * 100; with 460 of 1000 points that shows "46.00%".
            AchievementAnimator = ValueAnimator.OfInt(startValuePercentAnimation, (int)points);
            AchievementAnimator.Update += (s, args) =>
            {
                float animatedValueProgress = ((float)args.Animation.AnimatedValue / maxPoints) * 100;
                AchievementPercentView.Text = animatedValueProgress.ToString("0.00") + "%";
                // The parameters are assigned back and RequestLayout is called so that the new
                // weight takes effect on the next layout pass.
                LinearLayout.LayoutParams par = (LinearLayout.LayoutParams)ProgressView.LayoutParameters;
                par.Weight = animatedValueProgress;
                ProgressView.LayoutParameters = par;
                ProgressView.RequestLayout();
            };

            AchievementAnimator.SetDuration(duration);
            AchievementAnimator.Start();
        }
    }
}
