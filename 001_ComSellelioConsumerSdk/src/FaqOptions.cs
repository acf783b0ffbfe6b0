/*
 * Wraps a Java FAQ options object so .NET code can read and set its display and tag-filter
 * settings through JNI, and so Java can call back into managed overrides. Each managed member
 * caches a JNI method ID, turns its arguments into JNI values, calls the Java method and wraps the
 * result. The call is virtual when the object is exactly FaqOptions, and non-virtual on the Java
 * class when it is a managed subclass. Each overridable member also has a cached delegate and an
 * n_ method, which Java uses to reach a managed override. The nested FilterType exposes the Java
 * enum constants that FilterByTags takes and GetFilterType returns.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk {
	/// <summary>
	/// <para>This class is used to show the Faq options. </para>
	/// </summary>
	/// <java-name>
	/// com/sellelio/consumer/sdk/FaqOptions
	/// </java-name>
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/FaqOptions", DoNotGenerateAcw=true)]
	public class FaqOptions : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the JNI class of com/sellelio/consumer/sdk/FaqOptions. JNIEnv.FindClass fills
		/// it on first use, and later reads of class_ref reuse it instead of looking the class up
		/// again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Returns the cached class reference. The first read resolves the class by its JNI name
		/// and stores it in java_class_handle. Every method ID lookup below and the ThresholdClass
		/// value depend on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/FaqOptions", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by each member for the subclass case. There the call goes non-virtually to this
		/// Java class, so the Java implementation runs instead of dispatching back into the managed
		/// override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member. When the two are equal, the instance is exactly
		/// FaqOptions and a normal virtual JNI call with the cached method ID is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FaqOptions); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected FaqOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up when the first plain
		/// FaqOptions is constructed and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		/// <java-name>
		/// ()V
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FaqOptions ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor left a handle in place, this wrapper already has its Java
			// object, so no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is made from the subclass type rather
				// than from FaqOptions. That way the Java object is the subclass's own peer, and
				// Java calls on it can reach the managed overrides.
				if (GetType () != typeof (FaqOptions)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Construction runs in two steps. The start call allocates the object,
					// SetHandle binds the wrapper to it, and only then does this call run the
					// "()V" constructor on it.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// A zero field means the constructor ID has not been resolved yet, so the lookup
				// happens only once for plain instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef makes the wrapper take over the local reference from the
				// allocation, so the caller must not delete it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java calls when a managed subclass overrides ContactUsTags. It stays null
		/// until the handler below is first asked for it.
		/// </summary>
		static Delegate cb_getContactUsTags;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ContactUsTags names this handler, so the runtime calls it to
		/// get the native callback. The delegate is created once and then reused.
		/// </summary>
		static Delegate GetGetContactUsTagsHandler ()
		{
			if (cb_getContactUsTags == null)
				cb_getContactUsTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContactUsTags);
			return cb_getContactUsTags;
		}

		/// <summary>
		/// Runs when Java calls getContactUsTags on a managed subclass. It finds the managed object
		/// for the Java this pointer without taking ownership of that reference, then reads the
		/// overridable property.
		/// </summary>
		static IntPtr n_GetContactUsTags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed collection into a new local JNI reference, which Java receives
			// as the return value.
			return global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (__this.ContactUsTags);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID used for the virtual call on plain FaqOptions instances. It is resolved on the
		/// first read.
		/// </summary>
		static IntPtr id_getContactUsTags;
		/// <summary>
		/// Returns the Java object's tag collection as a managed collection of strings. A subclass
		/// may override this getter, and Java then reaches the override through n_GetContactUsTags.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> ContactUsTags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='getContactUsTags' and count(parameter)=0]"
			[Register ("getContactUsTags", "()Ljava/util/Collection;", "GetGetContactUsTagsHandler")]
			get {
				// Zero means the method ID has not been looked up yet. After the first read it
				// stays cached for all instances.
				if (id_getContactUsTags == IntPtr.Zero)
					id_getContactUsTags = JNIEnv.GetMethodID (class_ref, "getContactUsTags", "()Ljava/util/Collection;");
				try {

					// For a subclass, the method ID is looked up again on the Java FaqOptions
					// class at every call, and the call is non-virtual. Otherwise an override that
					// calls the base getter would loop back into itself. In both branches the
					// returned wrapper takes over the local reference from the call.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaCollection<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getContactUsTags), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaCollection<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContactUsTags", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate that Java calls for getContactUsViewTitle on a managed subclass. It is built
		/// the first time the handler below is requested.
		/// </summary>
		static Delegate cb_getContactUsViewTitle;
#pragma warning disable 0169
		/// <summary>
		/// Registered handler for ContactUsViewTitle. It creates the delegate once and returns the
		/// same one on later calls.
		/// </summary>
		static Delegate GetGetContactUsViewTitleHandler ()
		{
			if (cb_getContactUsViewTitle == null)
				cb_getContactUsViewTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContactUsViewTitle);
			return cb_getContactUsViewTitle;
		}

		/// <summary>
		/// Reads the managed property without taking ownership of the Java this reference.
		/// </summary>
		static IntPtr n_GetContactUsViewTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed string into a new Java string reference, which Java receives as
			// the result.
			return JNIEnv.NewString (__this.ContactUsViewTitle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual getContactUsViewTitle call, resolved on first use.
		/// </summary>
		static IntPtr id_getContactUsViewTitle;
		/// <summary>
		/// Returns the title as a managed string. GetString copies the Java string, and with
		/// TransferLocalRef it releases the local reference once the copy is made.
		/// </summary>
		public virtual unsafe string ContactUsViewTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='getContactUsViewTitle' and count(parameter)=0]"
			[Register ("getContactUsViewTitle", "()Ljava/lang/String;", "GetGetContactUsViewTitleHandler")]
			get {
				if (id_getContactUsViewTitle == IntPtr.Zero)
					id_getContactUsViewTitle = JNIEnv.GetMethodID (class_ref, "getContactUsViewTitle", "()Ljava/lang/String;");
				try {

					// Same split as ContactUsTags: a virtual call for plain instances, and a
					// non-virtual call on the Java class for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getContactUsViewTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContactUsViewTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate that Java calls for getFilteredViewTitle on a managed subclass. It is created
		/// lazily by the handler below.
		/// </summary>
		static Delegate cb_getFilteredViewTitle;
#pragma warning disable 0169
		/// <summary>
		/// Registered handler for FilteredViewTitle. It builds the delegate on first request and
		/// reuses it afterwards.
		/// </summary>
		static Delegate GetGetFilteredViewTitleHandler ()
		{
			if (cb_getFilteredViewTitle == null)
				cb_getFilteredViewTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilteredViewTitle);
			return cb_getFilteredViewTitle;
		}

		/// <summary>
		/// Finds the managed peer for the Java caller and returns its FilteredViewTitle as a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetFilteredViewTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FilteredViewTitle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getFilteredViewTitle, cached after the first lookup.
		/// </summary>
		static IntPtr id_getFilteredViewTitle;
		/// <summary>
		/// Returns the filtered-view title from Java as a managed string. The local reference is
		/// released after the string is copied.
		/// </summary>
		public virtual unsafe string FilteredViewTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='getFilteredViewTitle' and count(parameter)=0]"
			[Register ("getFilteredViewTitle", "()Ljava/lang/String;", "GetGetFilteredViewTitleHandler")]
			get {
				if (id_getFilteredViewTitle == IntPtr.Zero)
					id_getFilteredViewTitle = JNIEnv.GetMethodID (class_ref, "getFilteredViewTitle", "()Ljava/lang/String;");
				try {

					// Exact FaqOptions takes the cached-ID virtual call. A subclass resolves the
					// ID on the Java class and calls it non-virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getFilteredViewTitle), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFilteredViewTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate that Java calls for getTags on a managed subclass. It stays null until first
		/// requested.
		/// </summary>
		static Delegate cb_getTags;
#pragma warning disable 0169
		/// <summary>
		/// Registered handler for Tags. It creates the delegate once and returns it on every later
		/// request.
		/// </summary>
		static Delegate GetGetTagsHandler ()
		{
			if (cb_getTags == null)
				cb_getTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTags);
			return cb_getTags;
		}

		/// <summary>
		/// Reads Tags from the managed object without taking ownership of the Java this reference.
		/// </summary>
		static IntPtr n_GetTags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed collection into a new local reference for Java.
			return global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (__this.Tags);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual getTags call, looked up on first read.
		/// </summary>
		static IntPtr id_getTags;
		/// <summary>
		/// Returns the Java tag collection as a managed string collection. The wrapper owns the
		/// local reference from the call.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> Tags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='getTags' and count(parameter)=0]"
			[Register ("getTags", "()Ljava/util/Collection;", "GetGetTagsHandler")]
			get {
				if (id_getTags == IntPtr.Zero)
					id_getTags = JNIEnv.GetMethodID (class_ref, "getTags", "()Ljava/util/Collection;");
				try {

					// Plain instances use the cached ID virtually. Subclasses look up the ID on
					// the Java class each time and call non-virtually, which avoids recursing into
					// an override.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaCollection<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getTags), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaCollection<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTags", "()Ljava/util/Collection;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate that Java calls for the two-argument filterByTags on a managed subclass.
		/// </summary>
		static Delegate cb_filterByTags_Ljava_util_Collection_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Registered handler for the two-argument FilterByTags. The delegate is built once and
		/// reused.
		/// </summary>
		static Delegate GetFilterByTags_Ljava_util_Collection_Ljava_lang_String_Handler ()
		{
			if (cb_filterByTags_Ljava_util_Collection_Ljava_lang_String_ == null)
				cb_filterByTags_Ljava_util_Collection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FilterByTags_Ljava_util_Collection_Ljava_lang_String_);
			return cb_filterByTags_Ljava_util_Collection_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to the two-argument filterByTags on a managed subclass. The
		/// arguments are wrapped with DoNotTransfer because Java still owns them. The override is
		/// called, and its result goes back as a new local reference.
		/// </summary>
		static IntPtr n_FilterByTags_Ljava_util_Collection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The collection wrapper does not take ownership, so the Java caller's reference stays
			// valid after the call.
			global::System.Collections.Generic.ICollection<string> p0 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __ret = __this.FilterByTags (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the two-argument filterByTags. The three-argument overload keeps a
		/// separate ID because its signature differs.
		/// </summary>
		static IntPtr id_filterByTags_Ljava_util_Collection_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='filterByTags' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("filterByTags", "(Ljava/util/Collection;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/FaqOptions;", "GetFilterByTags_Ljava_util_Collection_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions FilterByTags (global::System.Collections.Generic.ICollection<string> p0, string p1)
		{
			// The ID is resolved only once. Its signature takes a collection and a string and
			// returns a FaqOptions.
			if (id_filterByTags_Ljava_util_Collection_Ljava_lang_String_ == IntPtr.Zero)
				id_filterByTags_Ljava_util_Collection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "filterByTags", "(Ljava/util/Collection;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/FaqOptions;");
			// Both arguments become local JNI references before the call, and the finally block
			// frees them.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The JNI call reads its arguments from this two-entry array on the stack, in the
				// order of the Java signature: the collection first, then the string.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				global::Com.Sellelio.Consumer.Sdk.FaqOptions __ret;
				// Wraps the FaqOptions that Java returns as a managed object, which takes over the
				// local reference.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallObjectMethod (Handle, id_filterByTags_Ljava_util_Collection_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "filterByTags", "(Ljava/util/Collection;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/FaqOptions;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the two argument references created above. Without this, each call would
				// leave two more local references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed collection reachable until the Java call has finished with the
				// reference built from it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate that Java calls for the three-argument filterByTags, which takes a FilterType
		/// as well.
		/// </summary>
		static Delegate cb_filterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_;
#pragma warning disable 0169
		/// <summary>
		/// Registered handler for the three-argument FilterByTags. It creates the delegate on first
		/// request.
		/// </summary>
		static Delegate GetFilterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_Handler ()
		{
			if (cb_filterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_ == null)
				cb_filterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FilterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_);
			return cb_filterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_;
		}

		/// <summary>
		/// Like the two-argument callback, but it also wraps the incoming FilterType handle without
		/// taking ownership before calling the override.
		/// </summary>
		static IntPtr n_FilterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> p0 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The FilterType argument is turned into its managed wrapper, so the override receives
			// a typed enum value.
			global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType p2 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __ret = __this.FilterByTags (p0, p1, p2);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the three-argument filterByTags. It is separate from the two-argument ID
		/// because JNI identifies methods by signature.
		/// </summary>
		static IntPtr id_filterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='filterByTags' and count(parameter)=3 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.sellelio.consumer.sdk.FaqOptions.FilterType']]"
		[Register ("filterByTags", "(Ljava/util/Collection;Ljava/lang/String;Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;)Lcom/sellelio/consumer/sdk/FaqOptions;", "GetFilterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions FilterByTags (global::System.Collections.Generic.ICollection<string> p0, string p1, global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType p2)
		{
			if (id_filterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_ == IntPtr.Zero)
				id_filterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_ = JNIEnv.GetMethodID (class_ref, "filterByTags", "(Ljava/util/Collection;Ljava/lang/String;Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;)Lcom/sellelio/consumer/sdk/FaqOptions;");
			// The collection and string become local references that are freed in finally. The
			// FilterType already has a Java handle.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three entries in signature order: the collection, the string, then the
				// FilterType.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// JValue takes the FilterType's existing Java handle, so no extra local reference
				// is created. That is why only the first two entries are deleted below.
				__args [2] = new JValue (p2);
				global::Com.Sellelio.Consumer.Sdk.FaqOptions __ret;
				// The same virtual or non-virtual choice as the other members, passing the
				// three-entry argument array.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallObjectMethod (Handle, id_filterByTags_Ljava_util_Collection_Ljava_lang_String_Lcom_sellelio_consumer_sdk_FaqOptions_FilterType_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "filterByTags", "(Ljava/util/Collection;Ljava/lang/String;Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;)Lcom/sellelio/consumer/sdk/FaqOptions;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases only the references this method created. The FilterType handle belongs
				// to its wrapper.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Both managed arguments whose handles sit in the array stay reachable until the
				// Java call ends, so neither handle can be released mid-call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Delegate that Java calls for filterContactUsByTags on a managed subclass.
		/// </summary>
		static Delegate cb_filterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Registered handler for FilterContactUsByTags. The delegate is built once and then
		/// reused.
		/// </summary>
		static Delegate GetFilterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_Handler ()
		{
			if (cb_filterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_ == null)
				cb_filterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FilterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_);
			return cb_filterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the Java collection and string without taking ownership, calls the managed
		/// override and returns its FaqOptions as a new local reference.
		/// </summary>
		static IntPtr n_FilterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> p0 = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __ret = __this.FilterContactUsByTags (p0, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for filterContactUsByTags, resolved on first call.
		/// </summary>
		static IntPtr id_filterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='filterContactUsByTags' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("filterContactUsByTags", "(Ljava/util/Collection;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/FaqOptions;", "GetFilterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions FilterContactUsByTags (global::System.Collections.Generic.ICollection<string> p0, string p1)
		{
			if (id_filterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_ == IntPtr.Zero)
				id_filterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "filterContactUsByTags", "(Ljava/util/Collection;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/FaqOptions;");
			// The same argument handling as FilterByTags: two local references are created here
			// and deleted in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The array order must match the Java signature: the collection, then the string.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				global::Com.Sellelio.Consumer.Sdk.FaqOptions __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallObjectMethod (Handle, id_filterContactUsByTags_Ljava_util_Collection_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "filterContactUsByTags", "(Ljava/util/Collection;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/FaqOptions;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees both argument references whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed collection alive until Java is done with its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate that Java calls for getFilterType on a managed subclass.
		/// </summary>
		static Delegate cb_getFilterType;
#pragma warning disable 0169
		static Delegate GetGetFilterTypeHandler ()
		{
			if (cb_getFilterType == null)
				cb_getFilterType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFilterType);
			return cb_getFilterType;
		}

		/// <summary>
		/// Returns the override's FilterType to Java as a new local reference to its Java object.
		/// </summary>
		static IntPtr n_GetFilterType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetFilterType ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getFilterType, cached after the first lookup.
		/// </summary>
		static IntPtr id_getFilterType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='getFilterType' and count(parameter)=0]"
		[Register ("getFilterType", "()Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;", "GetGetFilterTypeHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType GetFilterType ()
		{
			if (id_getFilterType == IntPtr.Zero)
				id_getFilterType = JNIEnv.GetMethodID (class_ref, "getFilterType", "()Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType> (JNIEnv.CallObjectMethod (Handle, id_getFilterType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFilterType", "()Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java calls for shouldShowContactUsOnAppBar on a managed subclass. It
		/// returns a plain bool.
		/// </summary>
		static Delegate cb_shouldShowContactUsOnAppBar;
#pragma warning disable 0169
		static Delegate GetShouldShowContactUsOnAppBarHandler ()
		{
			if (cb_shouldShowContactUsOnAppBar == null)
				cb_shouldShowContactUsOnAppBar = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldShowContactUsOnAppBar);
			return cb_shouldShowContactUsOnAppBar;
		}

		/// <summary>
		/// Returns the override's bool directly. Primitive results need no JNI reference.
		/// </summary>
		static bool n_ShouldShowContactUsOnAppBar (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldShowContactUsOnAppBar ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the "()Z" shouldShowContactUsOnAppBar call.
		/// </summary>
		static IntPtr id_shouldShowContactUsOnAppBar;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='shouldShowContactUsOnAppBar' and count(parameter)=0]"
		[Register ("shouldShowContactUsOnAppBar", "()Z", "GetShouldShowContactUsOnAppBarHandler")]
		public virtual unsafe bool ShouldShowContactUsOnAppBar ()
		{
			if (id_shouldShowContactUsOnAppBar == IntPtr.Zero)
				id_shouldShowContactUsOnAppBar = JNIEnv.GetMethodID (class_ref, "shouldShowContactUsOnAppBar", "()Z");
			try {

				// CallBooleanMethod returns the Java boolean as a bool, so this getter creates and
				// frees no references.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_shouldShowContactUsOnAppBar);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldShowContactUsOnAppBar", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to shouldShowContactUsOnFaqNotHelpful on a managed subclass.
		/// </summary>
		static Delegate cb_shouldShowContactUsOnFaqNotHelpful;
#pragma warning disable 0169
		static Delegate GetShouldShowContactUsOnFaqNotHelpfulHandler ()
		{
			if (cb_shouldShowContactUsOnFaqNotHelpful == null)
				cb_shouldShowContactUsOnFaqNotHelpful = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldShowContactUsOnFaqNotHelpful);
			return cb_shouldShowContactUsOnFaqNotHelpful;
		}

		/// <summary>
		/// Reads the managed override and returns its bool unchanged.
		/// </summary>
		static bool n_ShouldShowContactUsOnFaqNotHelpful (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldShowContactUsOnFaqNotHelpful ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for shouldShowContactUsOnFaqNotHelpful, resolved on first use.
		/// </summary>
		static IntPtr id_shouldShowContactUsOnFaqNotHelpful;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='shouldShowContactUsOnFaqNotHelpful' and count(parameter)=0]"
		[Register ("shouldShowContactUsOnFaqNotHelpful", "()Z", "GetShouldShowContactUsOnFaqNotHelpfulHandler")]
		public virtual unsafe bool ShouldShowContactUsOnFaqNotHelpful ()
		{
			if (id_shouldShowContactUsOnFaqNotHelpful == IntPtr.Zero)
				id_shouldShowContactUsOnFaqNotHelpful = JNIEnv.GetMethodID (class_ref, "shouldShowContactUsOnFaqNotHelpful", "()Z");
			try {

				// Virtual boolean call for plain instances. Subclasses call the Java
				// implementation non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_shouldShowContactUsOnFaqNotHelpful);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldShowContactUsOnFaqNotHelpful", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to shouldShowContactUsOnFaqScreens on a managed subclass.
		/// </summary>
		static Delegate cb_shouldShowContactUsOnFaqScreens;
#pragma warning disable 0169
		static Delegate GetShouldShowContactUsOnFaqScreensHandler ()
		{
			if (cb_shouldShowContactUsOnFaqScreens == null)
				cb_shouldShowContactUsOnFaqScreens = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldShowContactUsOnFaqScreens);
			return cb_shouldShowContactUsOnFaqScreens;
		}

		/// <summary>
		/// Returns the managed override's bool to Java.
		/// </summary>
		static bool n_ShouldShowContactUsOnFaqScreens (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldShowContactUsOnFaqScreens ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for shouldShowContactUsOnFaqScreens, cached once.
		/// </summary>
		static IntPtr id_shouldShowContactUsOnFaqScreens;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='shouldShowContactUsOnFaqScreens' and count(parameter)=0]"
		[Register ("shouldShowContactUsOnFaqScreens", "()Z", "GetShouldShowContactUsOnFaqScreensHandler")]
		public virtual unsafe bool ShouldShowContactUsOnFaqScreens ()
		{
			if (id_shouldShowContactUsOnFaqScreens == IntPtr.Zero)
				id_shouldShowContactUsOnFaqScreens = JNIEnv.GetMethodID (class_ref, "shouldShowContactUsOnFaqScreens", "()Z");
			try {

				// No arguments and a primitive result, so the call needs no argument array and no
				// cleanup.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_shouldShowContactUsOnFaqScreens);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldShowContactUsOnFaqScreens", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to shouldShowFaqCategoriesAsGrid on a managed subclass.
		/// </summary>
		static Delegate cb_shouldShowFaqCategoriesAsGrid;
#pragma warning disable 0169
		static Delegate GetShouldShowFaqCategoriesAsGridHandler ()
		{
			if (cb_shouldShowFaqCategoriesAsGrid == null)
				cb_shouldShowFaqCategoriesAsGrid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldShowFaqCategoriesAsGrid);
			return cb_shouldShowFaqCategoriesAsGrid;
		}

		/// <summary>
		/// Returns the managed override's bool to Java.
		/// </summary>
		static bool n_ShouldShowFaqCategoriesAsGrid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldShowFaqCategoriesAsGrid ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for shouldShowFaqCategoriesAsGrid, looked up on the first call.
		/// </summary>
		static IntPtr id_shouldShowFaqCategoriesAsGrid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='shouldShowFaqCategoriesAsGrid' and count(parameter)=0]"
		[Register ("shouldShowFaqCategoriesAsGrid", "()Z", "GetShouldShowFaqCategoriesAsGridHandler")]
		public virtual unsafe bool ShouldShowFaqCategoriesAsGrid ()
		{
			if (id_shouldShowFaqCategoriesAsGrid == IntPtr.Zero)
				id_shouldShowFaqCategoriesAsGrid = JNIEnv.GetMethodID (class_ref, "shouldShowFaqCategoriesAsGrid", "()Z");
			try {

				// The same virtual or non-virtual split as the other boolean getters.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_shouldShowFaqCategoriesAsGrid);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldShowFaqCategoriesAsGrid", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to showContactUsOnAppBar(boolean) on a managed subclass. The
		/// bool arrives as a plain parameter.
		/// </summary>
		static Delegate cb_showContactUsOnAppBar_Z;
#pragma warning disable 0169
		static Delegate GetShowContactUsOnAppBar_ZHandler ()
		{
			if (cb_showContactUsOnAppBar_Z == null)
				cb_showContactUsOnAppBar_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_ShowContactUsOnAppBar_Z);
			return cb_showContactUsOnAppBar_Z;
		}

		/// <summary>
		/// Calls the managed override with the flag and returns the FaqOptions it gives back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_ShowContactUsOnAppBar_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShowContactUsOnAppBar (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for showContactUsOnAppBar with signature "(Z)" returning FaqOptions.
		/// </summary>
		static IntPtr id_showContactUsOnAppBar_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='showContactUsOnAppBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showContactUsOnAppBar", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;", "GetShowContactUsOnAppBar_ZHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions ShowContactUsOnAppBar (bool p0)
		{
			// Sets the flag on the Java object through a single boolean argument. It returns
			// whatever FaqOptions the Java method returns, wrapped.
			if (id_showContactUsOnAppBar_Z == IntPtr.Zero)
				id_showContactUsOnAppBar_Z = JNIEnv.GetMethodID (class_ref, "showContactUsOnAppBar", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;");
			try {
				JValue* __args = stackalloc JValue [1];
				// A bool is passed by value in the JValue, so no local reference is created and
				// the finally block has nothing to free.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallObjectMethod (Handle, id_showContactUsOnAppBar_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showContactUsOnAppBar", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to showContactUsOnFaqNotHelpful(boolean) on a managed subclass.
		/// </summary>
		static Delegate cb_showContactUsOnFaqNotHelpful_Z;
#pragma warning disable 0169
		static Delegate GetShowContactUsOnFaqNotHelpful_ZHandler ()
		{
			if (cb_showContactUsOnFaqNotHelpful_Z == null)
				cb_showContactUsOnFaqNotHelpful_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_ShowContactUsOnFaqNotHelpful_Z);
			return cb_showContactUsOnFaqNotHelpful_Z;
		}

		/// <summary>
		/// Forwards the flag to the managed override and hands its FaqOptions result back to Java.
		/// </summary>
		static IntPtr n_ShowContactUsOnFaqNotHelpful_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShowContactUsOnFaqNotHelpful (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for showContactUsOnFaqNotHelpful, resolved once.
		/// </summary>
		static IntPtr id_showContactUsOnFaqNotHelpful_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='showContactUsOnFaqNotHelpful' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showContactUsOnFaqNotHelpful", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;", "GetShowContactUsOnFaqNotHelpful_ZHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions ShowContactUsOnFaqNotHelpful (bool p0)
		{
			if (id_showContactUsOnFaqNotHelpful_Z == IntPtr.Zero)
				id_showContactUsOnFaqNotHelpful_Z = JNIEnv.GetMethodID (class_ref, "showContactUsOnFaqNotHelpful", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;");
			try {
				JValue* __args = stackalloc JValue [1];
				// A single boolean argument needs no cleanup after the call.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallObjectMethod (Handle, id_showContactUsOnFaqNotHelpful_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showContactUsOnFaqNotHelpful", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to showContactUsOnFaqScreens(boolean) on a managed subclass.
		/// </summary>
		static Delegate cb_showContactUsOnFaqScreens_Z;
#pragma warning disable 0169
		static Delegate GetShowContactUsOnFaqScreens_ZHandler ()
		{
			if (cb_showContactUsOnFaqScreens_Z == null)
				cb_showContactUsOnFaqScreens_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_ShowContactUsOnFaqScreens_Z);
			return cb_showContactUsOnFaqScreens_Z;
		}

		/// <summary>
		/// Forwards the flag to the override and returns its result as a local reference.
		/// </summary>
		static IntPtr n_ShowContactUsOnFaqScreens_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShowContactUsOnFaqScreens (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for showContactUsOnFaqScreens, cached after the first call.
		/// </summary>
		static IntPtr id_showContactUsOnFaqScreens_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='showContactUsOnFaqScreens' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showContactUsOnFaqScreens", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;", "GetShowContactUsOnFaqScreens_ZHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions ShowContactUsOnFaqScreens (bool p0)
		{
			if (id_showContactUsOnFaqScreens_Z == IntPtr.Zero)
				id_showContactUsOnFaqScreens_Z = JNIEnv.GetMethodID (class_ref, "showContactUsOnFaqScreens", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The flag is the only argument, so the array holds one entry.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallObjectMethod (Handle, id_showContactUsOnFaqScreens_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showContactUsOnFaqScreens", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to showFaqCategoriesAsGrid(boolean) on a managed subclass.
		/// </summary>
		static Delegate cb_showFaqCategoriesAsGrid_Z;
#pragma warning disable 0169
		static Delegate GetShowFaqCategoriesAsGrid_ZHandler ()
		{
			if (cb_showFaqCategoriesAsGrid_Z == null)
				cb_showFaqCategoriesAsGrid_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_ShowFaqCategoriesAsGrid_Z);
			return cb_showFaqCategoriesAsGrid_Z;
		}

		/// <summary>
		/// Forwards the flag to the override and returns its FaqOptions to Java.
		/// </summary>
		static IntPtr n_ShowFaqCategoriesAsGrid_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Sellelio.Consumer.Sdk.FaqOptions __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShowFaqCategoriesAsGrid (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for showFaqCategoriesAsGrid, looked up once.
		/// </summary>
		static IntPtr id_showFaqCategoriesAsGrid_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions']/method[@name='showFaqCategoriesAsGrid' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showFaqCategoriesAsGrid", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;", "GetShowFaqCategoriesAsGrid_ZHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions ShowFaqCategoriesAsGrid (bool p0)
		{
			if (id_showFaqCategoriesAsGrid_Z == IntPtr.Zero)
				id_showFaqCategoriesAsGrid_Z = JNIEnv.GetMethodID (class_ref, "showFaqCategoriesAsGrid", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;");
			try {
				JValue* __args = stackalloc JValue [1];
				// One boolean argument, passed by value. The returned FaqOptions wrapper owns the
				// local reference from the call.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallObjectMethod (Handle, id_showFaqCategoriesAsGrid_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showFaqCategoriesAsGrid", "(Z)Lcom/sellelio/consumer/sdk/FaqOptions;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// <para>The Faq Search can be filtered based on the <c> FilterType </c>.</para>
		/// </summary>
		/// <java-name>
		/// com/sellelio/consumer/sdk/FaqOptions$FilterType
		/// </java-name>
		[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/FaqOptions$FilterType", DoNotGenerateAcw=true)]
		public sealed class FilterType : global::Java.Lang.Enum {
			/// <summary>
			/// This class cache belongs to the nested enum's own Java class. FaqOptions' class_ref
			/// names a different Java class and would resolve the wrong fields and methods here.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested enum class by its binary name with "$" on the first read, then
			/// returns the cached reference.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sellelio/consumer/sdk/FaqOptions$FilterType", ref java_class_handle);
				}
			}

			/// <summary>
			/// FilterType is sealed, so GetType() always equals ThresholdType and these threshold
			/// values are never used to pick a non-virtual call.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FilterType); }
			}

			/// <summary>
			/// Only code in this assembly can construct a wrapper directly. Callers elsewhere
			/// obtain values through Article, Category, ValueOf and Values.
			/// </summary>
			internal FilterType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Field ID of the static ARTICLE constant. Only the ID is cached, not the value.
			/// </summary>
			static IntPtr ARTICLE_jfieldId;
			/// <java-name>
			/// ARTICLE
			/// </java-name>
			[global::Android.Runtime.Register ("ARTICLE")]
			public static global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType Article {
				get {
					// Looks up the field ID once, by name and by the enum's own type signature.
					if (ARTICLE_jfieldId == IntPtr.Zero)
						ARTICLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARTICLE", "Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;");
					// The static field is read from Java on every access, and the result is
					// wrapped with TransferLocalRef so the wrapper owns the returned reference.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ARTICLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID of the static CATEGORY constant, resolved on first access.
			/// </summary>
			static IntPtr CATEGORY_jfieldId;
			/// <java-name>
			/// CATEGORY
			/// </java-name>
			[global::Android.Runtime.Register ("CATEGORY")]
			public static global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType Category {
				get {
					if (CATEGORY_jfieldId == IntPtr.Zero)
						CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CATEGORY", "Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;");
					// Reads CATEGORY from Java each time. Only the lookup of the ID is skipped
					// after the first call.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CATEGORY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Static method ID for the enum's valueOf(String). It is static because the call is
			/// made on the class, not on an instance.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions.FilterType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType ValueOf (string p0)
			{
				// Static methods need GetStaticMethodID. An instance method ID would not work with
				// CallStaticObjectMethod.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;");
				// The name is passed as a new Java string, which is released in finally after the
				// static call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Java enum valueOf matches the exact constant name, for example "ARTICLE"
					// gives the Article value. A name that matches no constant makes the Java
					// method throw instead of returning.
					global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType __ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Static method ID for the enum's values().
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='FaqOptions.FilterType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/sellelio/consumer/sdk/FaqOptions$FilterType;");
				try {
					// Converts the Java array returned by values() into a managed FilterType
					// array, with one entry per constant in declaration order. GetArray takes over
					// the array's local reference.
					return (global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Sellelio.Consumer.Sdk.FaqOptions.FilterType));
				} finally {
				}
			}

		}

	}
}
