// Stand-in (Mono.Android): Android.App.StartCommandResult.
namespace Android.App
{
    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1,
    }
}
