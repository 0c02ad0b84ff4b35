// Stand-in for Mono.Android (not the real binding): Java.Util.Regex.Pattern/Matcher over .NET regular expressions.
namespace Java.Util.Regex
{
	public sealed class Pattern : Java.Lang.Object
	{
		readonly System.Text.RegularExpressions.Regex regex;

		Pattern (string pattern)
		{
			regex = new System.Text.RegularExpressions.Regex (pattern);
		}

		public static Pattern Compile (string regex) => new Pattern (regex);

		public Matcher Matcher (string input) => new Matcher (regex, input ?? "");
	}

	public sealed class Matcher : Java.Lang.Object
	{
		readonly System.Text.RegularExpressions.Regex regex;
		readonly string input;

		internal Matcher (System.Text.RegularExpressions.Regex regex, string input)
		{
			this.regex = regex;
			this.input = input;
		}

		/// <summary>True when the whole input matches.</summary>
		public bool Matches ()
		{
			return new System.Text.RegularExpressions.Regex ("^(?:" + regex + ")$").IsMatch (input);
		}
	}
}
