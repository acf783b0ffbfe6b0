// Stand-in for Xamarin's Android.Runtime.JavaSet<T>: copies between .NET collections and java.util.Set
// objects (on the Java side a HashSet<object> of Java-side values).
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaSet<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JavaBridge.ReadCollection<T>(handle, transfer);
        }

        public static IntPtr ToLocalJniHandle(ICollection<T> items)
        {
            return items == null ? IntPtr.Zero : JniHandles.NewLocalRef(new HashSet<object>(items.Select(e => JavaBridge.ToJavaSide(e))));
        }
    }
}
