// Stand-in (Mono.Android): Android.Util.DisplayMetrics; the stand-in device is a 1080x1920 screen at 3x density.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; } = 1080;

        public int HeightPixels { get; set; } = 1920;

        public float Density { get; set; } = 3f;

        public float ScaledDensity { get; set; } = 3f;
    }
}
