/*
 * Exposes a Java Channel class to managed code through JNI, both for reading and setting its
 * fields from C# and for letting Java reach managed overrides. Each getter and setter resolves its
 * Java method ID once and keeps it in a static field. It then makes a virtual JNI call when the
 * instance is exactly Channel, or a non-virtual call against ThresholdClass when a managed
 * subclass is involved. The static n_ methods run the other way: Java calls them through delegates
 * that the Get...Handler methods named in the Register attributes create, and each finds the
 * managed wrapper and forwards to the virtual member. The only shared state is the static class
 * handle, method IDs and delegates, each filled lazily on first use.
 */
using Android.Runtime;
using System;
using Java.Lang;
using Java.Util;
using Java.Interop;

namespace Com.Sellelio.Consumer.Sdk.Beans
{
    /// <summary>
    /// Maps this managed type to the Java class path; DoNotGenerateAcw tells the Android build not
    /// to emit a Java callable wrapper for Channel itself, because the Java class already exists
    /// and this type only binds to it.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/beans/Channel", DoNotGenerateAcw = true)]
    public class Channel : Java.Lang.Object
    {
        /// <summary>
        /// Managed copies of the Java string constants named in each Register attribute; as C#
        /// const values they are compiled into callers and never read from Java at run time.
        /// </summary>
        [Register("CHANNEL_TYPE_AGENT_ONLY")]
        public const string ChannelTypeAgentOnly = "AGENT_ONLY";
        [Register("CHANNEL_TYPE_BOTH")]
        public const string ChannelTypeBoth = "BOTH";
        [Register("CHANNEL_TYPE_USER_ONLY")]
        public const string ChannelTypeUserOnly = "USER_ONLY";

        /// <summary>
        /// Starts as IntPtr.Zero; class_ref passes it by ref to FindClass, which fills it on the
        /// first lookup so later reads reuse the stored handle.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Handle of the Java class used for every method ID lookup below; the first access does
        /// the lookup and each later access returns the value cached in java_class_handle.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/sellelio/consumer/sdk/beans/Channel", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the boundary between the bound Java class and any
        /// managed subclass; each member below compares GetType() with ThresholdType to choose
        /// virtual or non-virtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override System.Type ThresholdType
        {
            get { return typeof(Channel); }
        }

        /// <summary>
        /// Used when a Java object already exists and only needs a managed wrapper; transfer tells
        /// the base class whether the wrapper takes ownership of javaReference or leaves it with
        /// the caller.
        /// </summary>
        protected Channel(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached JNI method ID of the Java no-argument constructor, filled on the first direct
        /// construction of a plain Channel.
        /// </summary>
        static IntPtr id_ctor;

        [Register(".ctor", "()V", "")]
        public Channel() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already bound to this wrapper, for example
            // when Java created the object first, so creating a second Java instance here would
            // leave one of them unbound.
            if (Handle != IntPtr.Zero)
                return;

            // A managed subclass has its own Java callable wrapper class, so the Java object is
            // created from the managed type; building a plain Channel instead would give Java an
            // object whose methods never reach the subclass overrides.
            if (GetType() != typeof(Channel))
            {
                // SetHandle runs between Start and Finish so the wrapper is bound to the newly
                // allocated Java object before its constructor runs; TransferLocalRef hands the
                // local reference from StartCreateInstance to the wrapper.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            // Exact Channel path: the constructor ID is looked up once and reused, then the same
            // allocate, bind, construct order as above is applied against class_ref.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Delegate for the Java-to-managed getChannelType callback, created once and reused so
        /// repeated registration does not build new delegates.
        /// </summary>
        static Delegate cb_getChannelType;
        /// <summary>
        /// Named as the connector in the Register attribute on ChannelType; the runtime calls it
        /// when a Java subclass wrapper needs getChannelType routed to managed code.
        /// </summary>
        static Delegate GetGetChannelTypeHandler()
        {
            if (cb_getChannelType == null)
                cb_getChannelType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetChannelType);
            return cb_getChannelType;
        }

        /// <summary>
        /// Java calls this with its own reference to the object; DoNotTransfer leaves that
        /// reference owned by the caller, and the managed string result is turned into a new Java
        /// string returned to Java.
        /// </summary>
        static IntPtr n_GetChannelType(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ChannelType);
        }

