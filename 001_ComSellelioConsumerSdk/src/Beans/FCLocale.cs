/*
 * Exposes the Java class registered for FCLocale to managed code through JNI, so C# can call its
 * getters, its chained setters and its static fromString factory. Each Java member is backed by a
 * static cached method ID used when managed code calls into Java, plus a lazily built delegate and
 * an n_ callback that let Java reach a managed override. Every call path starts from class_ref,
 * which resolves the Java class once and is then reused by all members. The cached IDs and
 * delegates are static, so every instance and subclass shares them. Each call first checks whether
 * the runtime type is FCLocale itself or a managed subclass, and picks a virtual or non-virtual
 * JNI call from that.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans {
	/// <summary>
	/// Ties this managed type to the existing Java class of the given JNI name;
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for FCLocale itself, because
	/// the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/FCLocale", DoNotGenerateAcw=true)]
	public class FCLocale : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference found by FindClass; it stays IntPtr.Zero until class_ref
		/// is first read, and every later read reuses it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in this type goes through this property, so it must resolve
		/// before any constructor, getter, setter or fromString call can reach Java.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/FCLocale", ref java_class_handle);
			}
		}
		/// <summary>
		/// The runtime compares against this class when a managed subclass calls a bound member, so
		/// the non-virtual call lands on the Java implementation declared here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		/// <summary>
		/// Each member compares GetType() with this value: equal means a plain FCLocale and a
		/// virtual JNI call; different means a managed subclass and a non-virtual call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FCLocale); }
		}
		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of the passed reference or leaves it with the caller.
		/// </summary>
		protected FCLocale (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached ID of the Java no-argument constructor, filled on first use when an FCLocale that
		/// is not a subclass is created.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Creates a new Java object and binds it to this wrapper; it starts with no handle and
		/// DoNotTransfer so the steps below can attach one.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FCLocale () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime created this wrapper around a Java object
			// that exists, so building a second Java object here would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, say MyLocale : FCLocale, GetType() is MyLocale, so the
				// Java peer is built from that subclass's own Java type instead of the cached
				// FCLocale constructor.
				if (GetType () != typeof (FCLocale)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has bound the new object, so
					// any callback it makes into managed code already finds this wrapper.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and then reused by every later plain
				// FCLocale construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the new local reference to this wrapper, which then owns
				// its lifetime.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java invokes for getCountry when a managed subclass overrides Country; it
		/// is null until its handler method first runs.
		/// </summary>
		static Delegate cb_getCountry;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Country; it builds the delegate once through
		/// JNINativeWrapper and returns that same instance on every later call.
		/// </summary>
		static Delegate GetGetCountryHandler ()
		{
			if (cb_getCountry == null)
				cb_getCountry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCountry);
			return cb_getCountry;
		}

		/// <summary>
		/// Entry point from Java: it finds the managed wrapper for native__this without taking
		/// ownership of it, reads the virtual Country, and so reaches any managed override.
		/// </summary>
		static IntPtr n_GetCountry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is turned into a new Java string reference that is returned to
			// the Java caller.
			return JNIEnv.NewString (__this.Country);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of Java getCountry, used only on the virtual path for a plain FCLocale.
		/// </summary>
		static IntPtr id_getCountry;
		/// <summary>
		/// Reads the country string from the Java object; the Register attribute links this getter
		/// to the handler above for subclasses.
		/// </summary>
		public virtual string Country {
			[global::Android.Runtime.Register ("getCountry", "()Ljava/lang/String;", "GetGetCountryHandler")]
			get {
				// The ID is resolved against class_ref once and shared by all instances.
				if (id_getCountry == IntPtr.Zero)
					id_getCountry = JNIEnv.GetMethodID (class_ref, "getCountry", "()Ljava/lang/String;");
				try {

					// For a plain FCLocale the call is virtual; for a subclass, a virtual call
					// would send Java back to n_GetCountry and so to the managed override, which
					// could loop, so the subclass branch calls FCLocale's Java code directly,
					// looking up its ID on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCountry), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCountry", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java callbacks into a managed override of Direction; it is created
		/// on first request.
		/// </summary>
		static Delegate cb_getDirection;
#pragma warning disable 0169
		static Delegate GetGetDirectionHandler ()
		{
			if (cb_getDirection == null)
				cb_getDirection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDirection);
			return cb_getDirection;
		}

		/// <summary>
		/// Called by Java for getDirection on a managed subclass; it resolves the wrapper without
		/// taking ownership and converts the managed string result into a new Java string.
		/// </summary>
		static IntPtr n_GetDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Direction);
		}
#pragma warning restore 0169

		static IntPtr id_getDirection;
		/// <summary>
		/// Reads the direction string from the Java object, using the same virtual versus
		/// non-virtual choice as Country.
		/// </summary>
		public virtual string Direction {
			[global::Android.Runtime.Register ("getDirection", "()Ljava/lang/String;", "GetGetDirectionHandler")]
			get {
				if (id_getDirection == IntPtr.Zero)
					id_getDirection = JNIEnv.GetMethodID (class_ref, "getDirection", "()Ljava/lang/String;");
				try {

					// Example: new FCLocale().Direction takes the first branch with the cached ID;
					// a subclass instance takes the second branch with a fresh lookup on
					// ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDirection), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDirection", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate registered for getDisplayCode when Java needs to call a managed override; it is
		/// built once.
		/// </summary>
		static Delegate cb_getDisplayCode;
#pragma warning disable 0169
		static Delegate GetGetDisplayCodeHandler ()
		{
			if (cb_getDisplayCode == null)
				cb_getDisplayCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDisplayCode);
			return cb_getDisplayCode;
		}

		/// <summary>
		/// Java-side entry for getDisplayCode: it finds the managed wrapper, reads DisplayCode
		/// virtually and returns a new Java string.
		/// </summary>
		static IntPtr n_GetDisplayCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DisplayCode);
		}
#pragma warning restore 0169

		static IntPtr id_getDisplayCode;
		/// <summary>
		/// Reads the display code string; GetString takes ownership of the returned local
		/// reference, so nothing is left for the caller to release.
		/// </summary>
		public virtual string DisplayCode {
			[global::Android.Runtime.Register ("getDisplayCode", "()Ljava/lang/String;", "GetGetDisplayCodeHandler")]
			get {
				if (id_getDisplayCode == IntPtr.Zero)
					id_getDisplayCode = JNIEnv.GetMethodID (class_ref, "getDisplayCode", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDisplayCode), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisplayCode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily created delegate that exposes a managed DisplayName override to Java.
		/// </summary>
		static Delegate cb_getDisplayName;
#pragma warning disable 0169
		static Delegate GetGetDisplayNameHandler ()
		{
			if (cb_getDisplayName == null)
				cb_getDisplayName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDisplayName);
			return cb_getDisplayName;
		}

		/// <summary>
		/// Bridges Java getDisplayName calls to the managed DisplayName property, including any
		/// override.
		/// </summary>
		static IntPtr n_GetDisplayName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DisplayName);
		}
#pragma warning restore 0169

		static IntPtr id_getDisplayName;
		/// <summary>
		/// Reads the display name string from the Java object through the shared virtual or
		/// non-virtual dispatch.
		/// </summary>
		public virtual string DisplayName {
			[global::Android.Runtime.Register ("getDisplayName", "()Ljava/lang/String;", "GetGetDisplayNameHandler")]
			get {
				if (id_getDisplayName == IntPtr.Zero)
					id_getDisplayName = JNIEnv.GetMethodID (class_ref, "getDisplayName", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDisplayName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDisplayName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java callbacks into a managed Extension override, filled on the first call
		/// to its handler.
		/// </summary>
		static Delegate cb_getExtension;
#pragma warning disable 0169
		static Delegate GetGetExtensionHandler ()
		{
			if (cb_getExtension == null)
				cb_getExtension = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtension);
			return cb_getExtension;
		}

		/// <summary>
		/// Resolves the managed object for the Java reference without taking ownership and returns
		/// its Extension as a new Java string.
		/// </summary>
		static IntPtr n_GetExtension (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Extension);
		}
#pragma warning restore 0169

		static IntPtr id_getExtension;
		/// <summary>
		/// Reads the extension string; the method ID is cached after the first plain FCLocale call.
		/// </summary>
		public virtual string Extension {
			[global::Android.Runtime.Register ("getExtension", "()Ljava/lang/String;", "GetGetExtensionHandler")]
			get {
				if (id_getExtension == IntPtr.Zero)
					id_getExtension = JNIEnv.GetMethodID (class_ref, "getExtension", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getExtension), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtension", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate used when Java calls getLanguage on a managed subclass; it is built once and
		/// then reused.
		/// </summary>
		static Delegate cb_getLanguage;
#pragma warning disable 0169
		static Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguage);
			return cb_getLanguage;
		}

		/// <summary>
		/// Java-to-managed bridge for getLanguage, converting the managed result into a Java string
		/// reference.
		/// </summary>
		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Language);
		}
#pragma warning restore 0169

		static IntPtr id_getLanguage;
		/// <summary>
		/// Reads the language string from the Java object using the same dispatch rule as the other
		/// getters.
		/// </summary>
		public virtual string Language {
			[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				if (id_getLanguage == IntPtr.Zero)
					id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getLocaleId callbacks; its shape returns a long rather than a reference.
		/// </summary>
		static Delegate cb_getLocaleId;
#pragma warning disable 0169
		static Delegate GetGetLocaleIdHandler ()
		{
			if (cb_getLocaleId == null)
				cb_getLocaleId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLocaleId);
			return cb_getLocaleId;
		}

		/// <summary>
		/// Returns the managed LocaleId as is; a Java long and a C# long are both 64-bit, so a
		/// value such as 42 passes through unchanged.
		/// </summary>
		static long n_GetLocaleId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No Java string or local reference is made here, unlike the string getters, so there
			// is nothing to convert or release.
			return __this.LocaleId;
		}
#pragma warning restore 0169

		static IntPtr id_getLocaleId;
		/// <summary>
		/// Reads the numeric locale id through the Java method with signature ()J, which returns a
		/// long.
		/// </summary>
		public virtual long LocaleId {
			[global::Android.Runtime.Register ("getLocaleId", "()J", "GetGetLocaleIdHandler")]
			get {
				if (id_getLocaleId == IntPtr.Zero)
					id_getLocaleId = JNIEnv.GetMethodID (class_ref, "getLocaleId", "()J");
				try {

					// CallLongMethod returns the primitive directly, so no GetString or reference
					// ownership step is needed.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getLocaleId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocaleId", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate registered for Java getRegion calls into a managed override.
		/// </summary>
		static Delegate cb_getRegion;
#pragma warning disable 0169
		static Delegate GetGetRegionHandler ()
		{
			if (cb_getRegion == null)
				cb_getRegion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRegion);
			return cb_getRegion;
		}

		/// <summary>
		/// Bridges Java getRegion to the managed Region property, returning a new Java string.
		/// </summary>
		static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Region);
		}
#pragma warning restore 0169

		static IntPtr id_getRegion;
		/// <summary>
		/// Reads the region string from the Java object with the shared dispatch rule.
		/// </summary>
		public virtual string Region {
			[global::Android.Runtime.Register ("getRegion", "()Ljava/lang/String;", "GetGetRegionHandler")]
			get {
				if (id_getRegion == IntPtr.Zero)
					id_getRegion = JNIEnv.GetMethodID (class_ref, "getRegion", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRegion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRegion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate through which Java reaches a managed Script override.
		/// </summary>
		static Delegate cb_getScript;
#pragma warning disable 0169
		static Delegate GetGetScriptHandler ()
		{
			if (cb_getScript == null)
				cb_getScript = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScript);
			return cb_getScript;
		}

		/// <summary>
		/// Resolves the managed wrapper and returns its Script as a new Java string reference.
		/// </summary>
		static IntPtr n_GetScript (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Script);
		}
#pragma warning restore 0169

		static IntPtr id_getScript;
		/// <summary>
		/// Reads the script string from the Java object; the virtual method ID is cached after
		/// first use.
		/// </summary>
		public virtual string Script {
			[global::Android.Runtime.Register ("getScript", "()Ljava/lang/String;", "GetGetScriptHandler")]
			get {
				if (id_getScript == IntPtr.Zero)
					id_getScript = JNIEnv.GetMethodID (class_ref, "getScript", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getScript), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScript", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java getVariant callbacks into managed subclasses, built on first request.
		/// </summary>
		static Delegate cb_getVariant;
#pragma warning disable 0169
		static Delegate GetGetVariantHandler ()
		{
			if (cb_getVariant == null)
				cb_getVariant = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVariant);
			return cb_getVariant;
		}

		/// <summary>
		/// Java-to-managed bridge for getVariant; the wrapper lookup leaves ownership of
		/// native__this with Java.
		/// </summary>
		static IntPtr n_GetVariant (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Variant);
		}
#pragma warning restore 0169

		static IntPtr id_getVariant;
		/// <summary>
		/// Reads the variant string; this is the last getter and follows the same pattern as
		/// Country.
		/// </summary>
		public virtual string Variant {
			[global::Android.Runtime.Register ("getVariant", "()Ljava/lang/String;", "GetGetVariantHandler")]
			get {
				if (id_getVariant == IntPtr.Zero)
					id_getVariant = JNIEnv.GetMethodID (class_ref, "getVariant", "()Ljava/lang/String;");
				try {

					// A subclass instance looks up getVariant on ThresholdClass on each call
					// because only the virtual-path ID is cached.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVariant), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVariant", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID of the static Java factory fromString, resolved with GetStaticMethodID rather
		/// than GetMethodID.
		/// </summary>
		static IntPtr id_fromString_Ljava_lang_String_;
		/// <summary>
		/// Static, so it has no handler or callback and no threshold check: a static method cannot
		/// be overridden by a managed subclass.
		/// </summary>
		[global::Android.Runtime.Register ("fromString", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "")]
		public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale FromString (string p0)
		{
			// Static method IDs come from a separate JNI lookup; one from GetMethodID would not
			// fit CallStaticObjectMethod.
			if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
				id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			// The managed argument becomes a Java string local reference that this method owns
			// until the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single JValue slot on the stack holds the one argument; the array is freed
				// when the method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			// The Java result is wrapped as an FCLocale and the wrapper takes over its local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the argument's local reference keeps repeated calls from filling the
				// JNI local reference table, and runs even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java setCountry calls into a managed SetCountry override; its shape takes
		/// and returns reference handles.
		/// </summary>
		static Delegate cb_setCountry_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCountry_Ljava_lang_String_Handler ()
		{
			if (cb_setCountry_Ljava_lang_String_ == null)
				cb_setCountry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCountry_Ljava_lang_String_);
			return cb_setCountry_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for setCountry: it converts the Java string argument, calls the virtual
		/// SetCountry and hands back the result as a JNI handle.
		/// </summary>
		static IntPtr n_SetCountry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the argument reference owned by the Java caller, so it is not
			// deleted here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetCountry (p0);
			// The returned FCLocale is converted into a local JNI handle for Java.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached setCountry ID for the virtual path; the setter returns an FCLocale, which allows
		/// chained calls.
		/// </summary>
		static IntPtr id_setCountry_Ljava_lang_String_;
		/// <summary>
		/// The returned object is whatever the Java method returns, wrapped as an FCLocale; nothing
		/// here shows whether that is this same instance.
		/// </summary>
		[global::Android.Runtime.Register ("setCountry", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetCountry_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetCountry (string p0)
		{
			if (id_setCountry_Ljava_lang_String_ == IntPtr.Zero)
				id_setCountry_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCountry", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			// A local reference is made for the argument and released in finally on every path,
			// including an exception from Java.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			// The same threshold rule as the getters applies: virtual for a plain FCLocale,
			// non-virtual on ThresholdClass for a managed subclass.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setCountry_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCountry", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only the argument reference; the returned object's reference was already
				// handed to its wrapper.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java setDirection callbacks into a managed override.
		/// </summary>
		static Delegate cb_setDirection_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDirection_Ljava_lang_String_Handler ()
		{
			if (cb_setDirection_Ljava_lang_String_ == null)
				cb_setDirection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDirection_Ljava_lang_String_);
			return cb_setDirection_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument to a managed string, calls SetDirection virtually and returns
		/// the result as a local handle.
		/// </summary>
		static IntPtr n_SetDirection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetDirection (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setDirection_Ljava_lang_String_;
		/// <summary>
		/// Sets the direction on the Java object and returns the FCLocale that Java returns, with
		/// argument cleanup as in SetCountry.
		/// </summary>
		[global::Android.Runtime.Register ("setDirection", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetDirection_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetDirection (string p0)
		{
			if (id_setDirection_Ljava_lang_String_ == IntPtr.Zero)
				id_setDirection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDirection", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setDirection_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDirection", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java setDisplayCode callbacks, built once.
		/// </summary>
		static Delegate cb_setDisplayCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDisplayCode_Ljava_lang_String_Handler ()
		{
			if (cb_setDisplayCode_Ljava_lang_String_ == null)
				cb_setDisplayCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDisplayCode_Ljava_lang_String_);
			return cb_setDisplayCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridges Java setDisplayCode to the managed SetDisplayCode, including overrides, and
		/// returns the resulting handle.
		/// </summary>
		static IntPtr n_SetDisplayCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetDisplayCode (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setDisplayCode_Ljava_lang_String_;
		/// <summary>
		/// Sets the display code and wraps the Java return value; the argument's local reference is
		/// always released.
		/// </summary>
		[global::Android.Runtime.Register ("setDisplayCode", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetDisplayCode_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetDisplayCode (string p0)
		{
			if (id_setDisplayCode_Ljava_lang_String_ == IntPtr.Zero)
				id_setDisplayCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDisplayCode", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setDisplayCode_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisplayCode", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java setDisplayName callbacks into managed subclasses.
		/// </summary>
		static Delegate cb_setDisplayName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDisplayName_Ljava_lang_String_Handler ()
		{
			if (cb_setDisplayName_Ljava_lang_String_ == null)
				cb_setDisplayName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDisplayName_Ljava_lang_String_);
			return cb_setDisplayName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for setDisplayName: it reads the argument without taking ownership and
		/// returns the managed result as a JNI handle.
		/// </summary>
		static IntPtr n_SetDisplayName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetDisplayName (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setDisplayName_Ljava_lang_String_;
		/// <summary>
		/// Sets the display name through the shared virtual or non-virtual dispatch and returns the
		/// wrapped result.
		/// </summary>
		[global::Android.Runtime.Register ("setDisplayName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetDisplayName_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetDisplayName (string p0)
		{
			if (id_setDisplayName_Ljava_lang_String_ == IntPtr.Zero)
				id_setDisplayName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDisplayName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setDisplayName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDisplayName", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Lazily created delegate for Java setExtension callbacks.
		/// </summary>
		static Delegate cb_setExtension_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetExtension_Ljava_lang_String_Handler ()
		{
			if (cb_setExtension_Ljava_lang_String_ == null)
				cb_setExtension_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetExtension_Ljava_lang_String_);
			return cb_setExtension_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts arguments and results between JNI handles and managed values for setExtension.
		/// </summary>
		static IntPtr n_SetExtension_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetExtension (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setExtension_Ljava_lang_String_;
		/// <summary>
		/// Sets the extension on the Java object; the one-slot JValue array carries the string
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register ("setExtension", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetExtension_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetExtension (string p0)
		{
			if (id_setExtension_Ljava_lang_String_ == IntPtr.Zero)
				id_setExtension_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExtension", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setExtension_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtension", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java setLanguage callbacks, built on first use of its handler.
		/// </summary>
		static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLanguage_Ljava_lang_String_);
			return cb_setLanguage_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridges Java setLanguage to the virtual managed SetLanguage and returns a local handle
		/// to its result.
		/// </summary>
		static IntPtr n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetLanguage (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setLanguage_Ljava_lang_String_;
		/// <summary>
		/// Sets the language; a subclass call looks up the method on ThresholdClass each time
		/// instead of using the cached ID.
		/// </summary>
		[global::Android.Runtime.Register ("setLanguage", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetLanguage_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetLanguage (string p0)
		{
			if (id_setLanguage_Ljava_lang_String_ == IntPtr.Zero)
				id_setLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLanguage", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setLanguage_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLanguage", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for setLocaleId; its parameter is a Java long passed by value, not a reference.
		/// </summary>
		static Delegate cb_setLocaleId_J;
#pragma warning disable 0169
		static Delegate GetSetLocaleId_JHandler ()
		{
			if (cb_setLocaleId_J == null)
				cb_setLocaleId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetLocaleId_J);
			return cb_setLocaleId_J;
		}

		/// <summary>
		/// The long argument arrives as a plain value, so there is no GetString step and no
		/// reference to manage for it.
		/// </summary>
		static IntPtr n_SetLocaleId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetLocaleId (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setLocaleId_J;
		/// <summary>
		/// Sets the numeric id through the (J) signature and returns the wrapped FCLocale from
		/// Java.
		/// </summary>
		[global::Android.Runtime.Register ("setLocaleId", "(J)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetLocaleId_JHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetLocaleId (long p0)
		{
			if (id_setLocaleId_J == IntPtr.Zero)
				id_setLocaleId_J = JNIEnv.GetMethodID (class_ref, "setLocaleId", "(J)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			// No argument reference is created, so unlike the string setters there is nothing to
			// delete afterwards.
			try {
				JValue* __args = stackalloc JValue [1];
				// The long is stored in the JValue directly; for example, 42 is passed to Java as
				// the 64-bit value 42.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setLocaleId_J, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocaleId", "(J)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java setRegion callbacks into a managed override.
		/// </summary>
		static Delegate cb_setRegion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRegion_Ljava_lang_String_Handler ()
		{
			if (cb_setRegion_Ljava_lang_String_ == null)
				cb_setRegion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRegion_Ljava_lang_String_);
			return cb_setRegion_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry for setRegion: it converts the argument, calls SetRegion virtually and
		/// returns the result as a local handle.
		/// </summary>
		static IntPtr n_SetRegion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetRegion (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setRegion_Ljava_lang_String_;
		/// <summary>
		/// Sets the region and returns the wrapped Java result, releasing the argument reference in
		/// finally.
		/// </summary>
		[global::Android.Runtime.Register ("setRegion", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetRegion_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetRegion (string p0)
		{
			if (id_setRegion_Ljava_lang_String_ == IntPtr.Zero)
				id_setRegion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRegion", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setRegion_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRegion", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java setScript callbacks, created once and reused.
		/// </summary>
		static Delegate cb_setScript_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetScript_Ljava_lang_String_Handler ()
		{
			if (cb_setScript_Ljava_lang_String_ == null)
				cb_setScript_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetScript_Ljava_lang_String_);
			return cb_setScript_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridges Java setScript to the managed SetScript, leaving the caller's argument reference
		/// untouched.
		/// </summary>
		static IntPtr n_SetScript_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetScript (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setScript_Ljava_lang_String_;
		/// <summary>
		/// Sets the script through the shared dispatch rule and wraps what Java returns.
		/// </summary>
		[global::Android.Runtime.Register ("setScript", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetScript_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetScript (string p0)
		{
			if (id_setScript_Ljava_lang_String_ == IntPtr.Zero)
				id_setScript_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setScript", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setScript_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScript", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java setVariant callbacks; it is the last member with this handler pattern.
		/// </summary>
		static Delegate cb_setVariant_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetVariant_Ljava_lang_String_Handler ()
		{
			if (cb_setVariant_Ljava_lang_String_ == null)
				cb_setVariant_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetVariant_Ljava_lang_String_);
			return cb_setVariant_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument, calls the virtual SetVariant and returns its result as a
		/// local JNI handle.
		/// </summary>
		static IntPtr n_SetVariant_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale __ret = __this.SetVariant (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_setVariant_Ljava_lang_String_;
		/// <summary>
		/// Sets the variant on the Java object and returns the wrapped FCLocale, following the same
		/// steps as SetCountry.
		/// </summary>
		[global::Android.Runtime.Register ("setVariant", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;", "GetSetVariant_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale SetVariant (string p0)
		{
			// The ID is cached against class_ref on first use and shared by all instances
			// afterwards.
			if (id_setVariant_Ljava_lang_String_ == IntPtr.Zero)
				id_setVariant_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setVariant", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
			// A plain FCLocale takes the virtual call with the cached ID; a managed subclass takes
			// the non-virtual call so Java does not send control back into its override.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallObjectMethod  (Handle, id_setVariant_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.FCLocale> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVariant", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/FCLocale;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument's Java string even when the call throws, so repeated
				// setter calls do not build up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
