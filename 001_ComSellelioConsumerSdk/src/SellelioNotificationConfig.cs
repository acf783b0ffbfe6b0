/*
 * Wraps Java SellelioNotificationConfig objects so C# can hold and pass them; instances reach C#
 * through the protected constructor, because no public constructor is bound.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// Binds the existing Java class of the notification settings given to Sellelio.SetNotificationConfig.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/SellelioNotificationConfig", DoNotGenerateAcw = true)]
    public class SellelioNotificationConfig : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/SellelioNotificationConfig", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(SellelioNotificationConfig); }
        }

        /// <summary>
        /// Wraps a Java object that the runtime hands over; with TransferLocalRef the wrapper takes
        /// the local reference, and with DoNotTransfer the caller keeps it.
        /// </summary>
        protected SellelioNotificationConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
