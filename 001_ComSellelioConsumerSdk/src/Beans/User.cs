/*
 * A typed C# wrapper over Java User objects that adds nothing beyond what the binding runtime
 * needs to find the class and wrap its instances.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans
{
    /// <summary>
    /// Binds the existing Java class of the user a RestoreUserResponse carries.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/beans/User", DoNotGenerateAcw = true)]
    public class User : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/beans/User", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(User); }
        }

        /// <summary>
        /// The runtime calls this when a Java User reaches C# as this type; transfer decides who
        /// releases the reference.
        /// </summary>
        protected User(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
