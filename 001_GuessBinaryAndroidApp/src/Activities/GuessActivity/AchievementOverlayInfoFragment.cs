/*
 * Shows a dialog overlay after an achievement is unlocked, telling the player which digit mode or
 * input method is now open. NewInstance packs the current setup and the two unlock flags into the
 * fragment arguments. OnCreateView styles the dialog window and locks the host GuessActivity's
 * inputs. It then rebuilds the setup from those arguments and fills the views, with different
 * text, images and buttons for the highest mode (32 digits, base 16) than for every other mode.
 * Either dismiss button unlocks the inputs again before closing the dialog.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;
using System;
using GuessBinaryAndroidApp.Helper;
using Android.Text.Style;
using Android.Text;
using GuessBinarySharedLib.Model;
using GuessBinaryPCL.Model;
using Android.Content;
using Android.Net;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
	public class AchievementOverlayInfoFragment : DialogFragment
	{
		/// <summary>
		/// Argument keys shared by NewInstance and every reader below; NUMBER_OF_BITS holds the
		/// setup's NumberOfDigits.
		/// </summary>
		private const string NUMBER_OF_BITS = "numberOfBits";
		private const string INPUT_METHOD = "inputMethod";
		private const string VALUE_BASE = "valueBase";
		private const string DIGITS_UNLOCKED = "digitsUnlocked";
		private const string INPUT_UNLOCKED = "inputUnlocked";

		/// <summary>
		/// Null until LoadSetup runs in OnCreateView; IsHighestMode and the text builders read it
		/// afterwards.
		/// </summary>
		private GuessValueSetup setup;

		/// <summary>
		/// Only DigitsUnlocked and InputMethodUnlocked are taken from submitResult, and both enums
		/// are stored as plain ints so they fit in a Bundle.
		/// </summary>
		public static AchievementOverlayInfoFragment NewInstance(GuessValueSetup setup, SubmitResult submitResult)
		{
			AchievementOverlayInfoFragment frag = new AchievementOverlayInfoFragment();

			Bundle bundle = new Bundle();
			bundle.PutInt (NUMBER_OF_BITS, setup.NumberOfDigits);
			bundle.PutInt (INPUT_METHOD, (int) setup.SelectedInputMethod);
			bundle.PutInt (VALUE_BASE, (int)setup.ValueBase);
			bundle.PutBoolean (DIGITS_UNLOCKED, submitResult.DigitsUnlocked);
			bundle.PutBoolean (INPUT_UNLOCKED, submitResult.InputMethodUnlocked);
			frag.Arguments = bundle;

			return frag;
		}
			
		public override Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			// Must run before the dialog's content is set, because Android rejects window features
			// requested afterwards.
			Dialog.Window.RequestFeature (WindowFeatures.NoTitle);
			// A transparent window background leaves only the inflated layout visible over the
			// game.
			Dialog.Window.SetBackgroundDrawable (new Android.Graphics.Drawables.ColorDrawable (Android.Graphics.Color.Transparent));
			removeNavigationBar ();

			ImmersiveManager.applyImmersiveMode (Activity);

			var fragment = inflater.Inflate(Resource.Layout.AchievementOverlayInfoFragment, container, false);
			// Gives the inflated root a fixed id regardless of the layout file's own root id.
			fragment.Id = Resource.Id.achievementOverlayInfoFragment;

			// An exact type match is required, so a host that is a subclass of GuessActivity is
			// not locked; OnDismissClicked makes the same check when unlocking.
			if (Activity.GetType().Equals(typeof(GuessActivity))) {
				((GuessActivity)Activity).LockInputs ();
			}

			// LoadSetup has to come first, since both InitGui (through IsHighestMode) and
			// InitContent read the setup field.
			this.LoadSetup ();
			this.InitGui (fragment);
			this.InitContent (fragment);
			
			return fragment;
		}

		/// <summary>
		/// Rebuilds only the digit count, input method and base from the arguments; the defaults
		/// (Assisted, 8 digits, base 2) apply only when a key is absent.
		/// </summary>
		private void LoadSetup()
		{
			setup = new GuessValueSetup
				();
			setup.SelectedInputMethod = (GuessValueSetup.InputMethod) this.Arguments.GetInt (INPUT_METHOD, (int) GuessValueSetup.InputMethod.Assisted);
			// Convert throws OverflowException if a stored value is negative or too large for the
			// target unsigned type.
			setup.NumberOfDigits = Convert.ToUInt16(this.Arguments.GetInt (NUMBER_OF_BITS, 8));
			setup.ValueBase = Convert.ToUInt32(this.Arguments.GetInt (VALUE_BASE, 2));
		}
			
		private void InitGui (View fragment)
		{
			FontManager.applyFontWhite (fragment.FindViewById<TextView> (Resource.Id.title));
			FontManager.applyFontBlue (fragment.FindViewById<TextView> (Resource.Id.subTitle));
			FontManager.applyFontBlue (fragment.FindViewById<TextView>(Resource.Id.content1));
			FontManager.applyFontBlue (fragment.FindViewById<TextView>(Resource.Id.content2));
			FontManager.applyFontBlue (fragment.FindViewById<TextView>(Resource.Id.content3));
			FontManager.applyFont (fragment.FindViewById<Button> (Resource.Id.btn_dismiss));
			FontManager.applyFont (fragment.FindViewById<Button> (Resource.Id.btn_dismissAll));
			FontManager.applyFont (fragment.FindViewById<Button> (Resource.Id.btn_contact_us));

			fragment.FindViewById<Button> (Resource.Id.btn_dismiss).Click += OnDismissClicked;
			fragment.FindViewById<Button> (Resource.Id.btn_dismissAll).Click += OnDismissClicked;
			fragment.FindViewById<Button> (Resource.Id.btn_contact_us).Click += OnContactUsClicked;

			// In the highest mode the single dismiss button, the input-method image and the bottom
			// hint are hidden; in any other mode the command-buttons layout is hidden instead.
			if (this.IsHighestMode ()) {
				fragment.FindViewById<Button> (Resource.Id.btn_dismiss).Visibility = ViewStates.Gone;
				fragment.FindViewById<ImageView> (Resource.Id.imv_inputMethod).Visibility = ViewStates.Gone;
				fragment.FindViewById<TextView> (Resource.Id.content3).Visibility = ViewStates.Gone;
			} else {
				fragment.FindViewById<LinearLayout> (Resource.Id.layout_commandbuttons).Visibility = ViewStates.Gone;
			}
		}

		private void InitContent(View fragment)
		{
			this.InitSubTitleText (fragment);

			// Example: with both flags set, content1 gets the first-time digits text, content2
			// gets the "not first time" input text, and both images are set. With only the input
			// flag set, content2 gets the first-time input text. With neither flag, content1 gets
			// the "not first time" digits text.
			if (IsHighestMode ()) {
				this.InitAllModesUnlockedTexts (fragment);
				this.InitDigitsUnlockedImage (fragment);
			} else {
				if (this.Arguments.GetBoolean (DIGITS_UNLOCKED, false)) {
					this.InitDigitsUnlockedText (fragment, true);
					this.InitDigitsUnlockedImage (fragment);
				}
				if (this.Arguments.GetBoolean (INPUT_UNLOCKED, false)) {
					this.InitInputUnlockedText (fragment, this.Arguments.GetBoolean (DIGITS_UNLOCKED, false));
					this.InitInputUnlockedImage (fragment);
				}

				if (!this.Arguments.GetBoolean (DIGITS_UNLOCKED, false) 
					&& !this.Arguments.GetBoolean (INPUT_UNLOCKED, false)) {
					this.InitDigitsUnlockedText (fragment, false);
					this.InitDigitsUnlockedImage (fragment);
				}

				this.InitBottomContentText (fragment);
			}
		}

		private void InitAllModesUnlockedTexts(View fragment)
		{
			TextView content1Text = fragment.FindViewById<TextView> (Resource.Id.content1);
			TextView content2Text = fragment.FindViewById<TextView> (Resource.Id.content2);

			string modeName = AchievementNameHandler.GetModeName (setup, false);
			String contentText = String.Format( Resources.GetString(Resource.String.achievement_content_all_mode_alert_1), modeName);
			FontManager.applySeparateColoredText (contentText, content1Text);

			// No arguments are supplied, so the text is not filled with a mode name.
			contentText = String.Format (Resources.GetString(Resource.String.achievement_content_all_mode_alert_2));
			FontManager.applySeparateColoredText (contentText, content2Text);
		}

		/// <summary>
		/// Builds a SubmitResult from the stored flags so ProfileManager can compute the setup that
		/// follows; the name of that next mode, not the current one, goes into the text, and the
		/// flag chooses between the two format strings.
		/// </summary>
		private void InitDigitsUnlockedText(View fragment, Boolean digitsFirstTimeUnlocked)
		{
			TextView content1Text = fragment.FindViewById<TextView> (Resource.Id.content1);

			SubmitResult submitResult = new SubmitResult ();
			submitResult.AchievementUnlocked = true;
			submitResult.DigitsUnlocked = this.Arguments.GetBoolean (DIGITS_UNLOCKED, false);
			submitResult.InputMethodUnlocked = this.Arguments.GetBoolean (INPUT_UNLOCKED, false);
			GuessValueSetup nextSetup = GuessBinarySharedLib.ViewController.ProfileManager.GetNextSetup (
				                           this.setup,
				                           submitResult);
			String modeName = AchievementNameHandler.GetModeName (nextSetup, false);

			String contentText = "";
			if (digitsFirstTimeUnlocked) {
				contentText = String.Format( Resources.GetString(Resource.String.achievement_content_digits_and_bits_first_time), modeName);
				FontManager.applySeparateColoredText (contentText, content1Text);
			} else {
				contentText = String.Format( Resources.GetString(Resource.String.achievement_content_digits_and_bits_not_first_time), modeName);
				FontManager.applySeparateColoredText (contentText, content1Text);
			}
		}

		/// <summary>
		/// Names the input method that follows the current one; the argument is true when a digits
		/// text is also shown, which picks the "not first time" wording.
		/// </summary>
		private void InitInputUnlockedText(View fragment, Boolean isThisAnAdditionalText)
		{
			TextView content2Text = fragment.FindViewById<TextView> (Resource.Id.content2);

			string inputMethod = AchievementNameHandler.GetInputmethodName (GuessBinarySharedLib
				.ViewController.ProfileManager.GetNextInputMethod(this.setup.SelectedInputMethod), false);

			string contentFormat = "";
			if (isThisAnAdditionalText) {
				contentFormat = Resources.GetString (Resource.String.achievement_content_input_method_not_first_time);
			} else {
				contentFormat = Resources.GetString (Resource.String.achievement_content_input_method_first_time);
			}

			String contentText = String.Format(contentFormat, inputMethod);
			FontManager.applySeparateColoredText (contentText, content2Text);
		}

		/// <summary>
		/// Unlike the content texts, the subtitle uses the current setup's mode name and passes
		/// true to GetModeName.
		/// </summary>
		private void InitSubTitleText(View fragment)
		{
			string modeName = AchievementNameHandler.GetModeName (setup, true);

			TextView subTitleText = fragment.FindViewById<TextView> (Resource.Id.subTitle);
			String subTitle = String.Format(Activity.GetString(Resource.String.achievement_unlocked_subtitle), modeName);
			FontManager.applySeparateColoredText (subTitle, subTitleText);
		}

		private void InitBottomContentText(View fragment)
		{
			SpannableStringBuilder bottomContentTextBldr = FontManager.buildSeparateColoredText(
				Activity.GetString(Resource.String.achievement_content_input_method_shop_hint1) + 
				Activity.GetString(Resource.String.achievement_content_input_method_shop_hint2));

			// The offset is the length of hint1 after every occurrence of the GuessActivity string
			// is removed. It lines up with the builder's text only if buildSeparateColoredText
			// drops those occurrences.
			int startInsert = Activity.GetString(Resource.String.achievement_content_input_method_shop_hint1)
				.Replace(GetString(Resource.String.GuessActivity), "")
				.Length;

			var coinImage = Android.Graphics.BitmapFactory.DecodeResource(Activity.Resources, Resource.Drawable.done_screen_flag);
			// The image span covers the single character just before the offset, e.g. index 19
			// when the reduced hint1 has 20 characters. A zero offset would give a start of -1, so
			// hint1 must keep at least one character.
			bottomContentTextBldr.SetSpan (new ImageSpan (Activity, Resource.Drawable.done_screen_flag, SpanAlign.Baseline), 
				startInsert - 1, startInsert, SpanTypes.InclusiveInclusive);

			TextView bottomContentText = fragment.FindViewById<TextView> (Resource.Id.content3);
			bottomContentText.SetText (bottomContentTextBldr, TextView.BufferType.Spannable);
		}

		/// <summary>
		/// Picks the image from the stored digit count. At 32 digits the base decides: 2 gives the
		/// bit image, 4 the quat image, and any other value the hex image. A count not listed falls
		/// back to the 8-bit image.
		/// </summary>
		private void InitDigitsUnlockedImage(View fragment)
		{
			ImageView digitsUnlockedImage = fragment.FindViewById<ImageView> (Resource.Id.imv_bitsUnlocked);
			int numberOfDigits = this.Arguments.GetInt (NUMBER_OF_BITS, 8);
			switch (numberOfDigits)
			{
			case 8:
				digitsUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_8bit));
				break;
			case 12:
				digitsUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_12bit));
				break;
			case 16:
				digitsUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_16bit));
				break;
			case 24:
				digitsUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_24bit));
				break;
			case 32:
				// Without a default, GetInt returns 0 for a missing key, which leads to the hex
				// image.
				int baseValue = this.Arguments.GetInt (VALUE_BASE);
				if (baseValue.Equals (2)) {
					digitsUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_32bit));
				} else if (this.Arguments.GetInt (VALUE_BASE).Equals (4)) {
					digitsUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_32quat));
				} else {
					digitsUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_32hex));
				}
				break;
			default:
				digitsUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_8bit));
				break;
			}
		}

		private void InitInputUnlockedImage(View fragment)
		{
			ImageView inputUnlockedImage = fragment.FindViewById<ImageView> (Resource.Id.imv_inputMethod);
			// An input method other than Assisted or Pure leaves the image unchanged.
			switch((GuessValueSetup.InputMethod)this.Arguments.GetInt(INPUT_METHOD))
			{
			case GuessValueSetup.InputMethod.Assisted:
				inputUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_tap));
				break;
			case GuessValueSetup.InputMethod.Pure:
				inputUnlockedImage.SetImageDrawable (Activity.Resources.GetDrawable (Resource.Drawable.achievements_swipe));
				break;
			}
		}

		/// <summary>
		/// Both dismiss buttons share this handler, so they behave the same; they differ only in
		/// when InitGui shows them.
		/// </summary>
		private void OnDismissClicked(object sender, EventArgs args)
		{
			SoundManager.GetInstance().PlayMainClick();
			if (Activity.GetType().Equals(typeof(GuessActivity))) {
				((GuessActivity)Activity).UnlockInputs ();
			}
			this.Dismiss ();
		}

		private void OnContactUsClicked(object sender, EventArgs args)
		{
			// Opens a chooser for a mailto intent whose address, subject and body all come from
			// string resources.
			Intent emailIntent = new Intent(Intent.ActionSendto, Android.Net.Uri.FromParts("mailto", Resources.GetString(Resource.String.contact_us_address), null));
			emailIntent.PutExtra(Android.Content.Intent.ExtraSubject, Resources.GetString(Resource.String.contact_us_subject));
			emailIntent.PutExtra(Android.Content.Intent.ExtraText, Resources.GetString(Resource.String.contact_us_text));
			StartActivity(Intent.CreateChooser(emailIntent, "Email..."));
		}

		private void removeNavigationBar ()
		{
			Dialog.Window.SetFlags (WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
			// Copies the host activity's system UI flags so the dialog keeps the same immersive
			// appearance.
			Dialog.Window.DecorView.SystemUiVisibility = Activity.Window.DecorView.SystemUiVisibility;
			// NotFocusable keeps the dialog window from taking key focus.
			Dialog.Window.SetFlags (WindowManagerFlags.NotFocusable, WindowManagerFlags.NotFocusable);
		}

		private bool IsHighestMode ()
		{
			// True only for 32 digits together with base 16; the non-short-circuit & evaluates
			// both comparisons.
			return setup.NumberOfDigits.Equals ((UInt16)32) & setup.ValueBase.Equals ((UInt32)16);
		}
	}
}
