/*
 * Runs the launcher splash screen: a timed chain of cross-fades through a set of images, plus a
 * forward control that leads to the next screen. OnCreate reads the first-start flag before
 * clearing it, sets up the views, and starts CycleSplash, which reposts itself on a Handler until
 * the last step. Tapping forward either shows the category dialog or calls FinishSplashScreen,
 * which cancels pending steps and opens the tutorial on first start or setup otherwise.
 */
using System;
using Android.App;
using Android.OS;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Animation;
using Android.Content.PM;
using Android.Views.Animations;
using GuessBinaryAndroidApp.Helper;
using Android.Support.V4.Graphics.Drawable;
using Android.Views;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Cmds;
using Java.Lang;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;

namespace GuessBinaryAndroidApp.Activities.SplashActivity
{
  [Activity(Theme = "@style/fullscreen", MainLauncher = true, ScreenOrientation = ScreenOrientation.Landscape)]
  public class SplashActivity : BaseActivity
  {
    /// <summary>
    /// CycleSplash walks these in order: Step0 fades to transparent, Step1 to Step9 each fade in
    /// one image, and Step10 ends the chain without drawing.
    /// </summary>
    private enum SplashStep
    {
      Step0,
      Step1,
      Step2,
      Step3,
      Step4,
      Step5,
      Step6,
      Step7,
      Step8,
      Step9,
      Step10,
    }

    private Handler _handler;
    private bool _firstStart;

    /// <summary>
    /// Delay in ms from starting one step to starting the next. With the 700 ms fade, each image
    /// stays fully shown for about 800 ms, and Step10 is reached 15 s after Step0 (ten delays).
    /// </summary>
    private const int CycleStepTime = 1500;
    private const int CycleFadeTime = 700;



    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);

      SetContentView(Resource.Layout.Splash);

      // Read before the flag is cleared at the end of OnCreate, so only the very first launch sees
      // true and is sent to the tutorial.
      _firstStart = PreferenceHelper.Prefs.GetBool("firstStart", true);

      InitGui();

      _handler = new Handler();
      CycleSplash(SplashStep.Step0);
      ShowForwardButton();


      GuessBinaryPCL.Helper.AnalyticsHelper.Instance.SendScreenView(GetString(Resource.String.analytics_screen_intro));

      PreferenceHelper.Prefs.SetBool("firstStart", false);
    }

    private void InitGui()
    {
      var title = (TextView)FindViewById(Resource.Id.title);
      var subTitle = (TextView)FindViewById(Resource.Id.subTitle);

      FontManager.applyFont(title);
      FontManager.applyFontBlue(subTitle);
    }

    private void CycleSplash(SplashStep step)
    {
      SplashStep nextStep;

      ImageView imgView = FindViewById<ImageView>(Resource.Id.splashImage);
      // The drawable on screen becomes the first layer, so each fade starts from what is showing.
      // On the first call there is none, so a transparent drawable is used.
      Drawable currentDrawable = imgView.Drawable != null
        ? imgView.Drawable.Current : CompatHelper.GetDrawable(this, Android.Resource.Color.Transparent);
      Drawable[] layers;

      // Each case picks the target image and the step that follows it, e.g. Step3 fades to splash1
      // and queues Step4.
      switch (step)
      {
        case SplashStep.Step0:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Android.Resource.Color.Transparent) };
          nextStep = SplashStep.Step1;
          break;
        case SplashStep.Step1:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash_start) };
          nextStep = SplashStep.Step2;
          break;
        case SplashStep.Step2:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash0) };
          nextStep = SplashStep.Step3;
          break;
        case SplashStep.Step3:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash1) };
          nextStep = SplashStep.Step4;
          break;
        case SplashStep.Step4:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash2) };
          nextStep = SplashStep.Step5;
          break;
        case SplashStep.Step5:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash3) };
          nextStep = SplashStep.Step6;
          break;
        case SplashStep.Step6:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash4) };
          nextStep = SplashStep.Step7;
          break;
        case SplashStep.Step7:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash5) };
          nextStep = SplashStep.Step8;
          break;
        case SplashStep.Step8:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash6) };
          nextStep = SplashStep.Step9;
          break;
        case SplashStep.Step9:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash7) };
          nextStep = SplashStep.Step10;
          break;
        case SplashStep.Step10:
          // Nothing further is posted here, so the chain stops and the last image stays on screen.
          return;
        default:
          layers = new[] { currentDrawable, CompatHelper.GetDrawable(this, Resource.Drawable.splash_start) };
          nextStep = SplashStep.Step1;
          break;
      }

      TransitionDrawable transitionDrawable = new TransitionDrawable(layers)
      {
        CrossFadeEnabled = true
      };

      imgView.SetImageDrawable(transitionDrawable);
      transitionDrawable.StartTransition(CycleFadeTime);

      // Each call schedules exactly one successor. Removing the handler's callbacks is what stops
      // the chain early.
      _handler.PostDelayed(() => CycleSplash(nextStep), CycleStepTime);
    }

    private void ShowForwardButton()
    {
      FindViewById<LinearLayout>(Resource.Id.forwwardLayout).Click += OnForwardClicked;
      FindViewById<ImageButton>(Resource.Id.forwardButton).Click += OnForwardClicked;

      var button = FindViewById<ImageButton>(Resource.Id.forwardButton);
      button.Visibility = ViewStates.Visible;
      // Alpha starts at 0 so the animator can fade the button in over 500 ms.
      button.Alpha = 0f;

      ObjectAnimator anim = ObjectAnimator.OfFloat(button, "alpha", 1f);
      anim.SetInterpolator(new AccelerateDecelerateInterpolator());
      anim.SetDuration(500);
      anim.Start();
    }

    private void FinishSplashScreen()
    {
      // Pending steps are dropped first so no CycleSplash runs against an activity that is
      // finishing.
      _handler.RemoveCallbacksAndMessages(null);

      ProceedToNextActivity(_firstStart);
    }

    public void ProceedToNextActivity(bool tutorial)
    {
      if (tutorial)
      {
        CmdTutorial cmdTutorial = new CmdTutorial(this, true);
        cmdTutorial.Execute();
      }
      else
      {
        CmdSetup cmd = new CmdSetup(this, false);
        cmd.Execute();
      }

      Finish();
    }

    private void OnForwardClicked(object sender, EventArgs args)
    {
      SoundManager.GetInstance().PlayMainClick();
      // While the category dialog is shown, the splash stays open; otherwise the screen is left
      // right away.
      if (SetupActivity.CategoryFragment.ShouldShowDialog(this))
      {
        SetupActivity.CategoryFragment.newInstance().Show(FragmentManager, "Category");
      }
      else
      {
        FinishSplashScreen();
      }
    }

    public override void OnSignInSucceeded(bool success)
    {
    }

    protected override void OnStop()
    {
      // Skips removal if OnCreate has not created the handler. Exceptions from removal are ignored
      // so base.OnStop still runs.
      if (_handler != null)
      {
        try
        {
          _handler.RemoveCallbacksAndMessages(null);
        }
        catch (System.Exception)
        {
        }
      }
      base.OnStop();
    }
  }
}
