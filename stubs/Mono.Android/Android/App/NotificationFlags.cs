// Stand-in (Mono.Android): Android.App.NotificationFlags.
using System;

namespace Android.App
{
    [Flags]
    public enum NotificationFlags
    {
        AutoCancel = 16,
    }
}
