// Stand-in (Mono.Android): Android.Webkit.JavascriptInterfaceAttribute, marking what a page's script may call.
using System;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }
}
