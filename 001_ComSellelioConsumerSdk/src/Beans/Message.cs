/*
 * Exposes a Java Message object and its nested Builder to C# through JNI. Each member looks up its
 * Java method ID once, caches it in a static field, and calls the method on Handle, converting
 * strings, lists and wrapped objects at the boundary. Calls also run the other way: each Register
 * attribute names a Get...Handler that lazily builds a delegate around an n_ method, so Java code
 * can reach the managed object and run an overriding C# member. Every instance call compares
 * GetType() with ThresholdType to choose between a virtual and a non-virtual Java call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']"
	[global::Android.Runtime.RegisterAttribute ("com/sellelio/consumer/sdk/beans/Message", DoNotGenerateAcw=true)]
	public class Message : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/field[@name='DO_NOT_DISPLAY']"
		[Register ("DO_NOT_DISPLAY")]
		public const int DoNotDisplay = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/field[@name='MESSAGE_READ']"
		[Register ("MESSAGE_READ")]
		public const int MessageRead = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/field[@name='MESSAGE_UNREAD']"
		[Register ("MESSAGE_UNREAD")]
		public const int MessageUnread = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/field[@name='SOURCE_MOBILE']"
		[Register ("SOURCE_MOBILE")]
		public const int SourceMobile = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/field[@name='UPLOAD_STATE_PENDING']"
		[Register ("UPLOAD_STATE_PENDING")]
		public const int UploadStatePending = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/field[@name='UPLOAD_STATE_UPLOADED']"
		[Register ("UPLOAD_STATE_UPLOADED")]
		public const int UploadStateUploaded = (int) 1;
		/// <summary>
		/// Holds the JNI reference to the Java Message class once FindClass has resolved it. It
		/// starts as IntPtr.Zero and is filled in through the ref argument, so only the first
		/// access pays for the lookup. The nested Builder declares its own field with the same
		/// name, so the two classes never share a handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the field by ref: when it is still zero, the class is looked up
				// by its slash-separated JNI name and stored there; otherwise the stored handle is
				// returned. Every cached method ID below is obtained against this class, so it
				// must resolve before any Java call on a Message can be made.
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/Message", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that the non-virtual branches bind to. Members use it whenever the
		/// runtime type is a managed subclass, so the body of the Java Message method runs rather
		/// than whatever the subclass's Java peer would dispatch to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member. Equality means the object is exactly Message,
		/// and a normal virtual JNI call is used. Any subclass takes the non-virtual branch
		/// instead. Example: for class Custom : Message, GetType() is Custom, which is not
		/// typeof(Message), so reading Alias calls getAlias non-virtually on ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Message); }
		}

		/// <summary>
		/// Builds a wrapper around a Java object that already exists. transfer says whether the
		/// wrapper takes over the given reference (TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer); the GetObject calls in this class pass one or the other depending on
		/// who owns the reference.
		/// </summary>
		protected Message (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI ID of the no-argument Java constructor, looked up only on the exact-type path and
		/// only the first time a Message is built that way.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/constructor[@name='Message' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Message () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Handle is already bound at this point, the Java object exists and is tied to
			// this wrapper, so the constructor returns without creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java peer class, so the object
				// is created from GetType() rather than from class_ref. StartCreateInstance
				// returns a local reference, and SetHandle takes it over because of
				// TransferLocalRef.
				if (GetType () != typeof (Message)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Allocation and construction are split so that the managed object is bound to
					// the handle before the Java ()V constructor runs; Java constructor code that
					// calls back into overridden members then finds this instance.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: the constructor ID is resolved once using the JNI name <init>
				// and the descriptor ()V, which means no arguments and a void return.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as the subclass path, but against the cached class and
				// constructor ID, so no lookup by managed type is needed.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate that Java invokes for getAlias on a managed subclass's peer. It
		/// stays null until GetGetAliasHandler first runs and is then reused.
		/// </summary>
		static Delegate cb_getAlias;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on the Alias getter. The runtime
		/// calls it when it registers native methods for a subclass's Java peer, and it wraps
		/// n_GetAlias with JNINativeWrapper.CreateDelegate only once.
		/// </summary>
		static Delegate GetGetAliasHandler ()
		{
			if (cb_getAlias == null)
				cb_getAlias = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlias);
			return cb_getAlias;
		}

		/// <summary>
		/// Entry point from Java into C#. jnienv is the JNI environment and native__this is the
		/// Java object. GetObject finds the managed wrapper without taking ownership of the
		/// reference, the virtual Alias property runs (possibly a subclass override), and NewString
		/// returns the text to Java as a new string handle.
		/// </summary>
		static IntPtr n_GetAlias (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Alias);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for the setAlias direction. Its Action shape (environment, this, string handle)
		/// matches the Java signature (Ljava/lang/String;)V: one String argument and no result.
		/// </summary>
		static Delegate cb_setAlias_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAlias_Ljava_lang_String_Handler ()
		{
			if (cb_setAlias_Ljava_lang_String_ == null)
				cb_setAlias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAlias_Ljava_lang_String_);
			return cb_setAlias_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is converted with DoNotTransfer because that reference belongs
		/// to the Java caller and must not be freed here; the managed copy is then assigned through
		/// the virtual setter.
		/// </summary>
		static void n_SetAlias_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Alias = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getAlias and setAlias. Each stays zero until first use and is then
		/// reused. Only the exact-type branches use them; the non-virtual branches call GetMethodID
		/// on ThresholdClass on every call.
		/// </summary>
		static IntPtr id_getAlias;
		static IntPtr id_setAlias_Ljava_lang_String_;
		public virtual unsafe string Alias {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getAlias' and count(parameter)=0]"
			[Register ("getAlias", "()Ljava/lang/String;", "GetGetAliasHandler")]
			get {
				// Lazy lookup of the ID. The descriptor ()Ljava/lang/String; means no arguments
				// and a java.lang.String result.
				if (id_getAlias == IntPtr.Zero)
					id_getAlias = JNIEnv.GetMethodID (class_ref, "getAlias", "()Ljava/lang/String;");
				try {

					// Exact Message: ordinary virtual call. Subclass: non-virtual call on
					// ThresholdClass, which runs Java's getAlias even when the subclass's peer
					// routes getAlias back to a C# override. Without this, an override that calls
					// base.Alias would loop between C# and Java. GetString with TransferLocalRef
					// releases the returned local reference once the text has been copied.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAlias), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAlias", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setAlias' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAlias", "(Ljava/lang/String;)V", "GetSetAlias_Ljava_lang_String_Handler")]
			set {
				if (id_setAlias_Ljava_lang_String_ == IntPtr.Zero)
					id_setAlias_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAlias", "(Ljava/lang/String;)V");
				// NewString creates a JNI local reference holding the value. The finally block
				// frees it whether or not the Java call throws, because local references are
				// limited and would otherwise be held until control returns to Java.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// stackalloc places the single JValue argument on the stack, which is why the
					// property is marked unsafe. The JValue carries the string handle as the
					// method's only Object argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAlias_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAlias", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting the local reference after the call does not undo the assignment: if
					// the Java object keeps the string, it holds its own reference to it.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for getChannelId. Its descriptor ()J returns a Java long, which maps directly
		/// to a C# long with no conversion.
		/// </summary>
		static Delegate cb_getChannelId;
#pragma warning disable 0169
		static Delegate GetGetChannelIdHandler ()
		{
			if (cb_getChannelId == null)
				cb_getChannelId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetChannelId);
			return cb_getChannelId;
		}

		/// <summary>
		/// Primitive results cross JNI by value, so, unlike the string callbacks, no handle is
		/// created on the way back; the virtual ChannelId getter supplies the number.
		/// </summary>
		static long n_GetChannelId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChannelId;
		}
#pragma warning restore 0169

		static Delegate cb_setChannelId_J;
#pragma warning disable 0169
		static Delegate GetSetChannelId_JHandler ()
		{
			if (cb_setChannelId_J == null)
				cb_setChannelId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetChannelId_J);
			return cb_setChannelId_J;
		}

		/// <summary>
		/// The long arrives by value and is passed straight to the virtual setter; there is no
		/// reference to convert or release.
		/// </summary>
		static void n_SetChannelId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChannelId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getChannelId;
		static IntPtr id_setChannelId_J;
		/// <summary>
		/// ChannelId is a plain long round trip: the getter calls getChannelId ()J and the setter
		/// calls setChannelId (J)V, where J is the JNI code for long.
		/// </summary>
		public virtual unsafe long ChannelId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getChannelId' and count(parameter)=0]"
			[Register ("getChannelId", "()J", "GetGetChannelIdHandler")]
			get {
				if (id_getChannelId == IntPtr.Zero)
					id_getChannelId = JNIEnv.GetMethodID (class_ref, "getChannelId", "()J");
				try {

					// CallLongMethod returns the Java long unchanged; a subclass goes through
					// CallNonvirtualLongMethod for the same recursion reason explained on Alias.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getChannelId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelId", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setChannelId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setChannelId", "(J)V", "GetSetChannelId_JHandler")]
			set {
				if (id_setChannelId_J == IntPtr.Zero)
					id_setChannelId_J = JNIEnv.GetMethodID (class_ref, "setChannelId", "(J)V");
				try {
					// The value is wrapped as a JValue long. No local reference is created, so
					// there is nothing to release after the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setChannelId_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannelId", "(J)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getConversationId;
#pragma warning disable 0169
		/// <summary>
		/// Built only once, on demand; it lets Java read ConversationId from a managed override.
		/// </summary>
		static Delegate GetGetConversationIdHandler ()
		{
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetConversationId);
			return cb_getConversationId;
		}

		static long n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's long directly to Java; no wrapping is needed.
			return __this.ConversationId;
		}
#pragma warning restore 0169

		static Delegate cb_setConversationId_J;
#pragma warning disable 0169
		static Delegate GetSetConversationId_JHandler ()
		{
			if (cb_setConversationId_J == null)
				cb_setConversationId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetConversationId_J);
			return cb_setConversationId_J;
		}

		static void n_SetConversationId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns the incoming long through the virtual setter, so a subclass override sees
			// Java-initiated writes as well.
			__this.ConversationId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getConversationId;
		static IntPtr id_setConversationId_J;
		/// <summary>
		/// ConversationId uses the pair getConversationId ()J and setConversationId (J)V. The
		/// Builder below offers hostConversationId rather than a conversationId method, and nothing
		/// in this wrapper links the two names.
		/// </summary>
		public virtual unsafe long ConversationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getConversationId' and count(parameter)=0]"
			[Register ("getConversationId", "()J", "GetGetConversationIdHandler")]
			get {
				if (id_getConversationId == IntPtr.Zero)
					id_getConversationId = JNIEnv.GetMethodID (class_ref, "getConversationId", "()J");
				try {

					// Same dispatch choice as the other getters: cached ID for exact Message,
					// per-call lookup on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getConversationId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConversationId", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setConversationId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setConversationId", "(J)V", "GetSetConversationId_JHandler")]
			set {
				if (id_setConversationId_J == IntPtr.Zero)
					id_setConversationId_J = JNIEnv.GetMethodID (class_ref, "setConversationId", "(J)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// One long argument in the stack-allocated array; the setter returns nothing.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setConversationId_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConversationId", "(J)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getCreatedMillis;
#pragma warning disable 0169
		static Delegate GetGetCreatedMillisHandler ()
		{
			// The delegate is cached in a static field, so every subclass of Message shares it.
			if (cb_getCreatedMillis == null)
				cb_getCreatedMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCreatedMillis);
			return cb_getCreatedMillis;
		}

		static long n_GetCreatedMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the override's raw long back to Java.
			return __this.CreatedMillis;
		}
#pragma warning restore 0169

		static Delegate cb_setCreatedMillis_J;
#pragma warning disable 0169
		static Delegate GetSetCreatedMillis_JHandler ()
		{
			if (cb_setCreatedMillis_J == null)
				cb_setCreatedMillis_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetCreatedMillis_J);
			return cb_setCreatedMillis_J;
		}

		static void n_SetCreatedMillis_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming long is stored as-is; no range or sign check happens here.
			__this.CreatedMillis = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCreatedMillis;
		static IntPtr id_setCreatedMillis_J;
		/// <summary>
		/// CreatedMillis is exposed as a raw Java long; nothing here converts it into a DateTime or
		/// checks its range, so callers get exactly the number the Java object returns.
		/// </summary>
		public virtual unsafe long CreatedMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getCreatedMillis' and count(parameter)=0]"
			[Register ("getCreatedMillis", "()J", "GetGetCreatedMillisHandler")]
			get {
				if (id_getCreatedMillis == IntPtr.Zero)
					id_getCreatedMillis = JNIEnv.GetMethodID (class_ref, "getCreatedMillis", "()J");
				try {

					// A subclass read goes through the non-virtual Java getter, so a C# override
					// of CreatedMillis does not call itself through Java.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getCreatedMillis);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCreatedMillis", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setCreatedMillis' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setCreatedMillis", "(J)V", "GetSetCreatedMillis_JHandler")]
			set {
				if (id_setCreatedMillis_J == IntPtr.Zero)
					id_setCreatedMillis_J = JNIEnv.GetMethodID (class_ref, "setCreatedMillis", "(J)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The long is copied into the JValue by value, and the finally block has
					// nothing to free.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCreatedMillis_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCreatedMillis", "(J)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_isAgentMessage;
#pragma warning disable 0169
		static Delegate GetIsAgentMessageHandler ()
		{
			// IsAgentMessage has only this getter handler: Java can query a managed override, but
			// no setter is bound for the flag.
			if (cb_isAgentMessage == null)
				cb_isAgentMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAgentMessage);
			return cb_isAgentMessage;
		}

		static bool n_IsAgentMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's bool to Java.
			return __this.IsAgentMessage;
		}
#pragma warning restore 0169

		static IntPtr id_isAgentMessage;
		/// <summary>
		/// Descriptor ()Z: Z is JNI's code for boolean, and CallBooleanMethod yields a C# bool.
		/// </summary>
		public virtual unsafe bool IsAgentMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='isAgentMessage' and count(parameter)=0]"
			[Register ("isAgentMessage", "()Z", "GetIsAgentMessageHandler")]
			get {
				// Cached on first read, like every other ID in this class.
				if (id_isAgentMessage == IntPtr.Zero)
					id_isAgentMessage = JNIEnv.GetMethodID (class_ref, "isAgentMessage", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isAgentMessage);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAgentMessage", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isUploaded;
#pragma warning disable 0169
		static Delegate GetIsUploadedHandler ()
		{
			if (cb_isUploaded == null)
				cb_isUploaded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUploaded);
			return cb_isUploaded;
		}

		static bool n_IsUploaded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result of the virtual IsUploaded getter goes straight back to Java.
			return __this.IsUploaded;
		}
#pragma warning restore 0169

		static IntPtr id_isUploaded;
		/// <summary>
		/// IsUploaded is a separate Java method from UploadState. This wrapper reads each one
		/// independently and never derives one from the other.
		/// </summary>
		public virtual unsafe bool IsUploaded {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='isUploaded' and count(parameter)=0]"
			[Register ("isUploaded", "()Z", "GetIsUploadedHandler")]
			get {
				if (id_isUploaded == IntPtr.Zero)
					id_isUploaded = JNIEnv.GetMethodID (class_ref, "isUploaded", "()Z");
				try {

					// Boolean result, with the same virtual or non-virtual choice as the other
					// getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isUploaded);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUploaded", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isUserMessage;
#pragma warning disable 0169
		static Delegate GetIsUserMessageHandler ()
		{
			// Lazily created, just like the IsAgentMessage handler.
			if (cb_isUserMessage == null)
				cb_isUserMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUserMessage);
			return cb_isUserMessage;
		}

		static bool n_IsUserMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property's value to the Java caller.
			return __this.IsUserMessage;
		}
#pragma warning restore 0169

		static IntPtr id_isUserMessage;
		/// <summary>
		/// IsUserMessage and IsAgentMessage are two independent Java calls; nothing here forces
		/// them to be opposites or checks that they agree.
		/// </summary>
		public virtual unsafe bool IsUserMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='isUserMessage' and count(parameter)=0]"
			[Register ("isUserMessage", "()Z", "GetIsUserMessageHandler")]
			get {
				if (id_isUserMessage == IntPtr.Zero)
					id_isUserMessage = JNIEnv.GetMethodID (class_ref, "isUserMessage", "()Z");
				try {

					// Getter only. No setter ID exists for this flag.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isUserMessage);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUserMessage", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getMarketingId;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for getMarketingId, a long read in the same shape as ChannelId.
		/// </summary>
		static Delegate GetGetMarketingIdHandler ()
		{
			if (cb_getMarketingId == null)
				cb_getMarketingId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMarketingId);
			return cb_getMarketingId;
		}

		static long n_GetMarketingId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's long goes to Java unchanged.
			return __this.MarketingId;
		}
#pragma warning restore 0169

		static Delegate cb_setMarketingId_J;
#pragma warning disable 0169
		static Delegate GetSetMarketingId_JHandler ()
		{
			if (cb_setMarketingId_J == null)
				cb_setMarketingId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMarketingId_J);
			return cb_setMarketingId_J;
		}

		static void n_SetMarketingId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes Java's long into the virtual setter without any check.
			__this.MarketingId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMarketingId;
		static IntPtr id_setMarketingId_J;
		/// <summary>
		/// MarketingId is another long pair: getMarketingId ()J and setMarketingId (J)V. Its values
		/// are passed through without interpretation.
		/// </summary>
		public virtual unsafe long MarketingId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getMarketingId' and count(parameter)=0]"
			[Register ("getMarketingId", "()J", "GetGetMarketingIdHandler")]
			get {
				// The ID is looked up only once and reused for every Message instance.
				if (id_getMarketingId == IntPtr.Zero)
					id_getMarketingId = JNIEnv.GetMethodID (class_ref, "getMarketingId", "()J");
				try {

					// Subclasses use the non-virtual call so the Java implementation runs.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getMarketingId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarketingId", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setMarketingId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setMarketingId", "(J)V", "GetSetMarketingId_JHandler")]
			set {
				// The setter ID uses descriptor (J)V: one long argument and a void result.
				if (id_setMarketingId_J == IntPtr.Zero)
					id_setMarketingId_J = JNIEnv.GetMethodID (class_ref, "setMarketingId", "(J)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMarketingId_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMarketingId", "(J)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getMessageFragments;
#pragma warning disable 0169
		/// <summary>
		/// Delegate through which Java reads a managed MessageFragments override. It returns a list
		/// handle, so its Func result type is IntPtr.
		/// </summary>
		static Delegate GetGetMessageFragmentsHandler ()
		{
			if (cb_getMessageFragments == null)
				cb_getMessageFragments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageFragments);
			return cb_getMessageFragments;
		}

		/// <summary>
		/// The managed list from the override is turned into a local Java list reference with
		/// ToLocalJniHandle, and Java receives that reference as the method's return value.
		/// </summary>
		static IntPtr n_GetMessageFragments (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment>.ToLocalJniHandle (__this.MessageFragments);
		}
#pragma warning restore 0169

		static Delegate cb_setMessageFragments_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetMessageFragments_Ljava_util_List_Handler ()
		{
			if (cb_setMessageFragments_Ljava_util_List_ == null)
				cb_setMessageFragments_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMessageFragments_Ljava_util_List_);
			return cb_setMessageFragments_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-C# setter entry for a java.util.List argument.
		/// </summary>
		static void n_SetMessageFragments_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer turns the incoming java.util.List into an
			// IList<MessageFragment> without freeing the caller's reference.
			global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment> p0 = JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MessageFragments = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageFragments;
		static IntPtr id_setMessageFragments_Ljava_util_List_;
		/// <summary>
		/// MessageFragments maps java.util.List to IList&lt;MessageFragment&gt;. The getter wraps
		/// whatever list Java returns, and the setter converts a managed list into a Java list
		/// handle before calling setMessageFragments.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment> MessageFragments {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getMessageFragments' and count(parameter)=0]"
			[Register ("getMessageFragments", "()Ljava/util/List;", "GetGetMessageFragmentsHandler")]
			get {
				// Descriptor ()Ljava/util/List; returns a raw List; the element type
				// MessageFragment is applied only on the C# side.
				if (id_getMessageFragments == IntPtr.Zero)
					id_getMessageFragments = JNIEnv.GetMethodID (class_ref, "getMessageFragments", "()Ljava/util/List;");
				try {

					// With TransferLocalRef, the returned list reference becomes owned by the
					// wrapper that FromJniHandle produces, so it is not deleted here.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getMessageFragments), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageFragments", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setMessageFragments' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("setMessageFragments", "(Ljava/util/List;)V", "GetSetMessageFragments_Ljava_util_List_Handler")]
			set {
				// Descriptor (Ljava/util/List;)V: one List argument, no result.
				if (id_setMessageFragments_Ljava_util_List_ == IntPtr.Zero)
					id_setMessageFragments_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setMessageFragments", "(Ljava/util/List;)V");
				// ToLocalJniHandle yields a local reference to a Java list that represents value.
				// That reference is released in the finally block, like the string arguments
				// elsewhere.
				IntPtr native_value = JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMessageFragments_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMessageFragments", "(Ljava/util/List;)V"), __args);
				} finally {
					// The local list reference is dropped once the call has returned; the Java
					// object keeps its own reference if it stores the list.
					JNIEnv.DeleteLocalRef (native_value);
					// GC.KeepAlive keeps value reachable until the Java call has returned, so the
					// managed list, and any Java objects it wraps, stay alive while
					// setMessageFragments is using them.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getMessageUserAlias;
#pragma warning disable 0169
		static Delegate GetGetMessageUserAliasHandler ()
		{
			if (cb_getMessageUserAlias == null)
				cb_getMessageUserAlias = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageUserAlias);
			return cb_getMessageUserAlias;
		}

		static IntPtr n_GetMessageUserAlias (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's string is converted into a new Java string handle for the caller.
			return JNIEnv.NewString (__this.MessageUserAlias);
		}
#pragma warning restore 0169

		static Delegate cb_setMessageUserAlias_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMessageUserAlias_Ljava_lang_String_Handler ()
		{
			if (cb_setMessageUserAlias_Ljava_lang_String_ == null)
				cb_setMessageUserAlias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMessageUserAlias_Ljava_lang_String_);
			return cb_setMessageUserAlias_Ljava_lang_String_;
		}

		static void n_SetMessageUserAlias_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument string is copied into a managed string without taking ownership of the
			// caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MessageUserAlias = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageUserAlias;
		static IntPtr id_setMessageUserAlias_Ljava_lang_String_;
		/// <summary>
		/// MessageUserAlias is a second string pair, separate from Alias, with the same NewString
		/// and DeleteLocalRef handling around the Java call.
		/// </summary>
		public virtual unsafe string MessageUserAlias {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getMessageUserAlias' and count(parameter)=0]"
			[Register ("getMessageUserAlias", "()Ljava/lang/String;", "GetGetMessageUserAliasHandler")]
			get {
				if (id_getMessageUserAlias == IntPtr.Zero)
					id_getMessageUserAlias = JNIEnv.GetMethodID (class_ref, "getMessageUserAlias", "()Ljava/lang/String;");
				try {

					// The returned Java string is copied into a managed string, and its local
					// reference is released by GetString.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageUserAlias), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageUserAlias", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setMessageUserAlias' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMessageUserAlias", "(Ljava/lang/String;)V", "GetSetMessageUserAlias_Ljava_lang_String_Handler")]
			set {
				if (id_setMessageUserAlias_Ljava_lang_String_ == IntPtr.Zero)
					id_setMessageUserAlias_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMessageUserAlias", "(Ljava/lang/String;)V");
				// A local reference for the argument, created before the try so that the finally
				// block always deletes it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMessageUserAlias_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMessageUserAlias", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleted on every path, including when the Java call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getMessageUserType;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for getMessageUserType, which returns an int (descriptor ()I).
		/// </summary>
		static Delegate GetGetMessageUserTypeHandler ()
		{
			if (cb_getMessageUserType == null)
				cb_getMessageUserType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageUserType);
			return cb_getMessageUserType;
		}

		/// <summary>
		/// Primitive int result, returned by value.
		/// </summary>
		static int n_GetMessageUserType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MessageUserType;
		}
#pragma warning restore 0169

		static Delegate cb_setMessageUserType_I;
#pragma warning disable 0169
		static Delegate GetSetMessageUserType_IHandler ()
		{
			if (cb_setMessageUserType_I == null)
				cb_setMessageUserType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMessageUserType_I);
			return cb_setMessageUserType_I;
		}

		static void n_SetMessageUserType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int is forwarded to the virtual setter without any check.
			__this.MessageUserType = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageUserType;
		static IntPtr id_setMessageUserType_I;
		public virtual unsafe int MessageUserType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getMessageUserType' and count(parameter)=0]"
			[Register ("getMessageUserType", "()I", "GetGetMessageUserTypeHandler")]
			get {
				if (id_getMessageUserType == IntPtr.Zero)
					id_getMessageUserType = JNIEnv.GetMethodID (class_ref, "getMessageUserType", "()I");
				try {

					// CallIntMethod for exact Message; CallNonvirtualIntMethod on ThresholdClass
					// for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMessageUserType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageUserType", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setMessageUserType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMessageUserType", "(I)V", "GetSetMessageUserType_IHandler")]
			set {
				// Setter ID looked up on the first write.
				if (id_setMessageUserType_I == IntPtr.Zero)
					id_setMessageUserType_I = JNIEnv.GetMethodID (class_ref, "setMessageUserType", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMessageUserType_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMessageUserType", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getPreview;
#pragma warning disable 0169
		static Delegate GetGetPreviewHandler ()
		{
			if (cb_getPreview == null)
				cb_getPreview = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreview);
			return cb_getPreview;
		}

		/// <summary>
		/// The override's preview text becomes a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Preview);
		}
#pragma warning restore 0169

		static IntPtr id_getPreview;
		/// <summary>
		/// Preview has only a getter and takes no arguments, so no JValue array is built and the
		/// property needs no unsafe modifier.
		/// </summary>
		public virtual string Preview {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getPreview' and count(parameter)=0]"
			[Register ("getPreview", "()Ljava/lang/String;", "GetGetPreviewHandler")]
			get {
				if (id_getPreview == IntPtr.Zero)
					id_getPreview = JNIEnv.GetMethodID (class_ref, "getPreview", "()Ljava/lang/String;");
				try {

					// The Java string is copied and its local reference released; a subclass reads
					// it through the non-virtual path.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPreview), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPreview", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isRead;
#pragma warning disable 0169
		/// <summary>
		/// The Java name isRead pairs with the C# property Read; setRead is its setter, registered
		/// separately below.
		/// </summary>
		static Delegate GetIsReadHandler ()
		{
			if (cb_isRead == null)
				cb_isRead = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRead);
			return cb_isRead;
		}

		/// <summary>
		/// Returns the bool from the virtual Read getter to Java.
		/// </summary>
		static bool n_IsRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Read;
		}
#pragma warning restore 0169

		static Delegate cb_setRead_Z;
#pragma warning disable 0169
		static Delegate GetSetRead_ZHandler ()
		{
			if (cb_setRead_Z == null)
				cb_setRead_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRead_Z);
			return cb_setRead_Z;
		}

		/// <summary>
		/// Java's boolean argument arrives as a C# bool and is assigned through the virtual setter.
		/// </summary>
		static void n_SetRead_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Read = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isRead;
		static IntPtr id_setRead_Z;
		/// <summary>
		/// Read is a bool pair, isRead ()Z and setRead (Z)V. MessageRead (1) and MessageUnread (0)
		/// are int constants, while this property takes a bool, so nothing here converts between
		/// the two.
		/// </summary>
		public virtual unsafe bool Read {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='isRead' and count(parameter)=0]"
			[Register ("isRead", "()Z", "GetIsReadHandler")]
			get {
				if (id_isRead == IntPtr.Zero)
					id_isRead = JNIEnv.GetMethodID (class_ref, "isRead", "()Z");
				try {

					// Boolean read through the cached ID, or non-virtually for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isRead);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRead", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setRead' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setRead", "(Z)V", "GetSetRead_ZHandler")]
			set {
				if (id_setRead_Z == IntPtr.Zero)
					id_setRead_Z = JNIEnv.GetMethodID (class_ref, "setRead", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The bool is wrapped as the single JValue argument, encoded for JNI's Z type.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRead_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRead", "(Z)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getShareableStr;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for getShareableStr, another getter-only string.
		/// </summary>
		static Delegate GetGetShareableStrHandler ()
		{
			if (cb_getShareableStr == null)
				cb_getShareableStr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetShareableStr);
			return cb_getShareableStr;
		}

		/// <summary>
		/// Converts the override's string into a Java string handle for the caller.
		/// </summary>
		static IntPtr n_GetShareableStr (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ShareableStr);
		}
#pragma warning restore 0169

		static IntPtr id_getShareableStr;
		/// <summary>
		/// A getter-only string like Preview: no arguments, no unsafe code, and the result is
		/// copied into a C# string.
		/// </summary>
		public virtual string ShareableStr {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getShareableStr' and count(parameter)=0]"
			[Register ("getShareableStr", "()Ljava/lang/String;", "GetGetShareableStrHandler")]
			get {
				if (id_getShareableStr == IntPtr.Zero)
					id_getShareableStr = JNIEnv.GetMethodID (class_ref, "getShareableStr", "()Ljava/lang/String;");
				try {

					// The local reference of the returned string is released once its text has
					// been copied.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getShareableStr), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShareableStr", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getUploadState;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for getUploadState, an int read.
		/// </summary>
		static Delegate GetGetUploadStateHandler ()
		{
			if (cb_getUploadState == null)
				cb_getUploadState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUploadState);
			return cb_getUploadState;
		}

		/// <summary>
		/// Returns the override's int unchanged.
		/// </summary>
		static int n_GetUploadState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UploadState;
		}
#pragma warning restore 0169

		static Delegate cb_setUploadState_I;
#pragma warning disable 0169
		static Delegate GetSetUploadState_IHandler ()
		{
			if (cb_setUploadState_I == null)
				cb_setUploadState_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUploadState_I);
			return cb_setUploadState_I;
		}

		/// <summary>
		/// The int from Java goes straight into the virtual setter.
		/// </summary>
		static void n_SetUploadState_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UploadState = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getUploadState;
		static IntPtr id_setUploadState_I;
		/// <summary>
		/// UploadState carries an int such as UploadStatePending (0) or UploadStateUploaded (1).
		/// The setter passes any int through unchecked, so values outside those constants reach
		/// Java as given.
		/// </summary>
		public virtual unsafe int UploadState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='getUploadState' and count(parameter)=0]"
			[Register ("getUploadState", "()I", "GetGetUploadStateHandler")]
			get {
				if (id_getUploadState == IntPtr.Zero)
					id_getUploadState = JNIEnv.GetMethodID (class_ref, "getUploadState", "()I");
				try {

					// An int read with the usual choice between virtual and non-virtual dispatch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getUploadState);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUploadState", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='setUploadState' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setUploadState", "(I)V", "GetSetUploadState_IHandler")]
			set {
				// Descriptor (I)V: one int argument and no result.
				if (id_setUploadState_I == IntPtr.Zero)
					id_setUploadState_I = JNIEnv.GetMethodID (class_ref, "setUploadState", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The int is placed into the stack-allocated argument array by value, so
					// nothing has to be freed afterwards.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setUploadState_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUploadState", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_addMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate letting Java call an overridden AddMessageFragment. The Java method takes one
		/// MessageFragment and returns void.
		/// </summary>
		static Delegate GetAddMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_Handler ()
		{
			if (cb_addMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_ == null)
				cb_addMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_);
			return cb_addMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_;
		}

		/// <summary>
		/// Java-to-C# entry for adding a single fragment.
		/// </summary>
		static void n_AddMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Message __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This GetObject overload takes no environment pointer; the fragment is wrapped
			// without taking its reference, so the Java caller still owns it after the override
			// runs.
			global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddMessageFragment (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for addMessageFragment, a single-fragment call that is distinct from the
		/// MessageFragments setter, which passes a whole list.
		/// </summary>
		static IntPtr id_addMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/method[@name='addMessageFragment' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.beans.fragment.MessageFragment']]"
		[Register ("addMessageFragment", "(Lcom/sellelio/consumer/sdk/beans/fragment/MessageFragment;)V", "GetAddMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_Handler")]
		public virtual unsafe void AddMessageFragment (global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment p0)
		{
			// The descriptor names the MessageFragment class as the single argument and void as
			// the result.
			if (id_addMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_ == IntPtr.Zero)
				id_addMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_ = JNIEnv.GetMethodID (class_ref, "addMessageFragment", "(Lcom/sellelio/consumer/sdk/beans/fragment/MessageFragment;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue(p0) passes the fragment's existing Java handle, so no new local reference
				// is created and nothing is deleted afterwards.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addMessageFragment_Lcom_sellelio_consumer_sdk_beans_fragment_MessageFragment_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addMessageFragment", "(Lcom/sellelio/consumer/sdk/beans/fragment/MessageFragment;)V"), __args);
			} finally {
				// KeepAlive stops p0's managed wrapper from being collected before the Java call
				// finishes, because only its raw handle was placed in the argument array.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']"
		[global::Android.Runtime.RegisterAttribute ("com/sellelio/consumer/sdk/beans/Message$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The nested Builder has its own class handle, resolved from the JNI name
			/// Message$Builder, where $ marks a nested Java class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/Message$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// The threshold pair of Builder itself, so the choice between virtual and non-virtual
			/// calls in its methods is made against Builder, not Message.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Wraps an existing Java Builder. GetObject uses this constructor when Java hands back
			/// a Builder that has no managed wrapper yet.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/constructor[@name='Message.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same creation sequence as the Message constructor: return if a handle is already
				// bound, build a subclass's peer by its own managed type, otherwise call Builder's
				// <init>()V.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A managed subclass of Builder is created through its own Java peer type.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// The constructor ID is cached separately from the one in Message, because
					// each class declares its own id_ctor.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			static Delegate cb_alias_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAlias_Ljava_lang_String_Handler ()
			{
				// Created once; it backs Java calls to alias on a managed Builder subclass.
				if (cb_alias_Ljava_lang_String_ == null)
					cb_alias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Alias_Ljava_lang_String_);
				return cb_alias_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# entry for alias: the string is copied in, the virtual Alias(string) runs,
			/// and the Builder it returns goes back to Java as a new local reference made by
			/// JNIEnv.ToLocalJniHandle.
			/// </summary>
			static IntPtr n_Alias_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Alias (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// ID for alias. Here the C# Alias is a method that returns a Builder, whereas on
			/// Message it is a property.
			/// </summary>
			static IntPtr id_alias_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='alias' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("alias", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetAlias_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder Alias (string p0)
			{
				// Descriptor (Ljava/lang/String;)L...Message$Builder;: one String in, a Builder
				// out.
				if (id_alias_Ljava_lang_String_ == IntPtr.Zero)
					id_alias_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "alias", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				// A local Java string for the argument, deleted in the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// The result is held in __ret so that the finally block can delete native_p0
					// only after the returned Builder has been wrapped. The wrapper may be this
					// same Builder or a different one, whichever Java returns.
					global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_alias_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "alias", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Delegate for build; its Func result is the handle of the built Message.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Returns the Message produced by a managed Build override to Java as a new local
			/// reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/sellelio/consumer/sdk/beans/Message;", "GetBuildHandler")]
			public virtual global::Com.Sellelio.Consumer.Sdk.Beans.Message Build ()
			{
				// Example of use: new Message.Builder().Alias("a").ChannelId(5).Build(). Each
				// setter calls Java and returns a Builder, and Build() calls build with descriptor
				// ()L...Message; and wraps the result as a Message.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/sellelio/consumer/sdk/beans/Message;");
				try {

					// GetObject takes ownership of the returned local reference through
					// TransferLocalRef and gives back a Message wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/sellelio/consumer/sdk/beans/Message;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_channelId_J;
#pragma warning disable 0169
			/// <summary>
			/// Func shape (environment, this, long) to IntPtr: the long comes in by value, and the
			/// returned Builder goes back as a handle.
			/// </summary>
			static Delegate GetChannelId_JHandler ()
			{
				if (cb_channelId_J == null)
					cb_channelId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_ChannelId_J);
				return cb_channelId_J;
			}

			/// <summary>
			/// Runs the managed ChannelId(long) and converts its Builder result into a local
			/// reference for Java.
			/// </summary>
			static IntPtr n_ChannelId_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ChannelId (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_channelId_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='channelId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("channelId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetChannelId_JHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder ChannelId (long p0)
			{
				// Descriptor (J)L...Message$Builder;: one long in, a Builder out. No local
				// reference is created for a long, so the finally block has nothing to release.
				if (id_channelId_J == IntPtr.Zero)
					id_channelId_J = JNIEnv.GetMethodID (class_ref, "channelId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// The returned Builder reference is wrapped with TransferLocalRef, so the
					// wrapper owns it from here on.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_channelId_J, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "channelId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_createdMillis_J;
#pragma warning disable 0169
			/// <summary>
			/// Delegate for createdMillis, the Builder counterpart of the CreatedMillis property.
			/// </summary>
			static Delegate GetCreatedMillis_JHandler ()
			{
				if (cb_createdMillis_J == null)
					cb_createdMillis_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_CreatedMillis_J);
				return cb_createdMillis_J;
			}

			/// <summary>
			/// The long is passed by value, and the Builder returned by the override is turned into
			/// a local handle.
			/// </summary>
			static IntPtr n_CreatedMillis_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreatedMillis (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_createdMillis_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='createdMillis' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("createdMillis", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetCreatedMillis_JHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder CreatedMillis (long p0)
			{
				// Same shape as ChannelId: a long argument and a Builder result, with the ID
				// cached on first use.
				if (id_createdMillis_J == IntPtr.Zero)
					id_createdMillis_J = JNIEnv.GetMethodID (class_ref, "createdMillis", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_createdMillis_J, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createdMillis", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_hostConversationId_J;
#pragma warning disable 0169
			/// <summary>
			/// Delegate for hostConversationId. Message itself has no member by that name in this
			/// wrapper, only ConversationId.
			/// </summary>
			static Delegate GetHostConversationId_JHandler ()
			{
				if (cb_hostConversationId_J == null)
					cb_hostConversationId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_HostConversationId_J);
				return cb_hostConversationId_J;
			}

			/// <summary>
			/// Forwards Java's long to the managed HostConversationId and returns the resulting
			/// Builder's handle.
			/// </summary>
			static IntPtr n_HostConversationId_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HostConversationId (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_hostConversationId_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='hostConversationId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("hostConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetHostConversationId_JHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder HostConversationId (long p0)
			{
				// Descriptor (J)L...Message$Builder;, looked up once against Builder's class_ref.
				if (id_hostConversationId_J == IntPtr.Zero)
					id_hostConversationId_J = JNIEnv.GetMethodID (class_ref, "hostConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_hostConversationId_J, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hostConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_marketingId_J;
#pragma warning disable 0169
			/// <summary>
			/// Delegate for marketingId, which sets a long on the builder.
			/// </summary>
			static Delegate GetMarketingId_JHandler ()
			{
				if (cb_marketingId_J == null)
					cb_marketingId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_MarketingId_J);
				return cb_marketingId_J;
			}

			/// <summary>
			/// Converts the Builder returned by the override into a local reference for the Java
			/// caller.
			/// </summary>
			static IntPtr n_MarketingId_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MarketingId (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_marketingId_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='marketingId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("marketingId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetMarketingId_JHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder MarketingId (long p0)
			{
				// A long argument, a Builder result, and the usual dispatch choice.
				if (id_marketingId_J == IntPtr.Zero)
					id_marketingId_J = JNIEnv.GetMethodID (class_ref, "marketingId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_marketingId_J, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "marketingId", "(J)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_messageUserAlias_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetMessageUserAlias_Ljava_lang_String_Handler ()
			{
				// Delegate for messageUserAlias; unlike the long setters, its argument is a string
				// handle.
				if (cb_messageUserAlias_Ljava_lang_String_ == null)
					cb_messageUserAlias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MessageUserAlias_Ljava_lang_String_);
				return cb_messageUserAlias_Ljava_lang_String_;
			}

			static IntPtr n_MessageUserAlias_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// The string is copied into a managed string with DoNotTransfer, leaving the
				// caller's reference intact.
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The override's Builder is handed back to Java as a new local reference.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MessageUserAlias (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_messageUserAlias_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='messageUserAlias' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("messageUserAlias", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetMessageUserAlias_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder MessageUserAlias (string p0)
			{
				// Descriptor (Ljava/lang/String;)L...Message$Builder;.
				if (id_messageUserAlias_Ljava_lang_String_ == IntPtr.Zero)
					id_messageUserAlias_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "messageUserAlias", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				// The argument string gets its own local reference, which the finally block
				// releases.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_messageUserAlias_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "messageUserAlias", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					// __ret is returned only after the Builder wrapper has been obtained, so
					// deleting native_p0 in the finally block cannot affect the result.
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_messageUserType_I;
#pragma warning disable 0169
			static Delegate GetMessageUserType_IHandler ()
			{
				// Delegate for messageUserType, which takes an int.
				if (cb_messageUserType_I == null)
					cb_messageUserType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_MessageUserType_I);
				return cb_messageUserType_I;
			}

			/// <summary>
			/// The int argument is passed by value to the managed MessageUserType(int).
			/// </summary>
			static IntPtr n_MessageUserType_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MessageUserType (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_messageUserType_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='messageUserType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("messageUserType", "(I)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetMessageUserType_IHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder MessageUserType (int p0)
			{
				// Descriptor (I)L...Message$Builder;. The int reaches Java without any range
				// check.
				if (id_messageUserType_I == IntPtr.Zero)
					id_messageUserType_I = JNIEnv.GetMethodID (class_ref, "messageUserType", "(I)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_messageUserType_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "messageUserType", "(I)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_read_Z;
#pragma warning disable 0169
			static Delegate GetRead_ZHandler ()
			{
				// Delegate for read, which takes a bool.
				if (cb_read_Z == null)
					cb_read_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_Read_Z);
				return cb_read_Z;
			}

			/// <summary>
			/// Java's boolean arrives as a C# bool, and the managed Read(bool) returns the Builder
			/// handed back to Java.
			/// </summary>
			static IntPtr n_Read_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Read (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_read_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='read' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("read", "(Z)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetRead_ZHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder Read (bool p0)
			{
				// Descriptor (Z)L...Message$Builder;. The bool is encoded as JNI's Z in the single
				// JValue.
				if (id_read_Z == IntPtr.Zero)
					id_read_Z = JNIEnv.GetMethodID (class_ref, "read", "(Z)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_read_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "read", "(Z)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_uploadState_I;
#pragma warning disable 0169
			static Delegate GetUploadState_IHandler ()
			{
				// Delegate for uploadState, the last chained setter on the builder.
				if (cb_uploadState_I == null)
					cb_uploadState_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_UploadState_I);
				return cb_uploadState_I;
			}

			/// <summary>
			/// Forwards the int and returns the override's Builder as a local handle.
			/// </summary>
			static IntPtr n_UploadState_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.UploadState (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_uploadState_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Message']/class[@name='Builder']/method[@name='uploadState' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("uploadState", "(I)Lcom/sellelio/consumer/sdk/beans/Message$Builder;", "GetUploadState_IHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder UploadState (int p0)
			{
				// The int goes to Java unchanged. The UploadState constants on Message are the
				// values it is named after, but nothing here enforces them.
				if (id_uploadState_I == IntPtr.Zero)
					id_uploadState_I = JNIEnv.GetMethodID (class_ref, "uploadState", "(I)Lcom/sellelio/consumer/sdk/beans/Message$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallObjectMethod  (Handle, id_uploadState_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Message.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "uploadState", "(I)Lcom/sellelio/consumer/sdk/beans/Message$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
