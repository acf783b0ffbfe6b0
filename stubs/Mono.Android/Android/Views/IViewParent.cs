// Stand-in (Mono.Android): Android.Views.IViewParent.
namespace Android.Views
{
    public interface IViewParent
    {
    }
}
