// Stand-in (Mono.Android): Android.Text.SpannableString; its spans are kept, never drawn.
using System.Collections.Generic;

namespace Android.Text
{
    public class SpannableString : Java.Lang.Object, ISpanned
    {
        readonly string text;
        readonly List<Java.Lang.Object> spans = new List<Java.Lang.Object>();

        public SpannableString(string source)
        {
            text = source ?? string.Empty;
        }

        /// <summary>
        /// Only the span object is kept; Android also records its range and flags.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            spans.Add(what);
        }

        public override string ToString() => text;
    }
}
