/*
 * Runs a five-page tutorial. A ViewAnimator holds the pages, a TextSwitcher above them shows a
 * caption per page, an image cross-fades to a matching step picture, and a second TextSwitcher
 * acts as the Next button. Forward and back buttons, swipes on the content and the Next switcher
 * all go through onForwardClicked and onBackClicked. These set the slide directions, change
 * currentStep and flip the page, then let handleNewTutorialStep update the caption, picture and
 * button text. Leaving goes to setup when the tutorial was opened from the splash screen and back
 * to the previous screen otherwise.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using Android.Views.Animations;
using Android.Graphics.Drawables;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Cmds;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Activities
{
    [Activity(Theme = "@style/fullscreen", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TutorialActivity : BaseActivity
    {
        /// <summary>
        /// Read from the fromSplash extra that CmdTutorial puts in the intent; it decides where
        /// finishTutorial leads.
        /// </summary>
        private bool fromSplash;

        private TextSwitcher underTitle;
        private TextSwitcher nextButton;
        private ImageView tutorialSteps;
        private ViewAnimator contentAnimator;

        private enum TutorialStep { STEP1, STEP2, STEP3, STEP4, STEP5 }
        /// <summary>
        /// Starts at STEP1, the enum's default, which matches the first page of the ViewAnimator
        /// and the caption set in InitGui. It must stay in step with the animator's displayed
        /// child.
        /// </summary>
        private TutorialStep currentStep;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Tutorial);

            fromSplash = Intent.GetBooleanExtra("fromSplash", false);
            InitGui();
            ApplyFonts();
            FillTextViews();

            AnalyticsHelper.GetInstance(ApplicationContext).SendScreenView(GetString(Resource.String.screen_name_tutorial));
        }

        private void InitGui()
        {
            // The top back button ends the tutorial from any page, just as Next does on the last
            // page.
            FindViewById<ImageButton>(Resource.Id.ibBackButton).Click += delegate
            {
                finishTutorial();
            };
            FindViewById<ImageButton>(Resource.Id.ibForwardButton).Click += onForwardClicked;
            FindViewById<ImageButton>(Resource.Id.ibBackwardButton).Click += onBackClicked;
            FindViewById<TextSwitcher>(Resource.Id.tsNext).Click += onNextClicked;

            underTitle = FindViewById<TextSwitcher>(Resource.Id.tsUnderTitle);
            nextButton = FindViewById<TextSwitcher>(Resource.Id.tsNext);
            tutorialSteps = FindViewById<ImageView>(Resource.Id.ivTutorialSteps);
            var helper = TextSwitchHelper.getInstance();
            helper.initTextSwitcher(this, underTitle, Resources.GetDimension(Resource.Dimension.text_switcher_blue_font_size),
                GravityFlags.Center, Resource.Animation.switch_in_left, Resource.Animation.switch_out_right, true);
            // The first caption is then set directly on the current view so it appears without an
            // animation. It matches the STEP1 text in handleNewTutorialStep.
            helper.applyBlueFontColor(underTitle);
            ((TextView)underTitle.CurrentView).Text = GetString(Resource.String.tutorial5);
            helper.initTextSwitcher(this, nextButton, Resources.GetDimension(Resource.Dimension.text_switcher_blue_font_size),
                GravityFlags.Center, Resource.Animation.switch_in_left, Resource.Animation.switch_out_right, true);
            // The Next switcher gets alpha fades in place of the slides set by initTextSwitcher,
            // so its label fades while the caption slides.
            helper.applyAnimations(nextButton, Resource.Animation.alpha_show, Resource.Animation.alpha_hide);
            ((TextView)nextButton.CurrentView).Text = GetString(Resource.String.tutorial_next);
            FontManager.applyFontWhite(FindViewById<TextView>(Resource.Id.tvTapForwardBackward));

            contentAnimator = FindViewById<ViewAnimator>(Resource.Id.laTutorialContent);
            // Swipes on the page area call the same handlers as the arrow buttons, so gesture and
            // button navigation share the bounds checks and sounds.
            contentAnimator.SetOnTouchListener(new GestureListener(onForwardClicked, onBackClicked, true));
        }

        //Apply fonts to all texts except the switchers
        private void ApplyFonts()
        {
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvTutorialTapText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvDisplayBinaryText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvAddTipText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvHighscoreText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvAchievementsText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvFreeplayText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvEntertrainingText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvMusicText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvSoundText));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.tvNavigationText));
        }

        //Display all the texts
        private void FillTextViews()
        {
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_start_text), FindViewById<TextView>(Resource.Id.tvTutorialTapText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_display_binary_text), FindViewById<TextView>(Resource.Id.tvDisplayBinaryText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_add_tip), FindViewById<TextView>(Resource.Id.tvAddTipText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_highscore_text), FindViewById<TextView>(Resource.Id.tvHighscoreText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_achievement_text), FindViewById<TextView>(Resource.Id.tvAchievementsText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_freeplay_text), FindViewById<TextView>(Resource.Id.tvFreeplayText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_entertraining_text), FindViewById<TextView>(Resource.Id.tvEntertrainingText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_music_text), FindViewById<TextView>(Resource.Id.tvMusicText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_sound_text), FindViewById<TextView>(Resource.Id.tvSoundText));
            FontManager.applySeparateColoredText(GetString(Resource.String.tutorial_navigation), FindViewById<TextView>(Resource.Id.tvNavigationText));
        }

        private void onForwardClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();
            // The click sound plays even on STEP5, where the step does not change.
            if (currentStep < TutorialStep.STEP5)
            {
                // Slide directions are set before ShowNext because the ViewAnimator and
                // TextSwitcher use whichever animations are assigned when the view changes. The
                // old step is passed on so the Next label can be reset after leaving STEP5.
                switchAnimationsForward();
                currentStep++;
                contentAnimator.ShowNext();
                handleNewTutorialStep(currentStep - 1);
            }
        }

        private void onBackClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();
            // Mirror of onForwardClicked: on STEP1 only the click sound plays.
            if (currentStep > TutorialStep.STEP1)
            {
                switchAnimationsBackwards();
                currentStep--;
                contentAnimator.ShowPrevious();
                handleNewTutorialStep(currentStep + 1);
            }
        }

        private void onNextClicked(object sender, EventArgs args)
        {
            // On the last page Next ends the tutorial; on any other page it acts as a forward
            // click, sound included.
            if (currentStep.Equals(TutorialStep.STEP5))
            {
                finishTutorial();
            } else
            {
                onForwardClicked(sender, args);
            }
        }

        private void switchAnimationsForward()
        {
            underTitle.InAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.switch_in_right);
            underTitle.OutAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.switch_out_left);
            contentAnimator.InAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.switch_in_right);
            contentAnimator.OutAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.switch_out_left);
        }

        private void switchAnimationsBackwards()
        {
            underTitle.InAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.switch_in_left);
            underTitle.OutAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.switch_out_right);
            contentAnimator.InAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.switch_in_left);
            contentAnimator.OutAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.switch_out_right);
        }

        private void animateSteps(Drawable toDrawable)
        {
            Drawable fromDrawable;
            // The cast assumes the image view holds either nothing, before the first transition,
            // or the TransitionDrawable installed by a previous call. On the first call step1 is
            // the starting image.
            if (tutorialSteps.Drawable != null)
            {
                fromDrawable = ((TransitionDrawable)tutorialSteps.Drawable).Current;
            }
            else
            {
                fromDrawable = Resources.GetDrawable(Resource.Drawable.step1);
            }
            AnimationHelper.animateImageTransition(fromDrawable, toDrawable, tutorialSteps);
        }

        private void handleNewTutorialStep(TutorialStep oldStep)
        {
            Drawable toDrawable;
            // Caption and picture per step: STEP1 uses tutorial5 and step1, STEP2 to STEP4 use
            // their own numbers, and STEP5 uses tutorial1 and step6. The default branch repeats
            // STEP1 so toDrawable is always assigned.
            switch (currentStep)
            {
                case TutorialStep.STEP1:
                    underTitle.SetText(GetString(Resource.String.tutorial5));
                    toDrawable = Resources.GetDrawable(Resource.Drawable.step1);
                    break;
                case TutorialStep.STEP2:
                    underTitle.SetText(GetString(Resource.String.tutorial2));
                    toDrawable = Resources.GetDrawable(Resource.Drawable.step2);
                    break;
                case TutorialStep.STEP3:
                    underTitle.SetText(GetString(Resource.String.tutorial3));
                    toDrawable = Resources.GetDrawable(Resource.Drawable.step3);
                    break;
                case TutorialStep.STEP4:
                    underTitle.SetText(GetString(Resource.String.tutorial4));
                    toDrawable = Resources.GetDrawable(Resource.Drawable.step4);
                    break;
                case TutorialStep.STEP5:
                    underTitle.SetText(GetString(Resource.String.tutorial1));
                    toDrawable = Resources.GetDrawable(Resource.Drawable.step6);
                    break;
                default:
                    underTitle.SetText(GetString(Resource.String.tutorial5));
                    toDrawable = Resources.GetDrawable(Resource.Drawable.step1);
                    break;
            }
            animateSteps(toDrawable);
            // Only entering or leaving STEP5 changes the Next label. Arriving shows tutorial_start
            // and stepping back from it restores tutorial_next; other moves leave the label alone,
            // so its fade does not run for nothing.
            if (currentStep.Equals(TutorialStep.STEP5))
            {
                nextButton.SetText(GetString(Resource.String.tutorial_start));
            }
            else if (oldStep.Equals(TutorialStep.STEP5))
            {
                nextButton.SetText(GetString(Resource.String.tutorial_next));
            }
        }

        private void finishTutorial()
        {
            SoundManager.GetInstance().PlayMainClick();
            // When the tutorial was opened from the splash screen it continues into setup through
            // CmdSetup. Otherwise it leaves through OnBackPressed, which keeps the music flag and
            // plays the reverse slide.
            if (fromSplash)
            {
                var cmd = new CmdSetup(this, false, true);
                cmd.Execute();
            }
            else
            {
                OnBackPressed();
            }
        }

        public override void OnBackPressed()
        {
            // KeepPlaying is set before finishing, as CmdTutorial does on the way in. The
            // transition is overridden after base.OnBackPressed so that it applies to this
            // activity's exit.
            SoundManager.GetInstance().KeepPlaying = true;
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.switch_in_right, Resource.Animation.switch_out_left);
        }

        /// <summary>
        /// The sign-in outcome is not used here.
        /// </summary>
        public override void OnSignInSucceeded(bool success)
        {
        }
    }
}
