/*
 * Wraps Java SellelioMessage objects for C# and adds no members; it holds only the cached class
 * lookup, the threshold pair the binding runtime reads, and the wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// Binds the existing Java class of a message that Sellelio.SendMessage sends.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/SellelioMessage", DoNotGenerateAcw = true)]
    public class SellelioMessage : Java.Lang.Object
    {
        /// <summary>
        /// Zero until the first class_ref read stores the found class here.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/SellelioMessage", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(SellelioMessage); }
        }

        protected SellelioMessage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
