// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView.LayoutManager; every bound item counts as laid out.
using System.Linq;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView Owner { get; set; }

            public virtual bool CanScrollHorizontally() => false;

            public View FindViewByPosition(int position)
            {
                // Searches every bound holder, not just on-screen children.
                return Owner?.Holders.FirstOrDefault(h => h.LayoutPosition == position)?.ItemView;
            }
        }
    }
}
