// Stand-in (Mono.Android): Android.Views.Display, the stand-in device's one screen.
using Android.Util;

namespace Android.Views
{
    public class Display : Java.Lang.Object
    {
        public void GetMetrics(DisplayMetrics outMetrics)
        {
            var metrics = Android.Content.Res.Resources.Instance.DisplayMetrics;
            outMetrics.WidthPixels = metrics.WidthPixels;
            outMetrics.HeightPixels = metrics.HeightPixels;
            outMetrics.Density = metrics.Density;
            outMetrics.ScaledDensity = metrics.ScaledDensity;
        }
    }
}
