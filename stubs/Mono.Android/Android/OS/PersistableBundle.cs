// Stand-in (Mono.Android): Android.OS.PersistableBundle.
namespace Android.OS
{
    public sealed class PersistableBundle : Java.Lang.Object
    {
    }
}
