// Stand-in (Mono.Android): Android.Util.TypedValue.
namespace Android.Util
{
    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip:
                    return value * metrics.Density;
                case ComplexUnitType.Sp:
                    return value * metrics.ScaledDensity;
                // Other units pass through unchanged; Android converts pt, in and mm by xdpi.
                default:
                    return value;
            }
        }
    }
}
