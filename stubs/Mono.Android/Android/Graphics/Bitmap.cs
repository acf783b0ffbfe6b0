// Stand-in (Mono.Android): Android.Graphics.Bitmap, its size and where it came from (no pixels are kept).
namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height, string source)
        {
            Width = width;
            Height = height;
            Source = source;
        }

        public int Width { get; }

        public int Height { get; }

        /// <summary>The resource or data the bitmap was made from, for the stand-in device's screen.</summary>
        public string Source { get; }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            return new Bitmap(dstWidth, dstHeight, src.Source);
        }

        public override string ToString() => "bitmap " + Source + " " + Width + "x" + Height;
    }
}
