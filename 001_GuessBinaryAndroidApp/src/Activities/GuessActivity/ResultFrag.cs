/*
 * Shows the outcome of a finished guess. NewInstance stores the setup fields, whether the guess
 * was right and an optional serialized submit result in the fragment's Arguments bundle.
 * OnCreateView rebuilds a setup and submit result from those arguments and then builds the restart
 * button, the achievement progress area and the info text. The host activity must implement
 * IOnFragmentCommandListener, which receives restart and explain clicks. The info area shows a
 * wrong-guess text (tap to explain), a new-high-score text (tap to share), or a score runner.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.GuessActivity.Interfaces;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Activities.SetupActivity;
using GuessBinaryAndroidApp.Cmds;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryPCL.Model;
using GuessBinarySharedLib.Model;
using GuessBinarySharedLib.ViewController;
using Java.Lang;
using Android.Runtime;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
	public class ResultFrag : Fragment
	{
		/// <summary>
		/// Argument keys written in NewInstance and read in the Load methods; both sides must use
		/// the same key.
		/// </summary>
		private const string NUMBER_OF_BITS = "numberOfBits";
		private const string CORRECT_GUESS = "correctGuess";
		private const string INPUT_METHOD = "inputMethod";
		private const string VALUE_BASE = "valueBase";
		private const string SUBMIT_RESULT = "submitResult";

		private View fragmentView;
		private IOnFragmentCommandListener hostActivity;

		/// <summary>
		/// A partial setup holding only digits, input method and value base, enough for the score
		/// runner and leaderboard.
		/// </summary>
		private GuessValueSetup Setup;
		private SubmitResult submitResult;

		public static ResultFrag NewInstance(Activity hostActivity, GuessValueBase guessValue, bool firstTimeShown, SubmitResult submitResult)
		{
			ResultFrag frag = new ResultFrag ();

			var profileManager = GuessBinaryPCL.ViewController.ProfileManagerBase.Instance;

			Bundle args = new Bundle ();
			// Convert.ToInt16 throws OverflowException if the digit count exceeds 32767.
			args.PutShort(NUMBER_OF_BITS, Convert.ToInt16(guessValue.Setup.NumberOfDigits));
			// A GuessedRight value of null counts as a wrong guess.
			args.PutBoolean(CORRECT_GUESS, guessValue.GuessedRight ?? false);
			args.PutInt(INPUT_METHOD, (int) guessValue.Setup.SelectedInputMethod);
			args.PutInt (VALUE_BASE, Convert.ToInt32(guessValue.Setup.ValueBase));
			if (submitResult != null) {
				args.PutString (SUBMIT_RESULT, submitResult.Fullstatus);
			}
			frag.Arguments = args;
			return frag;
		}

		public override void OnAttach(Activity activity)
		{
			base.OnAttach(activity);

			try
			{
				// hostActivity must be set here, because the restart and explain click handlers
				// are bound to it later in OnCreateView.
				hostActivity = (IOnFragmentCommandListener)activity;
			}
			catch (ClassCastException)
			{
				throw new ClassCastException(activity.ToString() + " must implement IOnSegmentSelectedListener");
			}

			// Sends an analytics screen view each time the fragment attaches.
			AnalyticsHelper.GetInstance (activity.ApplicationContext).SendScreenView (activity.GetString (Resource.String.analytics_result_screen));
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
			Bundle savedInstanceState)
		{
			fragmentView = inflater.Inflate(Resource.Layout.ResultContent, container, false);

			// The setup and submit result load first because the info view reads both.
			LoadSetup ();
			LoadSubmitResult ();
			LoadRestartButton ();
			LoadAchievementView ();
			LoadInfoView ();

			return fragmentView;
		}

		private void LoadSetup()
		{
			this.Setup = new GuessValueSetup ();
			// Missing arguments default to 0 digits, input method 0 and base 2.
			Setup.NumberOfDigits = Convert.ToUInt16 (this.Arguments.GetShort (NUMBER_OF_BITS, 0));
			Setup.SelectedInputMethod = (GuessValueSetup.InputMethod) this.Arguments.GetInt (INPUT_METHOD, 0);
			Setup.ValueBase = Convert.ToUInt32 (this.Arguments.GetInt (VALUE_BASE, 2));
		}

		private void LoadSubmitResult()
		{
			// submitResult stays null without the key; the high-score branch checks it before
			// using it.
			if (this.Arguments.ContainsKey (SUBMIT_RESULT)) {
				this.submitResult = new SubmitResult ();
				this.submitResult.Fullstatus = this.Arguments.GetString (SUBMIT_RESULT);
			}
		}

		private void LoadRestartButton()
		{
			Button restartButton = fragmentView.FindViewById<Button> (Resource.Id.btn_restart);
			restartButton.Click += hostActivity.onRestartRequested;

			Point size = new Point();
			Activity.WindowManager.DefaultDisplay.GetSize(size);
			// Screens under 500 px wide get the bold font; for example, a width of 480 uses
			// applyFontBold.
			if (size.X < 500) {
				FontManager.applyFontBold (restartButton);
			} else {
				FontManager.applyFont (restartButton);
			}
		}

		private void LoadAchievementView()
		{
			fragmentView.FindViewById<LinearLayout> (Resource.Id.achievementLayout).Click += OnLeaderboardClicked;
			// Posting defers the transaction until after OnCreateView returns, once
			// achievementLayout is part of the view hierarchy.
			new Handler ().Post (() => {
				ProgressFragment progressFrag = ProgressFragment.NewInstance(GetAchievementAnimationStyle());

				FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
				fragmentTransaction.Add(Resource.Id.achievementLayout, progressFrag, "progressFragment");
				fragmentTransaction.Commit();
			});
		}

		private ProgressFragment.ProgressAnimationStyle GetAchievementAnimationStyle()
		{
			// Only a correct guess animates the last guess in the progress view.
			if ( this.Arguments.GetBoolean(CORRECT_GUESS, false)) {
				return ProgressFragment.ProgressAnimationStyle.ANIMATE_LAST_GUESS;
			}
			return ProgressFragment.ProgressAnimationStyle.NONE;
		}

		private void LoadInfoView()
		{
			Activity.LayoutInflater.Inflate (Resource.Layout.result_summary, 
				fragmentView.FindViewById<LinearLayout> (Resource.Id.DynamicInfoContent));
			
			LinearLayout contentLayout = fragmentView.FindViewById<LinearLayout> (Resource.Id.Content);

			// A wrong guess always gets the explain text. A right guess with at least one new best
			// score gets the high-score text, and otherwise a score runner fills the layout.
			if (!this.Arguments.GetBoolean (CORRECT_GUESS, false)) {
				LoadGuessWrongText (contentLayout);
			} else if (this.submitResult != null && this.submitResult.NewBestScores.Count > 0) {
				LoadNewHighScoreText (contentLayout);
			} else {
				new Helper.ScoreRunner (Activity, contentLayout, Setup);
			}
		}

		private void LoadGuessWrongText(LinearLayout contentLayout)
		{
			TextView content = new TextView(Activity);
			content.Gravity = GravityFlags.Center;
			content.SetTextSize(ComplexUnitType.Px, Activity.Resources.GetDimension(Resource.Dimension.font_size_valuelevel));
			FontManager.applyFont(content);
			FontManager.applySeparateColoredText(Activity.Resources.GetString(Resource.String.detail_incorrect_info), content);
			contentLayout.Click += hostActivity.onExplainRequested;
			contentLayout.AddView(content);
		}

		private void LoadNewHighScoreText(LinearLayout contentLayout)
		{			
			TextView content = new TextView(Activity);
			content.Gravity = GravityFlags.Center;
			content.SetTextSize(ComplexUnitType.Px, Activity.Resources.GetDimension(Resource.Dimension.font_size_valuelevel));
			FontManager.applyFont(content);
			string text = "";
			// Without a longest best score the text stays empty. "#,0" adds group separators, so
			// 12345 shows as "12,345" in a culture that uses commas.
			if (submitResult.GetLongestBestScore () != null) {
				text = string.Format(Activity.Resources.GetString(Resource.String.detail_new_highscore), 
					GetTimeFrameName(submitResult.GetLongestBestScore().ScoreTimeFrame), 
					submitResult.GetLongestBestScore().BestScore.ToString("#,0"));
			}
			FontManager.applySeparateColoredText(text, content);
			contentLayout.Click += OnShareClicked;
			contentLayout.AddView(content);
		}

		private string GetTimeFrameName(BestScoreItem.TimeFrame timeFrame)
		{
			switch (timeFrame) {
			case (BestScoreItem.TimeFrame.Today):
				return Activity.Resources.GetString (Resource.String.best_score_today);
			case (BestScoreItem.TimeFrame.ThisWeek):
				return Activity.Resources.GetString (Resource.String.best_score_this_week);
			case (BestScoreItem.TimeFrame.AllTime):
				return Activity.Resources.GetString (Resource.String.best_score_all_time);
			default:
				// Unknown time frames fall back to the "today" label.
				return Activity.Resources.GetString (Resource.String.best_score_today);
			}
		}

		protected void OnShareClicked(object sender, EventArgs e) {
			string text = "";
			if (submitResult.GetLongestBestScore () != null) {
				// Unlike the on-screen text, the shared score is formatted without group
				// separators.
				text = string.Format(Activity.Resources.GetString(Resource.String.share_new_highscore), 
					GetTimeFrameName(submitResult.GetLongestBestScore().ScoreTimeFrame),
					submitResult.GetLongestBestScore().BestScore);
			}

			SoundManager.GetInstance().PlayMainClick();
			CmdShare cmd = new CmdShare (Activity, text);
			cmd.Execute ();
		}

		private void OnLeaderboardClicked(object sender, EventArgs e) {
			SoundManager.GetInstance().PlayMainClick();
			// Opens the leaderboard for the partial setup rebuilt from the arguments.
			ICmd cmdLeaderboard = new CmdLeaderboard (Activity, Setup);
			cmdLeaderboard.Execute ();
		}
	}
}
