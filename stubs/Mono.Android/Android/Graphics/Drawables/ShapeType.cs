// Stand-in (Mono.Android): Android.Graphics.Drawables.ShapeType, the shape of a GradientDrawable.
namespace Android.Graphics.Drawables
{
    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
    }
}
