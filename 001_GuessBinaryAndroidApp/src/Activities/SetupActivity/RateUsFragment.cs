using Android.Content;
using Android.OS;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;
using Android.Views.InputMethods;
using Android.Net;
using Android.Runtime;
using Java.Interop;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryPCL.Model;
using DialogFragment = Android.App.DialogFragment;
using System;
using Android.Views;
using Android.Graphics.Drawables;

using GuessBinaryAndroidApp;
using Activity = Android.App.Activity;

namespace GuessBinaryAndroidApp.Activities.SetupActivity
{
    public class RateUsFragment : DialogFragment
    {
        private Android.Views.View fragmentView;
        private EditText feedbackEditText;

        public static bool ShouldShowDialog()
        {
            // TimingsHelper makes the decision, given the current local time.
            return TimingsHelper.ShouldShowRateUsDialog(DateTime.Now);
        }

        /// <summary>
        /// Use this factory method to create a new instance of
        /// this fragment.
        /// </summary>
        /// <returns>A new instance of fragment RateUsFragment.</returns>
        public static RateUsFragment newInstance()
        {
            // No arguments are needed, so nothing is put into a Bundle.
            return new RateUsFragment();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            //Remove title
            Dialog.Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);

            //Make background transparent
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            ImmersiveManager.removeNavigationBar(Dialog, Activity);
            ImmersiveManager.applyImmersiveMode(Activity);

            fragmentView = inflater.Inflate(Resource.Layout.rateus, container, false);

            // Exact type match: only a host whose runtime type is SetupActivity itself is
            // notified, here and in OnDismiss.
            if (Activity.GetType().Equals(typeof(SetupActivity)))
            {
                ((SetupActivity)Activity).OnOverlayDialogActivated();
            }
            InitGui();
            
            return fragmentView;
        }

        private void InitGui()
        {
            FontManager.applyFontWhite(fragmentView.FindViewById<TextView>(Resource.Id.rateusTitle));
            FontManager.applyFontBlue(fragmentView.FindViewById<TextView>(Resource.Id.rateusMessage));
            FontManager.applyFontBlue(fragmentView.FindViewById<TextView>(Resource.Id.rateUsMailMessage));

            FontManager.applyFontBold(fragmentView.FindViewById<Button>(Resource.Id.rateusLikeIt));
            FontManager.applyFontBoldBlue(fragmentView.FindViewById<Button>(Resource.Id.rateusWell));
            FontManager.applyFontBlue(fragmentView.FindViewById<Button>(Resource.Id.rateusNever));
            FontManager.applyFont(fragmentView.FindViewById<Button>(Resource.Id.rateusLater));
            FontManager.applyFontBold(fragmentView.FindViewById<Button>(Resource.Id.rateusSubmit));
            FontManager.applyFont(fragmentView.FindViewById<EditText>(Resource.Id.rateUsFeedback));

            fragmentView.FindViewById<Button>(Resource.Id.rateusLikeIt).Click += OnLikeItClicked;
            fragmentView.FindViewById<Button>(Resource.Id.rateusWell).Click += OnWellClicked;
            fragmentView.FindViewById<Button>(Resource.Id.rateusLater).Click += OnLaterClicked;
            fragmentView.FindViewById<Button>(Resource.Id.rateusNever).Click += OnNeverClicked;
            fragmentView.FindViewById<Button>(Resource.Id.rateusSubmit).Click += OnSubmitClicked;
            // The field is cached for OpenEmail, which reads its text when Submit is pressed.
            feedbackEditText = fragmentView.FindViewById<EditText>(Resource.Id.rateUsFeedback);
        }

        private void OnLikeItClicked(object sender, System.EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackRateUsEvent("RateUs - I like it");
            // The preferences are written before the store is opened, so they are saved even if
            // both launch attempts in OpenMarket throw.
            delayNextRateUsDialogForever();
            OpenMarket();
            Dismiss();
        }

