// Stand-in (Mono.Android): Android.Content.PM.ApplicationInfoFlags.
using System;

namespace Android.Content.PM
{
    [Flags]
    public enum ApplicationInfoFlags
    {
        Debuggable = 2,
    }
}
