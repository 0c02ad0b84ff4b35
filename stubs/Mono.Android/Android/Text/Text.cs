// Stand-in for Mono.Android (not the real binding): Android.Text. Styled text keeps its plain characters
// (spans are remembered but not drawn); Html.FromHtml drops the tags; input filters for EditText.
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

	/// <summary>Text with spans over ranges of it.</summary>
	public class SpannableString : Java.Lang.Object, ISpannable
	{
		protected readonly StringBuilder Chars;

		public SpannableString (string source)
		{
			Chars = new StringBuilder (source ?? "");
		}

		public SpannableString (ICharSequence source) : this (source?.ToString ()) { }

		public List<Span> Spans { get; } = new List<Span> ();

		public int Length () => Chars.Length;

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end > Chars.Length || start > end)
				throw new IndexOutOfRangeException ("setSpan (" + start + " ... " + end + ") ends beyond length " + Chars.Length);
			Spans.Add (new Span (what, start, end, flags));
		}

		public override string ToString () => Chars.ToString ();

		public sealed class Span
		{
			internal Span (Java.Lang.Object what, int start, int end, SpanTypes flags)
			{
				What = what;
				Start = start;
				End = end;
				Flags = flags;
			}

			public Java.Lang.Object What { get; }
			public int Start { get; }
			public int End { get; }
			public SpanTypes Flags { get; }
		}
	}

	public class SpannableStringBuilder : SpannableString, IEditable
	{
		public SpannableStringBuilder () : base ("") { }

		public SpannableStringBuilder (string text) : base (text) { }

		public SpannableStringBuilder (ICharSequence text) : base (text) { }

		/// <summary>Appends the text, keeping the spans of appended styled text.</summary>
		public SpannableStringBuilder Append (ICharSequence text)
		{
			int offset = Chars.Length;
			Chars.Append (text?.ToString ());
			var styled = text as SpannableString;
			if (styled != null)
				foreach (var s in styled.Spans)
					SetSpan (s.What, s.Start + offset, s.End + offset, s.Flags);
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
