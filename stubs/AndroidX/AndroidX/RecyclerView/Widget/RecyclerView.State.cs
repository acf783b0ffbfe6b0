// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView.State.
namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public class State : Java.Lang.Object
        {
            internal State(int itemCount)
            {
                ItemCount = itemCount;
            }

            public int ItemCount { get; }
        }
    }
}
