// Stand-in for Xamarin's Android.Runtime.JavaList<T>: copies between .NET lists and java.util.List objects
// (on the Java side a List<object> of Java-side values).
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JavaBridge.ReadCollection<T>(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return items == null ? IntPtr.Zero : JniHandles.NewLocalRef(items.Select(e => JavaBridge.ToJavaSide(e)).ToList());
        }
    }
}
