// Stand-in (Mono.Android): Android.Content.Res.ScreenLayout.
namespace Android.Content.Res
{
    public enum ScreenLayout
    {
        SizeNormal = 2,
    }
}
