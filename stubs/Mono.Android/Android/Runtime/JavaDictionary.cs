// Stand-in for Xamarin's Android.Runtime.JavaDictionary<K, V>: copies a .NET dictionary into a java.util.Map
// (on the Java side a Dictionary<object, object> of Java-side values).
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaDictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            return dictionary == null ? IntPtr.Zero
                : JniHandles.NewLocalRef(dictionary.ToDictionary(e => JavaBridge.ToJavaSide(e.Key), e => JavaBridge.ToJavaSide(e.Value)));
        }
    }
}
