// Stand-in for Mono.Android (not the real binding): Android.Widget text views. A text view keeps its text
// (plain; spans and html tags dropped), colour, size, typeface and gravity; setting the text raises
// TextChanged; an EditText applies its input filters; a compound button toggles when clicked.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
	public class TextView : View
	{
		string text = "";

		public TextView (Context context) : base (context) { }

		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public event EventHandler<TextChangedEventArgs> TextChanged;

		/// <summary>The shown text (plain).</summary>
		public virtual string Text {
			get { return text; }
			set { SetTextCore (value); }
		}

		public string Hint { get; set; }

		public void SetText (string value) => Text = value;

		public void SetText (string value, BufferType type) => Text = value;

		public void SetText (ICharSequence value) => SetTextCore (value?.ToString ());

		public void SetText (ICharSequence value, BufferType type) => SetText (value);

		public void SetText (int resid) => Text = Context.Resources.GetString (resid);

		/// <summary>Filters the text (EditText), stores it, raises TextChanged.</summary>
		void SetTextCore (string value)
		{
			value = Filter (value ?? "");
			string before = text;
			text = value;
			TextChanged?.Invoke (this, new TextChangedEventArgs (new SpannableString (value), 0, before.Length, value.Length));
		}

		protected virtual string Filter (string value) => value;

		public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);

		public void SetTextColor (Color color) { CurrentTextColor = color.ToArgb (); }

		/// <summary>Links are not drawn, so their colour is not kept.</summary>
		public void SetLinkTextColor (Color color) { }

		/// <summary>The text size in pixels (the stand-in screen has density 1; default 14sp).</summary>
		public float TextSize { get; set; } = 14f;

		public void SetTextSize (ComplexUnitType unit, float size) { TextSize = size; }

		public Typeface Typeface { get; private set; }

		public void SetTypeface (Typeface tf, TypefaceStyle style) { Typeface = tf; }

		public void SetTypeface (Typeface tf) { Typeface = tf; }

		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

		public bool SingleLine { get; private set; }

		public void SetSingleLine () { SingleLine = true; }

		public void SetSingleLine (bool singleLine) { SingleLine = singleLine; }

		public IMovementMethod MovementMethod { get; set; }

		public TextUtils.TruncateAt Ellipsize { get; set; }

		public InputTypes InputType { get; set; }

		public override string ToString () => GetType ().Name + " \"" + text + "\"";

		public enum BufferType
		{
			Normal = 0,
			Spannable = 1,
			Editable = 2,
		}
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }

		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class EditText : TextView
	{
		IInputFilter[] filters = new IInputFilter[0];

		public EditText (Context context) : base (context)
		{
			Focusable = true;
			FocusableInTouchMode = true;
		}

		public EditText (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Focusable = true;
			FocusableInTouchMode = true;
		}

		public void SetFilters (IInputFilter[] filters)
		{
			this.filters = filters ?? new IInputFilter[0];
		}

		protected override string Filter (string value)
		{
			foreach (var f in filters) {
				if (f is InputFilterAllCaps)
					value = value.ToUpperInvariant ();
				var length = f as InputFilterLengthFilter;
				if (length != null && value.Length > length.Max)
					value = value.Substring (0, length.Max);
			}
			return value;
		}
	}

	public class CompoundButton : Button
	{
		bool isChecked;

		public CompoundButton (Context context) : base (context) { }

		public CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public virtual bool Checked {
			get { return isChecked; }
			set { isChecked = value; }
		}

		public virtual void Toggle () { Checked = !Checked; }

		/// <summary>A tap toggles first, then the click handlers run (as on a device).</summary>
		public override bool PerformClick ()
		{
			Toggle ();
			return base.PerformClick ();
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }

		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }

		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }

		/// <summary>A radio button only turns on when tapped.</summary>
		public override void Toggle ()
		{
			Checked = true;
		}

		/// <summary>Checking one button of a RadioGroup unchecks the others.</summary>
		public override bool Checked {
			get { return base.Checked; }
			set {
				base.Checked = value;
				if (value)
					(Parent as RadioGroup)?.OnChildChecked (this);
			}
		}
	}
}
