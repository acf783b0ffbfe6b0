// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView.ItemDecoration; asked for each item's offsets when laid out.
using Android.Graphics;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public abstract class ItemDecoration : Java.Lang.Object
        {
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state)
            {
            }
        }
    }
}
