// Part of the JNI stand-in: marks a class or interface of the Java side (stubs/JavaLibs) with the JNI name
// of the Java class it is, e.g. [JavaClass("com/facebook/network/connectionclass/ConnectionClassManager")].
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
