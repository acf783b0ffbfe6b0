// Stand-in (Mono.Android): Android.Widget.ToastLength.
namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
