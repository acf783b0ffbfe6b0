// Stand-in (Mono.Android): Android.App.StartCommandFlags.
namespace Android.App
{
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }
}
