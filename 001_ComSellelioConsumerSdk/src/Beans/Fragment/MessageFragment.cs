/*
 * Gives C# code a typed wrapper over Java MessageFragment objects; it adds no members and only
 * tells the binding runtime which Java class it mirrors.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans.Fragment
{
    /// <summary>
    /// Binds the existing Java base class of the parts of a Message (ButtonFragment, FileFragment).
    /// </summary>
    [Register("com/sellelio/consumer/sdk/beans/fragment/MessageFragment", DoNotGenerateAcw = true)]
    public class MessageFragment : Java.Lang.Object
    {
        /// <summary>
        /// Zero until class_ref first runs; FindClass then stores the class reference here for
        /// later reads.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/beans/fragment/MessageFragment", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(MessageFragment); }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
        /// takes over the given reference.
        /// </summary>
        protected MessageFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
