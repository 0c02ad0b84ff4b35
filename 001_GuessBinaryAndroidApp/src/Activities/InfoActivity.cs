/*
 * Shows one of several information pages, chosen by an intent extra, with a headline switcher and
 * a scrollable HTML text switcher. InitGui wires the visible page buttons, picks the starting
 * button and its indicator link, styles both switchers, then activates the starting page.
 * infoButtonActivated swaps the highlighted button and link drawables, loads the page text and
 * sets the headline from the button's content description. Taps on the visible buttons and
 * horizontal flings on the scroll view both lead to it, and flings step along the order of
 * activeButtons.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;


using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper;


namespace GuessBinaryAndroidApp.Activities
{
    /// <summary>
    /// Runs fullscreen and locked to portrait.
    /// </summary>
    [Activity(Theme="@style/fullscreen", ScreenOrientation=(ScreenOrientation.Portrait))]
	public class InfoActivity : BaseActivity
    {
        public enum InfoType
        {
            CREDITS,
            INTERACT,
            LEARN,
            PRIVACY,
            SUPPORT,
            UPSELLING
        }

        /// <summary>
        /// Intent extra key; its value is an InfoType cast to int.
        /// </summary>
        public const string INFO_TYPE = "infoType";

        private TextSwitcher headLine;
        private TextSwitcher infoText;

        private ImageButton creditsButton;
        private ImageButton interactButton;
        private ImageButton learnButton;
        private ImageButton privacyButton;
        private ImageButton supportButton;
        private ImageButton upsellingButton;

        /// <summary>
        /// The order here sets fling navigation: interact, learn, privacy, credits. Support and
        /// upselling are not in it, so they get no click handler and cannot be reached by a fling.
        /// </summary>
        private ImageButton[] activeButtons;

        /// <summary>
        /// This button and link are the pair currently highlighted; infoButtonActivated reverses
        /// both before highlighting the new pair.
        /// </summary>
        private ImageButton currentlyActiveButton;
        private ImageView currentlyActiveLink;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView (Resource.Layout.views_informations);
           
            // Without the extra the page is CREDITS.
            InitGui((InfoType)this.Intent.GetIntExtra(INFO_TYPE, (int)InfoType.CREDITS));

            AnalyticsHelper.GetInstance(this.ApplicationContext).SendScreenView(this.GetString(Resource.String.infos));
        }

        private void InitGui(InfoType infoType)
        {
            FindViewById<ImageButton>(Resource.Id.backButton).Click += (object sender, EventArgs args) =>
            {
                OnBackPressed();
            };
            creditsButton = FindViewById<ImageButton>(Resource.Id.button_credits);
            interactButton = FindViewById<ImageButton>(Resource.Id.button_interact);
            learnButton = FindViewById<ImageButton>(Resource.Id.button_learn);
            privacyButton = FindViewById<ImageButton>(Resource.Id.button_privacy);
            supportButton = FindViewById<ImageButton>(Resource.Id.button_support);
            upsellingButton = FindViewById<ImageButton>(Resource.Id.button_upselling);
            activeButtons = new ImageButton[] { interactButton, learnButton, privacyButton, creditsButton};

            // Hides the support and upselling buttons and their indicator links.
            FindViewById<ImageButton>(Resource.Id.button_support).Visibility = ViewStates.Gone;
            FindViewById<ImageButton>(Resource.Id.button_upselling).Visibility = ViewStates.Gone;

            FindViewById<ImageView>(Resource.Id.imagelink_support).Visibility = ViewStates.Gone;
            FindViewById<ImageView>(Resource.Id.imagelink_upselling).Visibility = ViewStates.Gone;
            
            foreach (ImageButton button in activeButtons)
            {
                button.Click += onInfoButtonClicked;
            }

            headLine = FindViewById<TextSwitcher>(Resource.Id.informationsHeadline);

            // Any value outside the enum, e.g. an extra of 9, falls through default to INTERACT.
            switch (infoType)
            {
                default:
                case InfoType.INTERACT:
                    currentlyActiveButton = interactButton;
                    currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_interact);
                    break;
                case InfoType.LEARN:
                    currentlyActiveButton = learnButton;
                    currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_learn);
                    break;
                case InfoType.PRIVACY:
                    currentlyActiveButton = privacyButton;
                    currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_privacy);
                    break;
                case InfoType.CREDITS:
                    currentlyActiveButton = creditsButton;
                    currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_credits);
                    break;
                case InfoType.SUPPORT:
                    currentlyActiveButton = supportButton;
                    currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_support);
                    break;
                case InfoType.UPSELLING:
                    currentlyActiveButton = upsellingButton;
                    currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_upselling);
                    break;
            }

            // Single-line, centred headline, as opposed to the multi-line, left-aligned info text
            // below.
            TextSwitchHelper.getInstance().initTextSwitcher(this, this.headLine, this.Resources.GetDimension(Resource.Dimension.textsize_title),
                GravityFlags.Center, Resource.Animation.fade_in, Resource.Animation.fade_out, true);
            
            TextSwitchHelper.getInstance().applyWhiteFontColor(headLine);

            this.infoText = FindViewById<TextSwitcher>(Resource.Id.informationsText);
            TextSwitchHelper.getInstance().initTextSwitcher(this, this.infoText, this.Resources.GetDimension(Resource.Dimension.textsize),
                GravityFlags.Left, Resource.Animation.fade_in, Resource.Animation.fade_out, false);

            TextSwitchHelper.getInstance().applyBlueFontColor(infoText);
            TextSwitchHelper.getInstance().applyinfoAboutFunctionality(infoText);

            // The two callbacks drive OnFlingLeft and OnFlingRight.
            FindViewById<ScrollView>(Resource.Id.informationsTextScrollView).SetOnTouchListener(new GestureListener(this.OnFlingLeft, this.OnFlingRight, false));

            // Loads the first page's text and headline through the same path a tap uses.
            this.infoButtonActivated(currentlyActiveButton);
        }

        void onInfoButtonClicked(object sender, EventArgs args)
        {
            GuessBinaryAndroidApp.Helper.SoundManager.GetInstance().PlaySecondClick();
            this.infoButtonActivated((ImageButton)sender);
        }

        /// <summary>
        /// Each transition takes 300 ms. At most one branch below matches, since the buttons are
        /// distinct views, and it sets the link, the link highlight and the page text together.
        /// </summary>
        void infoButtonActivated(ImageButton pressedButton)
        {
            ((TransitionDrawable)this.currentlyActiveButton.Drawable).ReverseTransition(300);
            ((TransitionDrawable)currentlyActiveLink.Drawable).ReverseTransition(300);

            this.currentlyActiveButton = pressedButton;

            ((TransitionDrawable)this.currentlyActiveButton.Drawable).StartTransition(300);
            

            if (this.currentlyActiveButton.Equals(creditsButton))
            {
                this.currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_credits);
                ((TransitionDrawable)currentlyActiveLink.Drawable).StartTransition(300);
                this.infoText.SetText(Html.FromHtml(this.Resources.GetString(Resource.String.credits_info_text)));
            }

            if (this.currentlyActiveButton.Equals(interactButton))
            {
                this.currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_interact);
                ((TransitionDrawable)currentlyActiveLink.Drawable).StartTransition(300);
                this.infoText.SetText(Html.FromHtml(this.Resources.GetString(Resource.String.interact_info_text)));
            }

            if (this.currentlyActiveButton.Equals(learnButton))
            {
                this.currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_learn);
                ((TransitionDrawable)currentlyActiveLink.Drawable).StartTransition(300);
                this.infoText.SetText(Html.FromHtml(this.Resources.GetString(Resource.String.learn_info_text)));
            }

            if (this.currentlyActiveButton.Equals(privacyButton))
            {
                this.currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_privacy);
                ((TransitionDrawable)currentlyActiveLink.Drawable).StartTransition(300);
                this.infoText.SetText(Html.FromHtml(this.Resources.GetString(Resource.String.privacy_info)));
            }

            if (this.currentlyActiveButton.Equals(supportButton))
            {
                this.currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_support);
                ((TransitionDrawable)currentlyActiveLink.Drawable).StartTransition(300);
                this.infoText.SetText(Html.FromHtml(this.Resources.GetString(Resource.String.support_info)));
            }

            if (this.currentlyActiveButton.Equals(upsellingButton))
            {
                this.currentlyActiveLink = FindViewById<ImageView>(Resource.Id.imagelink_upselling);
                ((TransitionDrawable)currentlyActiveLink.Drawable).StartTransition(300);
                this.infoText.SetText(Html.FromHtml(this.Resources.GetString(Resource.String.upselling_info_text)));
            }

            // Each button's content description doubles as the page title.
            this.headLine.SetText(this.currentlyActiveButton.ContentDescription);

            // Scroll to top
            FindViewById<ScrollView>(Resource.Id.informationsTextScrollView).FullScroll(FocusSearchDirection.Up);
        }

        /// <summary>
        /// Moves forward through activeButtons. The guard on the last entry keeps i + 1 in range:
        /// from privacy (index 2) it goes to credits (3), and at credits nothing happens.
        /// </summary>
        void OnFlingLeft(object sender, EventArgs args)
        {
            if (this.currentlyActiveButton != this.activeButtons[this.activeButtons.Length - 1])
            {
                for (int i = 0; i < this.activeButtons.Length; i++)
                {
                    if (this.activeButtons[i].Equals(currentlyActiveButton))
                    {
                        this.infoButtonActivated(activeButtons[i + 1]);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors OnFlingLeft and moves backward. The guard on the first entry keeps i - 1 at zero
        /// or above.
        /// </summary>
        void OnFlingRight(object sender, EventArgs args)
        {
            if (this.currentlyActiveButton != this.activeButtons[0])
            {
                for (int i = 0; i < this.activeButtons.Length; i++)
                {
                    if (this.activeButtons[i].Equals(currentlyActiveButton))
                    {
                        this.infoButtonActivated(activeButtons[i - 1]);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// KeepPlaying makes the sound manager skip one OnPause release and one OnResume rebuild,
        /// so audio keeps running across the return. The fade transition is set after the base call
        /// finishes the activity.
        /// </summary>
        public override void OnBackPressed()
        {
            GuessBinaryAndroidApp.Helper.SoundManager.GetInstance().PlayMainClick();
            GuessBinaryAndroidApp.Helper.SoundManager.GetInstance().KeepPlaying = true;
            base.OnBackPressed();
            this.OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
        }

        public override void OnSignInSucceeded(bool success)
        {
            
        }
    }
}
