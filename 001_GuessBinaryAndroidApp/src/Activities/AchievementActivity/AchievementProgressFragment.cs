/*
 * Shows how far one game setup's achievement score has come toward the maximum score, as a
 * weighted bar, a percent label, a background color, an edge and a corner highlight. Both setups
 * travel through the argument bundle as FullStatus strings and are rebuilt in LoadSetups, which
 * must run before any Configure method reads Setup. OnCreateView applies every visual at once,
 * then after 750 ms grows the bar from zero. UpdateSetup changes the value base, writes it back to
 * the arguments and reruns each step with animation. Each animated step first cancels its own
 * running animator, so repeated updates don't fight over one view.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using GuessBinarySharedLib.Model;
using Android.Views;
using Android.Animation;
using Android.Graphics.Drawables;

namespace GuessBinaryAndroidApp.Activities.AchievementActivity
{
    public class AchievementProgressFragment : Fragment
    {
        /// <summary>
        /// Bundle key for the Setup's FullStatus; UpdateSetup rewrites it so the arguments keep
        /// matching the current setup.
        /// </summary>
        private const string SETUP_FULLSTATUS = "setupFullstatus";
        private const string SELECTED_SETUP_FULLSTATUS = "selectedSetupFullStatus";

        /// <summary>
        /// Base duration in milliseconds; the color and edge fades use half of it (500 ms).
        /// </summary>
        private const int DURATION = 1000;

        private View fragmentView;

        private GuessValueSetup Setup;

        private GuessValueSetup SelectedSetup;

        private ValueAnimator progressAnimator;

        private ValueAnimator backgroundColorAnimator;

        private ValueAnimator foregroundColorAnimator;

        private ValueAnimator edgeAnimator;

        private ValueAnimator cornerAnimator;

        private ObjectAnimator percentAnimator;

        /// <summary>
        /// Alpha the corner drawable last reached, used as the start of the next corner fade; it
        /// starts at 0.
        /// </summary>
        private int oldAlpha;

        /// <summary>
        /// Only the FullStatus strings are stored, so both setups must be non-null.
        /// </summary>
        public static AchievementProgressFragment NewInstance(GuessValueSetup setup, GuessValueSetup selectedSetup)
        {
            AchievementProgressFragment fragment = new AchievementProgressFragment();

            Bundle args = new Bundle();
            args.PutString(SETUP_FULLSTATUS, setup.FullStatus);
            args.PutString(SELECTED_SETUP_FULLSTATUS, selectedSetup.FullStatus);

            fragment.Arguments = args;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            fragmentView = inflater.Inflate(Resource.Layout.ProgressFragmentAchievement, container, false);
            // Must come before InitGui, since every Configure method reads Setup and
            // SelectedSetup.
            LoadSetups();

            InitGui();

            // The bar grows after a 750 ms delay so the growth is visible; progressAnimator is
            // still null here, so AnimateProgressBar starts from 0.
            Handler animateProgressBarHandler = new Handler();
            animateProgressBarHandler.PostDelayed(() =>
            {
                AnimateProgressBar();
            }
            , 750);
          
            return fragmentView;
        }

        private void LoadSetups()
        {
            this.Setup = new GuessValueSetup();
            this.Setup.FullStatus = Arguments.GetString(SETUP_FULLSTATUS);

            this.SelectedSetup = new GuessValueSetup();
            this.SelectedSetup.FullStatus = Arguments.GetString(SELECTED_SETUP_FULLSTATUS);
        }

        private void InitGui()
        {
            ConfigurePercentView();
            // Tapping the label fades it in, and UndoAnimatePercent fades it out again after a 3
            // second hold.
            fragmentView.FindViewById<TextView>(Resource.Id.progressText).Click += (object sender, System.EventArgs args) =>
            {
                AnimatePercent();
            };
            // Passing false applies the initial state instantly, with no fades.
            ConfigureAchievementEdge(false);
            ConfigureProgressBackground(false);
            ConfigureProgressForeground(false);
            ConfigureCorners(false);
        }
         
        private void ConfigurePercentView()
        {
            TextView percentView = fragmentView.FindViewById<TextView>(Resource.Id.progressText);
            GuessBinaryAndroidApp.Activities.Helper.FontManager.applyNumberFontWhite(percentView);
            // Percent is score over max times 100, with the float cast avoiding integer division;
            // e.g. score 30 of max 120 gives 25.00%.
            percentView.Text = (GuessBinaryPCL.ViewController.ProfileManagerBase.Instance.GetAchievementScore(Setup) / (float)GuessBinaryPCL.ViewController.ProfileManagerBase.MaxAchievementPoints * 100).ToString("0.00") + "%";
        }

        private void ConfigureCorners(bool animate)
        {
            if (cornerAnimator != null && cornerAnimator.IsRunning)
            {
                cornerAnimator.Cancel();
            }

            Drawable cornerDrawable = fragmentView.FindViewById<FrameLayout>(Resource.Id.progresCornerParent).Background;

            // The corner shows only on the fragment whose setup equals the selected one.
            int desiredAlpha = 0;

            //if selected setup equals setup, alpha must be 255 (visible), else alpha is 0 (invisible)
            if (SelectedSetup.Equals(Setup))
            {
                desiredAlpha = 255;
            }

            // On the first call oldAlpha is 0, so a selected setup fades in from fully transparent
            // when animated.
            if (animate && oldAlpha != desiredAlpha)
            {
                this.cornerAnimator = ValueAnimator.OfInt(oldAlpha, desiredAlpha);
                // oldAlpha follows every frame, so a fade cancelled partway lets the next fade
                // start from the alpha it reached.
                cornerAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) =>
                {
                    cornerDrawable.Alpha = (int)args.Animation.AnimatedValue;
                    oldAlpha = (int)args.Animation.AnimatedValue;
                };
                cornerAnimator.SetDuration(DURATION);
                cornerAnimator.Start();
                // Returns early because oldAlpha is tracked by the update handler instead of the
                // final assignment below.
                return;
            }
            else
            {
                cornerDrawable.Alpha = desiredAlpha;
            }

            oldAlpha = desiredAlpha;
        }

        private void ConfigureProgressBackground(bool animate)
        {

            if (backgroundColorAnimator != null && backgroundColorAnimator.IsRunning)
            {
                backgroundColorAnimator.Cancel();
            }

            Android.Graphics.Color desiredColor;

            // The normal background color needs both the game mode and the input method unlocked;
            // otherwise the locked color is used.
            if (GuessBinaryPCL.Helper.UnlockHelper.IsGameModeUnlocked(Setup.GameType) && GuessBinaryPCL.Helper.UnlockHelper.IsInputMethodUnlocked(Setup.SelectedInputMethod))
            {
                desiredColor = Resources.GetColor(Resource.Color.achievement_progressbar_background);
            }
            else
            {
                desiredColor = Resources.GetColor(Resource.Color.achievement_progressbar_background_locked);
            }

            LinearLayout view = fragmentView.FindViewById<LinearLayout>(Resource.Id.progresAchBackground);

            // The cast needs a ColorDrawable background; SetBackgroundColor installs one.
            Android.Graphics.Color currentColor = ((ColorDrawable)view.Background).Color;

            if (animate && currentColor.ToArgb() != desiredColor.ToArgb())
            {
                // ArgbEvaluator blends each color channel separately, so the fade passes through
                // in-between colors rather than jumping through unrelated packed integers.
                this.backgroundColorAnimator = ValueAnimator.OfObject(new ArgbEvaluator(), currentColor.ToArgb(), desiredColor.ToArgb());
                backgroundColorAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) =>
                {
                    view.SetBackgroundColor(new Android.Graphics.Color((int)args.Animation.AnimatedValue));
                };
                backgroundColorAnimator.SetDuration(DURATION / 2);
                backgroundColorAnimator.Start();
            }
            else
            {
                view.SetBackgroundColor(desiredColor);
            }

        }

        private void ConfigureProgressForeground(bool animate)
        {
            if (foregroundColorAnimator != null && foregroundColorAnimator.IsRunning)
            {
                foregroundColorAnimator.Cancel();
            }

            float progress = GuessBinaryPCL.ViewController.ProfileManagerBase.Instance.GetAchievementScore(Setup) / (float)GuessBinaryPCL.ViewController.ProfileManagerBase.MaxAchievementPoints * 100;
            Android.Graphics.Color desiredColor;

            // The complete color appears only at 100% or above.
            if (progress < 100)
            {
                desiredColor = Resources.GetColor(Resource.Color.achievement_progressbar_foreground_incomplete);
            }
            else
            {
                desiredColor = Resources.GetColor(Resource.Color.achievement_progressbar_foreground_complete);
            }

            ImageView view = fragmentView.FindViewById<ImageView>(Resource.Id.progresAchForeground);
            // The animated path changes the existing ColorDrawable's color, while the instant path
            // swaps in a new ColorDrawable; both rely on the drawable being a ColorDrawable.
            Android.Graphics.Color currentColor = ((ColorDrawable)view.Drawable).Color;

            if (animate && currentColor.ToArgb() != desiredColor.ToArgb())
            {
                this.foregroundColorAnimator = ValueAnimator.OfObject(new ArgbEvaluator(), currentColor.ToArgb(), desiredColor.ToArgb());
                foregroundColorAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) =>
                {
                    ((ColorDrawable)view.Drawable).Color = new Android.Graphics.Color((int)args.Animation.AnimatedValue);
                };
                foregroundColorAnimator.SetDuration(DURATION / 2);
                foregroundColorAnimator.Start();
            }
            else
            {
                view.SetImageDrawable(new ColorDrawable(desiredColor));
            }
        }

        private void ConfigureAchievementEdge(bool animate)
        {
            if (edgeAnimator != null && edgeAnimator.IsRunning)
            {
                this.edgeAnimator.Cancel();
            }

            View edgeView = fragmentView.FindViewById<ImageView>(Resource.Id.progresAchBorderOnly);

            float progress = GuessBinaryPCL.ViewController.ProfileManagerBase.Instance.GetAchievementScore(Setup) / (float)GuessBinaryPCL.ViewController.ProfileManagerBase.MaxAchievementPoints * 100;
            bool isInputMethodAndGameModeUnlocked = GuessBinaryPCL.Helper.UnlockHelper.IsGameModeUnlocked(Setup.GameType)
                                                     && GuessBinaryPCL.Helper.UnlockHelper.IsInputMethodUnlocked(Setup.SelectedInputMethod);

            bool visibilityChangedAfterAnimation = false;
            float desiredAlpha = 0;
            // The edge is shown only for an unlocked setup that is still below 100%.
            if (progress < 100 && isInputMethodAndGameModeUnlocked == true)
            {
                // Made visible before any fade-in so the alpha change can be seen.
                edgeView.Visibility = ViewStates.Visible;
                desiredAlpha = 1;
            }
            else
            {
                // Hiding is deferred so a fade-out plays before the view becomes Gone; without
                // animation it is hidden at once below.
                visibilityChangedAfterAnimation = true;
                desiredAlpha = 0;
            }

            float currentAlpha = edgeView.Alpha;
            if (animate && desiredAlpha != currentAlpha)
            {
                this.edgeAnimator = ValueAnimator.OfFloat(currentAlpha, desiredAlpha);
                edgeAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) =>
                {
                    edgeView.Alpha = (float)args.Animation.AnimatedValue;
                };

                // Each handler captures its own flag value, so an animator only hides the view
                // when its own target was invisible.
                edgeAnimator.AnimationEnd += (object sender, System.EventArgs args) =>
                {
                    if (visibilityChangedAfterAnimation)
                    {
                        edgeView.Visibility = ViewStates.Gone;
                    }
                };
                edgeAnimator.SetDuration(DURATION / 2);
                edgeAnimator.Start();
            }
            else
            {
                edgeView.Alpha = desiredAlpha;
                if (visibilityChangedAfterAnimation == true)
                {
                    edgeView.Visibility = ViewStates.Gone;
                }
            }
        }

        private void AnimateProgressBar()
        {
            View progressView = fragmentView.FindViewById<ImageView>(Resource.Id.progresAchForeground);
            // The percent becomes the foreground view's LinearLayout weight; e.g. 25% moves the
            // weight from its start value to 25.
            float desired = GuessBinaryPCL.ViewController.ProfileManagerBase.Instance.GetAchievementScore(Setup) / (float)GuessBinaryPCL.ViewController.ProfileManagerBase.MaxAchievementPoints * 100; ;
            float current = 0;

            // Restarts from the last animated value, so a new target continues from where the bar
            // is instead of from 0.
            if (progressAnimator != null)
            {
                current = (float)progressAnimator.AnimatedValue;
                if (progressAnimator.IsRunning)
                {
                    progressAnimator.Cancel();
                }
            }

            // Changes under 0.1 percentage points are skipped, leaving the bar unchanged.
            if (System.Math.Abs(current - desired) < 0.1)
            {
                return;
            }

            progressAnimator = ValueAnimator.OfFloat(current, desired);
            progressAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) =>
            {
                // The layout params are reassigned and a layout is requested each frame so the new
                // weight takes effect.
                LinearLayout.LayoutParams layoutParams = (LinearLayout.LayoutParams)progressView.LayoutParameters;
                layoutParams.Weight = (float)args.Animation.AnimatedValue;
                progressView.LayoutParameters = layoutParams;
                progressView.RequestLayout();
            };
            progressAnimator.SetDuration(DURATION);
            progressAnimator.Start();
        }


        private void AnimatePercent()
        {
            if (percentAnimator != null && percentAnimator.IsRunning)
            {
                // The handler is removed before Cancel because Cancel raises AnimationEnd, which
                // would otherwise start the fade-out early.
                percentAnimator.AnimationEnd -= UndoAnimatePercent;
                percentAnimator.Cancel();
            }

            TextView percentText = fragmentView.FindViewById<TextView>(Resource.Id.progressText);

            // Animates the Alpha property from its current value to 1.
            percentAnimator = ObjectAnimator.OfFloat(percentText, "Alpha", 1);
            percentAnimator.AnimationEnd += UndoAnimatePercent;
            percentAnimator.SetDuration(DURATION);
            percentAnimator.Start();
        }

        /// <summary>
        /// Runs when the fade-in ends and holds the label for 3 s before fading it to 0. It is not
        /// attached to the fade-out itself, so the cycle stops after one pass.
        /// </summary>
        private void UndoAnimatePercent(object sender, System.EventArgs args)
        {
            if (percentAnimator != null && percentAnimator.IsRunning)
            {
                percentAnimator.Cancel();
            }
            TextView percentText = fragmentView.FindViewById<TextView>(Resource.Id.progressText);

            percentAnimator = ObjectAnimator.OfFloat(percentText, "Alpha", 0);
            percentAnimator.StartDelay = 3000;
            percentAnimator.SetDuration(DURATION);
            percentAnimator.Start();
        }

        public void UpdateSetup(int valueBase)
        {
            // Only the value base changes; the Configure steps below then recompute score, colors
            // and visibility from the updated Setup.
            Setup.ValueBase = System.Convert.ToUInt32(valueBase);
            Arguments.PutString(SETUP_FULLSTATUS, Setup.FullStatus);

            ConfigurePercentView();
            ConfigureAchievementEdge(true);
            ConfigureProgressBackground(true);
            ConfigureProgressForeground(true);
            ConfigureCorners(true);
            AnimateProgressBar();
        }
    }
}
