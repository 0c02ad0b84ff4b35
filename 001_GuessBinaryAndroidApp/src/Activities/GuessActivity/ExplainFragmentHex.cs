/*
 * Explains one hexadecimal digit of a guess in a single TextSwitcher, the "hexExplanation" view.
 * The digit's position is the "startingDigit" argument divided by 4, and its value is the long
 * "value" argument shifted right by startingDigit. The same explanation steps as the binary
 * fragment fill describerView and this switcher. The shortened form is never used:
 * optimizeExplanation returns false, the button click does nothing, and the button shows the
 * ignored icon.
 */
using System;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;

using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinarySharedLib.Model;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
	public class ExplainFragmentHex : ExplainFragment
	{

		public static ExplainFragment NewInstance(SegmentFragment segmentFragment, GuessValueBase guessValue, string endResult)
		{
			return ExplainFragment.NewInstance(new ExplainFragmentHex(), segmentFragment, guessValue, endResult);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View explainView = inflater.Inflate(Resource.Layout.fragment_explanation_hex, container, false);
			InitGui(explainView);
			applySegmentData();
			return explainView;
		}

		protected override void InitGui(View view)
		{
			base.InitGui(view);
			TextSwitchHelper helper = TextSwitchHelper.getInstance();
			helper.initTextSwitcher(Activity, view.FindViewById<TextSwitcher>(Resource.Id.hexExplanation), Resources.GetDimension(Resource.Dimension.explain_hex_width), GravityFlags.Center, Resource.Animation.fade_in, Resource.Animation.fade_out, true);
			var optimizeBtn = view.FindViewById<ImageButton>(Resource.Id.optimizeBtn);
			// Fixed icon, since the shortened form never applies here.
			optimizeBtn.SetImageDrawable(Activity.Resources.GetDrawable(Resource.Drawable.explain_optimization_ignored));
		}

		protected override void applySegmentData()
		{
			// Opens on the final result and the end results.
			showBitResults();
			showEndResults();
		}

		protected override void showBase()
		{
			describerView.SetText(Activity.Resources.GetString(Resource.String.explain_level1_hex));
			// Shows base 16.
			FontManager.applyBaseString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.hexExplanation), 16);
		}

		protected override void showExpo()
		{
			describerView.SetText(Activity.Resources.GetString(Resource.String.explain_level2_hex));
			int startingDigit = Arguments.GetInt("startingDigit", 0);
			int power = 0;
			// Integer division: startingDigit 8 gives power 2, and startingDigit 5 gives 1.
			if (startingDigit != 0)
			{
				power = startingDigit / 4;
			}
			FontManager.applyPowerString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.hexExplanation), 16, power);
		}

		protected override void showBits()
		{
			describerView.SetText(Activity.Resources.GetString(Resource.String.explain_level3_hex));
			FontManager.applyBitValueString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.hexExplanation), 16, getSegmentPosition(), getHexValue());
		}

		protected override void showBitResults()
		{
			// Same guard as in the binary fragment: the text is set only when it differs, so the
			// switcher does not fade again.
			if (!((TextView)describerView.CurrentView).Text.Equals(Activity.GetString(Resource.String.explain_final_hex)))
			{
				describerView.SetText(Activity.GetString(Resource.String.explain_final_hex));
			}
			// The scale is 16^position as a long; position 2 gives 256.
			FontManager.applyFinalHexString(fragmentView.FindViewById<TextSwitcher>(Resource.Id.hexExplanation), getHexValue(), (long)System.Math.Pow(16.0, getSegmentPosition()));
		}

		public override bool optimizeExplanation()
		{
			return false;
		}

		protected override void OnOptimizationClicked(object sender, EventArgs args)
		{
		}

		private int getHexValue()
		{
			long value = Arguments.GetLong("value", 0);
			int startingDigit = Arguments.GetInt("startingDigit", 0);
			// Shifts the segment down to the low bits, so value 176 with startingDigit 4 gives 11;
			// the result is cast to int.
			return (int)(value >> startingDigit);
		}

		private int getSegmentPosition()
		{
			// Same position rule as showExpo: startingDigit / 4, or 0 when the argument is absent.
			int startingDigit = Arguments.GetInt("startingDigit", 0);
			int segmentPosition = 0;
			if (startingDigit != 0)
			{
				segmentPosition = startingDigit / 4;
			}
			return segmentPosition;
		}
	}
}
