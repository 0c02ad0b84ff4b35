/*
 * A debug screen that edits test switches kept in Prefs and offers static readers for them, so
 * other screens can ask whether freeplay, easy achievements, always-succeed or a forced value is
 * active. On open, InitGui wires buttons that open the rate, category and discount dialogs and
 * clear or consume in-app purchases, then mirrors the stored switches into the check boxes. Finish
 * either wipes all test data or writes the boxes back, optionally adding score and storing the
 * forced value. In both cases it leaves through CmdSetup, while a parse error keeps the user on
 * this screen.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Content;
using GuessBinaryAndroidApp.Activities.Helper;
using static GuessBinaryPCL.Model.PreferenceHelper;
using GuessBinarySharedLib;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryAndroidApp.Activities.SetupActivity;
using GuessBinaryAndroidApp.Cmds;

namespace GuessBinaryAndroidApp.Activities
{
    [Activity(Theme = "@style/fullscreen", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TestActivity : BaseActivity
    {
        private InAppBillingHelper inAppBillingHelper;

        public static bool IsFreeplayActive()
        {
            return Prefs.GetBool("test_freeplay", false);
        }

        public static bool IsEasyAchievementActive()
        {
            return Prefs.GetBool("test_easyAchievement", false);
        }

        /// <summary>
        /// Returns null rather than a number when the key is absent, so a stored forced value of 0
        /// can be told apart from no forced value at all.
        /// </summary>
        public static int? GetForcedValue()
        {
            if (Prefs.Contains("test_forceValue"))
            {
                return Prefs.GetInt("test_forceValue", 0);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The key spelling test_alwaysSucced is shared by this reader, InitGui, OnFinishClicked
        /// and ClearTestData, so all four must change together.
        /// </summary>
        public static bool isAlwaysSucceedActive()
        {
            return Prefs.GetBool("test_alwaysSucced", false);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Test);
            InitGui();
        }

        private void InitGui()
        {
            FontManager.applyFont(FindViewById<CheckBox>(Resource.Id.CbResetAll));
            FontManager.applyFont(FindViewById<CheckBox>(Resource.Id.CbEasyAchievement));
            FontManager.applyFont(FindViewById<CheckBox>(Resource.Id.CbAlwaysSucceed));
            FontManager.applyFont(FindViewById<CheckBox>(Resource.Id.CbForceValue));
            FontManager.applyFont(FindViewById<CheckBox>(Resource.Id.CbFreeplay));
            FontManager.applyFont(FindViewById<CheckBox>(Resource.Id.CbIncreaseScore));
            FontManager.applyFont(FindViewById<Button>(Resource.Id.btFinish));
            FontManager.applyFont(FindViewById<Button>(Resource.Id.tvRateUs));
            FontManager.applyFont(FindViewById<Button>(Resource.Id.tvCategory));
            FontManager.applyFont(FindViewById<Button>(Resource.Id.tvDiscount));
            FontManager.applyFont(FindViewById<Button>(Resource.Id.btClear));
            FontManager.applyFont(FindViewById<Button>(Resource.Id.btConsume));
            // Each click stores a fresh billing helper in the field so OnDestroy can dispose it.
            // Purchase consumption is requested before Connect is called.
            FindViewById<Button>(Resource.Id.btConsume).Click += delegate
            {
                inAppBillingHelper = new InAppBillingHelper(this);
                inAppBillingHelper.ConsumePurchasesOnConnect();
                inAppBillingHelper.Connect(false, false);
            };
            FindViewById<Button>(Resource.Id.btClear).Click += delegate
            {
                InAppBillingHelper.ClearPurchasesData();
            };
            FindViewById<Button>(Resource.Id.tvRateUs).Click += delegate (object sender, EventArgs args)
           {
               var fragment = RateUsFragment.newInstance();
               fragment.Show(FragmentManager, "RateUs");
           };
            FindViewById<Button>(Resource.Id.tvCategory).Click += delegate (object sender, EventArgs args)
            {
                var fragment = CategoryFragment.newInstance();
                fragment.Show(FragmentManager, "Category");
            };
            FindViewById<Button>(Resource.Id.tvDiscount).Click += delegate (object sender, EventArgs args)
            {
                var fragment = DiscountFragment.NewInstance();
                fragment.Show(FragmentManager, "Discount");
            };
            FindViewById<Button>(Resource.Id.btFinish).Click += OnFinishClicked;

            // The check boxes mirror the same keys the static readers use, so the screen opens
            // showing the switches that are currently in effect.
            FindViewById<CheckBox>(Resource.Id.CbFreeplay).Checked = Prefs.GetBool("test_freeplay", false);
            FindViewById<CheckBox>(Resource.Id.CbEasyAchievement).Checked = Prefs.GetBool("test_easyAchievement", false);
            FindViewById<CheckBox>(Resource.Id.CbForceValue).Checked = Prefs.Contains("test_forceValue");
            FindViewById<CheckBox>(Resource.Id.CbAlwaysSucceed).Checked = Prefs.GetBool("test_alwaysSucced", false);
            if (Prefs.Contains("test_forceValue"))
            {
                // The forced value is shown as uppercase hex, the same base OnFinishClicked parses
                // with. So 31 appears as 1F, and saving without edits writes 31 back.
                FindViewById<EditText>(Resource.Id.etForceValue).Text = Prefs.GetInt("test_forceValue", 0).ToString("X");
            }
        }

        private void OnFinishClicked(object sender, EventArgs args)
        {
            // Reset All wins over every other box: the switches are cleared and nothing else on
            // the screen is saved.
            if (FindViewById<CheckBox>(Resource.Id.CbResetAll).Checked)
            {
                ClearTestData();
                SwitchToSetup();
                return;
            }

            Prefs.SetBool("test_freeplay", FindViewById<CheckBox>(Resource.Id.CbFreeplay).Checked);
            Prefs.SetBool("test_easyAchievement", FindViewById<CheckBox>(Resource.Id.CbEasyAchievement).Checked);
            Prefs.SetBool("test_alwaysSucced", FindViewById<CheckBox>(Resource.Id.CbAlwaysSucceed).Checked);
            if (FindViewById<CheckBox>(Resource.Id.CbIncreaseScore).Checked)
            {
                // Like the forced value below, a bad score leaves the screen open with the flags
                // kept.
                int score;
                if (!int.TryParse(FindViewById<EditText>(Resource.Id.etScore).Text, out score))
                {
                    Toast.MakeText(this, "Unknown Score", ToastLength.Short).Show();
                    return;
                }
                // The parsed score may be any int, including zero or a negative number, and is
                // handed to TestHelper unchanged.
                TestHelper.AddScore(score);
            }
            // The forced value is only written when the box is checked, and removed when it is not.
            if (FindViewById<CheckBox>(Resource.Id.CbForceValue).Checked)
            {
                int value;
                try
                {
                    // Base-16 parse: 1F gives 31, and FFFFFFFF gives -1 because eight hex digits
                    // fill all 32 bits of the int. Nine or more significant digits overflow and,
                    // like non-hex text, end up in the catch.
                    value = Convert.ToInt32(FindViewById<EditText>(Resource.Id.etForceValue).Text, 16);
                }
                catch (Exception)
                {
                    Toast.MakeText(this, "Unknown Force Value", ToastLength.Short).Show();
                    return;
                }
                Prefs.SetInt("test_forceValue", value);
            }
            else
            {
                Prefs.Remove("test_forceValue");
            }
            SwitchToSetup();
        }

        /// <summary>
        /// Clears the same four keys the static readers use, then TestHelper's own test data. No
        /// other Prefs keys are touched here.
        /// </summary>
        private void ClearTestData()
        {
            Prefs.SetBool("test_freeplay", false);
            Prefs.SetBool("test_easyAchievement", false);
            Prefs.SetBool("test_alwaysSucced", false);
            Prefs.Remove("test_forceValue");
            TestHelper.ClearTestData();
        }

        private void SwitchToSetup()
        {
            // Both exits of OnFinishClicked end here, so any change to how this screen is left is
            // made in one place.
            var cmd = new CmdSetup(this, false, false);
            cmd.Execute();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Purchase results arrive at the activity and are forwarded to the purchase dialog
            // found by its purchaseFragment tag. When no such fragment is open, only the base call
            // sees the result.
            var paymentFragment = FragmentManager.FindFragmentByTag<PurchaseFragment>("purchaseFragment");
            paymentFragment?.PurchaseActivityResult(requestCode, resultCode, data);
        }

        protected override void OnDestroy()
        {
            // The helper exists only after Consume has been clicked, hence the null check.
            inAppBillingHelper?.dispose();
            base.OnDestroy();
        }

        /// <summary>
        /// The sign-in outcome is not used on this screen.
        /// </summary>
        public override void OnSignInSucceeded(bool success)
        {
        }
    }
}
