/*
 * Dialog fragment that offers a discount. A static check uses the current local time to decide
 * whether the dialog should appear. The dialog itself is a title-less, transparent, immersive
 * window with a yes button and a no button. Yes dismisses it and opens the purchase dialog, while
 * no only dismisses it.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryPCL.Model;
using System;

namespace GuessBinaryAndroidApp.Activities.SetupActivity
{
    public class DiscountFragment : DialogFragment
    {
        View FragmentView;

        /// <summary>
        /// True unless TimingsHelper reports DiscountDialogType.None for the local time right now.
        /// </summary>
        public static bool ShouldShowDialog()
        {
            var now = DateTime.Now;
            return TimingsHelper.ShouldShowDiscountDialog(now) != TimingsHelper.DiscountDialogType.None;
        }

        public static DiscountFragment NewInstance()
        {
            return new DiscountFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Window features must be requested before the dialog's content is set, so this comes
            // before the layout is inflated.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // A transparent window background lets only the layout's own drawing show.
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            ImmersiveManager.removeNavigationBar(Dialog, this.Activity);
            ImmersiveManager.applyImmersiveMode(Activity);
            FragmentView = inflater.Inflate(Resource.Layout.DiscountFragment, container, false);

            InitGui();
            AddClickHandlers();

            return FragmentView;
        }

        private void InitGui()
        {
            FontManager.applyFontWhite(FragmentView.FindViewById<TextView>(Resource.Id.discountTitle));

            FontManager.applyFontBlue(FragmentView.FindViewById<TextView>(Resource.Id.discountContent));
            
            FontManager.applyFont(FragmentView.FindViewById<TextView>(Resource.Id.discountSubtitle));
            // Sets the subtitle from its string resource through applySeparateColoredText, after
            // the base font has been applied.
            FontManager.applySeparateColoredText(Activity.Resources.GetString(Resource.String.discountSubtitle), FragmentView.FindViewById<TextView>(Resource.Id.discountSubtitle));

            FontManager.applyFontBold(FragmentView.FindViewById<TextView>(Resource.Id.discountYes));
            FontManager.applyFontBoldBlue(FragmentView.FindViewById<TextView>(Resource.Id.discountNo));
        }

        private void AddClickHandlers()
        {

            FragmentView.FindViewById<TextView>(Resource.Id.discountYes).Click += (object sender, System.EventArgs args) =>
            {
                SoundManager.GetInstance().PlayMainClick();
                // Dismisses first, then shows the purchase dialog through the same FragmentManager
                // under the tag "purchaseFragment".
                Dismiss();
                var purchaseFrag = PurchaseFragment.newInstance(true);
                purchaseFrag.Show(FragmentManager, "purchaseFragment");
            };

            FragmentView.FindViewById<TextView>(Resource.Id.discountNo).Click += (object sender, System.EventArgs args) =>
            {
                SoundManager.GetInstance().PlayMainClick();
                Dismiss();
            };
        }
    }
}
