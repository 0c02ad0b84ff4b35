/*
 * Lets a student enter a licence code as two four-character halves and submit it. InitGui limits
 * both fields to four upper-case characters and moves focus to the second field once the first is
 * full. Paste splits clipboard text into the two fields with LicenceCodeHelper. Apply joins both
 * fields and passes the result to EducationStudentResponseDialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using GuessBinaryPCL.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryAndroidApp.Activities.Helper;
using Android.Text;
using AnalyticsHelper = GuessBinaryPCL.Helper.AnalyticsHelper;

namespace GuessBinaryAndroidApp.Activities.PurchaseActivity.Education.Student
{
	[Activity(Theme = "@style/fullscreen", WindowSoftInputMode = SoftInput.StateVisible, ScreenOrientation = ScreenOrientation.Portrait)]
	public class EducationStudentActivity : BaseActivity
	{
		private EditText _codeField1;
		private EditText _codeField2;

		public EducationStudentActivity(){}

		#region lifecycle methods

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.EducationStudentActivity);
			InitGui();

			AnalyticsHelper.Instance.SendScreenView(Resources.GetString(Resource.String.EducationStudentActivityScreenName));
		}
		#endregion

		private void InitGui()
		{
			FindViewById<ImageButton>(Resource.Id.educationStudentActivity_closeButton).Click += OnCloseClicked;
			FontManager.applyFontWhite(FindViewById<TextView>(Resource.Id.educationStudentActivity_text_title));
			FontManager.applyFont(FindViewById<TextView>(Resource.Id.educationStudentActivity_dialogEnterText));
			FontManager.applySeparateColoredText(Resources.GetString(Resource.String.eductionActivity_studentEditText), FindViewById<TextView>(Resource.Id.educationStudentActivity_dialogEnterText));
			FontManager.applyFont(FindViewById<EditText>(Resource.Id.educationStudentActivity_editCodeText1));
			FontManager.applyFont(FindViewById<EditText>(Resource.Id.educationStudentActivity_editCodeText2));
			FontManager.applyFont(FindViewById<Button>(Resource.Id.educationStudentActivity_pasteButton));
			FontManager.applyFont(FindViewById<Button>(Resource.Id.educationStudentActivity_applyButton));

			_codeField1 = FindViewById<EditText>(Resource.Id.educationStudentActivity_editCodeText1);
			// The InputType asks the keyboard for capitals. The filters then force upper case and
			// cut any input to four characters, whether typed or set in code.
			_codeField1.InputType = InputTypes.TextFlagCapCharacters;
			_codeField1.SetFilters(new IInputFilter[]{ new InputFilterAllCaps(), new InputFilterLengthFilter(4)});

			_codeField2 = FindViewById<EditText>(Resource.Id.educationStudentActivity_editCodeText2);
			_codeField2.InputType = InputTypes.TextFlagCapCharacters;
			_codeField2.SetFilters(new IInputFilter[]{new InputFilterAllCaps(), new InputFilterLengthFilter(4)});

			//autoformat to ignore the '-'
			_codeField1.TextChanged += (sender, args) => 
			{
				// Start plus AfterCount is the end offset of the newly inserted text. Typing the
				// fourth character gives Start 3 and AfterCount 1, which sums to 4 and moves
				// focus. Pasting four characters at Start 0 also sums to 4. Deletions have
				// AfterCount 0 and stay below 4.
				if(args.AfterCount + args.Start == 4)
				{
					_codeField2.RequestFocus();
				}
			};

			FindViewById<Button>(Resource.Id.educationStudentActivity_pasteButton).Click += OnPasteClicked;
			FindViewById<Button>(Resource.Id.educationStudentActivity_applyButton).Click += OnApplyClicked;
		}

		private void OnPasteClicked(object sender, EventArgs args)
		{
			SoundManager.GetInstance().PlaySecondClick ();

			string text = CompatHelper.GetClipboardText(this);

			// A null clipboard result leaves both fields unchanged.
			if(text == null)
			{
				return;
			}
				

			// The first two entries of the split result go into the fields. If the first entry is
			// four characters long, setting it fires the TextChanged handler above and moves focus
			// to the second field.
			string[] codes = GuessBinaryPCL.Helper.LicenceCodeHelper.GetCodeStringsFromConfiguredCode(text);

			FindViewById<EditText>(Resource.Id.educationStudentActivity_editCodeText1).Text = codes[0];
			FindViewById<EditText>(Resource.Id.educationStudentActivity_editCodeText2).Text = codes[1];	
		}

		private void OnApplyClicked(object sender, EventArgs args)
		{
			SoundManager.GetInstance().PlaySecondClick ();
			// The halves are joined with no separator, so "ABCD" and "EFGH" become "ABCDEFGH". The
			// dialog is shown through the activity's FragmentManager under the tag
			// "StudentDialog".
			EducationStudentResponseDialog.NewInstance(_codeField1.Text + _codeField2.Text).Show(FragmentManager, "StudentDialog");
		}

		#region button callbacks

		private void OnCloseClicked(object sender, EventArgs args)
		{
			// OnBackPressed plays the click sound and runs the exit animation, so this handler
			// needs neither.
			OnBackPressed();
		}

		#endregion

		public override void OnBackPressed()
		{
			SoundManager.GetInstance().PlayMainClick ();
			SoundManager.GetInstance().KeepPlaying = true;
			base.OnBackPressed();
			OverridePendingTransition(Resource.Animation.dialog_enter_right, Resource.Animation.dialog_exit_right);
		}

		public override void OnSignInSucceeded(bool success){}
	}
}
