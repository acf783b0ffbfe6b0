using Android.Graphics;
using Android.Graphics.Drawables;

namespace lorvora.Droid.Helpers
{
    /// <summary>
    /// Shapes drawn in code, such as the status chips of the assignment cards.
    /// </summary>
    public static class DrawableUtils
    {
        /// <summary>
        /// A rectangle with rounded corners (or an oval) filled with the colour given as
        /// "#rrggbb" and outlined with the stroke colour and width.
        /// </summary>
        public static Drawable CustomDrawable(Color strokeColor, int cornerRadius, int strokeWidth, string fillColor, bool oval)
        {
            var drawable = new GradientDrawable();
            drawable.SetShape(oval ? ShapeType.Oval : ShapeType.Rectangle);
            drawable.SetCornerRadius(cornerRadius);
            drawable.SetColor(Color.ParseColor(fillColor));
            drawable.SetStroke(strokeWidth, strokeColor);
            return drawable;
        }
    }
}
