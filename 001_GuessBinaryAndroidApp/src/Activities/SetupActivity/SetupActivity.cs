/*
 * Runs the portrait setup screen and passes events between the fragments it hosts, finding each by
 * tag. Setup changes go to the navigation bar and progress fragments, sign-in results to the
 * navigation bar, sync and purchase completion to the mode fragment, and activity results to the
 * purchase fragment. OnCreate sets the layout before anything that looks up views, then may show
 * the discount and rate-us dialogs. It also enables a test entry point on listed devices. Overlay
 * dialogs switch click interception on the main layout on and off.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.
Activities.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinarySharedLib.Model;
using Android.Animation;

namespace GuessBinaryAndroidApp.Activities.SetupActivity
{
	[Activity (Theme = "@style/fullscreen", ScreenOrientation=ScreenOrientation.Portrait)]			
	public class SetupActivity : BaseActivity
	{
		/// <summary>
		/// These two tags are public so that code outside this class can use them; the other two
		/// are used only here.
		/// </summary>
		public const string PURCHASE_FRAGMENT = "purchaseFragment";
		public const string PROGRESS_FRAGMENT = "progressFragment";
		const string NAVIGATION_BAR_FRAGMENT = "navigationBar";
		const string MODE_FRAGMENT = "modeFragment";

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			this.SetContentView (Resource.Layout.activity_setup);

			// The jump animation targets the start button, so this must run after SetContentView.
			HandleInputParameters ();

			// Each dialog is shown on every create for which its fragment's ShouldShowDialog
			// returns true.
			HandleDiscountDialog ();
			HandleRateUsDialog ();
			HandleTestActivity ();

			AnalyticsHelper.GetInstance (ApplicationContext).SendScreenView(GetString(Resource.String.SetupActivity));
		}

		private void HandleInputParameters()
		{
			if (Intent.GetBooleanExtra ("firstStart", false)) {
				var buttonJump = (AnimatorSet)AnimatorInflater.LoadAnimator (this, Resource.Animator.short_jump_animation);
				buttonJump.SetTarget(FindViewById<Button>(Resource.Id.ActivitySetup_CommandStart));
				buttonJump.Start ();
			}
		}

		void HandleRateUsDialog()
		{
			// The rate-us dialog is considered only when the launching intent marks the start as
			// coming from the play screen.
			bool isFromPlayScreen = Intent.GetBooleanExtra("fromPlayScreen", false);
			if (isFromPlayScreen && RateUsFragment.ShouldShowDialog()) {
				var dlgRateUs = RateUsFragment.newInstance();
				dlgRateUs.Show(FragmentManager, "RateUs");
			}
		}

		void HandleDiscountDialog()
		{
			if (DiscountFragment.ShouldShowDialog ()) {
				DiscountFragment dlgDiscount = DiscountFragment.NewInstance();
				dlgDiscount.Show (FragmentManager, "DiscountDialog");
			}
		}

		void HandleTestActivity()
		{
			// The test view gets a click handler only when this device's Android ID appears in the
			// TestActivityDevelopers string array.
			String deviceID = Settings.Secure.GetString(this.ContentResolver, Settings.Secure.AndroidId);
			if (this.Resources.GetStringArray (Resource.Array.TestActivityDevelopers).Contains (deviceID)) {
				FindViewById<View> (Resource.Id.viewTestStart).Click += OnTestActivityClicked;
			}
		}

		void OnTestActivityClicked (object sender, EventArgs args)
		{
			// KeepPlaying is set before leaving this screen, as OnBackPressed also does.
			SoundManager.GetInstance().KeepPlaying = true;
			Intent intent = new Intent (this, typeof(TestActivity));
			this.StartActivity (intent);
			OverridePendingTransition (Resource.Animator.slide_in_right, Resource.Animator.slide_out_left);
		}

		public void OnSetupChanged(GuessValueSetup setup)
		{
			// Unlike OnStop and OnActivityResult, these relay methods look up the tagged fragments
			// without a null check, so they expect the fragments to be attached.
			var navigationBar = FragmentManager.FindFragmentByTag<NavigationBarFragment>(NAVIGATION_BAR_FRAGMENT);
			navigationBar.UpdateSetup(setup);

			var progressFragment = FragmentManager.FindFragmentByTag<ProgressFragment>(PROGRESS_FRAGMENT);
			progressFragment.UpdateSetup (ProgressFragment.ProgressAnimationStyle.ANIMATE_FROM_LAST_VALUE, setup);
		}

		public override void  OnSignInSucceeded(bool success)
		{
			var navigationBar = FragmentManager.FindFragmentByTag<NavigationBarFragment>(NAVIGATION_BAR_FRAGMENT);
			navigationBar.OnSignInSucceeded (success);
		}

		public override void OnSyncFinished(object sender, EventArgs args)
		{
			var modeFragment = FragmentManager.FindFragmentByTag<ModeFragment>(MODE_FRAGMENT);
			modeFragment.OnSyncFinished();
		}

		public void OnPurchaseSucceeded()
		{
			var modeFragment = FragmentManager.FindFragmentByTag<ModeFragment>(MODE_FRAGMENT);
			modeFragment.ConfigureModeStati();
		}

		public void OnOverlayDialogActivated()
		{
			InterceptLinearLayout layout = FindViewById<InterceptLinearLayout>(Resource.Id.mainLayout);
			// While an overlay dialog is up, the main layout intercepts clicks;
			// OnOverlayDialogDismissed turns this off again.
			layout.InterceptClicks = true;
		}

		public void OnOverlayDialogDismissed()
		{
			InterceptLinearLayout layout = FindViewById<InterceptLinearLayout>(Resource.Id.mainLayout);
			layout.InterceptClicks = false;
		}
			
		public override void OnBackPressed ()
		{
			// If the launching intent sets overrideBackstack, the back press is ignored entirely.
			if (!Intent.GetBooleanExtra ("overrideBackstack", false)) {
				SoundManager.GetInstance ().KeepPlaying = true;
				base.OnBackPressed ();
			}
		}

		protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			// The result is passed on only when a purchase fragment is attached under its tag.
			var purchaseFragment = FragmentManager.FindFragmentByTag<PurchaseFragment>(PURCHASE_FRAGMENT);
			if (purchaseFragment != null) {
				purchaseFragment.PurchaseActivityResult (requestCode, resultCode, data);
			}
		}

		protected override void OnStop ()
		{
			base.OnStop ();

			// The navigation bar is reset on stop if it is present.
			var navigationBar = FragmentManager.FindFragmentByTag<NavigationBarFragment>(NAVIGATION_BAR_FRAGMENT);
			if (navigationBar != null) {
				navigationBar.ResetNavigationBar ();
			}
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
		}
	}
}
