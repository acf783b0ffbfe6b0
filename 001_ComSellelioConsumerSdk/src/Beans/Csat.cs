/*
 * Exposes a Java object through .NET properties: a long id, a long initiated time, two boolean
 * flags, a question string and a status, plus a nested wrapper for the Java enum that holds the
 * status. Every property getter and setter looks up its JNI method ID once, caches it in a static
 * field, and then calls into the Java object behind Handle. When the runtime type is a managed
 * subclass, the call is made non-virtually on the Java class so that Java's own implementation
 * runs. The reverse path runs through the static n_ callbacks. The handler methods named in each
 * Register attribute create these callbacks lazily, and Java invokes them when a managed subclass
 * overrides a property; each callback finds the managed wrapper for the Java object and reads or
 * writes the virtual property. The nested enum wrapper reads its constants from static Java fields
 * and converts between values, ints, names and arrays.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans {
  [global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/Csat", DoNotGenerateAcw=true)]
  public class Csat : global::Java.Lang.Object {

    /// <summary>
    /// Passed by ref to FindClass so the class reference is looked up once and then reused;
    /// class_ref is the class against which every method ID in Csat is resolved.
    /// </summary>
    internal static IntPtr java_class_handle;
    internal static IntPtr class_ref {
      get {
        return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/Csat", ref java_class_handle);
      }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType mark the boundary between Java's Csat and managed code;
    /// each property compares GetType() against ThresholdType to choose between virtual and
    /// non-virtual dispatch.
    /// </summary>
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    protected override global::System.Type ThresholdType {
      get { return typeof (Csat); }
    }

    /// <summary>
    /// Cached ID of the no-argument Java constructor; zero until the first direct construction of
    /// Csat itself.
    /// </summary>
    static IntPtr id_ctor;
    /// <summary>
    /// Used to wrap a Java object that already exists; transfer decides whether this wrapper takes
    /// over the given reference or leaves it with the caller.
    /// </summary>
    protected Csat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/constructor[@name='Csat' and count(parameter)=0]"
    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public unsafe Csat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A handle that is already set means a Java peer is already bound to this wrapper, so
      // constructing a second Java object here would orphan it.
      if (Handle != IntPtr.Zero)
        return;

      try {

        // For a managed subclass, the instance is created from the subclass's own Java type rather
        // than Csat, so Java can dispatch overridden members back into managed code.
        if (GetType () != typeof (Csat)) {
          SetHandle (
              JNIEnv.StartCreateInstance (GetType (), "()V"),
              JniHandleOwnership.TransferLocalRef);
          JNIEnv.FinishCreateInstance (Handle, "()V");
          return;
        }

        // Lazy lookup of the constructor ID; only the exact-Csat path uses it, because the
        // subclass path above resolves its constructor by signature.
        if (id_ctor == IntPtr.Zero)
          id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
        SetHandle (
            JNIEnv.StartCreateInstance (class_ref, id_ctor),
            JniHandleOwnership.TransferLocalRef);
        // SetHandle binds the newly allocated object before FinishCreateInstance runs the Java
        // constructor, so the handle is already in place by the time that constructor executes.
        JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
      } finally {
      }
    }

    /// <summary>
    /// Holds the delegate that Java calls for getCsatId; it is built on the first request and then
    /// shared by all instances.
    /// </summary>
    static Delegate cb_getCsatId;
    /// <summary>
    /// Named in the getter's Register attribute; the runtime calls it when a managed subclass needs
    /// getCsatId bound to managed code.
    /// </summary>
    static Delegate GetGetCsatIdHandler ()
    {
      if (cb_getCsatId == null)
        cb_getCsatId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCsatId);
      return cb_getCsatId;
    }

    /// <summary>
    /// Entry point from Java. GetObject maps native__this to its managed wrapper without taking
    /// ownership of the reference, and the virtual CsatId read lets a subclass override supply the
    /// value.
    /// </summary>
    static long n_GetCsatId (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.CsatId;
    }

    static Delegate cb_setCsatId_J;
    static Delegate GetSetCsatId_JHandler ()
    {
      if (cb_setCsatId_J == null)
        cb_setCsatId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetCsatId_J);
      return cb_setCsatId_J;
    }

    /// <summary>
    /// Mirror of n_GetCsatId for the setter: it resolves the wrapper and assigns the long from Java
    /// through the virtual property.
    /// </summary>
    static void n_SetCsatId_J (IntPtr jnienv, IntPtr native__this, long p0)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.CsatId = p0;
    }

    /// <summary>
    /// Method IDs for the getter and setter, each filled on first use; zero means not yet resolved.
    /// </summary>
    static IntPtr id_getCsatId;
    static IntPtr id_setCsatId_J;
    public virtual unsafe long CsatId {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='getCsatId' and count(parameter)=0]"
      [Register ("getCsatId", "()J", "GetGetCsatIdHandler")]
      get {
        // The ID is resolved against class_ref, the Csat class, so it stays valid for subclasses
        // too.
        if (id_getCsatId == IntPtr.Zero)
          id_getCsatId = JNIEnv.GetMethodID (class_ref, "getCsatId", "()J");
        try {

          // A subclass override of CsatId that calls base.CsatId reaches this else branch, and the
          // non-virtual call runs Java's Csat getter instead of dispatching back into the override
          // through n_GetCsatId. That branch looks its method ID up on every call instead of using
          // the cache.
          if (GetType () == ThresholdType)
            return JNIEnv.CallLongMethod (Handle, id_getCsatId);
          else
            return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCsatId", "()J"));
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='setCsatId' and count(parameter)=1 and parameter[1][@type='long']]"
      [Register ("setCsatId", "(J)V", "GetSetCsatId_JHandler")]
      set {
        if (id_setCsatId_J == IntPtr.Zero)
          id_setCsatId_J = JNIEnv.GetMethodID (class_ref, "setCsatId", "(J)V");
        try {
          // One JValue for the single argument, allocated on the stack so it only lives for the
          // duration of this call.
          JValue* __args = stackalloc JValue [1];
          // The long is packed into the JValue as a Java long, matching the (J)V signature.
          __args [0] = new JValue (value);

          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod (Handle, id_setCsatId_J, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCsatId", "(J)V"), __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Callback delegate for getInitiatedTime, built lazily like the CsatId handlers.
    /// </summary>
    static Delegate cb_getInitiatedTime;
    static Delegate GetGetInitiatedTimeHandler ()
    {
      if (cb_getInitiatedTime == null)
        cb_getInitiatedTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetInitiatedTime);
      return cb_getInitiatedTime;
    }

    /// <summary>
    /// Resolves the managed wrapper and returns its virtual InitiatedTime, so a managed override
    /// answers Java's call.
    /// </summary>
    static long n_GetInitiatedTime (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.InitiatedTime;
    }

    static Delegate cb_setInitiatedTime_J;
    static Delegate GetSetInitiatedTime_JHandler ()
    {
      if (cb_setInitiatedTime_J == null)
        cb_setInitiatedTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetInitiatedTime_J);
      return cb_setInitiatedTime_J;
    }

    /// <summary>
    /// Stores the long passed from Java through the virtual setter.
    /// </summary>
    static void n_SetInitiatedTime_J (IntPtr jnienv, IntPtr native__this, long p0)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.InitiatedTime = p0;
    }

    static IntPtr id_getInitiatedTime;
    static IntPtr id_setInitiatedTime_J;
    /// <summary>
    /// Second long-valued property; same caching and dispatch rules as CsatId.
    /// </summary>
    public virtual unsafe long InitiatedTime {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='getInitiatedTime' and count(parameter)=0]"
      [Register ("getInitiatedTime", "()J", "GetGetInitiatedTimeHandler")]
      get {
        // Resolved once against Csat; later calls reuse the cached ID.
        if (id_getInitiatedTime == IntPtr.Zero)
          id_getInitiatedTime = JNIEnv.GetMethodID (class_ref, "getInitiatedTime", "()J");
        try {

          // Exact Csat uses a virtual call; a subclass goes non-virtual so that base.InitiatedTime
          // cannot loop back into its own override.
          if (GetType () == ThresholdType)
            return JNIEnv.CallLongMethod (Handle, id_getInitiatedTime);
          else
            return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInitiatedTime", "()J"));
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='setInitiatedTime' and count(parameter)=1 and parameter[1][@type='long']]"
      [Register ("setInitiatedTime", "(J)V", "GetSetInitiatedTime_JHandler")]
      set {
        if (id_setInitiatedTime_J == IntPtr.Zero)
          id_setInitiatedTime_J = JNIEnv.GetMethodID (class_ref, "setInitiatedTime", "(J)V");
        try {
          // One stack slot holds the single long argument for setInitiatedTime.
          JValue* __args = stackalloc JValue [1];
          __args [0] = new JValue (value);

          // The same dispatch choice as the getter: virtual for exact Csat, non-virtual on
          // ThresholdClass for subclasses.
          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod (Handle, id_setInitiatedTime_J, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInitiatedTime", "(J)V"), __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Delegate for Java's isMandatory; the Java getter uses the is prefix because it returns a
    /// boolean (Z).
    /// </summary>
    static Delegate cb_isMandatory;
    static Delegate GetIsMandatoryHandler ()
    {
      if (cb_isMandatory == null)
        cb_isMandatory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMandatory);
      return cb_isMandatory;
    }

    /// <summary>
    /// Converts Java's call on native__this into a read of the virtual Mandatory property.
    /// </summary>
    static bool n_IsMandatory (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.Mandatory;
    }

    static Delegate cb_setMandatory_Z;
    static Delegate GetSetMandatory_ZHandler ()
    {
      if (cb_setMandatory_Z == null)
        cb_setMandatory_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMandatory_Z);
      return cb_setMandatory_Z;
    }

    /// <summary>
    /// The boolean from Java is assigned through the virtual property, so a subclass setter
    /// override sees it.
    /// </summary>
    static void n_SetMandatory_Z (IntPtr jnienv, IntPtr native__this, bool p0)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.Mandatory = p0;
    }

    static IntPtr id_isMandatory;
    static IntPtr id_setMandatory_Z;
    /// <summary>
    /// Maps isMandatory and setMandatory, both with Z (boolean) signatures, onto one property.
    /// </summary>
    public virtual unsafe bool Mandatory {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='isMandatory' and count(parameter)=0]"
      [Register ("isMandatory", "()Z", "GetIsMandatoryHandler")]
      get {
        // Cached lookup; the signature ()Z must match Java exactly or GetMethodID fails.
        if (id_isMandatory == IntPtr.Zero)
          id_isMandatory = JNIEnv.GetMethodID (class_ref, "isMandatory", "()Z");
        try {

          // CallBooleanMethod is the boolean variant of the virtual-versus-non-virtual choice used
          // by every property here.
          if (GetType () == ThresholdType)
            return JNIEnv.CallBooleanMethod (Handle, id_isMandatory);
          else
            return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMandatory", "()Z"));
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='setMandatory' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [Register ("setMandatory", "(Z)V", "GetSetMandatory_ZHandler")]
      set {
        if (id_setMandatory_Z == IntPtr.Zero)
          id_setMandatory_Z = JNIEnv.GetMethodID (class_ref, "setMandatory", "(Z)V");
        try {
          // The single boolean argument is placed in a JValue for the (Z)V call.
          JValue* __args = stackalloc JValue [1];
          __args [0] = new JValue (value);

          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod (Handle, id_setMandatory_Z, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMandatory", "(Z)V"), __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Delegate for Java's isMobileUserCommentsAllowed, created on first request.
    /// </summary>
    static Delegate cb_isMobileUserCommentsAllowed;
    static Delegate GetIsMobileUserCommentsAllowedHandler ()
    {
      if (cb_isMobileUserCommentsAllowed == null)
        cb_isMobileUserCommentsAllowed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMobileUserCommentsAllowed);
      return cb_isMobileUserCommentsAllowed;
    }

    /// <summary>
    /// Resolves the wrapper and returns the virtual MobileUserCommentsAllowed value.
    /// </summary>
    static bool n_IsMobileUserCommentsAllowed (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.MobileUserCommentsAllowed;
    }

    static Delegate cb_setMobileUserCommentsAllowed_Z;
    static Delegate GetSetMobileUserCommentsAllowed_ZHandler ()
    {
      if (cb_setMobileUserCommentsAllowed_Z == null)
        cb_setMobileUserCommentsAllowed_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMobileUserCommentsAllowed_Z);
      return cb_setMobileUserCommentsAllowed_Z;
    }

    /// <summary>
    /// Applies Java's boolean argument through the virtual setter.
    /// </summary>
    static void n_SetMobileUserCommentsAllowed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.MobileUserCommentsAllowed = p0;
    }

    static IntPtr id_isMobileUserCommentsAllowed;
    static IntPtr id_setMobileUserCommentsAllowed_Z;
    /// <summary>
    /// Second boolean property, following the same pattern as Mandatory.
    /// </summary>
    public virtual unsafe bool MobileUserCommentsAllowed {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='isMobileUserCommentsAllowed' and count(parameter)=0]"
      [Register ("isMobileUserCommentsAllowed", "()Z", "GetIsMobileUserCommentsAllowedHandler")]
      get {
        // The ID is resolved once and kept in the static field.
        if (id_isMobileUserCommentsAllowed == IntPtr.Zero)
          id_isMobileUserCommentsAllowed = JNIEnv.GetMethodID (class_ref, "isMobileUserCommentsAllowed", "()Z");
        try {

          // A subclass takes the non-virtual path so Java's implementation answers base calls.
          if (GetType () == ThresholdType)
            return JNIEnv.CallBooleanMethod (Handle, id_isMobileUserCommentsAllowed);
          else
            return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMobileUserCommentsAllowed", "()Z"));
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='setMobileUserCommentsAllowed' and count(parameter)=1 and parameter[1][@type='boolean']]"
      [Register ("setMobileUserCommentsAllowed", "(Z)V", "GetSetMobileUserCommentsAllowed_ZHandler")]
      set {
        if (id_setMobileUserCommentsAllowed_Z == IntPtr.Zero)
          id_setMobileUserCommentsAllowed_Z = JNIEnv.GetMethodID (class_ref, "setMobileUserCommentsAllowed", "(Z)V");
        try {
          // The boolean argument goes in a one-element stack array.
          JValue* __args = stackalloc JValue [1];
          __args [0] = new JValue (value);

          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod (Handle, id_setMobileUserCommentsAllowed_Z, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMobileUserCommentsAllowed", "(Z)V"), __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Delegate for Java's getQuestion; the Java return type is a String, so the callback returns a
    /// JNI handle.
    /// </summary>
    static Delegate cb_getQuestion;
    static Delegate GetGetQuestionHandler ()
    {
      if (cb_getQuestion == null)
        cb_getQuestion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQuestion);
      return cb_getQuestion;
    }

    /// <summary>
    /// Java expects an object reference here, so the managed string cannot be returned directly.
    /// </summary>
    static IntPtr n_GetQuestion (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // NewString builds a new local Java string from the managed value, and that local reference
      // is handed back to the Java caller.
      return JNIEnv.NewString (__this.Question);
    }

    static Delegate cb_setQuestion_Ljava_lang_String_;
    static Delegate GetSetQuestion_Ljava_lang_String_Handler ()
    {
      if (cb_setQuestion_Ljava_lang_String_ == null)
        cb_setQuestion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQuestion_Ljava_lang_String_);
      return cb_setQuestion_Ljava_lang_String_;
    }

    /// <summary>
    /// Receives a jstring handle from Java that has to be converted before assignment.
    /// </summary>
    static void n_SetQuestion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // DoNotTransfer leaves the incoming reference with the JNI caller; this method only reads
      // the characters into a managed string.
      string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.Question = p0;
    }

    static IntPtr id_getQuestion;
    static IntPtr id_setQuestion_Ljava_lang_String_;
    /// <summary>
    /// The property converts between managed strings and java.lang.String in both directions.
    /// </summary>
    public virtual unsafe string Question {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='getQuestion' and count(parameter)=0]"
      [Register ("getQuestion", "()Ljava/lang/String;", "GetGetQuestionHandler")]
      get {
        // Resolved against the full signature returning Ljava/lang/String;.
        if (id_getQuestion == IntPtr.Zero)
          id_getQuestion = JNIEnv.GetMethodID (class_ref, "getQuestion", "()Ljava/lang/String;");
        try {

          // TransferLocalRef hands the returned local reference to GetString, which takes over the
          // reference after copying the characters into a managed string.
          if (GetType () == ThresholdType)
            return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getQuestion), JniHandleOwnership.TransferLocalRef);
          else
            return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getQuestion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='setQuestion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [Register ("setQuestion", "(Ljava/lang/String;)V", "GetSetQuestion_Ljava_lang_String_Handler")]
      set {
        // The setter takes a String parameter, so the ID uses the (Ljava/lang/String;)V signature.
        if (id_setQuestion_Ljava_lang_String_ == IntPtr.Zero)
          id_setQuestion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setQuestion", "(Ljava/lang/String;)V");
        // The Java string is created before the try so that the finally block always has the
        // reference it must delete.
        IntPtr native_p0 = JNIEnv.NewString (value);
        try {
          JValue* __args = stackalloc JValue [1];
          // The JValue carries the handle of the temporary Java string.
          __args [0] = new JValue (native_p0);

          // A subclass takes the non-virtual path, looking up the method ID on ThresholdClass each
          // time.
          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod (Handle, id_setQuestion_Ljava_lang_String_, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setQuestion", "(Ljava/lang/String;)V"), __args);
        } finally {
          // Deleting the temporary local reference keeps repeated setter calls from filling the
          // JNI local reference table.
          JNIEnv.DeleteLocalRef (native_p0);
        }
      }
    }

    /// <summary>
    /// Delegate for Java's getStatus, which returns the nested enum type.
    /// </summary>
    static Delegate cb_getStatus;
    static Delegate GetGetStatusHandler ()
    {
      if (cb_getStatus == null)
        cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatus);
      return cb_getStatus;
    }

    /// <summary>
    /// Returns a JNI handle for the enum value held by the managed side.
    /// </summary>
    static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // ToLocalJniHandle produces a local reference from the managed enum wrapper for the Java
      // caller.
      return JNIEnv.ToLocalJniHandle (__this.Status);
    }

    static Delegate cb_setStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_;
    static Delegate GetSetStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_Handler ()
    {
      if (cb_setStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_ == null)
        cb_setStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_);
      return cb_setStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_;
    }

    /// <summary>
    /// Receives an enum reference from Java and stores it through the virtual setter.
    /// </summary>
    static void n_SetStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Wraps the incoming reference as a CSatStatus without taking ownership, since the JNI
      // caller keeps it.
      global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.Status = p0;
    }

    static IntPtr id_getStatus;
    static IntPtr id_setStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_;
    /// <summary>
    /// The status is exchanged as a CSatStatus wrapper, never as a raw int; AsInt and FromInt
    /// convert when a number is needed.
    /// </summary>
    public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus Status {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='getStatus' and count(parameter)=0]"
      [Register ("getStatus", "()Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;", "GetGetStatusHandler")]
      get {
        // The signature names the nested Java class with $ (Csat$CSatStatus), which is how JNI
        // spells inner classes.
        if (id_getStatus == IntPtr.Zero)
          id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;");
        try {

          // GetObject takes the returned local reference and yields the managed CSatStatus wrapper
          // for that value.
          if (GetType () == ThresholdType)
            return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus> (JNIEnv.CallObjectMethod  (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
          else
            return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatus", "()Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;")), JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat']/method[@name='setStatus' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.beans.Csat.CSatStatus']]"
      [Register ("setStatus", "(Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;)V", "GetSetStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_Handler")]
      set {
        // Setter ID lookup with the nested enum as its parameter type.
        if (id_setStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_ == IntPtr.Zero)
          id_setStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_ = JNIEnv.GetMethodID (class_ref, "setStatus", "(Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;)V");
        try {
          JValue* __args = stackalloc JValue [1];
          // Building the JValue copies only the wrapper's handle, and nothing after that point
          // keeps the managed value referenced.
          __args [0] = new JValue (value);

          if (GetType () == ThresholdType)
            JNIEnv.CallVoidMethod (Handle, id_setStatus_Lcom_sellelio_consumer_sdk_beans_Csat_CSatStatus_, __args);
          else
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStatus", "(Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;)V"), __args);
        } finally {
          // KeepAlive holds the managed wrapper, and so its handle, until the Java call has
          // returned; without it the wrapper could be collected while the raw handle in __args is
          // still in use.
          GC.KeepAlive (value);
        }
      }
    }
    
    // Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat.CSatStatus']"
    [global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/Csat$CSatStatus", DoNotGenerateAcw=true)]
    public sealed class CSatStatus : global::Java.Lang.Enum {

      /// <summary>
      /// Cached field ID of the NOT_RATED constant, resolved on the enum class.
      /// </summary>
      static IntPtr NOT_RATED_jfieldId;

      // Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat.CSatStatus']/field[@name='NOT_RATED']"
      [Register ("NOT_RATED")]
      public static global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus NotRated {
        // Only the field ID is cached; each read fetches the static field again and wraps the
        // result.
        get {
          if (NOT_RATED_jfieldId == IntPtr.Zero)
            NOT_RATED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_RATED", "Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;");
          // GetStaticObjectField returns a local reference, which the next line passes to
          // GetObject together with its ownership.
          IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_RATED_jfieldId);
          return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus> (__ret, JniHandleOwnership.TransferLocalRef);
        }
      }

      /// <summary>
      /// Cached field ID of the RATED_NOT_UPLOADED constant.
      /// </summary>
      static IntPtr RATED_NOT_UPLOADED_jfieldId;

      // Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat.CSatStatus']/field[@name='RATED_NOT_UPLOADED']"
      [Register ("RATED_NOT_UPLOADED")]
      public static global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus RatedNotUploaded {
        get {
          // Resolved lazily against the enum class with the enum's own type signature.
          if (RATED_NOT_UPLOADED_jfieldId == IntPtr.Zero)
            RATED_NOT_UPLOADED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATED_NOT_UPLOADED", "Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;");
          IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RATED_NOT_UPLOADED_jfieldId);
          return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus> (__ret, JniHandleOwnership.TransferLocalRef);
        }
      }

      /// <summary>
      /// Cached field ID of the UPLOADED constant.
      /// </summary>
      static IntPtr UPLOADED_jfieldId;

      // Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat.CSatStatus']/field[@name='UPLOADED']"
      [Register ("UPLOADED")]
      public static global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus Uploaded {
        get {
          // Like the other two constants, only the ID is stored; the value is read from Java each
          // time.
          if (UPLOADED_jfieldId == IntPtr.Zero)
            UPLOADED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UPLOADED", "Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;");
          IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UPLOADED_jfieldId);
          return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus> (__ret, JniHandleOwnership.TransferLocalRef);
        }
      }

      /// <summary>
      /// These declarations make every unqualified class_ref inside CSatStatus refer to
      /// Csat$CSatStatus, not to the outer Csat class, so all the field and method lookups below
      /// are resolved on the enum.
      /// </summary>
      internal static new IntPtr java_class_handle;
      internal static new IntPtr class_ref {
        get {
          return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/Csat$CSatStatus", ref java_class_handle);
        }
      }

      /// <summary>
      /// Boundary for this wrapper; the class is sealed, so no subclass ever reaches a non-virtual
      /// path here.
      /// </summary>
      protected override IntPtr ThresholdClass {
        get { return class_ref; }
      }

      protected override global::System.Type ThresholdType {
        get { return typeof (CSatStatus); }
      }

      /// <summary>
      /// Internal, so managed code can obtain values only by wrapping existing Java references, as
      /// the constants and static methods here do.
      /// </summary>
      internal CSatStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

      /// <summary>
      /// Cached ID of Java's asInt on the enum.
      /// </summary>
      static IntPtr id_asInt;

      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat.CSatStatus']/method[@name='asInt' and count(parameter)=0]"
      [Register ("asInt", "()I", "")]
      public int AsInt ()
      {
        // Resolved once on the enum class and reused for every value.
        if (id_asInt == IntPtr.Zero)
          id_asInt = JNIEnv.GetMethodID (class_ref, "asInt", "()I");
        try {
          // A plain virtual call with no threshold check, because CSatStatus is sealed.
          return JNIEnv.CallIntMethod (Handle, id_asInt);
        } finally {
        }
      }

      /// <summary>
      /// Cached ID of the static fromInt factory.
      /// </summary>
      static IntPtr id_fromInt_I;

      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat.CSatStatus']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
      [Register ("fromInt", "(I)Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;", "")]
      public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus FromInt (int p0)
      {
        // GetStaticMethodID is used because fromInt belongs to the class, not to an instance.
        if (id_fromInt_I == IntPtr.Zero)
          id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;");
        try {
          JValue* __args = stackalloc JValue [1];
          // The int argument is passed as a JValue matching the (I) parameter.
          __args [0] = new JValue (p0);        
          // The static call returns a local reference, which GetObject takes over and wraps.
          return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args), JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }

      /// <summary>
      /// Cached ID of the enum's static valueOf(String).
      /// </summary>
      static IntPtr id_valueOf_Ljava_lang_String_;

      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat.CSatStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [Register ("valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;", "")]
      public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus ValueOf (string p0)
      {
        // The signature takes a java.lang.String and returns the nested enum type.
        if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
          id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;");
        // The name is turned into a temporary Java string before the try so that it is always
        // released in the finally block.
        IntPtr native_p0 = JNIEnv.NewString (p0);
        try {
          JValue* __args = stackalloc JValue [1];
          __args [0] = new JValue (native_p0);
          // Java's enum valueOf throws IllegalArgumentException for a name that matches no
          // constant, and that exception is raised through this call.
          var __ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
          return __ret;
        } finally {
          // Releases the temporary string's local reference whether valueOf succeeded or threw.
          JNIEnv.DeleteLocalRef (native_p0);
        }
      }

      /// <summary>
      /// Cached ID of the static values() method.
      /// </summary>
      static IntPtr id_values;

      // Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Csat.CSatStatus']/method[@name='values' and count(parameter)=0]"
      [Register ("values", "()[Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;", "")]
      public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus[] Values ()
      {
        // The return type is an array of the enum, written [L...; in JNI form.
        if (id_values == IntPtr.Zero)
          id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/sellelio/consumer/sdk/beans/Csat$CSatStatus;");
        try {
          // GetArray copies the Java array into a managed CSatStatus[] using the given element
          // type, and TransferLocalRef releases the array reference afterwards.
          return (global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Sellelio.Consumer.Sdk.Beans.Csat.CSatStatus));
        } finally {
        }
      }
      
    }
    
  }
}
