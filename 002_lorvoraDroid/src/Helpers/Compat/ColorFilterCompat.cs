using Android.Graphics;
using Android.Graphics.Drawables;

namespace lorvora.Droid.Helpers.Compat
{
    /// <summary>
    /// Tints a drawable with a colour over its own shape.
    /// </summary>
    public static class ColorFilterCompat
    {
        public static void SetColorFilter(Drawable drawable, Color color)
        {
            drawable.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
        }
    }
}
