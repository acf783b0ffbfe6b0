// Stand-in for Xamarin's Android.Runtime.JNINativeWrapper: callbacks are plain .NET calls here, so the delegate is kept as it is.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
