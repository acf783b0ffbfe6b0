// Stand-in (Mono.Android): Java.Util.Regex.Pattern over a .NET regular expression.
namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;

        Pattern(string pattern)
        {
            // Java lets a backslash quote '_'; .NET does not, and '_' needs no quoting.
            pattern = System.Text.RegularExpressions.Regex.Replace(pattern, @"(?<!\\)((?:\\\\)*)\\_", "$1_");
            regex = new System.Text.RegularExpressions.Regex("^(?:" + pattern + ")$");
        }

        public static Pattern Compile(string regex)
        {
            return new Pattern(regex);
        }

        public Matcher Matcher(string input)
        {
            return new Matcher(regex, input ?? string.Empty);
        }
    }
}
