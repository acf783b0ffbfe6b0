/*
 * Wraps a Java tag object through JNI so .NET code can create it and read or write its tag name,
 * tagged item id and tagged item type, with each access forwarded to the matching Java method. The
 * class handle and every method or field ID are held in static fields, looked up on first use and
 * reused after that. Accessors call the Java method virtually when the runtime type is exactly
 * Tag, and nonvirtually on the Tag class when it is a .NET subclass. The static n_ callbacks,
 * returned by the handler getters named in the Register attributes, let Java calls reach .NET
 * overrides of these properties. The nested TaggedType wraps the Java enum: its three constants
 * are read from static fields, and AsInt, ValueOf and Values call the enum's Java methods.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Sellelio.Consumer.Sdk.Beans {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/Tag", DoNotGenerateAcw=true)]
	public class Tag : global::Java.Lang.Object {
		/// <summary>
		/// Zero until class_ref is first read; JNIEnv.FindClass fills it through the ref parameter,
		/// so later reads reuse the cached class reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The JNI name uses slashes, and $ for nested classes, as the lookup expects.
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/Tag", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class that accessors call nonvirtually when the instance is a subclass, so a
		/// subclass reaches Tag's own Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares GetType() with this value to choose between virtual and
		/// nonvirtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Tag); }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new object; transfer says whether
		/// this wrapper takes ownership of that reference.
		/// </summary>
		protected Tag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the three-argument Java constructor, resolved on the first construction
		/// of an exact Tag.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag']/constructor[@name='Tag' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.sellelio.consumer.sdk.beans.Tag.TaggedType']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;)V", "")]
		public unsafe Tag (string p0, string p1, global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given a zero handle, so a nonzero handle here means a Java
			// peer is already attached, and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references; the finally block frees them whether or
			// not construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Slots 0, 1 and 2 must follow the order of the three parameters in the JNI
				// signature.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The enum argument is passed as its Java handle; the GC.KeepAlive in the finally
				// block keeps its wrapper from being collected before the call ends.
				__args [2] = new JValue (p2);
				// For a .NET subclass the object is created from the subclass's own type and the
				// signature string, so the Java instance belongs to the subclass's Java
				// counterpart rather than plain Tag.
				if (GetType () != typeof (Tag)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Start allocates the Java object and Finish runs its constructor; the handle
					// is attached between the two, so callbacks made during construction can find
					// this wrapper.
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;)V", __args);
					return;
				}

				// Only the exact-Tag path uses the cached ID, because that ID belongs to the Tag
				// class itself.
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_, __args);
			} finally {
			// Runs on success and on exception alike, so the two string local references never
			// leak.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached so the handler getter builds the wrapping delegate once and then keeps returning
		/// that same instance.
		/// </summary>
		static Delegate cb_getTagName;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the TagName getter; it supplies the delegate that
		/// Java's getTagName is bound to.
		/// </summary>
		static Delegate GetGetTagNameHandler ()
		{
			if (cb_getTagName == null)
				cb_getTagName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTagName);
			return cb_getTagName;
		}

		/// <summary>
		/// Called from Java: finds the .NET wrapper for the Java object without taking ownership of
		/// that reference, reads TagName, which may be a .NET override, and returns it as a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetTagName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Tag __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TagName);
		}
#pragma warning restore 0169

		static Delegate cb_setTagName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTagName_Ljava_lang_String_Handler ()
		{
			if (cb_setTagName_Ljava_lang_String_ == null)
				cb_setTagName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTagName_Ljava_lang_String_);
			return cb_setTagName_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with a borrowed string reference, so conversion uses DoNotTransfer and
		/// the caller keeps ownership.
		/// </summary>
		static void n_SetTagName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Tag __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TagName = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTagName;
		static IntPtr id_setTagName_Ljava_lang_String_;
		/// <summary>
		/// The getter and setter map to Java getTagName and setTagName; subclasses can override the
		/// property, and Java then reaches the override through the callbacks above.
		/// </summary>
		public virtual unsafe string TagName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag']/method[@name='getTagName' and count(parameter)=0]"
			[Register ("getTagName", "()Ljava/lang/String;", "GetGetTagNameHandler")]
			get {
				// Resolved once against the Tag class and shared by every instance.
				if (id_getTagName == IntPtr.Zero)
					id_getTagName = JNIEnv.GetMethodID (class_ref, "getTagName", "()Ljava/lang/String;");
				try {

					// A virtual call on an exact Tag still reaches any Java override. For a
					// subclass the nonvirtual call on ThresholdClass runs Tag's Java method
					// directly, so a .NET override that calls base is not routed back into itself;
					// in that branch the method ID is looked up on every call instead of being
					// cached.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTagName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTagName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag']/method[@name='setTagName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTagName", "(Ljava/lang/String;)V", "GetSetTagName_Ljava_lang_String_Handler")]
			set {
				if (id_setTagName_Ljava_lang_String_ == IntPtr.Zero)
					id_setTagName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTagName", "(Ljava/lang/String;)V");
				// A new local reference holds the Java copy of the value for the duration of the
				// call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTagName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTagName", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument's local reference even if the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTaggedItemId;
#pragma warning disable 0169
		static Delegate GetGetTaggedItemIdHandler ()
		{
			if (cb_getTaggedItemId == null)
				cb_getTaggedItemId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTaggedItemId);
			return cb_getTaggedItemId;
		}

		/// <summary>
		/// Same pattern as n_GetTagName: the current, possibly overridden, TaggedItemId is returned
		/// to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetTaggedItemId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Tag __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TaggedItemId);
		}
#pragma warning restore 0169

		static Delegate cb_setTaggedItemId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTaggedItemId_Ljava_lang_String_Handler ()
		{
			if (cb_setTaggedItemId_Ljava_lang_String_ == null)
				cb_setTaggedItemId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTaggedItemId_Ljava_lang_String_);
			return cb_setTaggedItemId_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is borrowed, converted, and passed to the possibly overridden
		/// setter.
		/// </summary>
		static void n_SetTaggedItemId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Tag __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TaggedItemId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTaggedItemId;
		static IntPtr id_setTaggedItemId_Ljava_lang_String_;
		/// <summary>
		/// Maps to Java getTaggedItemId and setTaggedItemId, with the same dispatch and caching
		/// rules as TagName.
		/// </summary>
		public virtual unsafe string TaggedItemId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag']/method[@name='getTaggedItemId' and count(parameter)=0]"
			[Register ("getTaggedItemId", "()Ljava/lang/String;", "GetGetTaggedItemIdHandler")]
			get {
				if (id_getTaggedItemId == IntPtr.Zero)
					id_getTaggedItemId = JNIEnv.GetMethodID (class_ref, "getTaggedItemId", "()Ljava/lang/String;");
				try {

					// Virtual for an exact Tag, nonvirtual on the Tag class for subclasses, as in
					// TagName.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTaggedItemId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTaggedItemId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag']/method[@name='setTaggedItemId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTaggedItemId", "(Ljava/lang/String;)V", "GetSetTaggedItemId_Ljava_lang_String_Handler")]
			set {
				if (id_setTaggedItemId_Ljava_lang_String_ == IntPtr.Zero)
					id_setTaggedItemId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTaggedItemId", "(Ljava/lang/String;)V");
				// The value's local reference is freed in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTaggedItemId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTaggedItemId", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTaggedItemType;
#pragma warning disable 0169
		static Delegate GetGetTaggedItemTypeHandler ()
		{
			if (cb_getTaggedItemType == null)
				cb_getTaggedItemType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTaggedItemType);
			return cb_getTaggedItemType;
		}

		/// <summary>
		/// Returns a new local reference to the Java enum object behind the TaggedItemType value.
		/// </summary>
		static IntPtr n_GetTaggedItemType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Tag __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TaggedItemType);
		}
#pragma warning restore 0169

		static Delegate cb_setTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_;
#pragma warning disable 0169
		static Delegate GetSetTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_Handler ()
		{
			if (cb_setTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_ == null)
				cb_setTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_);
			return cb_setTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_;
		}

		static void n_SetTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Tag __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java enum reference passed in by Java without taking ownership, then
			// assigns it through the possibly overridden setter.
			global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TaggedItemType = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTaggedItemType;
		static IntPtr id_setTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_;
		/// <summary>
		/// Exchanges TaggedType wrappers instead of strings: the getter wraps the returned
		/// reference, taking ownership of it, and the setter passes the wrapper's handle.
		/// </summary>
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType TaggedItemType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag']/method[@name='getTaggedItemType' and count(parameter)=0]"
			[Register ("getTaggedItemType", "()Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;", "GetGetTaggedItemTypeHandler")]
			get {
				if (id_getTaggedItemType == IntPtr.Zero)
					id_getTaggedItemType = JNIEnv.GetMethodID (class_ref, "getTaggedItemType", "()Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;");
				try {

					// The local reference returned by Java is handed to GetObject with
					// TransferLocalRef, so the wrapper owns it and nothing is freed here.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType> (JNIEnv.CallObjectMethod  (Handle, id_getTaggedItemType), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTaggedItemType", "()Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag']/method[@name='setTaggedItemType' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.beans.Tag.TaggedType']]"
			[Register ("setTaggedItemType", "(Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;)V", "GetSetTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_Handler")]
			set {
				if (id_setTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_ == IntPtr.Zero)
					id_setTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_ = JNIEnv.GetMethodID (class_ref, "setTaggedItemType", "(Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// No string is created here; the enum's existing handle is passed, so there is
					// no local reference to delete, only the wrapper to keep alive.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTaggedItemType_Lcom_sellelio_consumer_sdk_beans_Tag_TaggedType_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTaggedItemType", "(Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;)V"), __args);
				} finally {
					// Keeps the enum wrapper reachable until the Java call has returned, so its
					// handle is not released during the call.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag.TaggedType']"
		[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/Tag$TaggedType", DoNotGenerateAcw=true)]
		public sealed class TaggedType : global::Java.Lang.Enum {

			/// <summary>
			/// Cached field ID of the Java ARTICLE constant.
			/// </summary>
			static IntPtr ARTICLE_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag.TaggedType']/field[@name='ARTICLE']"
			[Register ("ARTICLE")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType Article {
				get {
					if (ARTICLE_jfieldId == IntPtr.Zero)
						ARTICLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARTICLE", "Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;");
					// The static field is read anew on each access, and the returned local
					// reference is owned by the resulting wrapper.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ARTICLE_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Cached field ID of the Java CATEGORY constant; filled on first access like the other
			/// constant fields.
			/// </summary>
			static IntPtr CATEGORY_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag.TaggedType']/field[@name='CATEGORY']"
			[Register ("CATEGORY")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType Category {
				get {
					if (CATEGORY_jfieldId == IntPtr.Zero)
						CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CATEGORY", "Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;");
					// Same as Article: a fresh read of the static field, wrapped with ownership of
					// the local reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CATEGORY_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached field ID of the Java CHANNEL constant.
			/// </summary>
			static IntPtr CHANNEL_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag.TaggedType']/field[@name='CHANNEL']"
			[Register ("CHANNEL")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType Channel {
				get {
					if (CHANNEL_jfieldId == IntPtr.Zero)
						CHANNEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHANNEL", "Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;");
					// Same pattern as the other constants: each access reads the static field
					// again.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CHANNEL_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Declared with new so that the nested enum's own members resolve the Tag$TaggedType
			/// class, not the outer Tag class whose fields have the same names.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/Tag$TaggedType", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used only by the Java.Lang.Object base; since TaggedType is sealed, its own calls
			/// never take a nonvirtual path.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TaggedType); }
			}

			/// <summary>
			/// Internal, so .NET code gets TaggedType instances only by wrapping references that
			/// Java returns, such as the constants, ValueOf or Values.
			/// </summary>
			internal TaggedType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_asInt;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag.TaggedType']/method[@name='asInt' and count(parameter)=0]"
			[Register ("asInt", "()I", "")]
			public unsafe int AsInt ()
			{
				// No dispatch check is needed because the sealed wrapper can have no .NET
				// subclass.
				if (id_asInt == IntPtr.Zero)
					id_asInt = JNIEnv.GetMethodID (class_ref, "asInt", "()I");
				try {
					// Returns whatever integer the Java enum's asInt method gives; no mapping is
					// done on the .NET side.
					return JNIEnv.CallIntMethod (Handle, id_asInt);
				} finally {
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag.TaggedType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType ValueOf (string p0)
			{
				// A static method ID, resolved against the enum class and used with a static call
				// that needs no instance handle.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// The Java result is wrapped with ownership of its local reference; any
					// exception Java raises for an unknown name passes through to the caller.
					var __rm = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
				} finally {
					// Frees the name string's local reference whether the lookup returns or
					// throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Tag.TaggedType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType[] Values ()
			{
				// Cached ID of the enum's static values method.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/sellelio/consumer/sdk/beans/Tag$TaggedType;");
				try {
					// GetArray takes ownership of the returned Java array and converts it into a
					// .NET array of TaggedType wrappers.
					return (global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Sellelio.Consumer.Sdk.Beans.Tag.TaggedType));
				} finally {
				}
			}

		}
	}
}
