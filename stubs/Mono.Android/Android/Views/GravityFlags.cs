// Stand-in (Mono.Android): Android.Views.GravityFlags.
using System;

namespace Android.Views
{
    /// <summary>
    /// Only two values; Android's also has Bottom, Left, Right and more.
    /// </summary>
    [Flags]
    public enum GravityFlags
    {
        Top = 48,
        Center = 17,
    }
}
