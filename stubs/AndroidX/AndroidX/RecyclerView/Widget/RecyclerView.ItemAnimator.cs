// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView.ItemAnimator (nothing animates).
namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public abstract class ItemAnimator : Java.Lang.Object
        {
        }
    }
}
