// Stand-in (Mono.Android): Android.App.NotificationImportance.
namespace Android.App
{
    public enum NotificationImportance
    {
        Default = 3,
        High = 4,
    }
}
