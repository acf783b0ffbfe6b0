// Stand-in (Mono.Android): Android.Text.InputTypes.
using System;

namespace Android.Text
{
    /// <summary>
    /// Only the class values; Android's also has datetime, the variations and flags.
    /// </summary>
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
    }
}
