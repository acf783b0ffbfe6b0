// Stand-in for Xamarin's Android.Runtime.GeneratedEnumAttribute: marks a parameter or return value whose int Java
// constant is bound as a .NET enum.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
