// Stand-in for the Android platform (Mono.Android): Java.Util.Regex on System.Text.RegularExpressions.
using System.Text.RegularExpressions;

namespace Java.Util.Regex
{
	public sealed class Pattern : Java.Lang.Object
	{
		readonly string pattern;

		Pattern(string pattern) { this.pattern = pattern; }

		public static Pattern Compile(string regex) { return new Pattern(regex); }

		public Matcher Matcher(string input) { return new Matcher(pattern, input); }

		public override string ToString() { return pattern; }
	}

	public sealed class Matcher : Java.Lang.Object
	{
		readonly string pattern;
		readonly string input;

		internal Matcher(string pattern, string input) { this.pattern = pattern; this.input = input; }

		// The whole input must match, as in Java.
		public bool Matches()
		{
			return System.Text.RegularExpressions.Regex.IsMatch(input, @"\A(?:" + pattern + @")\z", RegexOptions.CultureInvariant);
		}
	}
}
