// Stand-in for Xamarin's Android.Runtime.JavaCollection<T>: copies between .NET collections and
// java.util.Collection objects (on the Java side a List<object> of Java-side values).
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaCollection<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JavaBridge.ReadCollection<T>(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            return items == null ? IntPtr.Zero : JniHandles.NewLocalRef(items.Select(e => JavaBridge.ToJavaSide(e)).ToList());
        }
    }
}