        private void OnWellClicked(object sender, System.EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();
            AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackRateUsEvent("RateUs - Well...");
            // Hiding the main and confirm panels and showing the mail container turns this dialog
            // into the feedback form without opening a new one.
            fragmentView.FindViewById<LinearLayout>(Resource.Id.rateUsConfirmSubComponent).Visibility = Android.Views.ViewStates.Gone;
            fragmentView.FindViewById<LinearLayout>(Resource.Id.rateUsMailAddressContainer).Visibility = Android.Views.ViewStates.Visible;
            fragmentView.FindViewById<LinearLayout>(Resource.Id.rateUsMainComponent).Visibility = Android.Views.ViewStates.Gone;
            EditText textView = fragmentView.FindViewById<EditText>(Resource.Id.rateUsFeedback);
            // The field is made focusable and focused first, so the keyboard requested below has a
            // target.
            textView.Focusable = true;
            textView.FocusableInTouchMode = true;
            textView.RequestFocus();

            // Make dialog accept soft input event to be able to show keyboard
            Dialog.Window.ClearFlags(Android.Views.WindowManagerFlags.NotFocusable | Android.Views.WindowManagerFlags.AltFocusableIm);
            // Both the window's soft-input mode and the InputMethodManager toggle are used to
            // bring up the keyboard for the focused field.
            Dialog.Window.SetSoftInputMode(Android.Views.SoftInput.StateVisible);
            InputMethodManager imm = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            imm.ToggleSoftInput(ShowFlags.Implicit, HideSoftInputFlags.ImplicitOnly);
        }

        private void OnSubmitClicked(object sender, System.EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackRateUsEvent("RateUs - Submit");
            delayNextRateUsDialogForever();
            // OpenEmail reads the feedback text before Dismiss closes the dialog.
            OpenEmail();
            Dismiss();
        }

        private void OnNeverClicked(object sender, System.EventArgs args)
        {
            SoundManager.GetInstance().PlayMainClick();
            AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackRateUsEvent("RateUs - Never");
            delayNextRateUsDialogForever();
            Dismiss();
        }

        private void OnLaterClicked(object sender, System.EventArgs args)
        {
           SoundManager.GetInstance().PlayMainClick();
            AnalyticsHelper.GetInstance(Activity.ApplicationContext).TrackRateUsEvent("RateUs - Later");
            // Later leaves rateUsDate and rateUsInterval untouched, unlike the other buttons that
            // close the dialog.
            Dismiss();
        }

        private void delayNextRateUsDialogForever()
        {
           // Stores DateTime.Now.Ticks under rateUsDate and a fixed value under rateUsInterval;
           // these are the only preference writes in this dialog.
           PreferenceHelper.Prefs.SetLong("rateUsDate", System.DateTime.Now.Ticks);
           PreferenceHelper.Prefs.SetLong("rateUsInterval", 5000L);
        }

        private void OpenMarket()
        {
            // The toast is shown before the launch, so it is still visible while the store opens.
            Toast.MakeText(Activity, Resource.String.rateus_openmarkettoast, ToastLength.Long).Show();
            string packageName = Activity.PackageName;
            try
            {
                // If no app handles the market scheme, StartActivity throws and the same details
                // page is opened by its https address instead; an exception from that second
                // attempt is not caught.
                Activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + packageName)));
            }
            catch (System.Exception e)
            {
                Activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + packageName)));
            }
        }

        private void OpenEmail()
        {
            // feedbackEditText is set in InitGui, so this check only skips the mail when the view
            // was never created.
            if (feedbackEditText != null)
            {
                // ActionSendto with a mailto URI offers only email apps; the address and subject
                // come from string resources, and the body is whatever the user typed, which may
                // be empty.
                Intent intent = new Intent(Intent.ActionSendto, Android.Net.Uri.FromParts("mailto", Activity.Resources.GetString(Resource.String.rateus_developeremail), null));
                intent.PutExtra(Intent.ExtraSubject, Activity.Resources.GetString(Resource.String.rateus_feedbackemailSubject));
                intent.PutExtra(Intent.ExtraText, feedbackEditText.Text);
                StartActivity(Intent.CreateChooser(intent, "Email..."));
            }
        }

        public override void OnDismiss(Android.Content.IDialogInterface dialog)
        {
            // Activity is null-checked here because the dialog can be dismissed after the fragment
            // has detached.
            if ((Activity!=null) && (Activity.GetType().Equals(typeof(SetupActivity))))
            {
                ((SetupActivity)Activity).OnOverlayDialogDismissed();
            }

            base.OnDismiss(dialog);
        }
    }
}
