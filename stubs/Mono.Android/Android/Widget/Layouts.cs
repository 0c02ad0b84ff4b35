// Stand-in for Mono.Android (not the real binding): Android.Widget layouts. They hold their children and
// the children's layout params (with LinearLayout weights); no measuring or drawing.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }

		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		/// <summary>
		/// The default here is always wrap content in both directions, while Android's LinearLayout
		/// gives a vertical layout match-parent width.
		/// </summary>
		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) => new LayoutParams (p);

		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) => p is LayoutParams;

		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			public float Weight { get; set; }

			public GravityFlags Gravity { get; set; }
		}
	}

	/// <summary>A LinearLayout of radio buttons of which one at most is checked.</summary>
	public class RadioGroup : LinearLayout
	{
		public RadioGroup (Context context) : base (context) { }

		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }

		internal void OnChildChecked (RadioButton button)
		{
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is RadioButton other && other != button)
					other.Checked = false;
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }

		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) => new LayoutParams (p);

		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) => p is LayoutParams;

		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			public GravityFlags Gravity { get; set; }
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }

		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) => new LayoutParams (p);

		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) => p is LayoutParams;

		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
		}
	}

	/// <summary>A scroll view: one child; FullScroll moves the scroll position to that end.</summary>
	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }

		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int ScrollY { get; private set; }

		public bool FullScroll (FocusSearchDirection direction)
		{
			// Any direction other than Up sets ScrollY to int.MaxValue in this stub. Android
			// clamps the position to the child's scroll range and returns false when nothing had
			// to move.
			ScrollY = direction == FocusSearchDirection.Up ? 0 : int.MaxValue;
			return true;
		}
	}
}
