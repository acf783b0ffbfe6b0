// Part of the JNI stand-in: a Java class as its class handle names it.
using System;

namespace Java.Interop
{
    internal sealed class JniClass
    {
        public JniClass(string name, Type javaType, Type managedType)
        {
            Name = name;
            JavaType = javaType;
            ManagedType = managedType;
        }

        public string Name { get; }

        /// <summary>
        /// The Java side's class (marked [JavaClass]), or null for a class made in .NET.
        /// </summary>
        public Type JavaType { get; }

        /// <summary>
        /// The .NET type of a class made in .NET (called through its [Register] members).
        /// </summary>
        public Type ManagedType { get; }

        public IntPtr Handle { get; set; }
    }
}
