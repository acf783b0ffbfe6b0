// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.DividerItemDecoration.
using Android.Content;
using Android.Graphics.Drawables;

namespace AndroidX.RecyclerView.Widget
{
    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        /// <summary>
        /// Ignores both arguments; AndroidX would draw dividers.
        /// </summary>
        public DividerItemDecoration(Context context, int orientation)
        {
        }

        public Drawable Drawable { get; set; }
    }
}
