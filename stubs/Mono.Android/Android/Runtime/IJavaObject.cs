// Stand-in for Xamarin's Android.Runtime.IJavaObject: a .NET object that stands for a Java object.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
