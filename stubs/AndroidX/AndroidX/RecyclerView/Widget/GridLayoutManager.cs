// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.GridLayoutManager.
using Android.Content;

namespace AndroidX.RecyclerView.Widget
{
    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount)
            : this(context, spanCount, Vertical, false)
        {
        }

        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout)
            : base(context, orientation, reverseLayout)
        {
            // AndroidX throws for a spanCount below one; this stub does not.
            SpanCount = spanCount;
        }

        public int SpanCount { get; set; }
    }
}
