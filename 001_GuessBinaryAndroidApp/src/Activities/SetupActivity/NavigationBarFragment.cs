/*
 * Drives the setup screen's bottom bar: a centred start button, plus a burger button that fans six
 * icon buttons out along the bar and pulls them back. ExtendMenu and RetractMenu first cancel any
 * running animators. They then animate each menu button's X and Alpha with timing derived from its
 * list index, slide the start button away or back, and swap the burger image. Every animator is
 * recorded in objectAnimators, so the next toggle or ResetNavigationBar can cancel it. The other
 * buttons wrap their action in ICmd objects built from the host activity and the current
 * GuessValueSetup. That setup is loaded on creation and can be replaced through UpdateSetup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Animation;

using GuessBinaryAndroidApp.Helper;
using GuessBinarySharedLib.Model;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Cmds;
namespace GuessBinaryAndroidApp.Activities.SetupActivity
{
    public class NavigationBarFragment : Fragment
    {
        View FragmentView;

        RelativeLayout NavigationBarLayout;

        Button StartButton;

        /// <summary>
        /// Base time unit in ms; each menu button's slide duration and start delay are multiples of
        /// it, set by its position.
        /// </summary>
        const int EXTEND_DURATION_STEP = 200;
        ImageButton InfoButton;
        ImageButton TutorialButton;
        ImageButton LeaderboardButton;
        ImageButton AchievementButton;
        ImageButton AudioButton;
        ImageButton LoginButton;

        ImageButton MenuButton;

        /// <summary>
        /// Filled in LoadElements; a button's index in this list is its position, which sets both
        /// its target slot and its timing.
        /// </summary>
        List<ImageButton> menuButtons = new List<ImageButton>();
        /// <summary>
        /// Used for the start button's slide and fade, and for the burger image change when the
        /// menu is being retracted.
        /// </summary>
        const int EXTEND_DURATION = 1400;
        /// <summary>
        /// Flipped only after the animations have started, so UpdateMenuButton still sees the
        /// previous state.
        /// </summary>
        bool MenuExtended;

        GuessValueSetup Setup;

        /// <summary>
        /// Holds every animator started since the last StopAnimations, so that they can all be
        /// cancelled together.
        /// </summary>
        List<ObjectAnimator> objectAnimators = new List<ObjectAnimator>();
        public static NavigationBarFragment NewInstance()
        {
            return new NavigationBarFragment();
        }
         

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            
            FragmentView = inflater.Inflate(Resource.Layout.NavigationBarFragment, container, false);

            // Loaded before LoadElements wires the handlers, so the command buttons always have a
            // setup to pass on.
            Setup = GuessBinaryPCL.Helper.SetupHelper.LoadSetup();            

            LoadElements();

            return FragmentView;
        }

        void LoadElements()
        {
            NavigationBarLayout = FragmentView.FindViewById<RelativeLayout>(Resource.Id.ActivitySetup_NavigationBar);

            StartButton = FragmentView.FindViewById<Button>(Resource.Id.ActivitySetup_CommandStart);

            InfoButton = FragmentView.FindViewById<ImageButton>(Resource.Id.Activitysetup_CommandInfo);
            TutorialButton = FragmentView.FindViewById<ImageButton>(Resource.Id.Activitysetup_CommandTutorial);
            LeaderboardButton = FragmentView.FindViewById<ImageButton>(Resource.Id.Activitysetup_CommandLeaderboard);
            AchievementButton = FragmentView.FindViewById<ImageButton>(Resource.Id.Activitysetup_CommandAchievement);
            AudioButton = FragmentView.FindViewById<ImageButton>(Resource.Id.Activitysetup_CommandAudio);
            LoginButton = FragmentView.FindViewById<ImageButton>(Resource.Id.Activitysetup_CommandLogin);

            MenuButton = FragmentView.FindViewById<ImageButton>(Resource.Id.ActivitySetup_CommandMenu);

            StartButton.Click += StartButtonClicked;

            InfoButton.Click += InfoButtonClicked;
            TutorialButton.Click += TutorialButtonClicked;
            LeaderboardButton.Click += LeaderboardButtonClicked;
            AchievementButton.Click += AchievementButtonClicked;
            AudioButton.Click += AudioButtonClicked;
            LoginButton.Click += LoginButtonClicked;

            MenuButton.Click += MenuButtonClicked;

            SoundManager.GetInstance().InitAudioImage(AudioButton, false);

            FontManager.applyFontBold(StartButton);

            // Positions follow this order: leaderboard 0, achievement 1, info 2, tutorial 3, audio
            // 4, login 5.
            menuButtons.Add(LeaderboardButton);
            menuButtons.Add(AchievementButton);
            menuButtons.Add(InfoButton);
            menuButtons.Add(TutorialButton);       
            menuButtons.Add(AudioButton);
            menuButtons.Add(LoginButton);
        }

        void InfoButtonClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            ICmd command = new CmdInfo(Activity, InfoActivity.InfoType.INTERACT);
            command.Execute();
        }

        void TutorialButtonClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            ICmd command = new CmdTutorial(Activity, false);
            command.Execute();
            
        }

        void LeaderboardButtonClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            ICmd command = new CmdLeaderboard(Activity, Setup);
            command.Execute();
        }

        void AchievementButtonClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            ICmd command = new CmdAchievement(Activity, Setup);
            command.Execute();
        }

        /// <summary>
        /// Saves the current setup, including any change made through UpdateSetup, before CmdGuess
        /// is executed.
        /// </summary>
        void StartButtonClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            GuessBinaryPCL.Helper.SetupHelper.SaveSetup(Setup);
            ICmd command = new CmdGuess(Activity, Setup, false);
            command.Execute();
           
        }

        void AudioButtonClicked(object sender, EventArgs args)
        {
           SoundManager.GetInstance().OnAudioButtonClicked(sender, args);
        }

        void LoginButtonClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();
            // The cast requires the host activity to derive from BaseActivity.
            GuessBinaryAndroidApp.Helper.GooglePlayServices.GameServicesHelper.GetInstance(Activity).RequestSignInOut((BaseActivity)Activity);
        }

        void MenuButtonClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();
            if (MenuExtended)
            {
                RetractMenu();
                return;
            }
            ExtendMenu();
        }

        private void ExtendMenu()
        {
            // Cancelling first matters: a cancelled retract animator still raises AnimationEnd,
            // which sets its button to Invisible. This has to happen before ExtendButton makes the
            // button Visible again.
            StopAnimations();
            foreach (ImageButton button in menuButtons)
            {
                // The list holds distinct buttons, so IndexOf returns the loop position.
                ExtendButton(button, menuButtons.IndexOf(button));
            }
            FadeOutStartButton();
            UpdateMenuButton();

            MenuExtended = true;
        }

        private void RetractMenu()
        {
            StopAnimations();
            foreach (ImageButton button in menuButtons)
            {               
                RetractButton(button, menuButtons.IndexOf(button));
            }
            FadeInStartButton();
            UpdateMenuButton();

            MenuExtended = false;
        }

        /// <summary>
        /// The target X is (position + 1) * width / 7 in integer arithmetic. With a 700 px bar,
        /// position 0 goes to 100 and position 5 goes to 600. The slide lasts 200 * (position + 2)
        /// ms, from 400 up to 1400. The fade-in is delayed 200 * max(position - 2/3, 0) ms: 0 for
        /// position 0, 66 for position 1 and 866 for position 5.
        /// </summary>
        private void ExtendButton(ImageButton button, int position)
        {
            // Made visible before the fade so the alpha change can be seen.
            button.Visibility = ViewStates.Visible;
            var objectAnimator = ObjectAnimator.OfFloat(button, "X", (position + 1) * NavigationBarLayout.Width / 7);
            objectAnimator.SetDuration(EXTEND_DURATION_STEP * (position + 2));
            objectAnimator.Start();

            var alphaAnimator = ObjectAnimator.OfFloat(button, "Alpha", 1);
            alphaAnimator.SetDuration(333);
            alphaAnimator.StartDelay = (long)(EXTEND_DURATION_STEP * Math.Max((position - (1.0f / 1.5f)), 0));
            alphaAnimator.Start();

            objectAnimators.Add(alphaAnimator);
            objectAnimators.Add(objectAnimator);

        }

        /// <summary>
        /// Both animators are delayed 200 * (5 - position) ms, so the login button (position 5)
        /// moves at once and leaderboard (position 0) waits 1000 ms. The hard-coded 5 matches the
        /// last index of the six-button list. The slide back to X 0 lasts 200 * (position + 1) ms.
        /// </summary>
        private void RetractButton(ImageButton button, int position)
        {
            var objectAnimator = ObjectAnimator.OfFloat(button, "X", 0);
            objectAnimator.SetDuration(EXTEND_DURATION_STEP * (position + 1));
            objectAnimator.StartDelay = EXTEND_DURATION_STEP * (5 - position);
            objectAnimator.Start();

            var alphaAnimator = ObjectAnimator.OfFloat(button, "Alpha", 0);
            alphaAnimator.SetDuration(333);
            alphaAnimator.StartDelay = EXTEND_DURATION_STEP * (5 - position);
            // Setting the button Invisible at the end of its fade stops a transparent button from
            // taking clicks.
            alphaAnimator.AnimationEnd += (sender, args) => button.Visibility = ViewStates.Invisible;
            alphaAnimator.Start();

            objectAnimators.Add(alphaAnimator);
            objectAnimators.Add(objectAnimator);

        }

        private void FadeOutStartButton()
        {
            // Slides the start button to X equal to the bar width, which moves it past the right
            // edge while it fades out.
            var objectAnimator = ObjectAnimator.OfFloat(StartButton, "X", NavigationBarLayout.Width);
            objectAnimator.SetDuration(EXTEND_DURATION);
            objectAnimator.Start();

            var alphaAnimator = ObjectAnimator.OfFloat(StartButton, "Alpha", 0);
            alphaAnimator.SetDuration(EXTEND_DURATION);
            alphaAnimator.Start();

            objectAnimators.Add(alphaAnimator);
            objectAnimators.Add(objectAnimator);
        }

        private void FadeInStartButton()
        {
            // Centre position: half the bar width minus half the button width, in integers; for a
            // 700 px bar and a 200 px button that gives 250.
            var objectAnimator = ObjectAnimator.OfFloat(StartButton, "X", NavigationBarLayout.Width / 2 - StartButton.Width / 2);
            objectAnimator.SetDuration(EXTEND_DURATION);
            objectAnimator.Start();

            var alphaAnimator = ObjectAnimator.OfFloat(StartButton, "Alpha", 1);
            alphaAnimator.SetDuration(EXTEND_DURATION);
            alphaAnimator.Start();

            objectAnimators.Add(alphaAnimator);
            objectAnimators.Add(objectAnimator);
        }

        private void UpdateMenuButton()
        {
            // Because MenuExtended is read before ExtendMenu or RetractMenu flips it, extending
            // runs the image change over 200 ms and retracting over 1400 ms.
            AnimationHelper.animateImageTransitionBool(Activity.Resources.GetDrawable(Resource.Drawable.cmdBurgerClose),
           Activity.Resources.GetDrawable(Resource.Drawable.cmdBurgerOpen), MenuButton, 
           MenuExtended, MenuExtended ? EXTEND_DURATION : EXTEND_DURATION_STEP);
        }

        private void StopAnimations()
        {
            foreach (ObjectAnimator animator in objectAnimators)
            {
                animator.Cancel();              
            }
            // Clearing the list keeps it from growing across toggles, since it only ever needs the
            // latest set of animators.
            objectAnimators.Clear();
        }

        /// <summary>
        /// Replaces the setup used by later commands without saving it; only the start button saves
        /// it.
        /// </summary>
        public void UpdateSetup(GuessValueSetup setup)
        {
            Setup = setup;
        }

        /// <summary>
        /// Snaps the bar to its retracted state without animation, matching where RetractMenu ends.
        /// It needs measured widths, so it only works after layout.
        /// </summary>
        public void ResetNavigationBar()
        {
            StopAnimations();
            StartButton.Alpha = 1;
            StartButton.SetX(NavigationBarLayout.Width / 2 - StartButton.Width / 2);
            
            foreach (ImageButton button in menuButtons)
            {
                button.Alpha = 0;
                button.Visibility = ViewStates.Invisible;
                button.SetX(0);
            }

            MenuButton.SetImageDrawable(Activity.Resources.GetDrawable(Resource.Drawable.cmdBurgerOpen));
            MenuExtended = false;
        }

        /// <summary>
        /// The login button's selected state shows the sign-in result, and the leaderboard button
        /// is disabled while the user is signed out.
        /// </summary>
        public void OnSignInSucceeded(bool success)
        {
            LoginButton.Selected = success;
            LeaderboardButton.Enabled = success;
        }
    }
}
