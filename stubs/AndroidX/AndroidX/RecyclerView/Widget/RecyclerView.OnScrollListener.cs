// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView.OnScrollListener.
namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
            }

            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
            }
        }
    }
}
