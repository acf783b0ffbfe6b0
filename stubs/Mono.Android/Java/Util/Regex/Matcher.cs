// Stand-in (Mono.Android): Java.Util.Regex.Matcher; Matches is true when the whole input matches.
namespace Java.Util.Regex
{
    public sealed class Matcher : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        readonly string input;

        internal Matcher(System.Text.RegularExpressions.Regex regex, string input)
        {
            this.regex = regex;
            this.input = input;
        }

        public bool Matches() => regex.IsMatch(input);
    }
}
