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

        // Set for objects made in .NET (listeners and the like): they get a handle the first time Java needs one.
        readonly bool managedOnly;

        public Object()
        {
            managedOnly = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
            {
                SetHandle(handle, transfer);
            }
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && managedOnly)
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
