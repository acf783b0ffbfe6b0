/*
 * Wraps Java Participant objects for C# without adding members; ThresholdClass and ThresholdType
 * name the Java class and managed type that the binding runtime matches.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans
{
    /// <summary>
    /// Binds the existing Java class of a participant of a Conversation.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/beans/Participant", DoNotGenerateAcw = true)]
    public class Participant : Java.Lang.Object
    {
        /// <summary>
        /// Filled by the first class_ref read, so the class is looked up by name only once.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/beans/Participant", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(Participant); }
        }

        protected Participant(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
