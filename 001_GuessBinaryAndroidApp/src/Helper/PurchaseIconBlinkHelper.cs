/*
 * Plays a randomly chosen blink animation on the purchase icon on some calls only, counting calls
 * in the "purchaseBlinkNumber" preference. Trace from 0: the first two calls only raise the count
 * to 1 and then 2. The third call finds 2, resets the count, blinks and sets it to 1. After that,
 * every second call blinks.
 */
using Android.Content;
using Android.Widget;
using GuessBinaryPCL.Model;
using Java.Util;
using System;
using Android.Media;
using Android.Animation;
using GuessBinaryAndroidApp.Activities;
using Debug = System.Diagnostics.Debug;

namespace GuessBinaryAndroidApp.Helper
{
    public static class PurchaseIconBlinkHelper
    {
        private const int INTERVAL = 2;

        public static void HandleIconBlink(Context context, ImageView purchaseIcon)
        {
            //prepare a random Animation
            int savedInterval = PreferenceHelper.Prefs.GetInt("purchaseBlinkNumber", 0);
            if (savedInterval >= INTERVAL)
            {
                PreferenceHelper.Prefs.SetInt("purchaseBlinkNumber", 0);
                int random = (new System.Random()).Next(3);
                ApplyBlink(context, purchaseIcon, random);
            }
            // Reads the stored value again rather than using savedInterval, so after a reset it
            // increments from 0.
            PreferenceHelper.Prefs.SetInt("purchaseBlinkNumber", PreferenceHelper.Prefs.GetInt("purchaseBlinkNumber", 0) + 1);
        }

        private static void ApplyBlink(Context context, ImageView imageView, int animationStyle)
        {
            AnimatorSet animation;

            // Random.Next(3) returns 0, 1 or 2, so with the caller above the default branch is not
            // reached. It falls back to the first animation.
            switch (animationStyle)
            {
                case 0:
                    animation = (AnimatorSet)AnimatorInflater.LoadAnimator(context, Resource.Animation.blink_animation_0);
                    break;
                case 1:
                    animation = (AnimatorSet)AnimatorInflater.LoadAnimator(context, Resource.Animation.blink_animation_1);
                    break;
                case 2:
                    animation = (AnimatorSet)AnimatorInflater.LoadAnimator(context, Resource.Animation.blink_animation_2);
                    break;
                default:
                    animation = (AnimatorSet)AnimatorInflater.LoadAnimator(context, Resource.Animation.blink_animation_0);
                    break;
            }

            // Animators loaded from XML have no target, so the icon must be bound before Start.
            animation.SetTarget(imageView);
            animation.Start();
        }
    }
}
