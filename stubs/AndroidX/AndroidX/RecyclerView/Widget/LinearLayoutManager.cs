// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.LinearLayoutManager; all bound items count as visible.
using Android.Content;

namespace AndroidX.RecyclerView.Widget
{
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context)
            : this(context, Vertical, false)
        {
        }

        /// <summary>
        /// reverseLayout is dropped, so items are never laid out from the end as AndroidX would.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
        }

        public int Orientation { get; set; }

        public override bool CanScrollHorizontally() => Orientation == Horizontal;

        public int FindFirstVisibleItemPosition()
        {
            return Owner == null || Owner.Holders.Count == 0 ? RecyclerView.NoPosition : 0;
        }

        public int FindLastVisibleItemPosition()
        {
            return Owner == null ? RecyclerView.NoPosition : Owner.Holders.Count - 1;
        }
    }
}
