// Stand-in for Mono.Android (not the real binding): Android.Text. Styled text keeps its plain characters
// (spans are checked against it but neither kept nor drawn); Html.FromHtml drops the tags; input filters
// for EditText.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Java.Lang;

namespace Android.Text
{
	public interface ISpanned : ICharSequence
	{
	}

	public interface ISpannable : ISpanned
	{
	}

	public interface IEditable : ISpannable
	{
	}

	[Flags]
	public enum SpanTypes
	{
		ExclusiveExclusive = 33,
		ExclusiveInclusive = 34,
		InclusiveExclusive = 17,
		InclusiveInclusive = 18,
	}

	/// <summary>Text that takes spans over ranges of it (not drawn, so not kept).</summary>
	public class SpannableString : Java.Lang.Object, ISpannable
	{
		protected readonly StringBuilder Chars;

		public SpannableString (string source)
		{
			Chars = new StringBuilder (source ?? "");
		}

		public SpannableString (ICharSequence source) : this (source?.ToString ()) { }

		public int Length () => Chars.Length;

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end > Chars.Length || start > end)
				throw new IndexOutOfRangeException ("setSpan (" + start + " ... " + end + ") ends beyond length " + Chars.Length);
		}

		public override string ToString () => Chars.ToString ();
	}

	public class SpannableStringBuilder : SpannableString, IEditable
	{
		public SpannableStringBuilder () : base ("") { }

		public SpannableStringBuilder (string text) : base (text) { }

		public SpannableStringBuilder (ICharSequence text) : base (text) { }

		public SpannableStringBuilder Append (ICharSequence text)
		{
			Chars.Append (text?.ToString ());
			return this;
		}

	}

	public static class Html
	{
		/// <summary>The text with its tags dropped: &lt;br&gt; and paragraph ends become line breaks, entities decoded.</summary>
		public static ISpanned FromHtml (string source)
		{
			string text = Regex.Replace (source ?? "", "\\s+", " ");
			text = Regex.Replace (text, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace (text, "</p\\s*>|</h[1-6]\\s*>|</div\\s*>", "\n\n", RegexOptions.IgnoreCase);
			text = Regex.Replace (text, "<[^>]*>", "");
			text = WebUtility.HtmlDecode (text);
			return new SpannableString (text.Trim ('\n', ' '));
		}
	}

	public static class TextUtils
	{
		public enum TruncateAt
		{
			None = -1,
			Start = 0,
			Middle = 1,
			End = 2,
			Marquee = 3,
		}
	}

	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 1,
		ClassNumber = 2,
		TextFlagCapCharacters = 4096,
		TextVariationEmailAddress = 32,
	}

	public interface IInputFilter : Android.Runtime.IJavaObject
	{
	}

	/// <summary>Turns typed letters to capitals (an EditText applies it).</summary>
	public class InputFilterAllCaps : Java.Lang.Object, IInputFilter
	{
	}

	/// <summary>Cuts typed text at Max characters (an EditText applies it).</summary>
	public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		public InputFilterLengthFilter (int max)
		{
			Max = max;
		}

		public int Max { get; }
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (ICharSequence text, int start, int before, int after)
		{
			Text = text;
			Start = start;
			BeforeCount = before;
			AfterCount = after;
		}

		public ICharSequence Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}
}
