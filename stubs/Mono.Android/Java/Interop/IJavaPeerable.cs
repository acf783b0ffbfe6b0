// Stand-in for Java.Interop.IJavaPeerable: a .NET peer of a Java object.
using System;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }
}
