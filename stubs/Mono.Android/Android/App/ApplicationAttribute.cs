// Stand-in (Mono.Android): Android.App.ApplicationAttribute; the stand-in device finds the app's Application by it.
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }
}
