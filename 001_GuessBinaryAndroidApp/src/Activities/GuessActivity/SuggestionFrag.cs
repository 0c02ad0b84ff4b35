/*
 * A fragment shows nine suggested values for the marked segment as tappable text switchers. A tap
 * submits the shown text and accepts it at once through IInputListener. The segment's suggestions,
 * result and correct value are copied into this fragment's own Arguments, both at creation and in
 * onSegmentMarked, so displaySuggestions and MarkValue read from one place. Values are shown with
 * "#,0" grouping, so highlighting works by comparing formatted strings.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;
using Java.Lang;
using GuessBinarySharedLib.Model;
using GuessBinaryAndroidApp.Helper;


namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    public class SuggestionFrag : Fragment, IInputFragment
	{
		private IInputListener inputListenerActivity;
        private View fragmentView;
		/// <summary>
		/// The switchers ts0 to ts8 in list order. Each list index is also the index into the
		/// suggestions array.
		/// </summary>
		private List<TextSwitcher> buttons;

        /// <summary>
        /// Copies the segment's data by key rather than holding on to the segment fragment.
        /// </summary>
        public static SuggestionFrag NewInstance(SegmentFragment segmentFragment, bool willStartInGameTutorial) {
            SuggestionFrag fragment = new SuggestionFrag ();
			var arg = new Bundle ();
			arg.PutLongArray ("suggestions", segmentFragment.Arguments.GetLongArray ("suggestions"));
			arg.PutString ("result", segmentFragment.Arguments.GetString ("result"));
			arg.PutLong ("value", segmentFragment.Arguments.GetLong ("value"));
			arg.PutBoolean ("ingameTutorialIsStarted", willStartInGameTutorial);
			fragment.Arguments = arg;
			return fragment;
		}

		public override void OnAttach (Activity activity) {	
			base.OnAttach (activity);
            try
            {
                inputListenerActivity = (IInputListener)activity;
            } catch (ClassCastException e) {
                throw new ClassCastException (activity.ToString () + " must implement IOnSegmentSelectedListener");
            }
            AnalyticsHelper.GetInstance(activity.ApplicationContext).SendScreenView(activity.GetString(Resource.String.title_GuessActivity));
		}
           
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            fragmentView = inflater.Inflate(Resource.Layout.suggestionfrag, container, false);
			initButtons (fragmentView);
			displaySuggestions ();
            return fragmentView;
        }

		private void initButtons(View view){
			buttons = new List<TextSwitcher> ();
			// Reads from the fragmentView field, which OnCreateView assigns just before calling
			// this method.
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts0));	
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts1));
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts2));
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts3));
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts4));
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts5));
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts6));
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts7));
			buttons.Add (fragmentView.FindViewById<TextSwitcher> (Resource.Id.ts8));
			foreach (TextSwitcher s in buttons) {
				// The slide animations make each new suggestion text slide in when it changes.
				TextSwitchHelper.getInstance ().initTextSwitcher (Activity, s, Resources.GetDimension (Resource.Dimension.suggestionFragSegmentText), GravityFlags.Center, Resource.Animation.slide_in_right, Resource.Animation.slide_out_left, true);
                s.Click += onSuggestionSelected;
			}
            view.FindViewById<Button>(Resource.Id.buttonCheck).Click += inputListenerActivity.onResultRequested;
			FontManager.applyFontBold (view.FindViewById<Button>(Resource.Id.buttonCheck));
			// Tutorial
			if (Arguments.GetBoolean ("ingameTutorialIsStarted", false)) {
				view.FindViewById<Button>(Resource.Id.buttonCheck).Visibility = ViewStates.Invisible;
            }
		}

		public void onSegmentMarked(SegmentFragment segmentFragment) {
			// Updates the existing Arguments bundle in place, so later reads see the newly marked
			// segment.
			Arguments.PutLongArray ("suggestions", segmentFragment.Arguments.GetLongArray ("suggestions"));
			Arguments.PutString ("result", segmentFragment.Arguments.GetString ("result"));
			Arguments.PutLong ("value", segmentFragment.Arguments.GetLong ("value"));
			displaySuggestions();
			// Called after the new texts are set, so it highlights the switcher that now shows the
			// segment's result.
			MarkValue (Arguments.GetString("result"));
		}

		private void displaySuggestions(){
			foreach (TextSwitcher s in buttons) {
				// The suggestions array needs at least nine entries, one for each switcher. For
				// example, 1234 is shown as "1,234", using the current culture's group separator.
				s.SetText(Arguments.GetLongArray ("suggestions") [buttons.IndexOf (s)].ToString ("#,0"));
			}
		}

		public void MarkCorrectValue(){
			// The correct value is formatted the same way as the suggestions, so the string
			// comparison in MarkValue can match it.
			MarkValue (Arguments.GetLong ("value").ToString ("#,0"));
		}
		private void MarkValue(string value){
			foreach (TextSwitcher s in buttons) {
				// Uses exact text equality. A value that is not among the suggestions leaves every
				// switcher unselected.
				if (((TextView)s.CurrentView).Text.Equals(value)) {
					s.Selected = true;
				} else {
					s.Selected = false;
				}
			}
		}

		/// <summary>
		/// Submitting and then accepting in one tap means no separate Enter step is needed.
		/// </summary>
		private void onSuggestionSelected(object sender, EventArgs args){
			SoundManager.GetInstance().PlaySecondClick();
			inputListenerActivity.OnInputValueSubmited (((TextView)((TextSwitcher)sender).CurrentView).Text);
			inputListenerActivity.OnInputAccepted ();   
		}

        public void ToggleCheckButton(bool visible) {
			if (visible)
				fragmentView.FindViewById<Button> (Resource.Id.buttonCheck).Visibility = ViewStates.Visible;
			else
				fragmentView.FindViewById<Button> (Resource.Id.buttonCheck).Visibility = ViewStates.Invisible;
        }
	}
}
