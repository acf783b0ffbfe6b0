using System;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Helpers
{
    /// <summary>
    /// Pages a horizontal list one item at a time and reports the item it comes to rest on.
    /// </summary>
    public class SnapHelperOneByOne : RecyclerView.OnScrollListener
    {
        /// <summary>
        /// Told the position of the item the list rests on after a scroll.
        /// </summary>
        public Action<int> OnScrollComplete;

        public void AttachToRecyclerView(RecyclerView recyclerView)
        {
            recyclerView.AddOnScrollListener(this);
        }

        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            base.OnScrollStateChanged(recyclerView, newState);
            if (newState == RecyclerView.ScrollStateIdle && recyclerView.GetLayoutManager() is LinearLayoutManager layoutManager)
            {
                int position = layoutManager.FindFirstVisibleItemPosition();
                if (position != RecyclerView.NoPosition)
                {
                    OnScrollComplete?.Invoke(position);
                }
            }
        }
    }
}
