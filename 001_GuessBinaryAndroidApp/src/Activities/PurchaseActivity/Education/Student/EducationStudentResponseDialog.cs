/*
 * Dialog that submits a student education code to LicenceManager and shows the result. NewInstance
 * stores the code in the fragment's arguments. OnCreateView reads it back, starts the check with
 * OnResponseReceived as callback and binds the views, with a progress circle shown until the
 * response arrives. A success response fills the headline, text and image for the unlocked
 * feature, and other responses show a failure message. The response is kept so the ok button can
 * close the dialog and, after a success, also go back from the host activity.
 */
using Android.App;
using Android.OS;
using System;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using GuessBinaryPCL.Model;
using static GuessBinaryPCL.Model.EducationLicence;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper;
using Android.Graphics.Drawables;

namespace GuessBinaryAndroidApp.Activities.PurchaseActivity.Education.Student
{
    public class EducationStudentResponseDialog : DialogFragment
    {
        /// <summary>
        /// Bundle key under which NewInstance stores the code and OnCreateView reads it back.
        /// </summary>
        const string CodeString = "CodeString";
        View _fragmentView;

        TextView _headline;
        ImageView _featureImage;
        TextView _content;
        Button _okButton;
        ProgressBar _circle;

        string _code;
        UseCodeResponse _response;

        /// <summary>
        /// Construction goes through this factory, since the constructor is private; the code is
        /// passed in Arguments and read from there in OnCreateView.
        /// </summary>
        public static EducationStudentResponseDialog NewInstance(string code)
        {
            var frag = new EducationStudentResponseDialog();
            var bundle = new Bundle();
            bundle.PutString(CodeString, code);
            frag.Arguments = bundle;
            return frag;
        }

        EducationStudentResponseDialog()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Drops the title and makes the window background transparent so only the inflated
            // layout shows, then applies the immersive helpers to the dialog and its activity.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            ImmersiveManager.removeNavigationBar(Dialog, Activity);
            ImmersiveManager.applyImmersiveMode(Activity);

            _fragmentView = inflater.Inflate(Resource.Layout.EducationStudentResponseDialog, container, false);
            _code = Arguments.GetString(CodeString);

            // Starts the code check and hands it OnResponseReceived, which later fills the views
            // and reveals the ok button.
            LicenceManager.GetInstance().CheckCode(_code, OnResponseReceived);

            InitGui();
            return _fragmentView;
        }

        void InitGui()
        {
            _headline = _fragmentView.FindViewById<TextView>(Resource.Id.studentResponseHeadline);
            _featureImage = _fragmentView.FindViewById<ImageView>(Resource.Id.studentResponseImage);
            _content = _fragmentView.FindViewById<TextView>(Resource.Id.studentResponseContent);
            _okButton = _fragmentView.FindViewById<Button>(Resource.Id.okButton);
            _circle = _fragmentView.FindViewById<ProgressBar>(Resource.Id.studentResponseProgressBar);

            FontManager.applyFontBoldWhite(_headline);
            FontManager.applyFont(_content);
            FontManager.applyFontBold(_okButton);

            // Tints the indeterminate spinner with the accent colour by multiplying it into the
            // drawable.
            _circle.IndeterminateDrawable.SetColorFilter(CompatHelper.GetColor(Activity, Resource.Color.accent_color), PorterDuff.Mode.Multiply);
            _okButton.Click += OnOkClicked;
        }

        #region Callbacks

        public void OnResponseReceived(UseCodeResponse response)
        {
            // The handlers read Resources, which need the fragment to be attached to an activity,
            // so text and image updates are skipped when detached. The visibility swap and the
            // storing of the response below still happen.
            if (Activity != null)
            {
                if (response.Reponse.Equals(UseCodeResponse.ResponseType.CodeRegisterSuccess))
                {
                    HandleSuccessfulResponse(response);
                }
                else
                {
                    HandleFailedResponse(response);
                }
            }

            // Swaps the spinner for the ok button whatever the outcome, and keeps the response for
            // OnOkClicked.
            _okButton.Visibility = ViewStates.Visible;
            _circle.Visibility = ViewStates.Gone;
            _response = response;
        }

        /// <summary>
        /// Each part sets text or an image only when the feature is REMOVE_ADS, QAT_HEX or FREEPLAY.
        /// For any other feature the prefix stays empty and the image stays unchanged.
        /// </summary>
        void HandleSuccessfulResponse(UseCodeResponse response)
        {
            // Example: for REMOVE_ADS the content is "[]", the student_get_memo text and "[]",
            // then a space and the success subline, and the image becomes newmemo. An unlisted
            // feature leaves just a leading space before the subline.
            String contentText = string.Empty;

            if (response.Feature.Equals(FeatureType.REMOVE_ADS))
            {
                contentText = "[]" + Resources.GetString(Resource.String.student_get_memo) + "[]";
            }
            else if (response.Feature.Equals(FeatureType.QAT_HEX))
            {
                contentText = "[]" + Resources.GetString(Resource.String.student_get_stats) + "[]";
            }
            else if (response.Feature.Equals(FeatureType.FREEPLAY))
            {
                contentText = "[]" + Resources.GetString(Resource.String.student_get_achievements) + "[]";
            }

            _headline.Text = Resources.GetString(Resource.String.student_response_success_headline);
            FontManager.applySeparateColoredText(contentText + " " + Resources.GetString(Resource.String.student_response_success_subline), _content);

            if (response.Feature.Equals(FeatureType.REMOVE_ADS))
            {
                _featureImage.SetImageResource(Resource.Drawable.newmemo);
            }
            else if (response.Feature.Equals(FeatureType.QAT_HEX))
            {
                _featureImage.SetImageResource(Resource.Drawable.stats);
            }
            else if (response.Feature.Equals(FeatureType.FREEPLAY))
            {
                _featureImage.SetImageResource(Resource.Drawable.achievements);
            }

        }

        /// <summary>
        /// Only CodeUnknown, CodeUsedUp and ConnectionError set a message. Any other type leaves
        /// _content as it was.
        /// </summary>
        void HandleFailedResponse(UseCodeResponse response)
        {
            // Both references are null-checked here. The headline switches to the failure text
            // whenever it is bound, even for a response type the switch below does not handle.
            if (_headline != null)
            {
                _headline.Text = Resources.GetString(Resource.String.student_response_fail_headline);
            }

            if (response != null)
            {
                switch (response.Reponse)
                {
                    case UseCodeResponse.ResponseType.CodeUnknown:
                        FontManager.applySeparateColoredText(Resources.GetString(Resource.String.student_response_fail_invalid), _content);
                        break;
                    case UseCodeResponse.ResponseType.CodeUsedUp:
                        FontManager.applySeparateColoredText(Resources.GetString(Resource.String.student_response_fail_used), _content);
                        break;
                    case UseCodeResponse.ResponseType.ConnectionError:
                        FontManager.applySeparateColoredText(Resources.GetString(Resource.String.student_response_fail_connection), _content);
                        break;
                }
            }
        }

        void OnOkClicked(object sender, EventArgs args)
        {
            // Activity is read before Dismiss so the host is still held after the dialog is
            // removed.
            var currentActivity = Activity;
            Dismiss();
            // Only a CodeRegisterSuccess response also backs out of the host activity; a failure
            // or a missing response just closes the dialog.
            if (_response != null)
            {
                if (_response.Reponse.Equals(UseCodeResponse.ResponseType.CodeRegisterSuccess))
                {
                    currentActivity.OnBackPressed();
                }
            }
        }

        #endregion
    }
}
