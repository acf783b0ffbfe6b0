// Stand-in (Mono.Android): Android.Util.Patterns with Android's e-mail and phone patterns.
using Java.Util.Regex;

namespace Android.Util
{
    /// <summary>
    /// Only these two; Android also has WebUrl, IpAddress and others.
    /// </summary>
    public static class Patterns
    {
        public static readonly Pattern EmailAddress = Pattern.Compile(
            "[a-zA-Z0-9\\+\\.\\_\\%\\-\\+]{1,256}\\@[a-zA-Z0-9][a-zA-Z0-9\\-]{0,64}(\\.[a-zA-Z0-9][a-zA-Z0-9\\-]{0,25})+");

        public static readonly Pattern Phone = Pattern.Compile("(\\+[0-9]+[\\- \\.]*)?(\\([0-9]+\\)[\\- \\.]*)?([0-9][0-9\\- \\.]+[0-9])");
    }
}
