// Stand-in (Mono.Android): Android.App.Result.
namespace Android.App
{
    public enum Result
    {
        Ok = -1,
        Canceled = 0,
        FirstUser = 1,
    }
}