        /// <summary>
        /// Cached method ID for the virtual getChannelType call, filled on the first read of
        /// ChannelType.
        /// </summary>
        static IntPtr id_getChannelType;
        public virtual string ChannelType
        {
            [Register("getChannelType", "()Ljava/lang/String;", "GetGetChannelTypeHandler")]
            get
            {
                if (id_getChannelType == IntPtr.Zero)
                    id_getChannelType = JNIEnv.GetMethodID(class_ref, "getChannelType", "()Ljava/lang/String;");
                // Worked case: a subclass overrides ChannelType and calls base.ChannelType.
                // GetType() differs from ThresholdType, so the non-virtual branch calls
                // Channel.getChannelType directly; a virtual call would dispatch to the Java
                // wrapper override, which calls back into the managed override and loops.
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getChannelType), JniHandleOwnership.TransferLocalRef);
                // The non-virtual branch looks up the method ID against ThresholdClass on each
                // call instead of reusing id_getChannelType.
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getChannelType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same caching pattern as cb_getChannelType, for the getIconUrl callback.
        /// </summary>
        static Delegate cb_getIconUrl;
        static Delegate GetGetIconUrlHandler()
        {
            if (cb_getIconUrl == null)
                cb_getIconUrl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetIconUrl);
            return cb_getIconUrl;
        }

