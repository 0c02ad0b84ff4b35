// Stand-in for Mono.Android (not the real binding): Android.Widget.ViewAnimator, ViewSwitcher, TextSwitcher,
// ViewFlipper. One child shows at a time (the others are gone); switching starts the in/out animations,
// which end on the host's virtual clock.
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Java.Lang;

namespace Android.Widget
{
	using Animation = Android.Views.Animations.Animation;

	public class ViewAnimator : FrameLayout
	{
		int displayed;

		public ViewAnimator (Context context) : base (context) { }

		public ViewAnimator (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public Animation InAnimation { get; set; }

		public Animation OutAnimation { get; set; }

		public View CurrentView => GetChildAt (displayed);

		public int DisplayedChild {
			get { return displayed; }
			set {
				int count = ChildCount;
				if (count == 0) {
					displayed = 0;
					return;
				}
				int next = value >= count ? 0 : value < 0 ? count - 1 : value;
				var old = CurrentView;
				displayed = next;
				ShowOnly (true, old);
			}
		}

		public virtual void ShowNext () => DisplayedChild = displayed + 1;

		public virtual void ShowPrevious () => DisplayedChild = displayed - 1;

		/// <summary>Only the displayed child is visible; the in/out animations run on the views that change.</summary>
		void ShowOnly (bool animate, View old)
		{
			for (int i = 0; i < ChildCount; i++) {
				var child = GetChildAt (i);
				if (i == displayed) {
					child.Visibility = ViewStates.Visible;
					if (animate && InAnimation != null && child != old)
						child.StartAnimation (InAnimation);
				} else {
					if (animate && OutAnimation != null && child == old)
						child.StartAnimation (OutAnimation);
					child.Visibility = ViewStates.Gone;
				}
			}
		}

		protected override void OnChildAdded (View child)
		{
			if (ChildCount == 1)
				child.Visibility = ViewStates.Visible;
			else if (IndexOfChild (child) != displayed)
				child.Visibility = ViewStates.Gone;
		}

		protected override void OnChildRemoved (View child)
		{
			if (ChildCount == 0)
				displayed = 0;
			else if (displayed >= ChildCount)
				DisplayedChild = ChildCount - 1;
			else
				ShowOnly (false, null);
		}
	}

	public class ViewSwitcher : ViewAnimator
	{
		public ViewSwitcher (Context context) : base (context) { }

		public ViewSwitcher (Context context, IAttributeSet attrs) : base (context, attrs) { }

		/// <summary>The child that shows after the next ShowNext.</summary>
		public View NextView => GetChildAt (DisplayedChild == 0 ? 1 : 0);

		public override void AddView (View child, int index)
		{
			if (ChildCount >= 2)
				throw new InvalidOperationException ("Can't add more than 2 views to a ViewSwitcher");
			base.AddView (child, index);
		}
	}

	public class TextSwitcher : ViewSwitcher
	{
		public TextSwitcher (Context context) : base (context) { }

		public TextSwitcher (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public override void AddView (View child, int index)
		{
			if (!(child is TextView))
				throw new ArgumentException ("TextSwitcher children must be instances of TextView");
			base.AddView (child, index);
		}

		/// <summary>Sets the text on the next view and shows it.</summary>
		public void SetText (string text)
		{
			((TextView)NextView).Text = text;
			ShowNext ();
		}

		public void SetText (ICharSequence text)
		{
			((TextView)NextView).SetText (text);
			ShowNext ();
		}
	}
}
