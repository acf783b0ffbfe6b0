// Stand-in (Mono.Android): Java.Net.URL.
namespace Java.Net
{
    public sealed class URL : Java.Lang.Object
    {
        readonly string spec;

        public URL(string spec)
        {
            // No MalformedURLException check, unlike Java.
            this.spec = spec;
        }

        public URLConnection OpenConnection()
        {
            return new URLConnection(spec);
        }

        public override string ToString() => spec;
    }
}
