/*
 * Shows a "remove ads" prompt inside a host activity and reports every outcome back through the
 * host's IOnFragmentCommandListener. OnCreateView caches the host, inflates the layout and creates
 * the Handler, then wires the no button, the clickable text block and the headline. Tapping the
 * text block or the headline launches the purchase command and then notifies the host, while
 * tapping no only notifies it. StartTimer needs OnCreateView to have run first; from the second
 * time the prompt is ever shown, it counts down on the no button once a second, and OnStop cancels
 * any pending tick.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using GuessBinaryAndroidApp.Activities.GuessActivity.Interfaces;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.Helper;
using GuessBinaryAndroidApp.Cmds;
using GuessBinaryAndroidApp.Activities.PurchaseActivity;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    public class AdRemovalFragment : Fragment
    {
        View _fragmentView;
        IOnFragmentCommandListener _hostActivity;
        /// <summary>
        /// Countdown value shown on the no button. OnStop does not reset it, so a restarted timer
        /// continues from the remaining count.
        /// </summary>
        private int _counter = 4;

        Handler _handler;

        Button _noButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The cast throws if the host activity does not implement IOnFragmentCommandListener;
            // all three callbacks below report through this reference.
            _hostActivity = (IOnFragmentCommandListener)Activity;
            _fragmentView = inflater.Inflate(Resource.Layout.AdRemovalFragment, container, false);
            _handler = new Handler();

            LoadNoButton();
            LoadAdRemovalText();
            LoadAdRemovalHeadline();

            AnalyticsHelper.Instance.SendScreenView(Activity.GetString(Resource.String.remove_ads));
            return _fragmentView;
        }

        public override void OnStop()
        {
            base.OnStop();

            if (_handler != null)
            {
                // Passing null removes every pending callback and message, so a queued StartTimer
                // tick cannot fire after the fragment stops.
                _handler.RemoveCallbacksAndMessages(null);
            }
        }

        void LoadNoButton()
        {
            _noButton = _fragmentView.FindViewById<Button>(Resource.Id.noButton);
            _noButton.Click += OnNoCLicked;
            FontManager.applyFontBold(_noButton);
        }

        void LoadAdRemovalText()
        {
            var adRemovalContent = _fragmentView.FindViewById<LinearLayout>(Resource.Id.adRemovalTextContainer);
            Activity.LayoutInflater.Inflate(Resource.Layout.AdRemovalText, adRemovalContent);
            var rootLayout = _fragmentView.FindViewById<LinearLayout>(Resource.Id.adRemovalTextRootContainer);
            TextView adRemoveText = new TextView(Activity) { Gravity = GravityFlags.Center };

            FontManager.applyFont(adRemoveText);
            adRemoveText.SetTextSize(Android.Util.ComplexUnitType.Px, Activity.Resources.GetDimension(Resource.Dimension.command_menu_font_size));
            FontManager.applySeparateColoredText(Activity.Resources.GetString(Resource.String.remove_ads_referal_text), adRemoveText);

            // The whole text container is the tap target, not just the added TextView, and it
            // shares its handler with the headline.
            rootLayout.Click += OnRemoveAdsClicked;

            rootLayout.AddView(adRemoveText);
        }

        void LoadAdRemovalHeadline()
        {
            var headlineText = _fragmentView.FindViewById<TextView>(Resource.Id.adRemovalHeadline);
            FontManager.applyFontBoldWhite(headlineText);
            headlineText.Click += OnRemoveAdsClicked;
        }

        #region Callbacks

        void OnNoCLicked(object sender, EventArgs args)
        {
            AnalyticsHelper.Instance.TrackRateUsEvent("REMOVE_ADS - No clicked");
            _hostActivity.onResultRequested(sender, args);
        }

        void OnRemoveAdsClicked(object sender, EventArgs args)
        {
            AnalyticsHelper.Instance.TrackRateUsEvent("REMOVE_ADS - Show clicked");
            var cmd = new CmdPurchase(Activity, PurchaseFragment.ShouldShowDiscount());
            cmd.Execute();
            _hostActivity.onResultRequested(sender, args);
        }

        void OnTimerExpired()
        {
            AnalyticsHelper.Instance.TrackRateUsEvent("REMOVE_ADS - Timer expired");
            _hostActivity.onResultRequested(this, new EventArgs());
        }

        public void StartTimer()
        {
            // The flag persists in preferences. On the very first call it is false, so the call
            // only stores true and no countdown starts or expires.
            bool dialogIsAlreadyShownOnce = PreferenceHelper.Prefs.GetBool("adRemovalDialogShown", false);
            if (!dialogIsAlreadyShownOnce)
            {
                PreferenceHelper.Prefs.SetBool("adRemovalDialogShown", true);
            }
            else
            {
                // Trace with the initial 4: the calls show "(4)", "(3)", "(2)", "(1)" and "(0)",
                // decrementing each time, and the sixth call, about five seconds after the first,
                // finds -1 and expires.
                if (_counter < 0)
                {
                    OnTimerExpired();
                    return;
                }

                _noButton.Text = GetString(Resource.String.button_no) + " (" + _counter.ToString() + ")";
                // Reposting itself makes this method the tick; the decrement follows the label
                // update, so the label shows the value before it drops.
                _handler.PostDelayed(StartTimer, 1000);
                _counter--;
            }
        }

        #endregion
    }
}
