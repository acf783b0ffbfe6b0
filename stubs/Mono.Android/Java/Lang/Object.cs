// Stand-in for Xamarin's Java.Lang.Object: the managed peer of a Java object, named by a handle in the
// JNI stand-in's handle table (Java.Interop.JniHandles). A handle has one peer at a time.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        IntPtr handle;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
            {
                SetHandle(handle, transfer);
            }
        }

        /// <summary>
        /// An object of a type made in .NET (not a bound Java class) gets its handle the first time Java needs one.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && !JavaBridge.IsBound(GetType()))
                {
                    SetHandle(JniHandles.NewLocalRef(this), JniHandleOwnership.TransferLocalRef);
                }
                return handle;
            }
        }

        public virtual JniPeerMembers JniPeerMembers
        {
            get { return null; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return JNIEnv.GetObjectClass(Handle); }
        }

        protected virtual Type ThresholdType
        {
            get { return GetType(); }
        }

        /// <summary>
        /// Makes this object the peer of the handle; with DoNotTransfer the peer takes its own reference.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value != IntPtr.Zero && (transfer & JniHandleOwnership.TransferLocalRef) == 0 && (transfer & JniHandleOwnership.TransferGlobalRef) == 0)
            {
                JniHandles.NewRef(value);
            }
            handle = value;
            JniHandles.SetPeer(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JavaBridge.GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (handle != IntPtr.Zero)
            {
                JniHandles.ClearPeer(handle, this);
                handle = IntPtr.Zero;
            }
        }
    }
}
