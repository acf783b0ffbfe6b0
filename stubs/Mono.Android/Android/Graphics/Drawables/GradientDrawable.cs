// Stand-in (Mono.Android): Android.Graphics.Drawables.GradientDrawable, a shape drawn in code; it names its fill colour.
namespace Android.Graphics.Drawables
{
    public class GradientDrawable : Drawable
    {
        public void SetShape(ShapeType shape)
        {
        }

        public void SetCornerRadius(float radius)
        {
        }

        public void SetColor(int argb)
        {
            Name = new Color(argb).ToString();
        }

        public void SetStroke(int width, Color color)
        {
        }
    }
}
