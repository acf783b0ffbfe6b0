// Stand-in (Mono.Android): Android.Content.ActivityFlags.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456,
        ClearTask = 32768,
    }
}
