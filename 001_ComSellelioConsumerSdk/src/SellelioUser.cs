/*
 * Wraps the Java SellelioUser for C#; SetFirstName passes a string to the Java setter and wraps
 * the SellelioUser it returns. A C# subclass that overrides SetFirstName is reached from Java
 * through n_SetFirstName_Ljava_lang_String_, whose delegate
 * GetSetFirstName_Ljava_lang_String_Handler builds once.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// Binds the existing Java class of the user that the chat shows; Sellelio.User hands out the
    /// one Sellelio keeps.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/SellelioUser", DoNotGenerateAcw = true)]
    public class SellelioUser : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/SellelioUser", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(SellelioUser); }
        }

        protected SellelioUser(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static Delegate cb_setFirstName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetFirstName_Ljava_lang_String_Handler()
        {
            if (cb_setFirstName_Ljava_lang_String_ == null)
                cb_setFirstName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetFirstName_Ljava_lang_String_);
            return cb_setFirstName_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this when setFirstName runs on an object whose C# type overrides it; the
        /// result goes back to Java as a local reference.
        /// </summary>
        static IntPtr n_SetFirstName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SellelioUser __this = Java.Lang.Object.GetObject<SellelioUser>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the incoming Java string into a C# string without taking ownership of its
            // reference.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetFirstName(p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method id of setFirstName; it stays zero until the first call looks it up.
        /// </summary>
        static IntPtr id_setFirstName_Ljava_lang_String_;

        [Register("setFirstName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/SellelioUser;", "GetSetFirstName_Ljava_lang_String_Handler")]
        public virtual unsafe SellelioUser SetFirstName(string p0)
        {
            if (id_setFirstName_Ljava_lang_String_ == IntPtr.Zero)
                id_setFirstName_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setFirstName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/SellelioUser;");
            // The finally block releases the local reference made for the name, even when the call
            // throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                // Only the exact SellelioUser type uses a virtual call. A subclass calls the Java
                // method nonvirtually and looks its id up each time, so an override that calls the
                // base does not recurse.
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<SellelioUser>(JNIEnv.CallObjectMethod(Handle, id_setFirstName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<SellelioUser>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFirstName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/SellelioUser;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }
    }
}