        /// <summary>
        /// Java-side entry for getIconUrl on a Java subclass wrapper; it forwards to the managed
        /// IconUrl property, so an override of IconUrl is what Java receives.
        /// </summary>
        static IntPtr n_GetIconUrl(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.IconUrl);
        }

        static IntPtr id_getIconUrl;
        /// <summary>
        /// Reads the Java icon URL string; dispatch and reference handling follow the same
        /// two-branch pattern as ChannelType.
        /// </summary>
        public virtual string IconUrl
        {
            [Register("getIconUrl", "()Ljava/lang/String;", "GetGetIconUrlHandler")]
            get
            {
                if (id_getIconUrl == IntPtr.Zero)
                    id_getIconUrl = JNIEnv.GetMethodID(class_ref, "getIconUrl", "()Ljava/lang/String;");
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getIconUrl), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getIconUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getId;
        static Delegate GetGetIdHandler()
        {
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetId);
            return cb_getId;
        }

        /// <summary>
        /// Primitive result: the long from the managed Id property goes straight back to Java with
        /// no reference to create or release.
        /// </summary>
        static long n_GetId(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Id;
        }

        static IntPtr id_getId;
        /// <summary>
        /// The JNI signature ()J marks a Java long, which maps directly to the C# long returned by
        /// CallLongMethod.
        /// </summary>
        public virtual long Id
        {
            [Register("getId", "()J", "GetGetIdHandler")]
            get
            {
                if (id_getId == IntPtr.Zero)
                    id_getId = JNIEnv.GetMethodID(class_ref, "getId", "()J");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallLongMethod(Handle, id_getId);
                return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getId", "()J"));
            }
        }

        static Delegate cb_isDefault;
        static Delegate GetIsDefaultHandler()
        {
            if (cb_isDefault == null)
                cb_isDefault = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsDefault);
            return cb_isDefault;
        }

        /// <summary>
        /// Java boolean results pass straight through as C# bool, so no conversion or cleanup is
        /// needed.
        /// </summary>
        static bool n_IsDefault(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsDefault;
        }

        static IntPtr id_isDefault;
        /// <summary>
        /// ()Z is the JNI signature of a Java boolean getter; both branches return the value
        /// directly.
        /// </summary>
        public virtual bool IsDefault
        {
            [Register("isDefault", "()Z", "GetIsDefaultHandler")]
            get
            {
                if (id_isDefault == IntPtr.Zero)
                    id_isDefault = JNIEnv.GetMethodID(class_ref, "isDefault", "()Z");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isDefault);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isDefault", "()Z"));
            }
        }

        static Delegate cb_isHidden;
        static Delegate GetIsHiddenHandler()
        {
            if (cb_isHidden == null)
                cb_isHidden = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsHidden);
            return cb_isHidden;
        }

        static bool n_IsHidden(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsHidden;
        }

        static IntPtr id_isHidden;
        /// <summary>
        /// Same boolean dispatch as IsDefault, bound to the Java isHidden method.
        /// </summary>
        public virtual bool IsHidden
        {
            [Register("isHidden", "()Z", "GetIsHiddenHandler")]
            get
            {
                if (id_isHidden == IntPtr.Zero)
                    id_isHidden = JNIEnv.GetMethodID(class_ref, "isHidden", "()Z");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isHidden);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isHidden", "()Z"));
            }
        }

        static Delegate cb_isRestricted;
        static Delegate GetIsRestrictedHandler()
        {
            if (cb_isRestricted == null)
                cb_isRestricted = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsRestricted);
            return cb_isRestricted;
        }

        static bool n_IsRestricted(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsRestricted;
        }

        static IntPtr id_isRestricted;
        /// <summary>
        /// Same boolean dispatch as IsDefault, bound to the Java isRestricted method.
        /// </summary>
        public virtual bool IsRestricted
        {
            [Register("isRestricted", "()Z", "GetIsRestrictedHandler")]
            get
            {
                if (id_isRestricted == IntPtr.Zero)
                    id_isRestricted = JNIEnv.GetMethodID(class_ref, "isRestricted", "()Z");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isRestricted);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isRestricted", "()Z"));
            }
        }

        static Delegate cb_getLatestOrWelcomeMessage;
        static Delegate GetGetLatestOrWelcomeMessageHandler()
        {
            if (cb_getLatestOrWelcomeMessage == null)
                cb_getLatestOrWelcomeMessage = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLatestOrWelcomeMessage);
            return cb_getLatestOrWelcomeMessage;
        }

        /// <summary>
        /// Returns an object to Java: ToLocalJniHandle gives Java a local reference to the Java
        /// object behind the managed Message returned by the property.
        /// </summary>
        static IntPtr n_GetLatestOrWelcomeMessage(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.LatestOrWelcomeMessage);
        }

        static IntPtr id_getLatestOrWelcomeMessage;
        /// <summary>
        /// Unlike the string getters, the Java return here is an object; GetObject&lt;Message&gt;
        /// finds or creates a managed Message wrapper and takes over the local reference through
        /// TransferLocalRef.
        /// </summary>
        public virtual Message LatestOrWelcomeMessage
        {
            [Register("getLatestOrWelcomeMessage", "()Lcom/sellelio/consumer/sdk/beans/Message;", "GetGetLatestOrWelcomeMessageHandler")]
            get
            {
                if (id_getLatestOrWelcomeMessage == IntPtr.Zero)
                    id_getLatestOrWelcomeMessage = JNIEnv.GetMethodID(class_ref, "getLatestOrWelcomeMessage", "()Lcom/sellelio/consumer/sdk/beans/Message;");
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Message>(JNIEnv.CallObjectMethod(Handle, id_getLatestOrWelcomeMessage), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Message>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getLatestOrWelcomeMessage", "()Lcom/sellelio/consumer/sdk/beans/Message;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getName;
        static Delegate GetGetNameHandler()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetName);
            return cb_getName;
        }

        /// <summary>
        /// Java-side entry for getName; like n_GetChannelType it converts the managed string into a
        /// new Java string for the caller.
        /// </summary>
        static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Name);
        }

        static IntPtr id_getName;
        /// <summary>
        /// Reads the Java name string with the same dispatch and local-reference release as
        /// ChannelType.
        /// </summary>
        public virtual string Name
        {
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get
            {
                if (id_getName == IntPtr.Zero)
                    id_getName = JNIEnv.GetMethodID(class_ref, "getName", "()Ljava/lang/String;");
                if (GetType() == ThresholdType)
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getName), JniHandleOwnership.TransferLocalRef);
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getPosition;
        static Delegate GetGetPositionHandler()
        {
            if (cb_getPosition == null)
                cb_getPosition = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetPosition);
            return cb_getPosition;
        }

        /// <summary>
        /// Java int maps directly to C# int, so the managed Position value is returned unchanged.
        /// </summary>
        static int n_GetPosition(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Position;
        }

        static IntPtr id_getPosition;
        public virtual int Position
        {
            [Register("getPosition", "()I", "GetGetPositionHandler")]
            get
            {
                if (id_getPosition == IntPtr.Zero)
                    id_getPosition = JNIEnv.GetMethodID(class_ref, "getPosition", "()I");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getPosition);
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getPosition", "()I"));
            }
        }

        static Delegate cb_getUpdatedAt;
        static Delegate GetGetUpdatedAtHandler()
        {
            if (cb_getUpdatedAt == null)
                cb_getUpdatedAt = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetUpdatedAt);
            return cb_getUpdatedAt;
        }

        static long n_GetUpdatedAt(IntPtr jnienv, IntPtr native__this)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.UpdatedAt;
        }

        static IntPtr id_getUpdatedAt;
        /// <summary>
        /// Read as a raw Java long with signature ()J; the code performs no conversion of the
        /// value.
        /// </summary>
        public virtual long UpdatedAt
        {
            [Register("getUpdatedAt", "()J", "GetGetUpdatedAtHandler")]
            get
            {
                if (id_getUpdatedAt == IntPtr.Zero)
                    id_getUpdatedAt = JNIEnv.GetMethodID(class_ref, "getUpdatedAt", "()J");
                if (GetType() == ThresholdType)
                    return JNIEnv.CallLongMethod(Handle, id_getUpdatedAt);
                return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getUpdatedAt", "()J"));
            }
        }

        static Delegate cb_setChannelType_Ljava_lang_String_;
        static Delegate GetSetChannelType_Ljava_lang_String_Handler()
        {
            if (cb_setChannelType_Ljava_lang_String_ == null)
                cb_setChannelType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetChannelType_Ljava_lang_String_);
            return cb_setChannelType_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming Java string is read with DoNotTransfer because Java still owns native_p0;
        /// the Channel returned by the managed SetChannelType goes back to Java as a local
        /// reference.
        /// </summary>
        static IntPtr n_SetChannelType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetChannelType(p0));
        }

        static IntPtr id_setChannelType_Ljava_lang_String_;
        /// <summary>
        /// Every setter in this class returns a Channel, whatever the Java method returns wrapped
        /// as a managed object, so calls can be chained as in SetName(x).SetPosition(y).
        /// </summary>
        [Register("setChannelType", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetChannelType_Ljava_lang_String_Handler")]
        public virtual unsafe Channel SetChannelType(string p0)
        {
            if (id_setChannelType_Ljava_lang_String_ == IntPtr.Zero)
                id_setChannelType_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setChannelType", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;");
            // Creates a Java string from p0 as a local reference owned by this method; the finally
            // block deletes it once the call returns or throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // A stack-allocated one-element JValue array holds the single argument; it needs
                // no freeing and lives only while this method runs.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setChannelType_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setChannelType", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting the argument string here, rather than after each return, keeps it from
                // lingering in the JNI local reference table on both the normal and the exception
                // path.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate cb_setDefault_Z;
        static Delegate GetSetDefault_ZHandler()
        {
            if (cb_setDefault_Z == null)
                cb_setDefault_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetDefault_Z);
            return cb_setDefault_Z;
        }

        /// <summary>
        /// Java passes a boolean that arrives as C# bool and is forwarded unchanged to the managed
        /// SetDefault.
        /// </summary>
        static IntPtr n_SetDefault_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetDefault(p0));
        }

        static IntPtr id_setDefault_Z;
        /// <summary>
        /// A primitive argument needs no Java object, so unlike the string setters there is no
        /// local reference to create and no try/finally to release one.
        /// </summary>
        [Register("setDefault", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetDefault_ZHandler")]
        public virtual unsafe Channel SetDefault(bool p0)
        {
            if (id_setDefault_Z == IntPtr.Zero)
                id_setDefault_Z = JNIEnv.GetMethodID(class_ref, "setDefault", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;");
            JValue* __args = stackalloc JValue[1];
            // JValue stores the bool in the JNI argument slot that CallObjectMethod reads.
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setDefault_Z, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDefault", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setHidden_Z;
        static Delegate GetSetHidden_ZHandler()
        {
            if (cb_setHidden_Z == null)
                cb_setHidden_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetHidden_Z);
            return cb_setHidden_Z;
        }

        static IntPtr n_SetHidden_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetHidden(p0));
        }

        static IntPtr id_setHidden_Z;
        /// <summary>
        /// Same primitive-argument pattern as SetDefault, bound to the Java setHidden method with
        /// signature (Z).
        /// </summary>
        [Register("setHidden", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetHidden_ZHandler")]
        public virtual unsafe Channel SetHidden(bool p0)
        {
            if (id_setHidden_Z == IntPtr.Zero)
                id_setHidden_Z = JNIEnv.GetMethodID(class_ref, "setHidden", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setHidden_Z, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setHidden", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setIconUrl_Ljava_lang_String_;
        static Delegate GetSetIconUrl_Ljava_lang_String_Handler()
        {
            if (cb_setIconUrl_Ljava_lang_String_ == null)
                cb_setIconUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetIconUrl_Ljava_lang_String_);
            return cb_setIconUrl_Ljava_lang_String_;
        }

        /// <summary>
        /// Same shape as n_SetChannelType: Java keeps ownership of the string argument and receives
        /// a local reference to the returned Channel.
        /// </summary>
        static IntPtr n_SetIconUrl_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetIconUrl(p0));
        }

        static IntPtr id_setIconUrl_Ljava_lang_String_;
        /// <summary>
        /// Converts p0 to a Java string, calls setIconUrl, and always deletes the temporary string
        /// in the finally block.
        /// </summary>
        [Register("setIconUrl", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetIconUrl_Ljava_lang_String_Handler")]
        public virtual unsafe Channel SetIconUrl(string p0)
        {
            if (id_setIconUrl_Ljava_lang_String_ == IntPtr.Zero)
                id_setIconUrl_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setIconUrl", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setIconUrl_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setIconUrl", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate cb_setId_J;
        static Delegate GetSetId_JHandler()
        {
            if (cb_setId_J == null)
                cb_setId_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_SetId_J);
            return cb_setId_J;
        }

        /// <summary>
        /// The Java long argument arrives as a C# long and is passed to the managed SetId without
        /// conversion.
        /// </summary>
        static IntPtr n_SetId_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetId(p0));
        }

        static IntPtr id_setId_J;
        /// <summary>
        /// Passes the long through a single JValue; signature (J) marks a Java long argument.
        /// </summary>
        [Register("setId", "(J)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetId_JHandler")]
        public virtual unsafe Channel SetId(long p0)
        {
            if (id_setId_J == IntPtr.Zero)
                id_setId_J = JNIEnv.GetMethodID(class_ref, "setId", "(J)Lcom/sellelio/consumer/sdk/beans/Channel;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setId_J, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setId", "(J)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_;
        static Delegate GetSetLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_Handler()
        {
            if (cb_setLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_ == null)
                cb_setLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_);
            return cb_setLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_;
        }

        /// <summary>
        /// GetObject&lt;Message&gt; with DoNotTransfer returns a managed Message for Java's
        /// argument without taking ownership of native_p0, which stays with the Java caller.
        /// </summary>
        static IntPtr n_SetLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Message p0 = Java.Lang.Object.GetObject<Message>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetLatestOrWelcomeMessage(p0));
        }

        static IntPtr id_setLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_;
        /// <summary>
        /// Object argument: JValue(p0) carries the handle of the Java object behind the managed
        /// Message instead of a newly created reference, so nothing has to be deleted afterwards.
        /// </summary>
        [Register("setLatestOrWelcomeMessage", "(Lcom/sellelio/consumer/sdk/beans/Message;)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_Handler")]
        public virtual unsafe Channel SetLatestOrWelcomeMessage(Message p0)
        {
            if (id_setLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_ == IntPtr.Zero)
                id_setLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_ = JNIEnv.GetMethodID(class_ref, "setLatestOrWelcomeMessage", "(Lcom/sellelio/consumer/sdk/beans/Message;)Lcom/sellelio/consumer/sdk/beans/Channel;");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setLatestOrWelcomeMessage_Lcom_sellelio_consumer_sdk_beans_Message_, __args), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setLatestOrWelcomeMessage", "(Lcom/sellelio/consumer/sdk/beans/Message;)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // GC.KeepAlive keeps the managed Message reachable until the JNI call has
                // returned, so its Java handle stored in __args stays valid for the whole call.
                GC.KeepAlive(p0);
            }
        }

        static Delegate cb_setName_Ljava_lang_String_;
        static Delegate GetSetName_Ljava_lang_String_Handler()
        {
            if (cb_setName_Ljava_lang_String_ == null)
                cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetName_Ljava_lang_String_);
            return cb_setName_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-side entry for setName; the string argument is read without taking ownership and
        /// the resulting Channel is returned as a local reference.
        /// </summary>
        static IntPtr n_SetName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetName(p0));
        }

        static IntPtr id_setName_Ljava_lang_String_;
        [Register("setName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetName_Ljava_lang_String_Handler")]
        public virtual unsafe Channel SetName(string p0)
        {
            if (id_setName_Ljava_lang_String_ == IntPtr.Zero)
                id_setName_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate cb_setPosition_I;
        static Delegate GetSetPosition_IHandler()
        {
            if (cb_setPosition_I == null)
                cb_setPosition_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetPosition_I);
            return cb_setPosition_I;
        }

        /// <summary>
        /// The Java int argument is forwarded unchanged to the managed SetPosition, whose Channel
        /// result is handed back to Java as a local reference.
        /// </summary>
        static IntPtr n_SetPosition_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetPosition(p0));
        }

        static IntPtr id_setPosition_I;
        [Register("setPosition", "(I)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetPosition_IHandler")]
        public virtual unsafe Channel SetPosition(int p0)
        {
            if (id_setPosition_I == IntPtr.Zero)
                id_setPosition_I = JNIEnv.GetMethodID(class_ref, "setPosition", "(I)Lcom/sellelio/consumer/sdk/beans/Channel;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setPosition_I, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setPosition", "(I)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setRestricted_Z;
        static Delegate GetSetRestricted_ZHandler()
        {
            if (cb_setRestricted_Z == null)
                cb_setRestricted_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetRestricted_Z);
            return cb_setRestricted_Z;
        }

        /// <summary>
        /// Forwards Java's boolean to the managed SetRestricted so a subclass override of it runs
        /// when Java calls setRestricted.
        /// </summary>
        static IntPtr n_SetRestricted_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetRestricted(p0));
        }

        static IntPtr id_setRestricted_Z;
        /// <summary>
        /// Same pattern as SetDefault, bound to the Java setRestricted method.
        /// </summary>
        [Register("setRestricted", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetRestricted_ZHandler")]
        public virtual unsafe Channel SetRestricted(bool p0)
        {
            if (id_setRestricted_Z == IntPtr.Zero)
                id_setRestricted_Z = JNIEnv.GetMethodID(class_ref, "setRestricted", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setRestricted_Z, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRestricted", "(Z)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setUpdatedAt_J;
        static Delegate GetSetUpdatedAt_JHandler()
        {
            if (cb_setUpdatedAt_J == null)
                cb_setUpdatedAt_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_SetUpdatedAt_J);
            return cb_setUpdatedAt_J;
        }

        /// <summary>
        /// Receives the Java long and passes it to the managed SetUpdatedAt, returning that call's
        /// Channel to Java as a local reference.
        /// </summary>
        static IntPtr n_SetUpdatedAt_J(IntPtr jnienv, IntPtr native__this, long p0)
        {
            Channel __this = Java.Lang.Object.GetObject<Channel>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetUpdatedAt(p0));
        }

        static IntPtr id_setUpdatedAt_J;
        /// <summary>
        /// Passes p0 unchanged as a Java long; the code applies no range check or unit conversion.
        /// </summary>
        [Register("setUpdatedAt", "(J)Lcom/sellelio/consumer/sdk/beans/Channel;", "GetSetUpdatedAt_JHandler")]
        public virtual unsafe Channel SetUpdatedAt(long p0)
        {
            if (id_setUpdatedAt_J == IntPtr.Zero)
                id_setUpdatedAt_J = JNIEnv.GetMethodID(class_ref, "setUpdatedAt", "(J)Lcom/sellelio/consumer/sdk/beans/Channel;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            if (GetType() == ThresholdType)
                return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallObjectMethod(Handle, id_setUpdatedAt_J, __args), JniHandleOwnership.TransferLocalRef);
            return Java.Lang.Object.GetObject<Channel>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setUpdatedAt", "(J)Lcom/sellelio/consumer/sdk/beans/Channel;"), __args), JniHandleOwnership.TransferLocalRef);
        }

    }
}
