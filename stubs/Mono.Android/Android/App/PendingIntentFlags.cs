// Stand-in (Mono.Android): Android.App.PendingIntentFlags.
using System;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
    }
}
