// Stand-in (Mono.Android): Android.Views.WindowManagerFlags.
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 1024,
    }
}
