/*
 * Wraps Java ConversationOptions objects so C# can pass them on; the wrapper holds only the cached
 * class lookup and the runtime's wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// Binds the existing Java class of the options given to Sellelio.ShowConversations.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/ConversationOptions", DoNotGenerateAcw = true)]
    public class ConversationOptions : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/ConversationOptions", ref java_class_handle); }
        }

        /// <summary>
        /// The binding runtime reads this class reference, together with ThresholdType below, to
        /// find the Java class that matches this managed type.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(ConversationOptions); }
        }

        protected ConversationOptions(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
