// Stand-in (Mono.Android): Android.Net.Uri, holding the text of the URI.
using System;

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        public static Uri Parse(string uriString)
        {
            return new StringUri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new StringUri(new System.Uri(file.AbsolutePath).AbsoluteUri);
        }

        public string Scheme
        {
            get
            {
                string text = ToString();
                int colon = text.IndexOf(':');
                // Any text before the first colon counts, even after a slash; Android stops
                // looking at the first /, ? or #.
                return colon > 0 ? text.Substring(0, colon) : null;
            }
        }

        public string Path => System.Uri.TryCreate(ToString(), UriKind.Absolute, out var uri) ? uri.AbsolutePath : ToString();

        sealed class StringUri : Uri
        {
            readonly string text;

            public StringUri(string text)
            {
                this.text = text;
            }

            public override string ToString() => text;

            public override bool Equals(object obj) => obj is StringUri other && other.text == text;

            public override int GetHashCode() => text.GetHashCode();
        }
    }
}
