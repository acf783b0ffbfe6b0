// Stand-in (Mono.Android): Android.Graphics.Canvas; nothing is drawn.
namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        public bool ClipPath(Path path)
        {
            // Always true; Android reports whether the resulting clip is non-empty.
            return true;
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
        }
    }
}
