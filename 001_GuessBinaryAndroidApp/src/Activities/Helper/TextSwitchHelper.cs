/*
 * Offers one shared instance and a stored application context for preparing and styling
 * TextSwitchers. initTextSwitchHelper must run before any method that loads animations or colours
 * through applicationContext. Every styling helper changes both the current and the next child: a
 * TextSwitcher alternates between its two TextViews, so styling only one would make every second
 * text look different.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;


namespace GuessBinaryAndroidApp.Activities.Helper
{
	public class TextSwitchHelper
    {

        /// <summary>
        /// Created lazily by getInstance. It carries no state of its own; the only stored state is
        /// the static context.
        /// </summary>
        private static TextSwitchHelper instance;
        /// <summary>
        /// Set by initTextSwitchHelper; InitHelper passes the context it receives at startup.
        /// </summary>
        private static Context applicationContext;


        public static void initTextSwitchHelper(Context newApplicationContext)
        {
            applicationContext = newApplicationContext;
        }

        public static TextSwitchHelper getInstance()
        {
            if (instance == null)
            {
                instance = new TextSwitchHelper();
            }

            return instance;
        }

        /// <summary>
        /// Gives the switcher its two TextViews and its fade animations. A ViewSwitcher accepts at
        /// most two children, so calling this twice on the same switcher throws on AddView.
        /// </summary>
        public void initTextSwitcher(Activity activity, TextSwitcher mSwitcher, float textSize, 
            GravityFlags gravity = GravityFlags.Center, int inAnimation = Resource.Animation.fade_in,
            int outAnimation = Resource.Animation.fade_out, bool singleLine = true)
        {
            TextView textView = new TextView(activity);
            textView.Gravity = gravity;
            // Uses Px because callers pass Resources.GetDimension, which already returns pixels; a
            // scaled unit would scale the size a second time.
            textView.SetTextSize(ComplexUnitType.Px, textSize);
            textView.SetSingleLine(singleLine);
            FontManager.applyFont(textView);

            TextView textView2 = new TextView(activity);
            textView2.Gravity = gravity;
            textView2.SetTextSize(ComplexUnitType.Px, textSize);
            textView2.SetSingleLine(singleLine);
            FontManager.applyFont(textView2);

            mSwitcher.AddView(textView);
            mSwitcher.AddView(textView2);


            // The cast needs the animation resource's root to be a set element; a resource with a
            // single alpha root would throw InvalidCastException here.
            AnimationSet inAnimationSet = (AnimationSet)AnimationUtils.LoadAnimation(applicationContext, inAnimation);
            AnimationSet outAnimationSet = (AnimationSet)AnimationUtils.LoadAnimation(applicationContext, outAnimation);

            mSwitcher.InAnimation = inAnimationSet;
            mSwitcher.OutAnimation = outAnimationSet;
        }

        /// <summary>
        /// The colour helpers below all follow this pattern, each with a different colour resource.
        /// </summary>
        public void applyBlueFontColor(TextSwitcher textSwitcher)
        {
            ((TextView) textSwitcher.CurrentView).SetTextColor(applicationContext.Resources.GetColor(Resource.Color.score_blue));
            ((TextView) textSwitcher.NextView).SetTextColor(applicationContext.Resources.GetColor(Resource.Color.score_blue));
        }

        public void applyWhiteFontColor(TextSwitcher textSwitcher)
        {
            ((TextView) textSwitcher.CurrentView).SetTextColor(applicationContext.Resources.GetColor(Resource.Color.white));
            ((TextView) textSwitcher.NextView).SetTextColor(applicationContext.Resources.GetColor(Resource.Color.white));
        }

        public void applyInactiveFontColor(TextSwitcher textSwitcher)
        {
            ((TextView) textSwitcher.CurrentView).SetTextColor(applicationContext.Resources.GetColor(Resource.Color.font_grey));
            ((TextView) textSwitcher.NextView).SetTextColor(applicationContext.Resources.GetColor(Resource.Color.font_grey));
        }

        public void applyNormalFontColor(TextSwitcher textSwitcher)
        {
            ((TextView) textSwitcher.CurrentView).SetTextColor(applicationContext.Resources.GetColor(Resource.Color.black));
            ((TextView) textSwitcher.NextView).SetTextColor(applicationContext.Resources.GetColor(Resource.Color.black));
        }

        /// <summary>
        /// Link colour and LinkMovementMethod make the links in HTML text, such as the
        /// Html.FromHtml text in InfoActivity, clickable.
        /// </summary>
        public void applyinfoAboutFunctionality(TextSwitcher textSwitcher)
        {
            ((TextView)textSwitcher.CurrentView).SetLinkTextColor(applicationContext.Resources.GetColor(Resource.Color.black));
            ((TextView)textSwitcher.NextView).SetLinkTextColor(applicationContext.Resources.GetColor(Resource.Color.black));
            ((TextView) textSwitcher.CurrentView).MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
            ((TextView) textSwitcher.NextView).MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
        }

        /// <summary>
        /// Applies the number font to both children so a switch does not change the typeface.
        /// </summary>
        public void applyNumberFont(TextSwitcher textSwitcher)
        {
            FontManager.applyNumberFont((TextView) textSwitcher.CurrentView);
            FontManager.applyNumberFont((TextView) textSwitcher.NextView);
        }

        public void applyBlueBoldFont(TextSwitcher textSwitcher)
        {
            FontManager.applyFontBoldBlue((TextView) textSwitcher.CurrentView);
            FontManager.applyFontBoldBlue((TextView) textSwitcher.NextView);
        }

        /// <summary>
        /// Replaces the in and out animations on a switcher that is already set up, without adding
        /// children.
        /// </summary>
        public void applyAnimations(TextSwitcher textSwitcher, int inAnimation = Resource.Animation.fade_in,
            int outAnimation = Resource.Animation.fade_out)
        {
            AnimationSet inAnimationSet = (AnimationSet)AnimationUtils.LoadAnimation(applicationContext, inAnimation);
            AnimationSet outAnimationSet = (AnimationSet)AnimationUtils.LoadAnimation(applicationContext, outAnimation);

            textSwitcher.InAnimation = inAnimationSet;
            textSwitcher.OutAnimation = outAnimationSet;
        }

        /// <summary>
        /// Writes into NextView and then calls ShowNext, so the span animates in while the current
        /// text animates out.
        /// </summary>
        public void ShowSpan(TextSwitcher textSwitcher, SpannableStringBuilder span)
        {
            ((TextView) textSwitcher.NextView).SetText(span, TextView.BufferType.Spannable);
            textSwitcher.ShowNext();
        }

        /// <summary>
        /// A marquee only scrolls while the view is single-line and selected, which is why both are
        /// set on each child.
        /// </summary>
        public void applyScrollability(TextSwitcher textSwitcher)
        {
            ((TextView)textSwitcher.CurrentView).SetSingleLine();
            ((TextView)textSwitcher.CurrentView).Ellipsize = Android.Text.TextUtils.TruncateAt.Marquee;
            ((TextView)textSwitcher.CurrentView).Selected = true;
            ((TextView)textSwitcher.CurrentView).HorizontalFadingEdgeEnabled = true;

            ((TextView)textSwitcher.NextView).SetSingleLine();
            ((TextView) textSwitcher.NextView).Ellipsize = Android.Text.TextUtils.TruncateAt.Marquee;
            ((TextView) textSwitcher.NextView).Selected = true;
            ((TextView) textSwitcher.NextView).HorizontalFadingEdgeEnabled = true;
        }
    }
}
