// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.DefaultItemAnimator.
namespace AndroidX.RecyclerView.Widget
{
    /// <summary>
    /// No animation runs here, unlike AndroidX.
    /// </summary>
    public class DefaultItemAnimator : RecyclerView.ItemAnimator
    {
    }
}
