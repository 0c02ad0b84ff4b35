/*
 * Lets the player choose the number of digits, the input method and the value base for a guessing
 * game, and reports each change to the hosting SetupActivity. OnCreateView loads the saved
 * GuessValueSetup, binds the views and their handlers, locks options that are not unlocked, and
 * reflects the setup in the controls. Every click first changes the shared Setup field and then
 * passes it to the activity through OnSetupChanged. A selector circle and its label sit over the
 * selected digits button, and slide to the new button when the selection changes.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using Android.Animation;
using GuessBinarySharedLib.Model;
using GuessBinaryPCL.Helper;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinarySharedLib.ViewController;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Activities.SetupActivity
{
    public class ModeFragment: Fragment
    {
        View FragmentView;
        GuessValueSetup Setup;
        
		ImageButton Digits8Button, Digits12Button, Digits16Button, Digits24Button, Digits32Button;
		RadioButton InputAssistedButton, InputPureButton, InputInsaneButton;
		RadioButton ValueBaseBinButton, ValueBaseQatButton, ValueBaseHexButton;

		View LineToQat, LineToHex, LineToPure, LineToInsane;

		RelativeLayout DigitsLayout;
		TextSwitcher BitSelectorLabel;
		ImageView BitSelector;
		ImageView PurchaseButton;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The view is inflated without attaching it to the container, because the fragment
			// returns it and the framework adds it.
			FragmentView = inflater.Inflate(Resource.Layout.Fragment_Setup_Mode, container, false);

			// Setup must exist before ApplySetupConfiguration and the lock checks, which read its
			// ValueBase, digits and input method.
			Setup = SetupHelper.LoadSetup();

			// LoadElements has to run first, because the handler, design and lock steps that
			// follow all use the fields it fills.
			LoadElements();
			LoadClickHandlers();
			LoadElementDesign();

			ConfigureModeStati ();

			ApplySetupConfiguration();
			// The label is set without animation on first display. This works because
			// ApplySetupConfiguration has already marked a digits button as Selected, and the
			// label text is read from that button.
			SetBitCircleLabel(false);

			return FragmentView;
		}

		void LoadElements ()
		{
			Digits8Button = FragmentView.FindViewById<ImageButton>(Resource.Id.digits8_button);
			Digits12Button = FragmentView.FindViewById<ImageButton>(Resource.Id.digits12_button);
			Digits16Button = FragmentView.FindViewById<ImageButton>(Resource.Id.digits16_button);
			Digits24Button = FragmentView.FindViewById<ImageButton>(Resource.Id.digits24_button);
			Digits32Button = FragmentView.FindViewById<ImageButton>(Resource.Id.digits32_button);

			InputAssistedButton = FragmentView.FindViewById<RadioButton>(Resource.Id.assistedButton);
			InputPureButton = FragmentView.FindViewById<RadioButton>(Resource.Id.pureButton);
			InputInsaneButton = FragmentView.FindViewById<RadioButton>(Resource.Id.insaneButton);

			ValueBaseBinButton = FragmentView.FindViewById<RadioButton>(Resource.Id.binButton);
			ValueBaseQatButton = FragmentView.FindViewById<RadioButton>(Resource.Id.qatButton);
			ValueBaseHexButton = FragmentView.FindViewById<RadioButton>(Resource.Id.hexButton);

			LineToQat = FragmentView.FindViewById<ImageView>(Resource.Id.line_to_quat);
			LineToHex = FragmentView.FindViewById<ImageView>(Resource.Id.line_to_hex);
			LineToPure = FragmentView.FindViewById<ImageView>(Resource.Id.line_to_pure);
			LineToInsane = FragmentView.FindViewById<ImageView>(Resource.Id.line_to_insane);

			DigitsLayout = FragmentView.FindViewById<RelativeLayout>(Resource.Id.digits_layout);

			BitSelectorLabel = FragmentView.FindViewById<TextSwitcher>(Resource.Id.bitSelectorLabel);

			BitSelector = FragmentView.FindViewById<ImageView>(Resource.Id.bitSelector);

			PurchaseButton = FragmentView.FindViewById<ImageView>(Resource.Id.purchaseButton);
		}

		void LoadClickHandlers()
		{ 
			PurchaseButton.Click += OnPurchaseClicked;

			// Each digits button stores its own count in Setup. It then passes itself as sender,
			// so OnDigitChanged can select it and move the circle under it.
			Digits8Button.Click += (sender, args) => { Setup.NumberOfDigits = 8; OnDigitChanged(sender); };
			Digits12Button.Click += (sender, args) => { Setup.NumberOfDigits = 12; OnDigitChanged(sender); };
			Digits16Button.Click += (sender, args) => { Setup.NumberOfDigits = 16; OnDigitChanged(sender); };
			Digits24Button.Click += (sender, args) => { Setup.NumberOfDigits = 24; OnDigitChanged(sender); };
			Digits32Button.Click += (sender, args) => { Setup.NumberOfDigits = 32; OnDigitChanged(sender); };

			InputAssistedButton.Click += (sender, args) => { Setup.SelectedInputMethod = GuessValueSetup.InputMethod.Assisted; OnSetupChanged(); };
			InputPureButton.Click += (sender, args) => { Setup.SelectedInputMethod = GuessValueSetup.InputMethod.Pure; OnSetupChanged(); };
			InputInsaneButton.Click += (sender, args) => { Setup.SelectedInputMethod = GuessValueSetup.InputMethod.Insane; OnSetupChanged(); };

			// Storing the base alone is not the final state. OnValueBaseChanged replaces Setup
			// with the one loaded for that base, so digits and input method may change as well.
			ValueBaseBinButton.Click += (sender, args) => { Setup.ValueBase = 2; OnValueBaseChanged(); };
			ValueBaseQatButton.Click += (sender, args) => { Setup.ValueBase = 4;  OnValueBaseChanged(); };
			ValueBaseHexButton.Click += (sender, args) => { Setup.ValueBase = 16; OnValueBaseChanged(); };

			// A long press on an input method explains that method in a toast instead of selecting
			// it.
			InputAssistedButton.LongClick += OnInputLongClicked;
			InputPureButton.LongClick += OnInputLongClicked;
			InputInsaneButton.LongClick += OnInputLongClicked;
		}

		void LoadElementDesign()
		{ 
			FontManager.applyFont (ValueBaseBinButton);
			FontManager.applyFont (InputAssistedButton);
			FontManager.applyFont (InputPureButton);
			FontManager.applyFont (InputInsaneButton);
			InputAssistedButton.Text = Resources.GetString(Resource.String.Setup_AssistedButton).ToUpper();
			InputPureButton.Text = Resources.GetString(Resource.String.Setup_PureButton).ToUpper();
			InputInsaneButton.Text = Resources.GetString(Resource.String.Setup_InsaneButton).ToUpper();

			// A disabled base button gets the locked font, and an enabled one gets the normal
			// font.
			if (ValueBaseHexButton.Enabled)
				FontManager.applyFont (ValueBaseHexButton);
			else
				FontManager.applyFontLocked (ValueBaseHexButton);

			if (ValueBaseQatButton.Enabled)
				FontManager.applyFont (ValueBaseQatButton);
			else
				FontManager.applyFontLocked (ValueBaseQatButton);

			TextSwitchHelper helper = TextSwitchHelper.getInstance ();

			// The TextSwitcher is given slide-in and slide-out animations, so a later SetText on
			// it animates the label change.
			helper.initTextSwitcher (Activity, BitSelectorLabel, 
				Resources.GetDimension(Resource.Dimension.LargeTextSize), GravityFlags.Center,
				Resource.Animation.slide_in_left, Resource.Animation.slide_out_left, true);

			helper.applyBlueFontColor( BitSelectorLabel);
		}

		void OnPurchaseClicked (object sender, EventArgs args)
		{
			SoundManager.GetInstance ().PlayMainClick();

			// Whether a discount is offered is decided by PurchaseFragment itself.
			var fragment = PurchaseFragment.newInstance(PurchaseFragment.ShouldShowDiscount());
			fragment.Show (FragmentManager, "purchaseFragment");
		}

		void OnDigitChanged(object sender)
		{
			// Order matters here. The button must be Selected before AnimateBitCircle, because the
			// animation targets are computed from whichever button is currently selected.
			SelectDigits((ImageButton)sender);
			AnimateBitCircle();
			OnSetupChanged();
		}

		void OnValueBaseChanged()
		{
			// Reloads the setup stored for the chosen base. The controls are then re-applied, and
			// the digit locks are re-checked, because unlocked digit counts depend on the base.
			Setup = SetupHelper.LoadSetup (Setup.ValueBase);

			ApplySetupConfiguration();
			lockOrUnlockDigits ();
			lockOrUnlockInputMethod ();

			AnimateBitCircle();
			OnSetupChanged();
		}

		void OnSetupChanged()
		{
			SoundManager.GetInstance ().PlaySecondClick();

			// Gives the whole Setup object to the host activity, which receives it after every
			// kind of change.
			var activity = Activity as SetupActivity;
			activity.OnSetupChanged(Setup);
		}

		/// <summary>
		/// The digits ImageButtons are not in a radio group, so exclusive selection is done by
		/// hand: all are cleared, then one is set.
		/// </summary>
		void SelectDigits(ImageButton imageButton)
		{
			Digits8Button.Selected = false;
			Digits12Button.Selected = false;
			Digits16Button.Selected = false;
			Digits24Button.Selected = false;
			Digits32Button.Selected = false;
			imageButton.Selected = true;
		}

		void OnInputLongClicked(object sender, EventArgs args)
		{
			// The sender is matched against the three input buttons. A long click from any other
			// view shows nothing.
			if (sender.Equals (InputAssistedButton))
				ToastHelper.ShowCustomizedToast (Activity, Resources.GetString (Resource.String.SetupInputAssisedToastMsg), ToastLength.Long, false, GravityFlags.Bottom | GravityFlags.CenterHorizontal);
			else if (sender.Equals (InputPureButton))
				ToastHelper.ShowCustomizedToast (Activity, Resources.GetString (Resource.String.SetupInputPureToastMsg), ToastLength.Long, false, GravityFlags.Bottom | GravityFlags.CenterHorizontal);
			else if (sender.Equals (InputInsaneButton))
				ToastHelper.ShowCustomizedToast (Activity, Resources.GetString (Resource.String.SetupInputInsaneToastMsg), ToastLength.Long, false, GravityFlags.Bottom | GravityFlags.CenterHorizontal);
		}

		#region purchase

		/// <summary>
		/// Refreshes both the purchase icon and the enabled state of every lockable option.
		/// OnSyncFinished reuses the lock part of this.
		/// </summary>
		public void ConfigureModeStati ()
		{
			ConfigurePurchaseIcon ();
			LockUnlockModes ();
		}

		void ConfigurePurchaseIcon ()
		{
			// Once everything is unlocked, the purchase icon is removed from the layout; otherwise
			// it blinks.
			if (UnlockHelper.AreAllModesUnlocked()) {
				PurchaseButton.Visibility = ViewStates.Gone;
			} else {
				PurchaseIconBlinkHelper.HandleIconBlink (Activity, PurchaseButton);
			}
		}

		void LockUnlockModes ()
		{
			lockOrUnlockBase ();
			lockOrUnlockInputMethod ();
			lockOrUnlockDigits ();
		}

		void lockOrUnlockBase ()
		{
			// The hex base is unlocked through the Hex4 game type. Its connecting line is enabled
			// or disabled together with the button. An unlocked button gets the normal text color,
			// and a locked one gets the active color resource.
			Boolean hex = UnlockHelper.IsGameModeUnlocked (ProfileManager.GameType.Hex4);
			ValueBaseHexButton.Enabled = hex;
			LineToHex.Enabled = hex;
			if (hex) {
				ValueBaseHexButton.SetTextColor (Resources.GetColor (Resource.Color.SetupButtonNormalTextColor));
			} else {
				ValueBaseHexButton.SetTextColor (Resources.GetColor (Resource.Color.SetupButtonActiveTextColor));
			}

			// The quaternary base follows the same rule, keyed to the Quat4 game type.
			Boolean quat = UnlockHelper.IsGameModeUnlocked (ProfileManager.GameType.Quat4);
			ValueBaseQatButton.Enabled = quat;
			LineToQat.Enabled = quat;
			if (quat) {
				ValueBaseQatButton.SetTextColor (Resources.GetColor (Resource.Color.SetupButtonNormalTextColor));
			} else {
				ValueBaseQatButton.SetTextColor (Resources.GetColor (Resource.Color.SetupButtonActiveTextColor));
			}
		}

		void lockOrUnlockDigits ()
		{
			// Each digit count is checked against the current Setup.ValueBase, so this must run
			// after Setup has been replaced for a new base.
			Digits8Button.Enabled = UnlockHelper.IsDigitNumberUnlocked (Setup.ValueBase, 8);
			Digits12Button.Enabled = UnlockHelper.IsDigitNumberUnlocked (Setup.ValueBase, 12);
			Digits16Button.Enabled = UnlockHelper.IsDigitNumberUnlocked (Setup.ValueBase, 16);
			Digits24Button.Enabled = UnlockHelper.IsDigitNumberUnlocked (Setup.ValueBase, 24);
			Digits32Button.Enabled = UnlockHelper.IsDigitNumberUnlocked (Setup.ValueBase, 32);
		}

		void lockOrUnlockInputMethod ()
		{
			// Pure and Insane are the only input methods checked for locking, and Assisted is left
			// enabled. Each button's connecting line follows the button.
			Boolean pure = UnlockHelper.IsInputMethodUnlocked (GuessValueSetup.InputMethod.Pure);
			InputPureButton.Enabled = pure;
			LineToPure.Enabled = pure;
			if (pure == true) {
				InputPureButton.SetTextColor (Resources.GetColor (Resource.Color.SetupButtonNormalTextColor));
			} else {
				InputPureButton.SetTextColor (Resources.GetColor (Resource.Color.SetupButtonActiveTextColor));
			}

			Boolean insane = UnlockHelper.IsInputMethodUnlocked (GuessValueSetup.InputMethod.Insane);
			InputInsaneButton.Enabled = insane;
			LineToInsane.Enabled = insane;
			if (insane == true) {
				InputInsaneButton.SetTextColor (Resources.GetColor (Resource.Color.SetupButtonNormalTextColor));
			} else {
				InputInsaneButton.SetTextColor (Resources.GetColor (Resource.Color.SetupButtonActiveTextColor));
			}
		}

		#endregion

		void ApplySetupConfiguration()
		{
			// settup valueBase
			switch (Setup.ValueBase)
			{
				// Any base other than 2, 4 or 16 falls back to showing binary as checked.
				case 2: ValueBaseBinButton.Checked = true; break;
				case 4: ValueBaseQatButton.Checked = true; break;
				case 16: ValueBaseHexButton.Checked = true; break;
				default: ValueBaseBinButton.Checked = true; break;
			}

			// settup digits
			switch (Setup.NumberOfDigits)
			{
				case 8: 
					SelectDigits(Digits8Button);
					// Positioning is deferred with Post, so it runs after the pending layout pass,
					// when the button and selector widths used in the position math are known. An
					// unknown digit count falls back to the 8 button.
					Digits8Button.Post (() => {OnBitRadioButtonMeasured();});
					break;
				case 12: 
					SelectDigits(Digits12Button); 
					Digits12Button.Post (() => {OnBitRadioButtonMeasured();});
					break;
				case 16: 
					SelectDigits(Digits16Button); 
					Digits16Button.Post (() => {OnBitRadioButtonMeasured();});
					break;
				case 24: 
					SelectDigits(Digits24Button); 
					Digits24Button.Post (() => {OnBitRadioButtonMeasured();});
					break;
				case 32: 
					SelectDigits(Digits32Button);  
					Digits32Button.Post (() => {OnBitRadioButtonMeasured();});
					break;
				default: 
					SelectDigits(Digits8Button);  
					Digits8Button.Post (() => {OnBitRadioButtonMeasured();});
					break;
			}

			// setup input type
			switch (Setup.SelectedInputMethod)
			{
				case GuessValueSetup.InputMethod.Assisted: InputAssistedButton.Checked = true; break;
				case GuessValueSetup.InputMethod.Pure: InputPureButton.Checked = true; break;
				case GuessValueSetup.InputMethod.Insane: InputInsaneButton.Checked = true; break;
				// An unrecognised input method falls back to Assisted.
				default: InputAssistedButton.Checked = true; break;
			}
		}

		public void OnBitRadioButtonMeasured()
		{
			// Jumps the circle and label straight to their target positions without animation,
			// unlike AnimateBitCircle.
			BitSelector.SetX (GetDigitsCircleXProperty ());
			BitSelectorLabel.SetX (GetDigitsCircleLabelXProperty ());
		}

		float GetDigitsCircleXProperty ()
		{
			var imageButton = GetCurrentSelectedDigitsButton ();
			// Centres the circle on the button. For example, a button at X 200 with width 100 and
			// a selector of width 60 gives 200 + 50 − 30 = 220. Widths are halved with integer
			// division, so a width of 101 contributes 50.
			return imageButton.GetX () + (imageButton.Width / 2) - (BitSelector.Width / 2);
		}

		float GetDigitsCircleLabelXProperty ()
		{
			var imageButton = GetCurrentSelectedDigitsButton ();
			// Same centring as the circle, but also offset by DigitsLayout's own X. This puts the
			// button's layout-relative position into the coordinates the label is placed in.
			return DigitsLayout.GetX () + imageButton.GetX () + (imageButton.Width / 2) - (BitSelectorLabel.Width / 2);
		}

		ImageButton GetCurrentSelectedDigitsButton ()
		{
			// Buttons are tested in ascending order. If none is selected, the 8-digit button is
			// returned as a default.
			if (Digits8Button.Selected) {
				return Digits8Button;
			} else if (Digits12Button.Selected) {
				return Digits12Button;
			} else if (Digits16Button.Selected) {
				return Digits16Button;
			} else if (Digits24Button.Selected) {
				return Digits24Button;
			} else if (Digits32Button.Selected) {
				return Digits32Button;
			} else {
				return Digits8Button;
			}
		}

		void AnimateBitCircle ()
		{ 
			SetBitCircleLabel (true);
		
			// With a single value, each ObjectAnimator animates from the view's current X to the
			// target. Both animations last 500 ms and run together.
			var animatorBitCircle = ObjectAnimator.OfFloat (BitSelector, "X", new float[]{ GetDigitsCircleXProperty () });
			var animatorBitCircleLabel = ObjectAnimator.OfFloat (BitSelectorLabel, "X", new float[]{ GetDigitsCircleLabelXProperty () });
			animatorBitCircleLabel.SetDuration (500);
			animatorBitCircleLabel.Start ();
			animatorBitCircle.SetDuration (500);
			animatorBitCircle.Start ();
		}

		void SetBitCircleLabel (Boolean animate)
		{
			// The digit count comes from the selected button's ContentDescription. Each digits
			// button's description in the layout must therefore be a plain number, or ushort.Parse
			// throws.
			String newValue = AchievementNameHandler.GetNumberOfDigitsName (ushort.Parse (GetCurrentSelectedDigitsButton ().ContentDescription), true);
			if (animate)
			{
				// TextSwitcher.SetText swaps views using the slide animations. Writing to
				// CurrentView instead changes the text in place, with no animation.
				BitSelectorLabel.SetText (newValue);
			} 
			else
			{
				((TextView)BitSelectorLabel.CurrentView).Text = newValue;
			}
		}

		public void OnSyncFinished ()
		{
			// After a sync the lock states are re-evaluated. The current setup is then re-sent to
			// the activity, which also plays the click sound.
			LockUnlockModes ();
			OnSetupChanged ();
		}
	}
}
