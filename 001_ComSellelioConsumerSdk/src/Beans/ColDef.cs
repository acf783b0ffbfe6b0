/*
 * Wraps a Java object so its column getters, `isNullable` and `getVersionNumber` can be called
 * from C#, and lets Java call back into C# overrides of them. Each property getter looks up and
 * caches a JNI method ID, then calls the Java method on the wrapped `Handle`. The call is virtual
 * when the object is exactly `ColDef` and nonvirtual otherwise. The constructors build the Java
 * object from C# arguments and store its handle. The static `Get*Handler` and `n_*` pairs form the
 * reverse path: Java invokes them, and they forward into the managed property, including any
 * subclass override.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']"
	[global::Android.Runtime.Register("com/sellelio/consumer/sdk/beans/ColDef", DoNotGenerateAcw=true)]
	public class ColDef : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI method ID for `getColumnConstraint`. It stays `IntPtr.Zero` until the first
		/// read, and later reads reuse it.
		/// </summary>
		static IntPtr id_getColumnConstraint;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']/method[@name='getColumnConstraint' and count(parameter)=0]"
		public virtual unsafe string ColumnConstraint {
			// The attribute binds the Java name and signature to `GetGetColumnConstraintHandler`,
			// which supplies the callback Java uses when a managed subclass overrides this
			// property.
			[global::Android.Runtime.Register ("getColumnConstraint", "()Ljava/lang/String;", "GetGetColumnConstraintHandler")]
			get {
				// Looked up lazily against `class_ref`. Concurrent first reads can both resolve
				// it, but they store the same ID.
				if (id_getColumnConstraint == IntPtr.Zero)
					id_getColumnConstraint = JNIEnv.GetMethodID (class_ref, "getColumnConstraint", "()Ljava/lang/String;");
				try {
					// For an exact `ColDef`, a normal virtual call is used. For a managed
					// subclass, a nonvirtual call on `ThresholdClass` runs the Java base
					// implementation. A virtual call there would go back through the Java peer
					// into the managed override, which calls base, and so on without end.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getColumnConstraint), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColumnConstraint", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID for `getColumnDefForQuery`; it uses the same lazy lookup and dispatch
		/// pattern as `ColumnConstraint`.
		/// </summary>
		static IntPtr id_getColumnDefForQuery;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']/method[@name='getColumnDefForQuery' and count(parameter)=0]"
		public virtual unsafe string ColumnDefForQuery {
			[global::Android.Runtime.Register ("getColumnDefForQuery", "()Ljava/lang/String;", "GetGetColumnDefForQueryHandler")]
			get {
				if (id_getColumnDefForQuery == IntPtr.Zero)
					id_getColumnDefForQuery = JNIEnv.GetMethodID (class_ref, "getColumnDefForQuery", "()Ljava/lang/String;");
				try {
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getColumnDefForQuery), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColumnDefForQuery", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID for `getColumnName`, resolved on first read.
		/// </summary>
		static IntPtr id_getColumnName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']/method[@name='getColumnName' and count(parameter)=0]"
		public virtual unsafe string ColumnName {
			[global::Android.Runtime.Register ("getColumnName", "()Ljava/lang/String;", "GetGetColumnNameHandler")]
			get {
				if (id_getColumnName == IntPtr.Zero)
					id_getColumnName = JNIEnv.GetMethodID (class_ref, "getColumnName", "()Ljava/lang/String;");
				try {
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getColumnName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColumnName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID for `getColumnType`, resolved on first read.
		/// </summary>
		static IntPtr id_getColumnType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']/method[@name='getColumnType' and count(parameter)=0]"
		public virtual unsafe string ColumnType {
			[global::Android.Runtime.Register ("getColumnType", "()Ljava/lang/String;", "GetGetColumnTypeHandler")]
			get {
				if (id_getColumnType == IntPtr.Zero)
					id_getColumnType = JNIEnv.GetMethodID (class_ref, "getColumnType", "()Ljava/lang/String;");
				try {
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getColumnType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColumnType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID for `isNullable`. Its signature `()Z` means a Java boolean, so the
		/// result needs no reference cleanup.
		/// </summary>
		static IntPtr id_isNullable;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']/method[@name='isNullable' and count(parameter)=0]"
		public virtual unsafe bool IsNullable {
			[global::Android.Runtime.Register ("isNullable", "()Z", "GetIsNullableHandler")]
			get {
				if (id_isNullable == IntPtr.Zero)
					id_isNullable = JNIEnv.GetMethodID (class_ref, "isNullable", "()Z");
				try {
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isNullable);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNullable", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID for `getVersionNumber`. `()I` returns a Java int directly, so no local
		/// reference is created.
		/// </summary>
		static IntPtr id_getVersionNumber;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']/method[@name='getVersionNumber' and count(parameter)=0]"
		public virtual unsafe int VersionNumber {
			[global::Android.Runtime.Register ("getVersionNumber", "()I", "GetGetVersionNumberHandler")]
			get {
				if (id_getVersionNumber == IntPtr.Zero)
					id_getVersionNumber = JNIEnv.GetMethodID (class_ref, "getVersionNumber", "()I");
				try {
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getVersionNumber);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVersionNumber", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the Java class reference that `JNIEnv.FindClass` fills in through the `ref`
		/// argument on first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The first call finds the class and stores it in `java_class_handle`. Later calls
				// return the stored handle without another lookup.
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/ColDef", ref java_class_handle);
			}
		}

		/// <summary>
		/// This property and `ThresholdType` feed the exact-type checks in every getter that choose
		/// between virtual and nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ColDef); }
		}

		/// <summary>
		/// Used when an existing Java object must be wrapped. `transfer` states whether this
		/// wrapper takes over the incoming reference.
		/// </summary>
		protected ColDef (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_ZILjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']/constructor[@name='ColDef' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ZILjava/lang/String;)V", "")]
		public unsafe ColDef (string p0, string p1, bool p2, int p3, string p4)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// `Handle` is already set when a Java-side construction activated this managed peer.
			// Creating a second Java object here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// Each `NewString` yields a local reference. The `finally` block deletes them whether
			// construction succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;ZILjava/lang/String;)V";
			try {
				// The slots must follow the signature order `String, String, boolean, int,
				// String`. For example, `p2` fills slot 2 as `Z` and `p3` fills slot 3 as `I`.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (native_p4);
				// A managed subclass needs its own Java peer class so Java-side overrides reach
				// C#. Instance creation is therefore keyed by the runtime type and signature
				// string, not by `class_ref`.
				if (((object) this).GetType () != typeof (ColDef)) {
					SetHandle (
							JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// Returning here skips the `ColDef`-specific method ID, which is only valid
					// for the base Java class.
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// The constructor ID is cached just like the getter IDs, but it is only used for
				// an exact `ColDef`.
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_ZILjava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_ZILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;ZILjava/lang/String;)V");
				// The object is allocated first and the handle stored as a global reference before
				// the Java constructor runs. Any callback made during construction can then find
				// this managed peer.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_ZILjava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java `<init>` with the arguments on the already allocated object.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_ZILjava_lang_String_, __args);
			} finally {
				// Only the local references are released. The Java object holds its own references
				// to any strings it kept.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Cached ID for the four-argument constructor. It follows the five-argument flow without
		/// the trailing string, so only two local strings need deleting.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_ZI;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ColDef']/constructor[@name='ColDef' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ZI)V", "")]
		public unsafe ColDef (string p0, string p1, bool p2, int p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;ZI)V";
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// Same subclass branch as in the five-argument constructor, keyed by the runtime
				// type and this signature.
				if (((object) this).GetType () != typeof (ColDef)) {
					SetHandle (
							JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Resolved once for an exact `ColDef` and reused by later constructions.
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_ZI == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_ZI = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;ZI)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_ZI, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_ZI, __args);
			} finally {
				// Releases the two string local references created above. `p2` and `p3` are
				// primitives and need no cleanup.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Holds the callback delegate once built, so every registration returns the same instance.
		/// </summary>
		static Delegate cb_getColumnConstraint;
#pragma warning disable 0169
		/// <summary>
		/// The runtime reaches this through the name in the `Register` attribute when registering
		/// native methods for a Java subclass peer. It builds the wrapper delegate on first use.
		/// </summary>
		static Delegate GetGetColumnConstraintHandler ()
		{
			if (cb_getColumnConstraint == null)
				cb_getColumnConstraint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetColumnConstraint);
			return cb_getColumnConstraint;
		}

		/// <summary>
		/// Java enters here with a raw object reference. `DoNotTransfer` leaves that reference
		/// owned by the caller. The managed property is read through normal C# dispatch, so a
		/// subclass override takes effect.
		/// </summary>
		static IntPtr n_GetColumnConstraint (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ColDef __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ColDef> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A fresh Java string is returned as a local reference for the Java caller to own. A
			// null property yields a null reference.
			return JNIEnv.NewString (__this.ColumnConstraint);
		}
#pragma warning restore 0169

		static Delegate cb_getColumnDefForQuery;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the `getColumnDefForQuery` callback delegate on first request.
		/// </summary>
		static Delegate GetGetColumnDefForQueryHandler ()
		{
			if (cb_getColumnDefForQuery == null)
				cb_getColumnDefForQuery = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetColumnDefForQuery);
			return cb_getColumnDefForQuery;
		}

		/// <summary>
		/// Resolves the managed peer and returns its possibly overridden `ColumnDefForQuery` as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetColumnDefForQuery (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ColDef __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ColDef> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ColumnDefForQuery);
		}
#pragma warning restore 0169

		static Delegate cb_getColumnName;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the `getColumnName` callback delegate on first request.
		/// </summary>
		static Delegate GetGetColumnNameHandler ()
		{
			if (cb_getColumnName == null)
				cb_getColumnName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetColumnName);
			return cb_getColumnName;
		}

		/// <summary>
		/// Forwards a Java `getColumnName` call to the managed `ColumnName` property.
		/// </summary>
		static IntPtr n_GetColumnName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ColDef __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ColDef> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ColumnName);
		}
#pragma warning restore 0169

		static Delegate cb_getColumnType;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the `getColumnType` callback delegate on first request.
		/// </summary>
		static Delegate GetGetColumnTypeHandler ()
		{
			if (cb_getColumnType == null)
				cb_getColumnType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetColumnType);
			return cb_getColumnType;
		}

		/// <summary>
		/// Forwards a Java `getColumnType` call to the managed `ColumnType` property.
		/// </summary>
		static IntPtr n_GetColumnType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ColDef __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ColDef> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ColumnType);
		}
#pragma warning restore 0169

		static Delegate cb_isNullable;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type returns `bool` rather than `IntPtr`, matching the `()Z` signature.
		/// </summary>
		static Delegate GetIsNullableHandler ()
		{
			if (cb_isNullable == null)
				cb_isNullable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNullable);
			return cb_isNullable;
		}

		/// <summary>
		/// The boolean crosses back to Java by value, so no reference is created.
		/// </summary>
		static bool n_IsNullable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ColDef __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ColDef> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNullable;
		}
#pragma warning restore 0169

		static Delegate cb_getVersionNumber;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type returns `int`, matching the `()I` signature.
		/// </summary>
		static Delegate GetGetVersionNumberHandler ()
		{
			if (cb_getVersionNumber == null)
				cb_getVersionNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVersionNumber);
			return cb_getVersionNumber;
		}

		/// <summary>
		/// Returns the managed `VersionNumber` directly to Java as a primitive int.
		/// </summary>
		static int n_GetVersionNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ColDef __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ColDef> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VersionNumber;
		}
#pragma warning restore 0169

	}
}
