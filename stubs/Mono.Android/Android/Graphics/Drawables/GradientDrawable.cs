// Stand-in (Mono.Android): Android.Graphics.Drawables.GradientDrawable.
namespace Android.Graphics.Drawables
{
    public class GradientDrawable : Drawable
    {
        public void SetStroke(int width, Color color)
        {
        }
    }
}
