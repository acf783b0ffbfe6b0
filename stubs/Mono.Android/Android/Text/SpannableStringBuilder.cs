// Stand-in (Mono.Android): Android.Text.SpannableStringBuilder, an editable text; its spans are kept, never drawn.
using System.Collections.Generic;
using System.Text;

namespace Android.Text
{
    public class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        readonly StringBuilder text;
        readonly List<Java.Lang.Object> spans = new List<Java.Lang.Object>();

        public SpannableStringBuilder()
            : this(string.Empty)
        {
        }

        public SpannableStringBuilder(string text)
        {
            this.text = new StringBuilder(text ?? string.Empty);
        }

        public int Length() => text.Length;

        public SpannableStringBuilder Append(string value)
        {
            text.Append(value);
            return this;
        }

        /// <summary>
        /// Keeps only the span object, dropping start, end and flags; Android records each span's
        /// range.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            spans.Add(what);
        }

        public override string ToString() => text.ToString();
    }
}
