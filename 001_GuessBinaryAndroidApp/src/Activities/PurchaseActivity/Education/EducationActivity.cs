/*
 * Shows the education licences the user owns and offers a button that opens student code entry.
 * OnCreate inflates the layout, applies fonts, wires the buttons and attaches a
 * LicenceListAdapter. Each OnResume asks LicenceManager for the licences, and OnLicencesReceived
 * then either fills the adapter or shows an error or empty message. The adapter keeps its own copy
 * of the list, sorted newest first, and builds one row per licence. Each row's share button
 * carries its row position as a tag, so the click handler can find the matching licence code.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Views;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryAndroidApp.Activities.Helper;
using AnalyticsHelper = GuessBinaryPCL.Helper.AnalyticsHelper;

namespace GuessBinaryAndroidApp.Activities.PurchaseActivity.Education
{
	[Activity(Theme = "@style/fullscreen", ScreenOrientation = ScreenOrientation.Portrait)]
	public class EducationActivity : BaseActivity
	{
		/// <summary>
		/// Created once in InitGui and reused for every later licence result, so results replace
		/// the rows rather than adding a new adapter.
		/// </summary>
		private LicenceListAdapter _licenceAdapter;
		
		public EducationActivity(){}

		#region lifeycle methods

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.EducationActivity);
			InitGui();	

			AnalyticsHelper.Instance.SendScreenView(Resources.GetString(Resource.String.EducationActivityScreenName));
		}

		protected override void OnResume()
		{
			base.OnResume();

			// This runs on every resume, not only on creation, so returning from the student
			// screen fetches the list again. UpdateList clears before adding, so repeated results
			// do not duplicate rows.
			LicenceManager.GetInstance().GetLicences(OnLicencesReceived);
		}

		#endregion

		private void InitGui()
		{
			FindViewById<ImageButton>(Resource.Id.educationActivity_closeButton).Click += OnCloseClicked;
			FontManager.applyFontWhite(FindViewById<TextView>(Resource.Id.educationActivity_text_title));
			FontManager.applyFont(FindViewById<TextView>(Resource.Id.educationActivity_dialogText));
			FontManager.applyFont(FindViewById<TextView>(Resource.Id.educationActivity_dialogSpinnerText));
			FontManager.applySeparateColoredText(Resources.GetString(Resource.String.eductionActivity_spinnerDescription), FindViewById<TextView>(Resource.Id.educationActivity_dialogSpinnerText));
			FontManager.applyFont(FindViewById<Button>(Resource.Id.educationActivity_sortOutButton));
			FontManager.applyFontBlue(FindViewById<TextView>(Resource.Id.educationActivity_text_failed));
			FindViewById<Button>(Resource.Id.educationActivity_sortOutButton).Click += OnStudentClicked;

			_licenceAdapter = new LicenceListAdapter(this);
			FindViewById<ListView>(Resource.Id.educationActivity_licenceListView).Adapter = _licenceAdapter;

			// Tints the indeterminate spinner with the green colour using Multiply mode. The
			// spinner stays visible until OnLicencesReceived hides it, whatever the outcome.
			FindViewById<ProgressBar>(Resource.Id.educationActivity_progressbar_bottom).IndeterminateDrawable.SetColorFilter(CompatHelper.GetColor(this, Resource.Color.green_guess), Android.Graphics.PorterDuff.Mode.Multiply);
		}

		private void OnLicencesReceived(List<EducationLicence> licences, bool success)
		{
			FindViewById<ProgressBar>(Resource.Id.educationActivity_progressbar_bottom).Visibility = ViewStates.Gone;

			// A failed call takes priority over any list it returned and shows the error text.
			// Only a successful call with a null or empty list shows the "not available" text.
			if (licences == null || licences.Count == 0 || !success)
			{
				if(!success)
                {
					FindViewById<TextView>(Resource.Id.educationActivity_text_failed).Text = Resources.GetString(Resource.String.eductionActivity_error);
				} else 
				{
					FindViewById<TextView>(Resource.Id.educationActivity_text_failed).Text = Resources.GetString(Resource.String.eductionActivity_licencesNotAvailableText);
				}
				FindViewById<TextView>(Resource.Id.educationActivity_text_failed).Visibility = ViewStates.Visible;
			}
			else 
			{
				// Only a successful, non-empty list reaches the adapter. On failure the adapter
				// keeps whatever rows it already showed.
				_licenceAdapter.UpdateList(licences);
			}
		}

		#region button callbacks

		private void OnCloseClicked(object sender, EventArgs args)
		{
			SoundManager.GetInstance().PlayMainClick ();
			OnBackPressed();
		}

		private void OnStudentClicked(object sender, EventArgs args)
		{
			SoundManager.GetInstance().PlayMainClick ();
			Cmds.CmdEducationStudent cmd = new Cmds.CmdEducationStudent(this);
			cmd.Execute();
		}

		#endregion

		public override void OnBackPressed()
		{
			SoundManager.GetInstance().PlayMainClick ();
			// The KeepPlaying flag is set before leaving. OverridePendingTransition follows
			// base.OnBackPressed, so the right-side dialog animations replace the default finish
			// transition.
			SoundManager.GetInstance().KeepPlaying = true;
			base.OnBackPressed();
			OverridePendingTransition(Resource.Animation.dialog_enter_right, Resource.Animation.dialog_exit_right);
		}

		public override void OnSignInSucceeded(bool success){}
	}

	/// <summary>
	/// The base class is built with resource id 0 and its items are never used. GetView and Count
	/// are overridden, so all row data comes from _licenceList.
	/// </summary>
	class LicenceListAdapter : ArrayAdapter
	{
		private Activity _activity;
		private List<EducationLicence> _licenceList = new List<EducationLicence>();

		public LicenceListAdapter(Activity activity) : base(activity, 0)
		{
			_activity = activity;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// The share handler is attached only when a row is first inflated, so a recycled row
			// keeps exactly one handler. The handler reads the current position from the tag
			// rather than capturing it.
			if (convertView == null)
			{
				convertView = LayoutInflater.From(_activity).Inflate(Resource.Layout.EducationLicenceView, parent, false);
				convertView.FindViewById<ImageView>(Resource.Id.licenceView_shareButton).Click += OnShareClicked;
			}

			ConfigureCell(convertView);
			ApplyDataToCell(convertView, position);

			return convertView;
		}

		private void ConfigureCell(View view)
		{
			FontManager.applyFontBlue(view.FindViewById<TextView>(Resource.Id.licenceView_usedText));
			FontManager.applyFontBlue(view.FindViewById<TextView>(Resource.Id.licenceView_dateText));
			FontManager.applyFont(view.FindViewById<TextView>(Resource.Id.licenceView_codeText));
		}

		private void ApplyDataToCell(View view, int position)
		{			
			view.FindViewById<TextView>(Resource.Id.licenceView_usedText).Text = _licenceList[position].LicUsed + " / " + _licenceList[position].LicAmount;
			view.FindViewById<TextView>(Resource.Id.licenceView_dateText).Text = _licenceList[position].DateOfPurchase.ToShortDateString();
			view.FindViewById<TextView>(Resource.Id.licenceView_codeText).Text = LicenceCodeHelper.GetConfiguredCodeString(_licenceList[position].LicenceCode);

			ImageView licenceImage = view.FindViewById<ImageView>(Resource.Id.licenceView_licenceImage);
			// Feature types not listed here leave the image view as it already was.
			switch(_licenceList[position].GameFeature)
			{
				case EducationLicence.FeatureType.REMOVE_ADS:
					licenceImage.SetImageResource(Resource.Drawable.educationlicence_ads);
					break;
				
				case EducationLicence.FeatureType.QAT_HEX:
					licenceImage.SetImageResource(Resource.Drawable.educationlicence_numericalsystems);
					break;

				case EducationLicence.FeatureType.FREEPLAY:
					licenceImage.SetImageResource(Resource.Drawable.educationlicence_freeplay);
					break;
			}

			// Stores the row index under the button's own id as key. OnShareClicked reads it back
			// to find the licence.
			view.FindViewById<ImageView>(Resource.Id.licenceView_shareButton).SetTag(Resource.Id.licenceView_shareButton, position);
		}

		public void UpdateList(List<EducationLicence> licenceList)
		{
			_licenceList.Clear();
			_licenceList.AddRange(licenceList);
			// The comparer swaps its arguments, which sorts descending. Purchases made on day 1
			// and day 5 are listed day 5 first.
			_licenceList.Sort((x,y) =>  y.DateOfPurchase.CompareTo(x.DateOfPurchase));
			NotifyDataSetChanged();
		}
			
		public override int Count 
		{ 
			get
			{
				return _licenceList.Count;
			}
		}

		private void OnShareClicked(object sender, EventArgs args)
		{
			// Reads back the position stored by ApplyDataToCell and shares the same formatted code
			// string that the row shows.
			int position = (int)((ImageView)sender).GetTag(Resource.Id.licenceView_shareButton);
			Cmds.CmdShare cmd = new Cmds.CmdShare (_activity, LicenceCodeHelper.GetConfiguredCodeString(_licenceList[position].LicenceCode));
			cmd.Execute ();
		}
	}
}
