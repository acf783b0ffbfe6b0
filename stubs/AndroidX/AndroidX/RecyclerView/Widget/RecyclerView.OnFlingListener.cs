// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView.OnFlingListener.
namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        /// <summary>
        /// Lacks AndroidX's abstract OnFling method.
        /// </summary>
        public abstract class OnFlingListener : Java.Lang.Object
        {
        }
    }
}
