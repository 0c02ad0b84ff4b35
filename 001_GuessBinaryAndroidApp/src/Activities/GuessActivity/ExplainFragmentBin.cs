/*
 * Explains one four-bit segment of a binary guess with one TextSwitcher per bit. Each switcher
 * sits at offset 0 to 3 from the fragment argument "startingDigit", and its digit is read from the
 * int-array argument "digits". It overrides the base class's explanation steps (base, power, bit
 * value, bit result), and each step writes a describing text into describerView and a per-bit text
 * into bitViews. When three adjacent bits are 1 and the shared preference
 * "explainShowOptimization" is on, the steps use a shortened form that fills only the views at the
 * LOWEST_ONE and HIGHEST_ONE indexes. Tapping a result frame animates its layout weight up and the
 * others back to 1, with one animator kept per frame.
 */
using System;
using System.Text;

using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;

using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinarySharedLib.Model;
using GuessBinaryPCL.Model;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
	public class ExplainFragmentBin : ExplainFragment
	{

		/// <summary>
		/// Indexed 0 to 3 for bit offsets 0 to 3 from startingDigit; every step method writes into
		/// these by that index.
		/// </summary>
		private TextSwitcher[] bitViews;
		/// <summary>
		/// Parent frames of bitViews, in the same index order; their LinearLayout weights are
		/// animated when a result is tapped, and the frame, not the switcher, is the click target.
		/// </summary>
		private FrameLayout[] bitViewFrames;
		/// <summary>
		/// One weight animator per frame index, kept so that a new animation on the same frame can
		/// cancel the old one before it starts.
		/// </summary>
		private ValueAnimator[] resultAnimators = new ValueAnimator[4];

		public static ExplainFragment NewInstance(SegmentFragment segmentFragment, GuessValueBase guessValue, string endResult)
		{
			// Hands a fresh instance to the base factory together with the segment, the guess
			// value and the end result.
			return ExplainFragment.NewInstance (new ExplainFragmentBin(), segmentFragment, guessValue, endResult);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View explainView = inflater.Inflate(Resource.Layout.fragment_explanation_bin, container, false);
			// InitGui must run before applySegmentData, which reads the bitViews and bitViewFrames
			// arrays that InitGui fills.
			InitGui(explainView);
			applySegmentData();
			return explainView;
		}

		protected override void InitGui(View view)
		{
			// Base setup runs first; the rest only fills this subclass's arrays.
			base.InitGui(view);
			TextSwitchHelper helper = TextSwitchHelper.getInstance();
			bitViews = new TextSwitcher[4];
			bitViews[0] = view.FindViewById<TextSwitcher>(Resource.Id.bin_1);
			bitViews[1] = view.FindViewById<TextSwitcher>(Resource.Id.bin_2);
			bitViews[2] = view.FindViewById<TextSwitcher>(Resource.Id.bin_4);
			bitViews[3] = view.FindViewById<TextSwitcher>(Resource.Id.bin_8);
			bitViewFrames = new FrameLayout[4];
			bitViewFrames[0] = view.FindViewById<FrameLayout>(Resource.Id.bin_1_Frame);
			bitViewFrames[1] = view.FindViewById<FrameLayout>(Resource.Id.bin_2_Frame);
			bitViewFrames[2] = view.FindViewById<FrameLayout>(Resource.Id.bin_4_Frame);
			bitViewFrames[3] = view.FindViewById<FrameLayout>(Resource.Id.bin_8_Frame);
			// Every bit switcher gets the same width, centering and fade in/out animations.
			foreach (TextSwitcher x in bitViews)
			{
				helper.initTextSwitcher(Activity, x, Resources.GetDimension(Resource.Dimension.explain_hex_width), GravityFlags.Center, Resource.Animation.fade_in, Resource.Animation.fade_out, true);
			}
			// All four frames share one handler, which tells them apart by reference.
			bitViewFrames[0].Click += OnBitResultClicked;
			bitViewFrames[1].Click += OnBitResultClicked;
			bitViewFrames[2].Click += OnBitResultClicked;
			bitViewFrames[3].Click += OnBitResultClicked;
		}

		protected override void applySegmentData()
		{
			// Sets up the button for the current digits and preference, shrinks any enlarged
			// frame, then shows the final bit results and the end results.
			configureOptimizationButton();
			resetBitResultWeights();
			showBitResults();
			showEndResults();
		}
		protected override void showBase()
		{
			resetBitResultWeights();
			// Optimized form: only the view at the LOWEST_ONE index (0 or 1, default 0) and the
			// one at the HIGHEST_ONE index (2 or 3, default 3) show the base, and the other two
			// are blanked.
			if (optimizeExplanation())
			{
				describerView.SetText(Activity.GetString(Resource.String.explain_optimization_level1_1));
				if (Arguments.GetInt(LOWEST_ONE, 0).Equals(0))
				{
					FontManager.applyBaseString(bitViews[0], 2);
				}
				else
				{
					bitViews[0].SetText("");
				}
				if (Arguments.GetInt(LOWEST_ONE, 0).Equals(1))
				{
					FontManager.applyBaseString(bitViews[1], 2);
				}
				else
				{
					bitViews[1].SetText("");
				}
				if (Arguments.GetInt(HIGHEST_ONE, 3).Equals(2))
				{
					FontManager.applyBaseString(bitViews[2], 2);
				}
				else
				{
					bitViews[2].SetText("");
				}
				if (Arguments.GetInt(HIGHEST_ONE, 3).Equals(3))
				{
					FontManager.applyBaseString(bitViews[3], 2);
				}
				else
				{
					bitViews[3].SetText("");
				}
			}
			else
			{
				// Plain form: every bit view shows base 2.
				describerView.SetText(Activity.GetString(Resource.String.explain_level1_bin));
				FontManager.applyBaseString(bitViews[0], 2);
				FontManager.applyBaseString(bitViews[1], 2);
				FontManager.applyBaseString(bitViews[2], 2);
				FontManager.applyBaseString(bitViews[3], 2);
			}
		}

		protected override void showExpo()
		{
			// Shows 2 raised to each bit's absolute position, startingDigit plus index, so with
			// startingDigit 4 the views read exponents 4, 5, 6 and 7; in the optimized form only
			// the LOWEST_ONE and HIGHEST_ONE views are rewritten.
			if (optimizeExplanation())
			{
				describerView.SetText(Activity.GetString(Resource.String.explain_optimization_level2_1));
				if (Arguments.GetInt(LOWEST_ONE, 0).Equals(0))
				{
					FontManager.applyPowerString(bitViews[0], 2, Arguments.GetInt("startingDigit"));
				}
				if (Arguments.GetInt(LOWEST_ONE, 0).Equals(1))
				{
					FontManager.applyPowerString(bitViews[1], 2, Arguments.GetInt("startingDigit") + 1);
				}
				if (Arguments.GetInt(HIGHEST_ONE, 3).Equals(2))
				{
					FontManager.applyPowerString(bitViews[2], 2, Arguments.GetInt("startingDigit") + 2);
				}
				if (Arguments.GetInt(HIGHEST_ONE, 3).Equals(3))
				{
					FontManager.applyPowerString(bitViews[3], 2, Arguments.GetInt("startingDigit") + 3);
				}
			}
			else
			{
				describerView.SetText(Activity.GetString(Resource.String.explain_level2_bin));
				FontManager.applyPowerString(bitViews[0], 2, Arguments.GetInt("startingDigit"));
				FontManager.applyPowerString(bitViews[1], 2, Arguments.GetInt("startingDigit") + 1);
				FontManager.applyPowerString(bitViews[2], 2, Arguments.GetInt("startingDigit") + 2);
				FontManager.applyPowerString(bitViews[3], 2, Arguments.GetInt("startingDigit") + 3);
			}
		}

		protected override void showBits()
		{
			if (optimizeExplanation())
			{
				describerView.SetText(Activity.GetString(Resource.String.explain_optimization_level3_1));
				if (Arguments.GetInt(LOWEST_ONE, 0).Equals(0))
				{
					// The last argument is false for the lower index and true for the upper one.
					FontManager.applyPowerPlusOneString(bitViews[0], 2, Arguments.GetInt("startingDigit"), false);
				}
				if (Arguments.GetInt(LOWEST_ONE, 0).Equals(1))
				{
					FontManager.applyPowerPlusOneString(bitViews[1], 2, Arguments.GetInt("startingDigit") + 1, false);
				}
				if (Arguments.GetInt(HIGHEST_ONE, 3).Equals(2))
				{
					FontManager.applyPowerPlusOneString(bitViews[2], 2, Arguments.GetInt("startingDigit") + 2, true);
				}
				if (Arguments.GetInt(HIGHEST_ONE, 3).Equals(3))
				{
					FontManager.applyPowerPlusOneString(bitViews[3], 2, Arguments.GetInt("startingDigit") + 3, true);
				}
			}
			else
			{
				describerView.SetText(Activity.GetString(Resource.String.explain_level3_bin));
				// Plain form passes each bit's position and its digit, 0 or 1, taken from
				// "digits".
				FontManager.applyBitValueString(bitViews[0], 2, Arguments.GetInt("startingDigit"), Arguments.GetIntArray("digits")[0]);
				FontManager.applyBitValueString(bitViews[1], 2, Arguments.GetInt("startingDigit") + 1, Arguments.GetIntArray("digits")[1]);
				FontManager.applyBitValueString(bitViews[2], 2, Arguments.GetInt("startingDigit") + 2, Arguments.GetIntArray("digits")[2]);
				FontManager.applyBitValueString(bitViews[3], 2, Arguments.GetInt("startingDigit") + 3, Arguments.GetIntArray("digits")[3]);
			}
		}

		protected override void showBitResults()
		{
			if (optimizeExplanation())
			{
				// TextSwitcher.SetText always animates to its next view, so the describing text is
				// set only when it differs, which avoids a repeated fade.
				if (!((TextView)describerView.CurrentView).Text.Equals(Activity.GetString(Resource.String.explain_optimization_final_bin)))
				{
					describerView.SetText(Activity.GetString(Resource.String.explain_optimization_final_bin));
				}
				// All four views are cleared first, so those outside LOWEST_ONE and HIGHEST_ONE
				// stay empty.
				bitViews[0].SetText("");
				bitViews[1].SetText("");
				bitViews[2].SetText("");
				bitViews[3].SetText("");
				if (Arguments.GetInt(LOWEST_ONE, 0).Equals(0))
				{
					// The lower view shows its own place value, 2^(startingDigit+index).
					bitViews[0].SetText(System.Math.Pow(2, Arguments.GetInt("startingDigit")).ToString("#,0"));
				}
				if (Arguments.GetInt(LOWEST_ONE, 0).Equals(1))
				{
					bitViews[1].SetText(System.Math.Pow(2, Arguments.GetInt("startingDigit") + 1).ToString("#,0"));
				}
				if (Arguments.GetInt(HIGHEST_ONE, 3).Equals(2))
				{
					// The upper view shows the place value one above its bit. Example with
					// startingDigit 0, LOWEST_ONE 1 and HIGHEST_ONE 3: view 1 shows 2 and view 3
					// shows 2^4 = 16, and 16 − 2 = 14 = 2 + 4 + 8, the sum of the three ones.
					bitViews[2].SetText(System.Math.Pow(2, Arguments.GetInt("startingDigit") + 2 + 1).ToString("#,0"));
				}
				if (Arguments.GetInt(HIGHEST_ONE, 3).Equals(3))
				{
					bitViews[3].SetText(System.Math.Pow(2, Arguments.GetInt("startingDigit") + 3 + 1).ToString("#,0"));
				}
				
			} else
			{
				if (!((TextView)describerView.CurrentView).Text.Equals(Activity.GetString(Resource.String.explain_final_bin)))
				{
					describerView.SetText(Activity.GetString(Resource.String.explain_final_bin));
				}
				// Each view shows digit × 2^(startingDigit+index), formatted with "#,0" (group
				// separators, no decimals); with startingDigit 4 and digits {1,0,1,1} the views
				// read 16, 0, 64 and 128.
				bitViews[0].SetText((Arguments.GetIntArray("digits")[0] * System.Math.Pow(2, Arguments.GetInt("startingDigit"))).ToString("#,0"));
				bitViews[1].SetText((Arguments.GetIntArray("digits")[1] * System.Math.Pow(2, Arguments.GetInt("startingDigit") + 1)).ToString("#,0"));
				bitViews[2].SetText((Arguments.GetIntArray("digits")[2] * System.Math.Pow(2, Arguments.GetInt("startingDigit") + 2)).ToString("#,0"));
				bitViews[3].SetText((Arguments.GetIntArray("digits")[3] * System.Math.Pow(2, Arguments.GetInt("startingDigit") + 3)).ToString("#,0"));
			}
			// Applied after the new result texts are set, to every bit switcher.
			applyScrollability();
		}

		private bool isOptimizationPossible()
		{
			// True when digits 1 to 3 or digits 0 to 2 are all 1, that is a run of at least three
			// ones in the segment; {0,1,1,1} and {1,1,1,0} qualify, {1,0,1,1} does not. Reads
			// indexes 0 to 3, so "digits" must hold at least four entries.
			return (Arguments.GetIntArray("digits")[1].Equals(1) && Arguments.GetIntArray("digits")[2].Equals(1) && Arguments.GetIntArray("digits")[3].Equals(1))
				|| (Arguments.GetIntArray("digits")[0].Equals(1) && Arguments.GetIntArray("digits")[1].Equals(1) && Arguments.GetIntArray("digits")[2].Equals(1));
		}

		public override bool optimizeExplanation()
		{
			// Both conditions must hold: the digits allow the shortened form, and the preference,
			// which defaults to false, is on.
			bool possible = isOptimizationPossible();
			bool enabled = PreferenceHelper.Prefs.GetBool("explainShowOptimization", false);
			return possible && enabled;
		}

		protected override void OnOptimizationClicked(object sender, EventArgs args)
		{
			// The host is told first; the preference is then flipped before the toast and the
			// button are refreshed, since both read the new value.
			hostActivity.onOptimizationClicked(null,null);
			PreferenceHelper.Prefs.SetBool("explainShowOptimization", !PreferenceHelper.Prefs.GetBool("explainShowOptimization", false));
			ShowOptimizationToast();
			configureOptimizationButton();
			resetBitResultWeights();
			// Only the result step is redrawn for the new mode.
			showBitResults();
		}

		private void OnBitResultClicked(object sender, EventArgs args)
		{
			FrameLayout clickedFrame = (FrameLayout)sender;
			// The tapped frame grows to weight 3 and every other frame returns to 1, so at most
			// one result is enlarged at a time; tapping the enlarged frame again keeps it at 3.
			if (clickedFrame.Equals(bitViewFrames[0]))
			{
				animateBitResult(clickedFrame, 0, 3.0f);
			} else
			{
				animateBitResult(bitViewFrames[0], 0, 1.0f);
			}
			if (clickedFrame.Equals(bitViewFrames[1]))
			{
				animateBitResult(clickedFrame, 1, 3.0f);
			}
			else
			{
				animateBitResult(bitViewFrames[1], 1, 1.0f);
			}
			if (clickedFrame.Equals(bitViewFrames[2]))
			{
				animateBitResult(clickedFrame, 2, 3.0f);
			}
			else
			{
				animateBitResult(bitViewFrames[2], 2, 1.0f);
			}
			if (clickedFrame.Equals(bitViewFrames[3]))
			{
				animateBitResult(clickedFrame, 3, 3.0f);
			}
			else
			{
				animateBitResult(bitViewFrames[3], 3, 1.0f);
			}
		}

		private void ShowOptimizationToast()
		{
			string toast;
			// Read after the toggle, so the toast reports the new state.
			if (PreferenceHelper.Prefs.GetBool("explainShowOptimization", false))
			{
				toast = GetString(Resource.String.explain_toast_optimization_enabled);
			}
			else
			{
				toast = GetString(Resource.String.explain_toast_optimization_disabled);
			}
			ToastHelper.ShowCustomizedToast(Activity, toast, ToastLength.Short, false, GravityFlags.Bottom | GravityFlags.CenterHorizontal);
		}

		private void configureOptimizationButton()
		{
			Drawable targetDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_optimization_enabled);
			// The button is enabled only when the digits allow the shortened form; its icon is one
			// of four, chosen by that and by the preference, so a preference that is on but cannot
			// apply has its own icon.
			if (isOptimizationPossible())
			{
				fragmentView.FindViewById<ImageButton>(Resource.Id.optimizeBtn).Enabled = true;
				if (PreferenceHelper.Prefs.GetBool("explainShowOptimization", false))
				{
					targetDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_optimization_enabled);
				}
				else
				{
					targetDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_optimization_disabled);
				}
			}
			else
			{
				fragmentView.FindViewById<ImageButton>(Resource.Id.optimizeBtn).Enabled = false;
				if (PreferenceHelper.Prefs.GetBool("explainShowOptimization", false))
				{
					targetDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_optimization_ignored_enabled);
				}
				else
				{
					targetDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_optimization_ignored);
				}
			}
			ImageButton optButton = fragmentView.FindViewById<ImageButton>(Resource.Id.optimizeBtn);
			Drawable currentDrawable;
			// An existing drawable is cast to TransitionDrawable and its Current is taken as the
			// start image, so any other drawable type here throws; with none set, the enabled
			// image is the start.
			if (optButton.Drawable != null)
			{
				currentDrawable = ((TransitionDrawable)optButton.Drawable).Current;
			}
			else
			{
				currentDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_optimization_enabled);
			}
			// Cross-fades from the current image to the target over 300 ms.
			AnimationHelper.animateImageTransition(currentDrawable, targetDrawable, optButton, 300);
		}

		private void animateBitResult(FrameLayout frameLayout, int bitnumber, float toWeight)
		{
			// Cancelling first keeps two animators from writing the same frame's weight.
			if (resultAnimators[bitnumber] != null)
			{
				resultAnimators[bitnumber].Cancel();
			}
			// Starts from the frame's current weight, so an interrupted animation continues from
			// where it stopped instead of jumping.
			resultAnimators[bitnumber] = ValueAnimator.OfFloat(((LinearLayout.LayoutParams)frameLayout.LayoutParameters).Weight, toWeight);
			resultAnimators[bitnumber].Update += (object s, ValueAnimator.AnimatorUpdateEventArgs animArgs) =>
				{
					LinearLayout.LayoutParams lParams = (LinearLayout.LayoutParams)frameLayout.LayoutParameters;
					// Each frame writes the animated weight back and requests layout so the
					// LinearLayout redistributes space; weights 3, 1, 1, 1 give the tapped frame
					// half of the weighted space.
					lParams.Weight = (float)animArgs.Animation.AnimatedValue;
					frameLayout.LayoutParameters = lParams;
					frameLayout.RequestLayout();
				};
			resultAnimators[bitnumber].SetDuration(2000);
			resultAnimators[bitnumber].Start();
		}

		private void resetBitResultWeights()
		{
			// Animates only when some frame is enlarged, so nothing starts when all four are
			// already at weight 1.
			if (((LinearLayout.LayoutParams)bitViewFrames[0].LayoutParameters).Weight > 1.0f
				|| ((LinearLayout.LayoutParams)bitViewFrames[1].LayoutParameters).Weight > 1.0f
				|| ((LinearLayout.LayoutParams)bitViewFrames[2].LayoutParameters).Weight > 1.0f
				|| ((LinearLayout.LayoutParams)bitViewFrames[3].LayoutParameters).Weight > 1.0f)
			{
				animateBitResult(bitViewFrames[0], 0, 1.0f);
				animateBitResult(bitViewFrames[1], 1, 1.0f);
				animateBitResult(bitViewFrames[2], 2, 1.0f);
				animateBitResult(bitViewFrames[3], 3, 1.0f);
			}
		}

		/// <summary>
		/// Called at the end of showBitResults, after the result texts are set.
		/// </summary>
		private void applyScrollability()
		{
			TextSwitchHelper helper = TextSwitchHelper.getInstance();
			foreach (TextSwitcher x in bitViews)
			{
				helper.applyScrollability(x);
			}
		}
	}
}
