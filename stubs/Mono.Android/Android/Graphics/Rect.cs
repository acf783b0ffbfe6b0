// Stand-in (Mono.Android): Android.Graphics.Rect.
namespace Android.Graphics
{
    public sealed class Rect : Java.Lang.Object
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }
    }
}
