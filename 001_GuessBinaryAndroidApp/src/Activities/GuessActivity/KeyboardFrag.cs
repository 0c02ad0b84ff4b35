/*
 * A numeric keypad fragment builds a guess as a thousands-grouped string, keeps it in output
 * across state saves, and reports every change to the hosting activity through IInputListener.
 * OnAttach stores that listener before OnCreateView runs, and initButtons relies on it to wire the
 * check button. The digit and delete handlers parse the grouped text back into a long, edit its
 * plain digits, and format the result again with "#,0". onSegmentMarked replaces the current text
 * with a segment's result unless the input method is Insane.
 */
using System;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Views;
using GuessBinaryAndroidApp.Activities.Helper;
using Android.Text;
using Android.Util;
using GuessBinarySharedLib.Model;
using GuessBinaryAndroidApp.Helper;
using Java.Lang;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    public class KeyboardFrag : Fragment, IInputFragment
	{
		/// <summary>
		/// Bundle key for the selected input method, which is stored as the enum's int value.
		/// </summary>
		private const string INPUT_METHOD = "inputMethod";
		private const string OUTPUT_STRING = "outputString";

		/// <summary>
		/// The current value as shown, such as "1,234". An empty string means no digit has been
		/// entered yet.
		/// </summary>
		private string output = "";
        private IInputListener inputListenerActivity;
        private View fragmentView;

		/// <summary>
		/// Both settings go into Arguments, so Android restores them when it recreates the
		/// fragment.
		/// </summary>
		public static KeyboardFrag NewInstance(GuessValueSetup setup, bool willStartInGameTutorial)
        {
			KeyboardFrag fragment = new KeyboardFrag ();
			var arg = new Bundle ();
			arg.PutInt (INPUT_METHOD, (int)setup.SelectedInputMethod);
			arg.PutBoolean ("ingameTutorialIsStarted", willStartInGameTutorial);
			fragment.Arguments = arg;
			return fragment;
		}

        /// <summary>
        /// Saves the typed value so OnCreateView can restore it after a configuration change.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState) {
            outState.PutString(OUTPUT_STRING, output);
            base.OnSaveInstanceState(outState);
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            fragmentView = inflater.Inflate (Resource.Layout.keyboardfrag, container, false);
			if (savedInstanceState != null)
				this.output = savedInstanceState.GetString(OUTPUT_STRING, "");
            applyFonts (fragmentView);
			initButtons (fragmentView);
            return fragmentView;
        }

        public override void OnAttach (Activity activity) {	
			base.OnAttach (activity);
            try {
                // The host activity must implement IInputListener. Every handler and the check
                // button rely on this reference.
                inputListenerActivity = (IInputListener)activity;
            } catch (ClassCastException e) {
                throw new ClassCastException (activity.ToString () + " must implement IOnSegmentSelectedListener");
            }
            AnalyticsHelper.GetInstance(activity.ApplicationContext).SendScreenView(activity.GetString(Resource.String.title_GuessActivity));
		}
           
		public void onSegmentMarked(SegmentFragment segmentFragment) {
			// Any input method other than Insane takes over the segment's result as the
			// current text, so the next key press edits that value.
			if (!Arguments.GetInt(INPUT_METHOD, (int)GuessValueSetup.InputMethod.Pure).Equals ((int)GuessValueSetup.InputMethod.Insane)) {
				output = segmentFragment.Result;		
			}
		}

        private void initButtons(View view) {
            view.FindViewById<Button>(Resource.Id.button0).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button01).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button02).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button03).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button04).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button05).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button06).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button07).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button08).Click += onNumberClicked;
            view.FindViewById<Button>(Resource.Id.button09).Click += onNumberClicked;

            view.FindViewById<ImageButton>(Resource.Id.buttonDel).Click += onDelClicked;
            view.FindViewById<ImageButton>(Resource.Id.buttonEnter).Click += onEnterClicked;
            // The check button is bound straight to the activity's handler, so this needs
            // inputListenerActivity already set by OnAttach.
            view.FindViewById<Button>(Resource.Id.buttonCheck).Click += inputListenerActivity.onResultRequested;
			// Tutorial
			if (Arguments.GetBoolean ("ingameTutorialIsStarted", false)) {
				// During the tutorial the check button starts hidden. ToggleCheckButton can show
				// it again later.
				view.FindViewById<Button>(Resource.Id.buttonCheck).Visibility = ViewStates.Invisible;
			}
        }

        /// <summary>
        /// Example: output "1,234" and key 5 give 1234, then "12345", then "12,345". Leading zeros
        /// fall away, because "0" followed by 5 becomes "05", which parses to 5.
        /// </summary>
        private void onNumberClicked(object sender, EventArgs args) {
			SoundManager.GetInstance().PlaySecondClick();
            Button pressedButton = (Button)sender;
			string digits;

				if (this.output.Length > 0) {
					long currentValue = long.Parse (this.output, System.Globalization.NumberStyles.AllowThousands);
					digits = currentValue.ToString ();
					// Input is capped at 10 digits, which stays well inside the long range. At the
					// cap a toast appears, digits keeps the old value, and that value is submitted
					// again unchanged.
					if (digits.Length < 10)
						digits = digits + pressedButton.Text;
					else {
						Toast toast = Toast.MakeText (Activity, Resource.String.guesserrorbigger10, ToastLength.Short);
						toast.Show ();
                    }
				} else {
					digits = pressedButton.Text;
				}

			long newValue = long.Parse (digits);
			this.output = newValue.ToString ("#,0");

            // Each key press sends the whole formatted value to the activity, not just the pressed
            // digit.
            inputListenerActivity.OnInputValueSubmited (this.output);
        }

        /// <summary>
        /// Example: "12,345" becomes "12345", then "1234", then "1,234". A single digit such as "7"
        /// becomes empty, and output is cleared.
        /// </summary>
        private void onDelClicked(object sender, EventArgs args) {
			SoundManager.GetInstance().PlaySecondClick();
			string digits;

				if (this.output.Length > 0) {
					long currentValue = long.Parse (this.output, System.Globalization.NumberStyles.AllowThousands);
					digits = currentValue.ToString ();		
					digits = digits.Substring(0, System.Math.Max(0, digits.Length-1));
				} else {
					digits = "";
				}
			// An empty string is not parsed, since long.Parse would throw on it.
			if (digits.Length > 0) {
				long newValue = long.Parse (digits);
				this.output = newValue.ToString ("#,0");
			} else {
				this.output = "";
			}
            inputListenerActivity.OnInputValueSubmited (this.output);
        }

        /// <summary>
        /// Enter only signals acceptance, because the value was already submitted with each key
        /// press.
        /// </summary>
        private void onEnterClicked(object sender, EventArgs args) {
			SoundManager.GetInstance().PlaySecondClick();
			inputListenerActivity.OnInputAccepted ();            
        }

        private void applyFonts(View view) {
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button0));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button01));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button02));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button03));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button04));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button05));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button06));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button07));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button08));
			FontManager.applyFont (view.FindViewById<Button>(Resource.Id.button09));
			FontManager.applyFontBold (view.FindViewById<Button>(Resource.Id.buttonCheck));
        }

		/// <summary>
		/// The keypad shows no candidate values, so this interface member does nothing here.
		/// </summary>
		public void MarkCorrectValue() { }

        /// <summary>
        /// This uses fragmentView, so it works only after OnCreateView. Invisible keeps the
        /// button's space in the layout.
        /// </summary>
        public void ToggleCheckButton(bool visible) {
			if(visible)
				fragmentView.FindViewById<Button> (Resource.Id.buttonCheck).Visibility = ViewStates.Visible;
			else
				fragmentView.FindViewById<Button> (Resource.Id.buttonCheck).Visibility = ViewStates.Invisible;
        }

	}
}
