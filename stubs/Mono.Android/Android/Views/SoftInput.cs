// Stand-in (Mono.Android): Android.Views.SoftInput.
using System;

namespace Android.Views
{
    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateAlwaysVisible = 5,
        AdjustResize = 16,
        AdjustPan = 32,
    }
}
