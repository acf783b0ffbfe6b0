// Stand-in for Xamarin's Java.Interop.ExportAttribute: makes a method callable from Java (here, from page JavaScript).
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
    }
}
