/*
 * Runs a dialog with three choices: an introduction entry that opens an email field, a tutorial
 * route and a setup route. Tutorial and setup both store a preference flag, dismiss the dialog and
 * hand control to the hosting SplashActivity through ProceedToNextActivity. ShouldShowDialog reads
 * that same flag, so once either choice is made the dialog is no longer offered automatically. The
 * email route checks the address, sends a GET on a background thread and reports progress through
 * the shared introduction TextSwitcher. Each text update is posted back to the UI thread. Most
 * handlers look views up through fragmentView, so they depend on OnCreateView having inflated it
 * first.
 */
using System;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Net;
using Org.Apache.Http.Client.Methods;
using Org.Apache.Http.Impl.Client;
using static GuessBinaryPCL.Model.PreferenceHelper;
using GuessBinaryAndroidApp.Activities.Helper;
using Android.Graphics.Drawables;
using Android.Graphics;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Activities.SetupActivity
{
	public class CategoryFragment : DialogFragment
	{
        /// <summary>
        /// Inflated root of the dialog; every FindViewById goes through it, and it stays null until
        /// OnCreateView has run.
        /// </summary>
        View fragmentView;

        /// <summary>
        /// Keeps the "Introduction" analytics event to at most one per fragment instance, however
        /// often the email panel is toggled open.
        /// </summary>
        bool introductionEventSent;

        /// <summary>
        /// Only the presence of the key is checked, not its stored value, so the dialog is offered
        /// until DisableAutoCategoryDialog has written it once. The context argument is not used;
        /// Prefs comes from the static PreferenceHelper import.
        /// </summary>
        public static bool ShouldShowDialog(Context context)
        {
            return !Prefs.Contains ("categoryDialogDisabled");
        }

		/// <summary>
		/// Called only from the tutorial and setup handlers; the introduction and email path leave
		/// the flag unset, so the dialog can still come back.
		/// </summary>
		private static void DisableAutoCategoryDialog(Context context)
		{          
            Prefs.SetBool("categoryDialogDisabled", true);
		}

		public static CategoryFragment newInstance()
		{
			return new CategoryFragment();
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Window features must be requested before the dialog's content is set, which is why
            // this comes before inflation.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            ImmersiveManager.removeNavigationBar(Dialog, Activity);
            ImmersiveManager.applyImmersiveMode(Activity);
			// attachToRoot is false because the DialogFragment attaches the returned view to the
			// dialog itself.
			fragmentView = inflater.Inflate (Resource.Layout.CategoryFragment, container, false);
			InitGui ();

            GuessBinaryAndroidApp.Helper.AnalyticsHelper.GetInstance(Activity.ApplicationContext).SendScreenView(GetString(Resource.String.ga_fragment_category));
            
			return fragmentView;
		}
		/// <summary>
		/// Applies fonts, sets up the introduction TextSwitcher and wires the click and key
		/// handlers. The cast of CurrentView to TextView at the end relies on initTextSwitcher
		/// having already filled the switcher with text views.
		/// </summary>
		private void InitGui()
		{
            FontManager.applyFontWhite (fragmentView.FindViewById<TextView> (Resource.Id.TitleText));
            FontManager.applyFontBlue (fragmentView.FindViewById<TextView> (Resource.Id.Subtitle));
            FontManager.applyFont (fragmentView.FindViewById<TextView> (Resource.Id.FirstCategoryText));
            FontManager.applyFont (fragmentView.FindViewById<TextView> (Resource.Id.SecondCategoryText));
            FontManager.applyFont (fragmentView.FindViewById<TextView> (Resource.Id.ThirdCategoryText));
            TextSwitchHelper.getInstance().initTextSwitcher (Activity, fragmentView.FindViewById<TextSwitcher> (Resource.Id.FirstCategoryIntroductionText), Resources.GetDimension (Resource.Dimension.SmallBodyFontSize), GravityFlags.Center, Resource.Animation.pump_top_in_slow, Resource.Animation.pump_bottom_out_slow, false);
            TextSwitchHelper.getInstance().applyBlueFontColor (fragmentView.FindViewById<TextSwitcher> (Resource.Id.FirstCategoryIntroductionText));
            FontManager.applyFontBlue (fragmentView.FindViewById<TextView> (Resource.Id.SecondCategoryAdvice));
            FontManager.applyFontBlue (fragmentView.FindViewById<TextView> (Resource.Id.ThirdCategoryAdvice));
            FontManager.applyFont (fragmentView.FindViewById<EditText> (Resource.Id.FirstCategoryEmailInput));
            FontManager.applyFont (fragmentView.FindViewById<TextView> (Resource.Id.FirstCategoryEmailSubmit));

			fragmentView.FindViewById<LinearLayout> (Resource.Id.FirstCategoryLayout).Click += OnIntroductionClicked;
			fragmentView.FindViewById<LinearLayout> (Resource.Id.SecondCategoryLayout).Click += OnTutorialClicked;
			fragmentView.FindViewById<LinearLayout> (Resource.Id.ThirdCategoryLayout).Click += OnSetupClicked;
			fragmentView.FindViewById<TextView> (Resource.Id.FirstCategoryEmailSubmit).Click += OnEmailSubmitClicked;
            // Attached once per view, so one Enter press submits once however often the field is opened.
            fragmentView.FindViewById<EditText> (Resource.Id.FirstCategoryEmailInput).KeyPress += (object mySender, View.KeyEventArgs myArgs) =>
            {
                // Only the Up action counts, so the Down and Up events of one Enter press lead to
                // a single submit.
                if (myArgs.Event.Action.Equals(KeyEventActions.Up) && myArgs.KeyCode.Equals(Keycode.Enter))
                {
                    OnEmailSubmitClicked(mySender, myArgs);

                }
            };

            ((TextView)fragmentView.FindViewById<TextSwitcher>(Resource.Id.FirstCategoryIntroductionText).CurrentView).Text = Resources.GetString(Resource.String.categories_check_introduction);
		}
		/// <summary>
		/// Decides by the panel's current visibility. When it is Gone, the panel opens, the prompt
		/// text changes, the input gets focus and the keyboard is shown. Otherwise the panel
		/// closes, the plain introduction text returns and the keyboard is hidden.
		/// </summary>
		private void OnIntroductionClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();
            if(fragmentView.FindViewById<LinearLayout>(Resource.Id.FirstCategoryEmailInputLayout).Visibility == ViewStates.Gone)
            {
                if (!introductionEventSent)
                {
                  
                    GuessBinaryAndroidApp.Helper.AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackCategoryEvent("Introduction");
                }
                introductionEventSent = true;
                fragmentView.FindViewById<LinearLayout>(Resource.Id.FirstCategoryEmailInputLayout).Visibility = ViewStates.Visible;
                UpdateIntroductionText(Resources.GetString(Resource.String.categories_check_introduction_send_button));
				EditText emailInput = fragmentView.FindViewById<EditText> (Resource.Id.FirstCategoryEmailInput);
				// Focus flags are set before RequestFocus so that the request can succeed.
				emailInput.Focusable = true;
				emailInput.FocusableInTouchMode = true;
				emailInput.RequestFocus();
                ShowKeyboard();
            }
            else
            {
                fragmentView.FindViewById<LinearLayout>(Resource.Id.FirstCategoryEmailInputLayout).Visibility = ViewStates.Gone;
                UpdateIntroductionText(Resources.GetString(Resource.String.categories_check_introduction));
                RemoveKeyboard();
            }
        }

		/// <summary>
		/// Differs from OnSetupClicked only in the analytics label and in passing tutorial: true.
		/// The preference flag is written before Dismiss so it is stored whichever way navigation
		/// goes. The cast requires the host activity to be SplashActivity.
		/// </summary>
		private void OnTutorialClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            GuessBinaryAndroidApp.Helper.AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackCategoryEvent("Tutorial");
			DisableAutoCategoryDialog (Activity);
            Dismiss();
			((SplashActivity.SplashActivity)Activity).ProceedToNextActivity (tutorial: true);
        }

		/// <summary>
		/// Same sequence as OnTutorialClicked, but the next activity is told tutorial: false.
		/// </summary>
		private void OnSetupClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            GuessBinaryAndroidApp.Helper.AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackCategoryEvent("Setup");
			DisableAutoCategoryDialog (Activity);
            Dismiss();
			((SplashActivity.SplashActivity)Activity).ProceedToNextActivity (tutorial: false);
        }

        /// <summary>
        /// Uses Android's Patterns.EmailAddress. On a match, the event is tracked, the request is
        /// started and the keyboard is hidden straight away, while the request continues on its own
        /// thread. Otherwise only the error text is shown; the panel stays open and no request is
        /// made.
        /// </summary>
        private void OnEmailSubmitClicked(object sender, EventArgs args)
        {
            if (Patterns.EmailAddress.Matcher(fragmentView.FindViewById<EditText>(Resource.Id.FirstCategoryEmailInput).Text).Matches()){
                GuessBinaryAndroidApp.Helper.AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackCategoryEvent("Send Email");
                CallEmailResponseUrl(fragmentView.FindViewById<EditText>(Resource.Id.FirstCategoryEmailInput).Text);
                RemoveKeyboard();
            }
            else
            {
                UpdateIntroductionText(GetString(Resource.String.categories_check_introduction_wrong_email));
            }
        }

        private void ShowKeyboard()
        {
            // Clearing NotFocusable and AltFocusableIm lets the dialog window take the input
            // method.
            Dialog.Window.ClearFlags( WindowManagerFlags.NotFocusable | WindowManagerFlags.AltFocusableIm);
            Dialog.Window.SetSoftInputMode(Android.Views.SoftInput.StateVisible);
            InputMethodManager imm = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            imm.ToggleSoftInput(Android.Views.InputMethods.ShowFlags.Implicit, Android.Views.InputMethods.HideSoftInputFlags.ImplicitOnly);
        }

        /// <summary>
        /// Hides the keyboard using the token of the fragment's window, then repeats the same
        /// immersive calls that OnCreateView makes.
        /// </summary>
        private void RemoveKeyboard()
        {
            InputMethodManager imm = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(fragmentView.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            ImmersiveManager.removeNavigationBar(Dialog, Activity);
            ImmersiveManager.applyImmersiveMode(Activity);
        }

        private void CallEmailResponseUrl(string email)
        {
            string sending = GetString(Resource.String.categories_check_introduction_sending);
            string success = GetString(Resource.String.categories_check_introduction_done);
            string fail = GetString(Resource.String.categories_check_introduction_server_error);

            // A plain thread keeps the blocking HTTP call off the UI thread; nothing keeps a
            // reference to it or waits for it.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(() => {
                
                var httpClient = new DefaultHttpClient();

                var uri = URI.Create(GetString(Resource.String.email_url) + email + "/");
                var httpGet = new HttpGet(uri);

                // Shown before Execute so the user sees the sending state while the call blocks.
                UpdateIntroductionText(sending);
                
                try
                {
                    // Only an OK answer counts as success; another status or an exception shows the
                    // failure text.
                    if (httpClient.Execute(httpGet).StatusLine.StatusCode == 200)
                    {
                        UpdateIntroductionText(success);
                        // On success the email panel is also hidden, which returns the
                        // introduction entry to its closed layout.
                        HandleSuccessfulPdfRequest();
                    }
                    else
                    {
                        UpdateIntroductionText(fail);
                    }
                }
                catch (Exception) {
					UpdateIntroductionText(fail);    
                }
            }));
            t.Start();

        }

		/// <summary>
		/// Can be called from the worker thread, because the actual SetText is posted to the UI
		/// thread.
		/// </summary>
		void UpdateIntroductionText(string text)
        {
			// Activity is null if the fragment has been detached before the request returns; the
			// text is then dropped.
			this.Activity?.RunOnUiThread (() => {
				fragmentView.FindViewById<TextSwitcher> (Resource.Id.FirstCategoryIntroductionText).SetText (text);
			});
        }

		/// <summary>
		/// Uses the same null-Activity guard as UpdateIntroductionText before hiding the panel on
		/// the UI thread.
		/// </summary>
		void HandleSuccessfulPdfRequest()
		{
            this.Activity?.RunOnUiThread (() => {
			    fragmentView.FindViewById<LinearLayout> (Resource.Id.FirstCategoryEmailInputLayout).Visibility = ViewStates.Gone;
            });
		}
    }
}
