using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Graphics;

namespace lorvora.Droid.Portal.ItemDecoration
{
    /// <summary>
    /// Equal gaps between the cells of a grid with a fixed number of columns; with includeEdge the
    /// gap also runs along the grid's outer edges.
    /// </summary>
    public class GridSpacingItemDecoration : RecyclerView.ItemDecoration
    {
        private int spanCount;
        private int spacing;
        private bool includeEdge;

        public GridSpacingItemDecoration(int spanCount, int spacing, bool includeEdge)
        {
            this.spanCount = spanCount;
            this.spacing = spacing;
            this.includeEdge = includeEdge;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            int position = parent.GetChildViewHolder(view).AdapterPosition;
            int column = position % spanCount;

            // Each cell takes its share of the gaps on its row, so all cells keep the same width.
            if (includeEdge)
            {
                outRect.Left = spacing - column * spacing / spanCount;
                outRect.Right = (column + 1) * spacing / spanCount;
                if (position < spanCount)
                {
                    outRect.Top = spacing;
                }
                outRect.Bottom = spacing;
            }
            else
            {
                outRect.Left = column * spacing / spanCount;
                outRect.Right = spacing - (column + 1) * spacing / spanCount;
                if (position >= spanCount)
                {
                    outRect.Top = spacing;
                }
            }
        }
    }
}
