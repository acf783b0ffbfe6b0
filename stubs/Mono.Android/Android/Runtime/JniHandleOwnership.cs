// Stand-in for Xamarin's Android.Runtime.JniHandleOwnership: how a wrapper takes a JNI handle.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        DoNotRegister = 16,
        TransferGlobalRef = 2,
    }
}
