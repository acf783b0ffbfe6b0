// Stand-in (Mono.Android): Android.Graphics.Path; a shape nothing draws.
namespace Android.Graphics
{
    public class Path : Java.Lang.Object
    {
        public void Reset()
        {
        }

        public void MoveTo(float x, float y)
        {
        }

        public void LineTo(float x, float y)
        {
        }

        public void AddArc(RectF oval, float startAngle, float sweepAngle)
        {
        }
    }
}
