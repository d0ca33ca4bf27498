// A stand-in for the Android platform (Android.Text): plain text only; Html.FromHtml keeps the text without its tags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Java.Lang;

namespace Android.Text
{
	public interface ISpanned : ICharSequence { }

	sealed class SpannedString : Java.Lang.Object, ISpanned
	{
		public SpannedString(string text) : base(text) { }
		public IEnumerator<char> GetEnumerator() { return ToString().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public static class Html
	{
		// <br> and the end of a <p> or <div> become line breaks; other tags are dropped and entities decoded.
		public static ISpanned FromHtml(string source)
		{
			string text = Regex.Replace(source ?? "", @"<br\s*/?>|</p\s*>|</div\s*>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, "<[^>]*>", "");
			return new SpannedString(WebUtility.HtmlDecode(text));
		}
	}

	public static class TextUtils
	{
		public sealed class TruncateAt : Java.Lang.Object
		{
			TruncateAt() { }
			public static TruncateAt End { get; } = new TruncateAt();
		}

		public static bool IsEmpty(string str) { return string.IsNullOrEmpty(str); }
	}

	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 1,
		ClassNumber = 2,
		ClassPhone = 3,
		ClassDatetime = 4,
		TextVariationEmailAddress = 32,
		TextVariationPassword = 128,
		TextVariationVisiblePassword = 144,
		NumberFlagSigned = 4096,
		NumberFlagDecimal = 8192,
		TextFlagCapSentences = 16384,
		TextFlagMultiLine = 131072,
		TextFlagNoSuggestions = 524288,
	}
}
