// Stand-in (Mono.Android): Android.App.NotificationPriority.
namespace Android.App
{
    public enum NotificationPriority
    {
        Default = 0,
        High = 1,
    }
}
