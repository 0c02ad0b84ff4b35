/*
 * Shows achievement progress for one numeral system at a time. The screen has a grid of progress
 * fragments, one per digit count and input method, and three buttons for bases 2, 4 and 16.
 * OnCreate reads a serialized setup, builds the views, adds the fragments on first creation,
 * writes the unlock hint, and then selects the setup's own base without animation. Each selection,
 * from OnCreate or a button click, stores the base in currentValueBase. It then moves the button
 * highlight and the sliding marker, re-marks the setup's configuration and passes the base to
 * every tagged fragment. These steps all read the field that the selection writes first.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.Runtime;
using Android.Graphics.Drawables;

using GuessBinaryPCL.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinarySharedLib.Model;
using AnalyticsHelper = GuessBinaryAndroidApp.Helper.AnalyticsHelper;
using GuessBinarySharedLib.ViewController;
using GuessBinaryAndroidApp.Activities.Helper;

using GuessBinaryPCL.Model;

namespace GuessBinaryAndroidApp.Activities.AchievementActivity
{
	[Activity (Theme="@style/fullscreen", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class AchievementActivity : BaseActivity
	{
		/// <summary>
		/// Base shown in the grid. The 2 is only a starting value: ExtractSetup replaces it with
		/// the setup's base, and each selection overwrites it.
		/// </summary>
		int currentValueBase = 2;
		ImageButton binButton, qatButton, hexButton;
		/// <summary>
		/// Button whose TransitionDrawable is in the selected state. It is null until the first
		/// selection, so the first AnimateSystemButton call has nothing to reverse.
		/// </summary>
		ImageButton currentActiveButton;
		/// <summary>
		/// Setup handed to this screen. It does not change while the user switches bases, and it is
		/// compared with currentValueBase to decide what gets marked.
		/// </summary>
		GuessValueSetup Setup;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.AchievementGrid);
			// On first launch bundle is null and the intent extras are used. ExtractSetup
			// dereferences whichever bundle is chosen, so the intent must carry extras when there
			// is no saved state.
			this.ExtractSetup (bundle ?? base.Intent.Extras);
			this.InitGui ();
			// A recreated activity gets its progress fragments back from the saved state.
			if (bundle == null) {
				this.InitFragments ();
			}
			this.DisplayUnlockInformation ();
			// With false, the button transition runs for 1 ms instead of 300, so the screen opens
			// already showing the setup's base.
			this.HandleSystemSelection (Convert.ToInt32(Setup.ValueBase), false);

			AnalyticsHelper.GetInstance(this.ApplicationContext).SendScreenView(GetString(Resource.String.achievementActivity));
		}

		/// <summary>
		/// If the GuessBinarySetup string is missing, a default GuessValueSetup is used. Otherwise
		/// the string is assigned to FullStatus of a new setup. In both cases currentValueBase is
		/// seeded from the resulting setup's base.
		/// </summary>
		private void ExtractSetup(Bundle bundle) {
			string setupString = bundle.GetString("GuessBinarySetup");
			if (setupString != null) {
				this.Setup = new GuessValueSetup ();
				this.Setup.FullStatus = setupString;
			} else {	
				this.Setup = new GuessValueSetup ();
			}
			this.currentValueBase = Convert.ToInt32(Setup.ValueBase);
		}

		/// <summary>
		/// The three system buttons share one click handler, which tells them apart by reference.
		/// The back button routes through OnBackPressed so its sound and transition apply.
		/// </summary>
		private void InitGui()
		{
			this.FindViewById<TextView> (Resource.Id.valueBaseBin).Text = 
				base.Resources.GetString (Resource.String.bin).ToUpper();
			this.FindViewById<TextView> (Resource.Id.valueBaseQat).Text = 
				base.Resources.GetString (Resource.String.quat).ToUpper();
			this.FindViewById<TextView> (Resource.Id.valueBaseHex).Text = 
				base.Resources.GetString (Resource.String.hex).ToUpper();

			this.binButton = this.FindViewById<ImageButton> (Resource.Id.systemButtonBin);
			this.qatButton = this.FindViewById<ImageButton> (Resource.Id.systemButtonQat);
			this.hexButton = this.FindViewById<ImageButton> (Resource.Id.systemButtonHex);

			FontManager.applyFontWhite(this.FindViewById<TextView>(Resource.Id.titleView));
			FontManager.applyFont(this.FindViewById<TextView>(Resource.Id.valueBaseBin));
			FontManager.applyFont(this.FindViewById<TextView>(Resource.Id.valueBaseQat));
			FontManager.applyFont(this.FindViewById<TextView>(Resource.Id.valueBaseHex));
			FontManager.applyFontInactive(this.FindViewById<TextView>(Resource.Id.labelSimple));
			FontManager.applyFontInactive(this.FindViewById<TextView>(Resource.Id.labelSimpleWrite));
			FontManager.applyFontInactive(this.FindViewById<TextView>(Resource.Id.labelSmartphone));
			FontManager.applyFont(this.FindViewById<TextView>(Resource.Id.unlockInformation));

			this.FindViewById<ImageButton> (Resource.Id.backButton).Click += (object sender, EventArgs args) => {this.OnBackPressed();};

			this.binButton.Click += onSystemClicked;
			this.qatButton.Click += onSystemClicked;
			this.hexButton.Click += onSystemClicked;
		}

		/// <summary>
		/// All markers are cleared first, so switching bases never leaves a stale mark. They are
		/// set again only when the shown base equals the setup's base. For example, a setup in base
		/// 4 viewed with hex selected shows nothing marked.
		/// </summary>
		private void HandleConfiguration() {
			this.UnmarkConfiguration ();
			if(Setup.ValueBase == Convert.ToUInt32(currentValueBase)) {
				this.MarkCurrentConfiguration ();
			} 
		}

		/// <summary>
		/// A digit count other than 8, 12, 16, 24 or 32 selects no marker. An input method outside
		/// the three cases turns no label blue.
		/// </summary>
		private void MarkCurrentConfiguration() {
			switch (Setup.NumberOfDigits) {
			case 8:
				this.FindViewById<ImageView> (Resource.Id.resultMarker8).Selected = true;
				break;
			case 12:
				this.FindViewById<ImageView> (Resource.Id.resultMarker12).Selected = true;
				break;
			case 16:
				this.FindViewById<ImageView> (Resource.Id.resultMarker16).Selected = true;
				break;
			case 24:
				this.FindViewById<ImageView> (Resource.Id.resultMarker24).Selected = true;
				break;
			case 32:
				this.FindViewById<ImageView> (Resource.Id.resultMarker32).Selected = true;
				break;
			}
			switch (Setup.SelectedInputMethod) {
			case GuessValueSetup.InputMethod.Assisted:
				FontManager.applyFontBlue(this.FindViewById<TextView>(Resource.Id.labelSimple));
				break;
			case GuessValueSetup.InputMethod.Pure:
				FontManager.applyFontBlue(this.FindViewById<TextView>(Resource.Id.labelSimpleWrite));
				break;
			case GuessValueSetup.InputMethod.Insane:
				FontManager.applyFontBlue(this.FindViewById<TextView>(Resource.Id.labelSmartphone));
				break;
			}
		}

		/// <summary>
		/// Resets every marker and label that MarkCurrentConfiguration can set. Any new marker
		/// added there needs a matching reset here.
		/// </summary>
		private void UnmarkConfiguration() {
			this.FindViewById<ImageView> (Resource.Id.resultMarker8).Selected = false;
			this.FindViewById<ImageView> (Resource.Id.resultMarker12).Selected = false;
			this.FindViewById<ImageView> (Resource.Id.resultMarker16).Selected = false;
			this.FindViewById<ImageView> (Resource.Id.resultMarker24).Selected = false;
			this.FindViewById<ImageView> (Resource.Id.resultMarker32).Selected = false;
			FontManager.applyFontDark(this.FindViewById<TextView>(Resource.Id.labelSimple));
			FontManager.applyFontDark(this.FindViewById<TextView>(Resource.Id.labelSimpleWrite));
			FontManager.applyFontDark(this.FindViewById<TextView>(Resource.Id.labelSmartphone));
		}

		#region Fragment Handling
		/// <summary>
		/// Adds one progress fragment for each digit count and input method in a single
		/// transaction. Each fragment is tagged with the digit count followed by the method name,
		/// such as "8Assisted", and UpdateProgress looks fragments up by exactly that tag. The two
		/// must stay in step.
		/// </summary>
		private void InitFragments()
		{
			// All fragments go into one transaction, so they are added together when it is
			// committed.
			var transaction = base.FragmentManager.BeginTransaction ();
			// The same scratch setup is changed and passed to every NewInstance call, together
			// with the activity's own Setup.
			GuessValueSetup setup = new GuessValueSetup ();
			// The base is set once, from the value ExtractSetup read, and is not touched inside
			// the loops.
			setup.ValueBase = Convert.ToUInt32(currentValueBase);
			foreach (UInt16 numberOfDigits in GuessValueSetup.GetValidNumbersOfDigits) {
				foreach(GuessValueSetup.InputMethod inputMethod in Enum.GetValues(typeof(GuessValueSetup.InputMethod))) {
					setup.NumberOfDigits = numberOfDigits;
					setup.SelectedInputMethod = inputMethod;
					// The digit count picks the row and the method picks the slot: Assisted goes
					// to Normal, Pure to Input, Insane to Smart. Any other combination adds no
					// fragment.
					if (numberOfDigits == 8) {
						if(inputMethod.Equals(GuessValueSetup.InputMethod.Assisted)) {
							transaction.Add (Resource.Id.progress8Normal, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Pure)) {
							transaction.Add (Resource.Id.progress8Input, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Insane)) {
							transaction.Add (Resource.Id.progress8Smart, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						}
					} else if (numberOfDigits == 12) {
						if(inputMethod.Equals(GuessValueSetup.InputMethod.Assisted)) {
							transaction.Add (Resource.Id.progress12Normal, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Pure)) {
							transaction.Add (Resource.Id.progress12Input, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Insane)) {
							transaction.Add (Resource.Id.progress12Smart, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						}
					} else if (numberOfDigits == 16) {
						if(inputMethod.Equals(GuessValueSetup.InputMethod.Assisted)) {
							transaction.Add (Resource.Id.progress16Normal, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Pure)) {
							transaction.Add (Resource.Id.progress16Input, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Insane)) {
							transaction.Add (Resource.Id.progress16Smart, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						}
					} else if (numberOfDigits == 24) {
						if(inputMethod.Equals(GuessValueSetup.InputMethod.Assisted)) {
							transaction.Add (Resource.Id.progress24Normal, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Pure)) {
							transaction.Add (Resource.Id.progress24Input, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Insane)) {
							transaction.Add (Resource.Id.progress24Smart, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						}
					} else if (numberOfDigits == 32) {
						if(inputMethod.Equals(GuessValueSetup.InputMethod.Assisted)) {
							transaction.Add (Resource.Id.progress32Normal, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Pure)) {
							transaction.Add (Resource.Id.progress32Input, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						} else if(inputMethod.Equals(GuessValueSetup.InputMethod.Insane)) {
							transaction.Add (Resource.Id.progress32Smart, AchievementProgressFragment.NewInstance(setup, Setup), numberOfDigits.ToString() + inputMethod.ToString());
						}
					}
				}
			}
			transaction.Commit ();
		}

		/// <summary>
		/// Rebuilds each tag exactly as InitFragments does and passes the shown base to that
		/// fragment. A tag with no fragment behind it is skipped.
		/// </summary>
		private void UpdateProgress() {
			AchievementProgressFragment fragment;
			foreach (UInt16 numberOfDigits in GuessValueSetup.GetValidNumbersOfDigits) {
				foreach(GuessValueSetup.InputMethod inputMethod in Enum.GetValues(typeof(GuessValueSetup.InputMethod))) {
					fragment  = (AchievementProgressFragment) base.FragmentManager.FindFragmentByTag(numberOfDigits.ToString() + inputMethod.ToString());
					if(fragment != null) {
						fragment.UpdateSetup(currentValueBase);
					}
				}
			}
		}
		#endregion

		#region System Selection Handling
		/// <summary>
		/// The base is stored before anything else because every following step reads
		/// currentValueBase rather than the parameter.
		/// </summary>
		private void HandleSystemSelection(int valueBase, bool animate)
		{
			currentValueBase = valueBase;
			this.AnimateSystemButton(animate);
			// Posted to the marker's message queue so it runs after layout, when the grid's Width
			// has its measured value.
			this.FindViewById<ImageView>(Resource.Id.activeSystemMarker).Post(() => this.AnimateSelector ());
			this.HandleConfiguration ();
			this.UpdateProgress ();
		}

		/// <summary>
		/// Reverses the previously active button, then starts the transition on the one for the new
		/// base. Passing 1 ms makes the change effectively instant. A base other than 2, 4 or 16
		/// keeps the previous button as the active one.
		/// </summary>
		private void AnimateSystemButton(bool animate)
		{
			if (currentActiveButton != null) {
				TransitionDrawable transition = (TransitionDrawable)currentActiveButton.Drawable;
				transition.ReverseTransition (animate ? 300 : 1);
			}
			switch (currentValueBase) {
			case 2:
				this.currentActiveButton = this.binButton;
				break;
			case 4:
				this.currentActiveButton = this.qatButton;
				break;
			case 16:
				this.currentActiveButton = this.hexButton;
				break;
			}
			if (currentActiveButton != null) {
				TransitionDrawable transition = (TransitionDrawable)currentActiveButton.Drawable;
				transition.StartTransition (animate ? 300 : 1);
			}
		}

		/// <summary>
		/// The marker slides to one third of the grid per button position: 0 for base 2, 1/3 for
		/// base 4, 2/3 for base 16. With a grid 900 px wide, hex moves it to X = 600 over 500 ms.
		/// Any other base moves it to 0.
		/// </summary>
		private void AnimateSelector() {
			float weight = 0;
			switch (currentValueBase) {
			case 2:
				weight = 0;
				break;
			case 4:
				weight = (float)(1.0/3.0);
				break;
			case 16:
				weight = (float)(2.0/3.0);
				break;
			}
			this.FindViewById<LinearLayout> (Resource.Id.systemGrid).GetX ();
			float total = this.FindViewById<LinearLayout> (Resource.Id.systemGrid).Width;
			var oA = Android.Animation.ObjectAnimator.OfFloat (this.FindViewById<ImageView> (Resource.Id.activeSystemMarker), "X", weight * total);
			oA.SetDuration (500);
			oA.Start ();
		}

		/// <summary>
		/// Builds the hint from up to two parts. The first names what is still locked in digits and
		/// input method. The second is added when the next numeral system is locked. If nothing is
		/// locked the text stays empty.
		/// </summary>
		private void DisplayUnlockInformation () {
			bool isInputMethodUnlocked = UnlockHelper.IsHigherInputMethodUnlocked (Setup);
			bool isDigitsUnlocked = UnlockHelper.IsNextDigitSizeUnlocked (Setup);
			bool isSystemUnlocked = UnlockHelper.IsHigherNumericalSystemUnlocked (Setup);
			string text = string.Empty;
			if (!isInputMethodUnlocked && !isDigitsUnlocked) {
				// These flags describe a result that unlocked digits but not the input method.
				// GetNextSetup is asked which setup follows such a result, and only its base and
				// digit count are shown.
				SubmitResult tmpRes = new SubmitResult ();
				tmpRes.AchievementUnlocked = true;
				tmpRes.DigitsUnlocked = true;
				tmpRes.InputMethodUnlocked = false;
				GuessValueSetup upcomingSetup = ProfileManager.GetNextSetup (Setup, tmpRes);
				String modeName = AchievementNameHandler.GetModeName (Setup, false);
				String digitString = AchievementNameHandler.GetBaseName (upcomingSetup.ValueBase, false) + " " + AchievementNameHandler.GetNumberOfDigitsName (upcomingSetup.NumberOfDigits, false);
				// The next input method is shown by its enum name, not by a localized resource
				// string.
				String method = ProfileManager.GetNextInputMethod (Setup.SelectedInputMethod).ToString ();
				text += String.Format(this.Resources.GetString(Resource.String.unlock_next_two), modeName, digitString, method);
			} else if (!isInputMethodUnlocked || !isDigitsUnlocked) {
				String modeName = AchievementNameHandler.GetModeName (Setup, false);
				String unlockString = string.Empty;
				if (!isInputMethodUnlocked) {
					unlockString = ProfileManager.GetNextInputMethod (Setup.SelectedInputMethod).ToString ();
				} else if (!isDigitsUnlocked) {
					SubmitResult tmpRes = new SubmitResult ();
					tmpRes.AchievementUnlocked = true;
					tmpRes.DigitsUnlocked = true;
					tmpRes.InputMethodUnlocked = false;
					GuessValueSetup upcomingSetup = ProfileManager.GetNextSetup (Setup, tmpRes);
					unlockString = AchievementNameHandler.GetBaseName (upcomingSetup.ValueBase, false) 
						+ " " + AchievementNameHandler.GetNumberOfDigitsName (upcomingSetup.NumberOfDigits, false);
				}
				text += String.Format(this.Resources.GetString(Resource.String.unlock_next_one), modeName, unlockString);
			} 
			if (!isSystemUnlocked) {
				string systemString;
				systemString = string.Empty;
				// Base 2 points to quaternary and base 4 to hexadecimal. For base 16, or any other
				// base, no system sentence is appended.
				if (Setup.ValueBase == 2) {
					systemString = this.Resources.GetString (Resource.String.quat);
				} if (Setup.ValueBase == 4) {
					systemString = this.Resources.GetString (Resource.String.hex);
				}
				if(Setup.ValueBase == 2 || Setup.ValueBase == 4) {
					text += String.Format(this.Resources.GetString(Resource.String.unlock_system), systemString);
				}
			}
			// Sends the assembled text to the label in one call, including the empty string.
			FontManager.applySeparateColoredText (text, this.FindViewById<TextView> (Resource.Id.unlockInformation));
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// The click plays and KeepPlaying is set before the base call finishes the activity.
		/// OverridePendingTransition comes after it because Android applies it to the transition
		/// that finish just started.
		/// </summary>
		public override void OnBackPressed()
		{
			SoundManager.GetInstance ().PlayMainClick ();
			SoundManager.GetInstance ().KeepPlaying = true;
			base.OnBackPressed();
			this.OverridePendingTransition(Resource.Animation.back_left_to_right_inner, 
				Resource.Animation.back_left_to_right_outer);
		}

		/// <summary>
		/// If the sender matches none of the three buttons, the default of 2 selects binary. A
		/// click always animates, unlike the initial selection.
		/// </summary>
		private void onSystemClicked (object sender, EventArgs args)
		{
			SoundManager.GetInstance ().PlaySecondClick ();
			ImageButton button = (ImageButton)sender;
			int valueBase = 2;
			if (button.Equals (binButton)) {
				valueBase = 2;
			} else if (button.Equals (qatButton)) {
				valueBase = 4;
			} else if (button.Equals (hexButton)) {
				valueBase = 16;
			}
			this.HandleSystemSelection (valueBase, true);
		}
		#endregion
		#region implemented abstract members of BaseActivity
		/// <summary>
		/// Left empty; this screen takes no action on a sign-in result.
		/// </summary>
		public override void OnSignInSucceeded (bool success)
		{
		}
		#endregion

	}
}
