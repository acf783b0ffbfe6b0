// Stand-in (Mono.Android): Android.Content.PM.Permission.
namespace Android.Content.PM
{
    public enum Permission
    {
        Granted = 0,
        Denied = -1,
    }
}
