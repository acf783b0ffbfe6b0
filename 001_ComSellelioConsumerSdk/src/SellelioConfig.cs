/*
 * Wraps the Java SellelioConfig for C#. The two-string constructor creates a new Java object, and
 * SetGallerySelectionEnabled calls the Java setter, which returns a SellelioConfig. If a C#
 * subclass overrides that method, Java's calls reach the override through
 * n_SetGallerySelectionEnabled_Z, whose delegate is built once and kept.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// Binds the existing Java class that holds the app id, the app key and the chat options given
    /// to Sellelio.Init.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/SellelioConfig", DoNotGenerateAcw = true)]
    public class SellelioConfig : Java.Lang.Object
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/SellelioConfig", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(SellelioConfig); }
        }

        protected SellelioConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// JNI id of the two-string constructor, looked up the first time the base-class path runs
        /// and reused after that.
        /// </summary>
        static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;

        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe SellelioConfig(string p0, string p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already bound means the Java object exists, so nothing more is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become JNI local references, which the finally block releases whether
            // creation succeeds or throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(native_p0);
                __args[1] = new JValue(native_p1);
                // A C# subclass has its own Java class, so that class is instantiated with the
                // same signature instead of SellelioConfig.
                if (GetType() != typeof(SellelioConfig))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/String;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/String;Ljava/lang/String;)V", __args);
                    return;
                }

                if (id_ctor_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_ctor_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;)V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        static Delegate cb_setGallerySelectionEnabled_Z;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute below; the runtime calls it to get the native callback
        /// when a C# subclass overrides the setter.
        /// </summary>
        static Delegate GetSetGallerySelectionEnabled_ZHandler()
        {
            if (cb_setGallerySelectionEnabled_Z == null)
                cb_setGallerySelectionEnabled_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetGallerySelectionEnabled_Z);
            return cb_setGallerySelectionEnabled_Z;
        }

        /// <summary>
        /// Runs when Java calls the setter on an object whose C# type overrides it: it finds the
        /// wrapper without taking the reference, calls the override and returns its result to Java
        /// as a local reference.
        /// </summary>
        static IntPtr n_SetGallerySelectionEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            SellelioConfig __this = Java.Lang.Object.GetObject<SellelioConfig>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetGallerySelectionEnabled(p0));
        }
#pragma warning restore 0169

        static IntPtr id_setGallerySelectionEnabled_Z;

        [Register("setGallerySelectionEnabled", "(Z)Lcom/sellelio/consumer/sdk/SellelioConfig;", "GetSetGallerySelectionEnabled_ZHandler")]
        public virtual unsafe SellelioConfig SetGallerySelectionEnabled(bool p0)
        {
            if (id_setGallerySelectionEnabled_Z == IntPtr.Zero)
                id_setGallerySelectionEnabled_Z = JNIEnv.GetMethodID(class_ref, "setGallerySelectionEnabled", "(Z)Lcom/sellelio/consumer/sdk/SellelioConfig;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // The exact bound type uses a virtual call. A subclass calls SellelioConfig's own Java
            // method nonvirtually, so a C# override that calls the base does not loop back into
            // itself.
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<SellelioConfig>(JNIEnv.CallObjectMethod(Handle, id_setGallerySelectionEnabled_Z, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<SellelioConfig>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setGallerySelectionEnabled", "(Z)Lcom/sellelio/consumer/sdk/SellelioConfig;"), __args), JniHandleOwnership.TransferLocalRef);
        }
    }
}
