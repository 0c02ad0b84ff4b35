/*
 * Runs one guessing round and its result and explanation screens. OnCreate configures the views,
 * starts loading an ad, then either builds a fresh guess or rebuilds one from a saved bundle or
 * the intent extras. StartNewGuess and RecreateGuess create the same set of helpers (segment
 * manager, timer view, score view, explanator, state controller and in-game explanator) around one
 * guess value and one shared timer. Fragment and button events come in through the listener
 * interfaces and are passed on to those helpers, mostly after a click sound. OnSaveInstanceState
 * writes the same keys that RestoreInstanceState and RecreateGuess read back.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Activities.SetupActivity;
using GuessBinaryPCL.Helper;
using GuessBinarySharedLib.Model;
using Java.Lang;
using Android.Support.V4.App;
using GuessBinarySharedLib.ViewController;
using GuessBinaryAndroidApp.Helper;
using System.Collections.Generic;
using GuessBinaryAndroidApp.Activities.GuessActivity.Interfaces;


namespace GuessBinaryAndroidApp.Activities.GuessActivity {

	/// <summary>
	/// NoHistory = false keeps the activity on the back stack, so Android can recreate it from a
	/// saved bundle.
	/// </summary>
	[Activity (Theme="@style/fullscreen",ScreenOrientation = ScreenOrientation.Portrait, NoHistory = false)]			
	public class GuessActivity : BaseActivity, IOnSegmentSelectedListener, 
	IInputListener, IOnFragmentCommandListener {
		/// <summary>
		/// These keys pair the values written in OnSaveInstanceState with the reads in
		/// RestoreInstanceState and RecreateGuess; renaming one side breaks restoring.
		/// </summary>
		private const string NUMBER_OF_SEGMENTS = "numberOfSegments";
		private const string RESULT_STRING = "resultString";
		private const string PTV_STATE = "ptvState";

		private const string STATE = "state";
		private const string CONVERTER_STATUS = "ConverterStatus";

		// GuessValue base values
		private const string GUESS_VALUE = "guessValue";

		// data fragments
		public const string RESULT_FRAGMENT = "resultFragment";
		public const string INPUT_FRAGMENT = "inputFragment";
		public const string EXPLAIN_FRAGMENT = "explainFragment";
		/// <summary>
		/// Also read from the starting intent's extras, because RestoreInstanceState falls back to
		/// Intent.Extras when there is no saved bundle.
		/// </summary>
		public const string GUESS_BINARY_SETUP = "GuessBinarySetup";

		/// <summary>
		/// Either deserialized from its saved status string or a default setup; ApplyGui picks the
		/// guess-type image from its ValueBase.
		/// </summary>
		private GuessValueSetup setup;
		/// <summary>
		/// The single guess value handed to the segment manager, score view and state controller,
		/// so they all see the same state.
		/// </summary>
		private GuessValueBase guessValue;
		/// <summary>
		/// Also assigned to guessValue.BcTimer, so scoring and the on-screen clock read one timer.
		/// </summary>
		private PreciseTimerView ptv;
		private ScoreView scoreView;
		private SegmentManager segmentManager;
		private Explanator explanator;
		private StateController stateController;
		private AdManager adManager;
		private InGameExplanator inGameExplanator;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.GuessActivity);

			// InitGui runs before the restore so fonts, click handlers and the text switcher are
			// set up before ApplyGui writes values into them.
			InitGui ();

			adManager = new AdManager (this);
			adManager.loadAd ();

			// On first creation bundle is null and the intent extras are used; if both are null, a
			// new guess starts with a default setup.
			RestoreInstanceState (bundle ?? this.Intent.Extras);
		}

		/**
		 * This method is called when the GuessActivity is recreated
		 * or started for the first time.
		 * 
		 * When onCreate is called, then the savedInstanceState is null
		 * When the GuessActivity is restarted by task or via back button
		 * the savedInstanceState contains the state, which was saved onPause
		 * When the app is recovered after a fatal error, the savedInstanceState
		 * is null but the getIntent().getExtras() contains the last saved values.
		 */
		protected void RestoreInstanceState(Bundle savedInstanceState)
		{
			if (savedInstanceState == null) {
				this.setup = new GuessValueSetup ();
				StartNewGuess ();

			} else {
				// A missing setup string falls back to a default setup rather than failing.
				string savedSetupAsString = savedInstanceState.GetString (GuessActivity.GUESS_BINARY_SETUP);
				if (savedSetupAsString != null) {
					this.setup = new GuessValueSetup () {
						FullStatus = savedSetupAsString
					};
				} else {
					this.setup = new GuessValueSetup ();
				}

				// Without a serialized guess value the round cannot be rebuilt, so a new guess
				// starts using the restored setup.
				if (savedInstanceState.GetString (GuessActivity.GUESS_VALUE) == null) {
					// Problem: missing Segments / incomplete show-Level screen
					StartNewGuess ();
				} else {
					RecreateGuess (savedInstanceState);
				}
			}
		}

		/// <summary>
		/// Rebuilds every helper from the serialized guess value. The timer status is restored
		/// before the score view is attached to it. Unlike StartNewGuess, it neither starts the
		/// timer nor initializes segments; it replays the saved state instead.
		/// </summary>
		private void RecreateGuess(Bundle savedInstanceState)
		{
			guessValue = new GuessValueBase (savedInstanceState.GetString (GuessActivity.GUESS_VALUE));

			segmentManager = new SegmentManager (this, guessValue, onSegmentMarked);
			ptv = new PreciseTimerView (FindViewById<TextView> (Resource.Id.ptv), this);
			scoreView = new ScoreView (this, FindViewById<TextView> (Resource.Id.score), guessValue);
			if (savedInstanceState.GetString (GuessActivity.PTV_STATE) != null) {
				ptv.FullStatus = savedInstanceState.GetString (GuessActivity.PTV_STATE);
			}
			ptv.TimerScoreManager = scoreView;
			guessValue.BcTimer = ptv; // guessActivity and guessValue should use the same time instance
			explanator = new Explanator (this, segmentManager);
			stateController = new StateController (this, segmentManager, explanator, guessValue, ptv, scoreView, StateController.State.GUESSING);
			inGameExplanator = new InGameExplanator (this, segmentManager, guessValue.Setup);

			// Bundle.GetInt returns 0 for a missing key. The segment count is set before the saved
			// state is replayed, so proceedStateChanges sees the restored segments.
			segmentManager.NumberOfSegments = savedInstanceState.GetInt(NUMBER_OF_SEGMENTS);
			// The controller is built in GUESSING, so the saved state is assigned and then applied
			// through proceedStateChanges.
			stateController.state = (StateController.State) savedInstanceState.GetInt(STATE);
			stateController.proceedStateChanges ((StateController.State)savedInstanceState.GetInt (STATE));

			ApplyGui (ptv.GetPreciseTimeSpanDescription (), guessValue.GuessingScore.ToString (), savedInstanceState.GetString (GuessActivity.RESULT_STRING));
		}

		private void StartNewGuess()
		{
			// When the test activity supplies a forced value, the guess is built around it.
			// Convert.ToUInt32 throws OverflowException for a negative value.
			int? forcedValue = TestActivity.GetForcedValue ();
			if (forcedValue.HasValue) {
				guessValue = new GuessValueBase (setup, Convert.ToUInt32(forcedValue));
			} else {
				guessValue = new GuessValueBase (setup);
			}


			segmentManager = new SegmentManager (this, guessValue, onSegmentMarked);
			ptv = new PreciseTimerView (FindViewById<TextView> (Resource.Id.ptv), this);
			scoreView = new ScoreView (this, FindViewById<TextView> (Resource.Id.score), guessValue);
			ptv.TimerScoreManager = scoreView;
			guessValue.BcTimer = ptv; // guessActivity and guessValue should use the same time instance
			explanator = new Explanator (this, segmentManager);
			stateController = new StateController (this, segmentManager, explanator, guessValue, ptv, scoreView, StateController.State.GUESSING);
			inGameExplanator = new InGameExplanator (this, segmentManager, guessValue.Setup);

			// Whether an explanation played is passed to both segment setup and input setup, so
			// both can adjust to it.
			var explanationWasPlayed = inGameExplanator.HandlePossibleInGameExplanation();

			ptv.StartTimer ();

			List<SegmentFragment> segList = segmentManager.InitSegments (guessValue, StateController.State.GUESSING, explanationWasPlayed);
			// Input starts on the first segment, so InitSegments must return at least one segment
			// or indexing throws.
			stateController.InitInputMethod (segList [0], explanationWasPlayed);

			// Timer and score text are left untouched (null), and the result display is reset to
			// "0".
			ApplyGui (null, null, "0");
		}

		private void InitGui()
		{
			// fulscreen
			this.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

			// Sets fade-in-from-top and fade-out-to-bottom animations; ApplyGui replaces them with
			// spin animations for Insane input.
			TextSwitchHelper textSwitchHelper = TextSwitchHelper.getInstance();
			textSwitchHelper.initTextSwitcher(this, FindViewById<TextSwitcher> (Resource.Id.resultValueTextSwitcher),
				this.Resources.GetDimension (Resource.Dimension.font_size_secondlevel),
				GravityFlags.CenterHorizontal | GravityFlags.CenterVertical, Resource.Animation.fadein_top,
				Resource.Animation.fadeout_bottom, true);

			this.FindViewById<ImageButton>(Resource.Id.cancel).Click += onCancelRequested;

			// bind font to views
			FontManager.applyFontBlue(this.FindViewById<TextView>(Resource.Id.input_method));
			FontManager.applyFontBlue(this.FindViewById<TextView>(Resource.Id.bit_length));
			FontManager.applyNumberFont (this.FindViewById<TextView>(Resource.Id.ptv));
			FontManager.applyNumberFont (this.FindViewById<TextView> (Resource.Id.score));
			FontManager.applyFont (FindViewById<Button> (Resource.Id.demo_cancel_button));
			FindViewById<Button> (Resource.Id.demo_cancel_button).Click += (sender, args) => { 
				// The null check covers a tap that arrives before a guess has been built.
				if (inGameExplanator != null) {
					inGameExplanator.EndInGameExplanation();
				}
			};
		}

		/**
		 * parameter can be null => value, which must
		 * not be updated
		 */
		private void ApplyGui(string chrono, string score, string result)
		{
			// Only non-null arguments overwrite their view. For example, StartNewGuess passes
			// (null, null, "0") and so changes only the result text.
			if (chrono != null) {
				this.FindViewById<TextView> (Resource.Id.ptv).Text = chrono;
			}
			if (result != null) {
				((TextView)FindViewById<TextSwitcher> (Resource.Id.resultValueTextSwitcher).CurrentView).Text = result;
			}
			if (score != null) {
				this.FindViewById<TextView> (Resource.Id.score).Text = score;	
			}

			// image key binding
			switch (setup.ValueBase)
			{
			// Value bases 2, 16 and 4 each select a drawable; any other base leaves the current
			// image unchanged.
			case 2:
				FindViewById<ImageView> (Resource.Id.guess_type).SetImageDrawable (this.Resources.GetDrawable (
					Resource.Drawable.Button_guess));
				break;
			case 16:
				FindViewById<ImageView> (Resource.Id.guess_type).SetImageDrawable (this.Resources.GetDrawable (
					Resource.Drawable.Button_guess_24));
				break;
			case 4:
				FindViewById<ImageView> (Resource.Id.guess_type).SetImageDrawable (this.Resources.GetDrawable (
					Resource.Drawable.Button_guess_48));
				break;
			};
				
			// Only Insane (whole-number) input swaps in the spin animations for the result text; the fade
			// animations from InitGui stay for segment input.
			if (guessValue.Setup.SelectedInputMethod.Equals (GuessValueSetup.InputMethod.Insane)) {
				// resultanimation
				TextSwitchHelper.getInstance().applyAnimations (FindViewById<TextSwitcher> (Resource.Id.resultValueTextSwitcher), 
					Resource.Animation.spin_from_left, Resource.Animation.spin_to_left);
			}
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			// segmentManager and stateController are dereferenced directly, so saving expects a
			// guess to have been built; setup, guessValue and ptv are checked for null.
			outState.PutInt (GuessActivity.NUMBER_OF_SEGMENTS, segmentManager.NumberOfSegments);
			// Saves the text currently shown in the switcher, which RecreateGuess passes back to
			// ApplyGui as the result.
			outState.PutString (GuessActivity.RESULT_STRING, ((TextView)FindViewById<TextSwitcher>(Resource.Id.resultValueTextSwitcher).CurrentView).Text);
			outState.PutInt (GuessActivity.STATE, (int)stateController.state);

			if (setup != null) {
				outState.PutString (GuessActivity.GUESS_BINARY_SETUP, setup.FullStatus);
			}
			if (guessValue != null) {
				outState.PutString (GuessActivity.GUESS_VALUE, guessValue.FullStatus);
			}
			if (ptv != null) {
				outState.PutString (GuessActivity.PTV_STATE, ptv.FullStatus);
			}

			base.OnSaveInstanceState (outState);
		}

		public void OnSegmentSelected(SegmentFragment segmentFragment) {
			SoundManager.GetInstance ().PlaySecondClick ();
			// The old segment is handled as losing focus before the new one is marked, so the
			// state controller finishes with it first.
			stateController.handleSegmentLosesFocus ();
			segmentManager.markSegment (segmentFragment);
		}

		/// <summary>
		/// Passed as the callback to each SegmentManager constructor; marking is reported here and
		/// forwarded to the state controller.
		/// </summary>
		public void onSegmentMarked(SegmentFragment segmentFragment) {
			stateController.onSegmentMarked (segmentFragment);
		}

		public void OnInputValueSubmited(string value) {
			// Insane input writes the whole result at once, while segment input fills only the
			// marked segment.
			if (guessValue.Setup.SelectedInputMethod.Equals (GuessValueSetup.InputMethod.Insane)) {
				segmentManager.submitValueToResult (value);
			} else {
				segmentManager.submitValueToSegment (value);	
			}
		}

		public void OnInputAccepted() {
			if (guessValue.Setup.SelectedInputMethod.Equals (GuessValueSetup.InputMethod.Insane)) {
				// user does not need to acknowledged input for result
				// automaticly collapse soft keyboard and proceed to result
				onResultRequested (null, null);
			} else {
				// when the last segment inputed, then state changes and views are updated.
				segmentManager.acceptValue (guessValue.Setup);
			}

		}

		public void onPlayExplanation(object sender, EventArgs e) {
			SoundManager.GetInstance ().PlaySecondClick ();
			explanator.PlayExplanation ();
		}

		public void onForwardExplanation(object sender, EventArgs e) {
			SoundManager.GetInstance ().PlaySecondClick ();
			explanator.ForwardExplanation ();
		}

		public void onRewindExplanation(object sender, EventArgs e) {
			SoundManager.GetInstance ().PlaySecondClick ();
			explanator.RewindExplanation ();
		}

		public void onOptimizationClicked(object sender, EventArgs e) {
			// Cancelling an explanation plays no click sound, unlike the other explanation
			// controls.
			explanator.cancelExplanation ();
		}

		/// <summary>
		/// Also called with null arguments from OnInputAccepted and OnBackPressed.
		/// </summary>
		public void onResultRequested(object sender, EventArgs e) {
			SoundManager.GetInstance ().PlayMainClick ();
			stateController.ResultGuess ();
		}

		public void onExplainRequested(object sender, EventArgs e) {
			SoundManager.GetInstance ().PlayMainClick ();
			// ExplainGuess is told whether the call came with a sender, such as a real click.
			stateController.ExplainGuess (sender != null);
		}

		/**
		 * cancel the entire guess and display the setup
		 */
		protected void onCancelRequested(object sender, EventArgs e) {
			SoundManager.GetInstance ().PlayMainClick ();
			// The timer is stopped before the setup command runs.
			if (ptv != null) {
				ptv.StopTimer ();
			}

			// The command is told whether the round was still in the guessing state when it was
			// cancelled.
			GuessBinaryAndroidApp.Cmds.CmdSetup cmd = new GuessBinaryAndroidApp.Cmds.CmdSetup (this, 
				                                          stateController.state.Equals (StateController.State.GUESSING), 
				                                          false);
			cmd.Execute ();
		}

		public void onRestartRequested(object sender, EventArgs e) {
			SoundManager.GetInstance ().PlayMainClick ();
			// When an ad is shown, this call ends there and no new guess is started.
			if (this.adManager.displayAd ()) {
				return;
			}

			// preset from result: use old setup for next guess
			// just a reload of setup values to prevent problems
			GuessValueSetup oldSetup = SetupHelper.LoadSetup ();
			// The freshly loaded setup starts the next guess through the guess command.
			GuessBinaryAndroidApp.Cmds.CmdGuess cmd = new GuessBinaryAndroidApp.Cmds.CmdGuess (this, oldSetup, true);
			cmd.Execute ();
		}

		public void AnimateCancelDemoButton()
		{
			// Loads the animator resource and targets the demo cancel button.
			Android.Animation.AnimatorSet animator = (Android.Animation.AnimatorSet)Android.Animation.AnimatorInflater.LoadAnimator (
				                                         this, 
				                                         Resource.Animator.cancelDemoAnimation);
			animator.SetTarget (FindViewById<TextView> (Resource.Id.demo_cancel_button));
			animator.Start ();
		}

		public void ToggleDemo(bool active) {
			// Demo mode dims the result layout to 70% opacity, shows the cancel button and blocks
			// clicks on the guess layout; turning it off reverses each step.
			if (active) {				
				FindViewById<InterceptLinearLayout>(Resource.Id.ResultLayout).Alpha = 0.7f;
				FindViewById<Button>(Resource.Id.demo_cancel_button).Visibility = ViewStates.Visible;
				LockInputs ();
				AnimateCancelDemoButton ();
			} else {
				FindViewById<InterceptLinearLayout>(Resource.Id.ResultLayout).Alpha = 1f;
				FindViewById<Button>(Resource.Id.demo_cancel_button).Visibility = ViewStates.Gone;
				UnlockInputs ();
			}
		}

		public void LockInputs()
		{			
			// InterceptClicks is the same flag that LockInputs and UnlockInputs toggle; ToggleDemo
			// relies on it.
			FindViewById<InterceptLinearLayout> (Resource.Id.guessLayout).InterceptClicks = true;
		}

		public void UnlockInputs()
		{			
			FindViewById<InterceptLinearLayout> (Resource.Id.guessLayout).InterceptClicks = false;
		}

		/*  Handle onBackPressed() - magical reflex to return to previous Activity */
		public override void OnBackPressed()
		{
			// base.OnBackPressed is never called; back is mapped to cancel, restart or result
			// depending on the state, and any other state ignores the press.
			switch (stateController.state) {
			case StateController.State.GUESSING:
				// switch to previous state is not possible => cancel the operation
				onCancelRequested (null, null);
				break;
			case StateController.State.RESULT:
				// restart
				onRestartRequested (null, null);
				break; 
			case StateController.State.EXPLAIN:
				// switch to result screen because this is the logical previous state
				onResultRequested (null, null);
				break; 
			}
		}

		protected override void OnPause()
		{
			if (ptv != null) {
				// Only the timer's display updates are stopped here; OnResume calls
				// ResumeTimerUpdates to turn them back on.
				ptv.StopTimerUpdates ();
			}
			base.OnPause ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (ptv != null) {
				ptv.ResumeTimerUpdates ();
			}
		}

		public override void OnSignInSucceeded (bool success)
		{
			// The sign-in outcome is ignored on this screen.
			return;
		}	
	}
}
