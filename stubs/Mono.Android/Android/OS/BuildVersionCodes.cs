// Stand-in (Mono.Android): Android.OS.BuildVersionCodes.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        M = 23,
        N = 24,
        O = 26,
        Q = 29,
    }
}
