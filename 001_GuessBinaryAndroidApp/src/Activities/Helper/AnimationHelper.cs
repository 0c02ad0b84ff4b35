/*
 * Static helpers for the app's small view animations: a 500 ms color fade on a TextView, a shake
 * loaded from an animator resource, and cross-fades between two drawables on an image or a view
 * background. The image variants both end in animateImageTransition, which wraps the two drawables
 * in a cross-fading TransitionDrawable, installs it on the view and starts it. The helpers keep no
 * state of their own, so a caller that wants to cancel a running color fade keeps the animator
 * itself.
 */
using Android.Animation;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

namespace GuessBinaryAndroidApp.Activities.Helper
{
    public static class AnimationHelper
    {
        /// <summary>
        /// The animator is passed by ref so the caller's field ends up holding the new one.
        /// Cancelling the old one first stops two animators from writing competing colors to the
        /// same view.
        /// </summary>
        public static void animateTextColor(ref ValueAnimator animation, int colorFrom, int colorTo, TextView view)
        {
            if (animation != null)
            {
                animation.Cancel();
            }
            animation = ValueAnimator.OfObject(new ArgbEvaluator(), colorFrom, colorTo);
            animation.Update += delegate (object sender, ValueAnimator.AnimatorUpdateEventArgs args) {
                view.SetTextColor(new Color((int)args.Animation.AnimatedValue));
            };
            animation.SetDuration(500);
            animation.Start();
        }

        public static void animateResultIsWrong(Activity activity, TextView tvResult)
        {
            // The cast holds only while the root element of the shake_text resource is an animator
            // set.
            var animation = (AnimatorSet)AnimatorInflater.LoadAnimator(activity, Resource.Animator.shake_text);
            animation.SetTarget(tvResult);
            animation.Start();
        }

        public static void animateImageTransitionBool(Drawable firstImage, Drawable secondImage, ImageView imageView, bool forwardAnimation, int duration = 300)
        {
            Drawable fromDrawable;
            Drawable toDrawable;
            if (forwardAnimation)
            {
                toDrawable = secondImage;
            }
            else
            {
                toDrawable = firstImage;
            }
            // When the view is empty the fade starts from firstImage. Otherwise it starts from
            // whatever the view shows now, which after an earlier call is the TransitionDrawable
            // installed there.
            if (imageView.Drawable != null)
            {
                fromDrawable = imageView.Drawable;
            }
            else
            {
                fromDrawable = firstImage;
            }
            animateImageTransition(fromDrawable, toDrawable, imageView, duration);
        }

        public static void animateImageTransition(Drawable fromDrawable, Drawable toDrawable, ImageView imageView, int duration = 300)
        {
            Drawable[] transition = { fromDrawable, toDrawable };
            var transitionDrawable = new TransitionDrawable(transition)
            {
                CrossFadeEnabled = true
            };
            imageView.SetImageDrawable(transitionDrawable);
            transitionDrawable.StartTransition(duration);
        }

        public static void animateBackgroundTransition(Drawable fromDrawable, Drawable toDrawable, View view)
        {
            Drawable[] transition = { fromDrawable, toDrawable };
            var transitionDrawable = new TransitionDrawable(transition)
            {
                CrossFadeEnabled = true
            };
            view.SetBackgroundDrawable(transitionDrawable);
            transitionDrawable.StartTransition(300);
        }
    }
}
