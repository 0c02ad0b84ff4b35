/*
 * Quaternary version of the explanation fragment, showing a segment as two base-4 digits in two
 * text switchers. OnCreateView rebuilds the full guess from its FullStatus argument before InitGui
 * and applySegmentData run, because the step methods read its quaternary digits. Each step writes
 * its form of the two digits into the switchers, and optimization is always off.
 */
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.GuessActivity.Interfaces;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinarySharedLib.Model;
using GuessBinarySharedLib.ViewController;
using System;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    public class ExplainFragmentQat : ExplainFragment
    {
        private GuessValueBase guessValue;

        public static ExplainFragment NewInstance(SegmentFragment segmentFragment, GuessValueBase guessValue, string endResult)
        {
            return ExplainFragment.NewInstance(new ExplainFragmentQat(), segmentFragment, guessValue, endResult);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container,
                                                        Android.OS.Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.GuessExplainFragmentQaternary, container, false);

            // Must be rebuilt before applySegmentData, which reads its segment digits.
            guessValue = new GuessValueBase(Arguments.GetString("guessValueFullstatus"));

            InitGui(view);
            applySegmentData();
            return view;
        }

        protected override void InitGui(View view)
        {
            base.InitGui(view);

            TextSwitchHelper helper = Helper.TextSwitchHelper.getInstance();

            helper.initTextSwitcher(Activity, view.FindViewById<TextSwitcher>(Resource.Id.mainBitValue1Container),
                Resources.GetDimension(Resource.Dimension.switcher_text_size_s), GravityFlags.Center,
                Resource.Animation.fade_in, Resource.Animation.fade_out, true);
            helper.initTextSwitcher(Activity, view.FindViewById<TextSwitcher>(Resource.Id.mainBitValue0Container),
                Resources.GetDimension(Resource.Dimension.switcher_text_size_s), GravityFlags.Center,
                Resource.Animation.fade_in, Resource.Animation.fade_out, true);

            // The optimize button always shows its off picture for this variant.
            view.FindViewById<ImageButton>(Resource.Id.optimizeBtn).SetImageDrawable(Activity.Resources.GetDrawable(Resource.Drawable.optimize_off));
        }

        protected override void applySegmentData()
        {
            // The first display is the final state: the digit values and the end results.
            showBitResults();
            showEndResults();
        }

        protected override void showBase()
        {
            describerView.SetText(Activity.Resources.GetString(Resource.String.selected_segment1));
            // Both digits have base 4.
            FontManager.applyBaseString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.mainBitValue1Container), 4);
            FontManager.applyBaseString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.mainBitValue0Container), 4);
        }

        protected override void showExpo()
        {
            describerView.SetText(Activity.Resources.GetString(Resource.String.selected_segment2));
            FontManager.applyPowerString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.mainBitValue1Container), 4, GetDigitPosition(1));
            FontManager.applyPowerString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.mainBitValue0Container), 4, GetDigitPosition(0));
        }

        protected override void showBits()
        {
            describerView.SetText(Activity.Resources.GetString(Resource.String.selected_segment3));
            // Index 1 is the higher digit, shown in mainBitValue1Container; index 0 goes in
            // mainBitValue0Container.
            int[] qatValues = GetQatValues();
            FontManager.applyBitValueString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.mainBitValue1Container), 4, GetDigitPosition(1), qatValues[1]);
            FontManager.applyBitValueString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.mainBitValue0Container), 4, GetDigitPosition(0), qatValues[0]);
        }
        
        protected override void showBitResults()
        {
            // Only set when different, so the switcher doesn't replay its fade on every redraw.
            if (!((TextView)describerView.CurrentView).Text.Equals(Activity.GetString(Resource.String.selected_segment4)))
            {
                describerView.SetText(Activity.GetString(Resource.String.selected_segment4));
            }
            int[] qatValues = GetQatValues();
            // Each digit shows as 4 raised to its position times the digit; e.g. position 3 and
            // digit 2 give 4^3 * 2 = 128.
            fragmentView.FindViewById<TextSwitcher>(Resource.Id.mainBitValue1Container).SetText(((Math.Pow(4, GetDigitPosition(1)) * qatValues[1]).ToString("#,0")));
            fragmentView.FindViewById<TextSwitcher>(Resource.Id.mainBitValue0Container).SetText(((Math.Pow(4, GetDigitPosition(0)) * qatValues[0]).ToString("#,0")));
        }

        public override bool optimizeExplanation()
        {
            return false;
        }

        protected override void OnOptimizationClicked(object sender, System.EventArgs args)
        {
            //a bit pointless since optimization is deactivated for Qat
        }

        /// <summary>
        /// startingDigit is counted in steps of 4, each worth two quaternary positions; e.g.
        /// startingDigit 8 gives 8 / 4 = 2, so the local digits 0 and 1 map to positions 4 and 5.
        /// </summary>
        private int GetDigitPosition(int localPosition)
        {
            int startPosition = (Arguments.GetInt("startingDigit", 0) / 4);

            return startPosition * 2 + localPosition;
        }

        /// <summary>
        /// Only indices 0 and 1 of the returned digits are read.
        /// </summary>
        private int[] GetQatValues()
        {
            int segmentPosition = Arguments.GetInt("segmentPosition");
            return guessValue.GetSegmentQuaternaryDigits(segmentPosition);
        }
    }
}
