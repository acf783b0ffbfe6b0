// Stand-in (Mono.Android): Android.Text.Html; FromHtml gives the text without its markup.
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public class Html : Java.Lang.Object
    {
        /// <summary>
        /// The flags are ignored and tags are stripped, not made into style spans as Android does.
        /// </summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            return FromHtml(source);
        }

        public static ISpanned FromHtml(string source)
        {
            string text = Regex.Replace(source ?? string.Empty, @"<\s*br\s*/?\s*>|</\s*p\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            return new SpannableString(WebUtility.HtmlDecode(text).Trim('\n'));
        }
    }
}
