/*
 * Lets managed code read and change a Java Conversation object through JNI, covering ids, a Csat
 * object, flags, and lists of Message and Participant objects. Each getter, setter or SetX method
 * looks up a JNI method ID on first use, caches it in a static field, and calls the Java method on
 * Handle. The call is virtual for a plain Conversation, and nonvirtual on ThresholdClass when the
 * runtime type is a managed subclass. Each member also has a static handler and an n_ callback
 * that Java can invoke to reach a managed override. Objects and lists cross the boundary as JNI
 * local references: results are taken over with TransferLocalRef, and arguments converted here are
 * deleted once the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/Conversation", DoNotGenerateAcw=true)]
	public class Conversation : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference for Conversation, zero until class_ref is first read. The new
		/// modifier hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass does the lookup only while java_class_handle is zero and stores the
				// result through the ref parameter, so later reads reuse it.
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/Conversation", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for the nonvirtual calls made when this object is a managed subclass, so
		/// those calls run Conversation's own Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares this with GetType(): equal means a plain Conversation, whose calls
		/// can be dispatched virtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Conversation); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// javaReference, as TransferLocalRef does elsewhere in this class.
		/// </summary>
		protected Conversation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI method ID of the (long) constructor, fetched the first time a plain Conversation is
		/// built here and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_J;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/constructor[@name='Conversation' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		public unsafe Conversation (long p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the managed peer is being built for a Java object that
			// already exists, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// JNI takes constructor arguments as a JValue array; this one holds the single
				// long p0 and lives only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass needs an instance of its own Java class, not of Conversation,
				// so the class comes from the runtime type and the constructor from the (J)V
				// signature. The path below would create a plain Conversation instead.
				if (GetType () != typeof (Conversation)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(J)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split into two steps so the new handle is attached to this
					// managed object before FinishCreateInstance runs the Java constructor with
					// the same argument.
					JNIEnv.FinishCreateInstance (Handle, "(J)V", __args);
					// Returning here skips the cached-ID path, which only applies to a plain
					// Conversation.
					return;
				}

				// Zero means the constructor ID has not been fetched yet; once set, every later
				// construction reuses it.
				if (id_ctor_J == IntPtr.Zero)
					id_ctor_J = JNIEnv.GetMethodID (class_ref, "<init>", "(J)V");
				// TransferLocalRef gives the local reference returned by StartCreateInstance to
				// this object, which then owns the Java handle.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_J, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_J, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the getChannelId callback, built once by GetGetChannelIdHandler.
		/// </summary>
		static Delegate cb_getChannelId;
		/// <summary>
		/// Method ID for getChannelId on Conversation, zero until the getter first runs.
		/// </summary>
		static IntPtr id_getChannelId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ChannelId; the runtime looks it up by that name when
		/// it binds getChannelId to managed code.
		/// </summary>
		static Delegate GetGetChannelIdHandler ()
		{
			// CreateDelegate wraps n_GetChannelId for calls from Java. Keeping the result in a
			// static field returns the same delegate each time and keeps it alive while Java may
			// call it.
			if (cb_getChannelId == null)
				cb_getChannelId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetChannelId);
			return cb_getChannelId;
		}

		/// <summary>
		/// Runs when Java calls getChannelId on an object whose managed class overrides ChannelId.
		/// jnienv is the JNI environment pointer and native__this is the Java object.
		/// </summary>
		static long n_GetChannelId (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because native__this belongs to the Java caller. GetObject finds
			// or makes the managed peer for that Java object.
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual property call reaches the managed override, and its long goes straight
			// back to Java.
			return __this.ChannelId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the value from the Java object on every access; nothing is stored on the managed
		/// side.
		/// </summary>
		public virtual long ChannelId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='getChannelId' and count(parameter)=0]"
			[Register ("getChannelId", "()J", "GetGetChannelIdHandler")]
			get {
				// Lazy lookup: zero means not fetched yet, and the fetched ID is reused by all
				// later reads.
				if (id_getChannelId == IntPtr.Zero)
					id_getChannelId = JNIEnv.GetMethodID (class_ref, "getChannelId", "()J");
				try {
					// Only a plain Conversation uses virtual dispatch. For a subclass, a virtual
					// call could come back into the managed override through n_GetChannelId, so
					// the call goes nonvirtually to ThresholdClass's Java implementation. That
					// path looks up its method ID again on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getChannelId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelId", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate and method ID for getConversationId, filled lazily like the ChannelId
		/// pair.
		/// </summary>
		static Delegate cb_getConversationId;
		static IntPtr id_getConversationId;
#pragma warning disable 0169
		static Delegate GetGetConversationIdHandler ()
		{
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetConversationId);
			return cb_getConversationId;
		}

		static long n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's value to the Java caller as a long.
			return __this.ConversationId;
		}
#pragma warning restore 0169

		public virtual long ConversationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='getConversationId' and count(parameter)=0]"
			[Register ("getConversationId", "()J", "GetGetConversationIdHandler")]
			get {
				if (id_getConversationId == IntPtr.Zero)
					id_getConversationId = JNIEnv.GetMethodID (class_ref, "getConversationId", "()J");
				try {
					// Follows the same dispatch rule as ChannelId: virtual for a plain
					// Conversation, nonvirtual on ThresholdClass for a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getConversationId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConversationId", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate and method ID for getCsat, which returns an object rather than a
		/// primitive.
		/// </summary>
		static Delegate cb_getCsat;
		static IntPtr id_getCsat;
#pragma warning disable 0169
		static Delegate GetGetCsatHandler ()
		{
			if (cb_getCsat == null)
				cb_getCsat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCsat);
			return cb_getCsat;
		}

		/// <summary>
		/// The callback returns an IntPtr because Java expects an object reference back, not a
		/// managed object.
		/// </summary>
		static IntPtr n_GetCsat (IntPtr jnienv, IntPtr native__this)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a local reference to the Java peer of the
			// Csat returned by the managed override.
			return JNIEnv.ToLocalJniHandle (__this.Csat);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only property. A Csat is assigned through SetCsat, which returns a Conversation.
		/// </summary>
		public virtual global::Com.Sellelio.Consumer.Sdk.Beans.Csat Csat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='getCsat' and count(parameter)=0]"
			[Register ("getCsat", "()Lcom/sellelio/consumer/sdk/beans/Csat;", "GetGetCsatHandler")]
			get {
				if (id_getCsat == IntPtr.Zero)
					id_getCsat = JNIEnv.GetMethodID (class_ref, "getCsat", "()Lcom/sellelio/consumer/sdk/beans/Csat;");
				try {

					// The Java call returns a local reference. GetObject takes ownership of it
					// through TransferLocalRef and returns a managed Csat wrapper for the result.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (JNIEnv.CallObjectMethod (Handle, id_getCsat), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCsat", "()Lcom/sellelio/consumer/sdk/beans/Csat;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate and method ID for hasPendingCsat, a Java boolean method with signature
		/// ()Z.
		/// </summary>
		static Delegate cb_hasPendingCsat;
		static IntPtr id_hasPendingCsat;
#pragma warning disable 0169
		static Delegate GetHasPendingCsatHandler ()
		{
			if (cb_hasPendingCsat == null)
				cb_hasPendingCsat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPendingCsat);
			return cb_hasPendingCsat;
		}

		/// <summary>
		/// The Java boolean arrives here as a managed bool and goes back the same way, with no
		/// reference handling.
		/// </summary>
		static bool n_HasPendingCsat (IntPtr jnienv, IntPtr native__this)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasPendingCsat;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here. The flag changes through SetHasPendingCsat, which is a method rather
		/// than a setter.
		/// </summary>
		public virtual bool HasPendingCsat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='hasPendingCsat' and count(parameter)=0]"
			[Register ("hasPendingCsat", "()Z", "GetHasPendingCsatHandler")]
			get {
				if (id_hasPendingCsat == IntPtr.Zero)
					id_hasPendingCsat = JNIEnv.GetMethodID (class_ref, "hasPendingCsat", "()Z");
				try {
					// Uses the same virtual or nonvirtual choice as the other getters, with the
					// boolean call variants.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_hasPendingCsat);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasPendingCsat", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the getLogId callback. The setter has its own delegate and ID below,
		/// because Java sees getLogId and setLogId as two separate methods.
		/// </summary>
		static Delegate cb_getLogId;
#pragma warning disable 0169
		static Delegate GetGetLogIdHandler ()
		{
			if (cb_getLogId == null)
				cb_getLogId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLogId);
			return cb_getLogId;
		}

		/// <summary>
		/// Java's getLogId on a managed subclass reaches the managed LogId getter through this
		/// callback.
		/// </summary>
		static long n_GetLogId (IntPtr jnienv, IntPtr native__this)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LogId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback delegate plus the method IDs for both halves of LogId.
		/// </summary>
		static Delegate cb_setLogId_J;
		static IntPtr id_getLogId;
		static IntPtr id_setLogId_J;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the LogId setter. Its delegate type is an Action
		/// because setLogId returns void.
		/// </summary>
		static Delegate GetSetLogId_JHandler ()
		{
			if (cb_setLogId_J == null)
				cb_setLogId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetLogId_J);
			return cb_setLogId_J;
		}

		/// <summary>
		/// Called by Java's setLogId on a managed subclass. The long arrives by value and is passed
		/// to the managed setter.
		/// </summary>
		static void n_SetLogId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by Java's getLogId and setLogId. Both accessors cache their own IDs and follow
		/// the same dispatch rule.
		/// </summary>
		public virtual unsafe long LogId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='getLogId' and count(parameter)=0]"
			[Register ("getLogId", "()J", "GetGetLogIdHandler")]
			get {
				if (id_getLogId == IntPtr.Zero)
					id_getLogId = JNIEnv.GetMethodID (class_ref, "getLogId", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getLogId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLogId", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='setLogId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setLogId", "(J)V", "GetSetLogId_JHandler")]
			set {
				// The setter ID is cached separately from the getter ID, so either accessor can
				// run first.
				if (id_setLogId_J == IntPtr.Zero)
					id_setLogId_J = JNIEnv.GetMethodID (class_ref, "setLogId", "(J)V");
				try {
					// One JValue holds value, the long argument for setLogId.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// A subclass again goes nonvirtually to ThresholdClass, so assigning LogId
					// from managed code does not loop back into a managed override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLogId_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLogId", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate and method ID for getMessages, whose result is a java.util.List.
		/// </summary>
		static Delegate cb_getMessages;
		static IntPtr id_getMessages;
#pragma warning disable 0169
		static Delegate GetGetMessagesHandler ()
		{
			if (cb_getMessages == null)
				cb_getMessages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessages);
			return cb_getMessages;
		}

		/// <summary>
		/// Java expects a java.util.List reference back, so the managed list is converted instead
		/// of being returned as is.
		/// </summary>
		static IntPtr n_GetMessages (IntPtr jnienv, IntPtr native__this)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed IList of Message into a local JNI reference to a
			// java.util.List for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Message>.ToLocalJniHandle (__this.Messages);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only property. A new message list is set through SetMessages.
		/// </summary>
		public virtual global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Message> Messages {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='getMessages' and count(parameter)=0]"
			[Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler")]
			get {
				if (id_getMessages == IntPtr.Zero)
					id_getMessages = JNIEnv.GetMethodID (class_ref, "getMessages", "()Ljava/util/List;");
				try {

					// The returned java.util.List is wrapped as a managed IList of Message.
					// TransferLocalRef hands the local reference to that wrapper.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Message>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getMessages), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Message>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessages", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the getParticipants callback. The setter's delegate and both method IDs
		/// follow.
		/// </summary>
		static Delegate cb_getParticipants;
#pragma warning disable 0169
		static Delegate GetGetParticipantsHandler ()
		{
			if (cb_getParticipants == null)
				cb_getParticipants = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParticipants);
			return cb_getParticipants;
		}

		static IntPtr n_GetParticipants (IntPtr jnienv, IntPtr native__this)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list from the Participants override into a local java.util.List
			// reference for Java.
			return global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Participant>.ToLocalJniHandle (__this.Participants);
		}
#pragma warning restore 0169

		static Delegate cb_setParticipants_Ljava_util_List_;
		static IntPtr id_getParticipants;
		static IntPtr id_setParticipants_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetParticipants_Ljava_util_List_Handler ()
		{
			if (cb_setParticipants_Ljava_util_List_ == null)
				cb_setParticipants_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParticipants_Ljava_util_List_);
			return cb_setParticipants_Ljava_util_List_;
		}

		/// <summary>
		/// Runs when Java calls setParticipants on a managed subclass. native_p0 is the Java list
		/// argument.
		/// </summary>
		static void n_SetParticipants_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The list reference belongs to the Java caller, so it is wrapped with DoNotTransfer
			// and not released here.
			global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Participant> p0 = global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Participant>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Participants = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read and write property backed by Java's getParticipants and setParticipants. Only the
		/// setter creates a reference it must free.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Participant> Participants {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='getParticipants' and count(parameter)=0]"
			[Register ("getParticipants", "()Ljava/util/List;", "GetGetParticipantsHandler")]
			get {
				if (id_getParticipants == IntPtr.Zero)
					id_getParticipants = JNIEnv.GetMethodID (class_ref, "getParticipants", "()Ljava/util/List;");
				try {

					// Same list wrapping as Messages: TransferLocalRef hands the returned
					// reference to the managed wrapper.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Participant>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getParticipants), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Participant>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParticipants", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='setParticipants' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.sellelio.consumer.sdk.beans.Participant&gt;']]"
			[Register ("setParticipants", "(Ljava/util/List;)V", "GetSetParticipants_Ljava_util_List_Handler")]
			set {
				if (id_setParticipants_Ljava_util_List_ == IntPtr.Zero)
					id_setParticipants_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setParticipants", "(Ljava/util/List;)V");
				// Converted before the try block, so the finally block can always delete the local
				// reference this creates, even when the Java call throws.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Participant>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue carries the converted list handle, not the managed value.
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setParticipants_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setParticipants", "(Ljava/util/List;)V"), __args);
				} finally {
					// Frees the local reference from ToLocalJniHandle. Without this, each
					// assignment would leave one more reference open in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java call has returned, so the collector
					// cannot reclaim it mid-call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate for the isRequireDebugLog callback. The Java getter uses the is prefix because
		/// the value is a boolean.
		/// </summary>
		static Delegate cb_isRequireDebugLog;
#pragma warning disable 0169
		static Delegate GetIsRequireDebugLogHandler ()
		{
			if (cb_isRequireDebugLog == null)
				cb_isRequireDebugLog = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRequireDebugLog);
			return cb_isRequireDebugLog;
		}

		static bool n_IsRequireDebugLog (IntPtr jnienv, IntPtr native__this)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequireDebugLog;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback delegate plus the method IDs for both halves of RequireDebugLog.
		/// </summary>
		static Delegate cb_setRequireDebugLog_Z;
		static IntPtr id_isRequireDebugLog;
		static IntPtr id_setRequireDebugLog_Z;
#pragma warning disable 0169
		static Delegate GetSetRequireDebugLog_ZHandler ()
		{
			if (cb_setRequireDebugLog_Z == null)
				cb_setRequireDebugLog_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRequireDebugLog_Z);
			return cb_setRequireDebugLog_Z;
		}

		/// <summary>
		/// Java's setRequireDebugLog on a managed subclass passes its boolean to the managed setter
		/// through here.
		/// </summary>
		static void n_SetRequireDebugLog_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequireDebugLog = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by Java's isRequireDebugLog and setRequireDebugLog, with signatures ()Z and (Z)V.
		/// </summary>
		public virtual unsafe bool RequireDebugLog {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='isRequireDebugLog' and count(parameter)=0]"
			[Register ("isRequireDebugLog", "()Z", "GetIsRequireDebugLogHandler")]
			get {
				if (id_isRequireDebugLog == IntPtr.Zero)
					id_isRequireDebugLog = JNIEnv.GetMethodID (class_ref, "isRequireDebugLog", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isRequireDebugLog);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRequireDebugLog", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='setRequireDebugLog' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setRequireDebugLog", "(Z)V", "GetSetRequireDebugLog_ZHandler")]
			set {
				if (id_setRequireDebugLog_Z == IntPtr.Zero)
					id_setRequireDebugLog_Z = JNIEnv.GetMethodID (class_ref, "setRequireDebugLog", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue is built from a bool to match the (Z)V signature.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRequireDebugLog_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequireDebugLog", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// setChannelId returns a Conversation, unlike setLogId, so its callback is a Func
		/// returning an IntPtr rather than an Action.
		/// </summary>
		static Delegate cb_setChannelId_J;
		static IntPtr id_setChannelId_J;
#pragma warning disable 0169
		static Delegate GetSetChannelId_JHandler ()
		{
			if (cb_setChannelId_J == null)
				cb_setChannelId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetChannelId_J);
			return cb_setChannelId_J;
		}

		/// <summary>
		/// Java gets back a local reference to whatever Conversation the managed SetChannelId
		/// returns.
		/// </summary>
		static IntPtr n_SetChannelId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetChannelId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='setChannelId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setChannelId", "(J)Lcom/sellelio/consumer/sdk/beans/Conversation;", "GetSetChannelId_JHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Conversation SetChannelId (long p0)
		{
			// The cached ID is for the signature that takes a long and returns a Conversation. A
			// void setChannelId would need a different signature.
			if (id_setChannelId_J == IntPtr.Zero)
				id_setChannelId_J = JNIEnv.GetMethodID (class_ref, "setChannelId", "(J)Lcom/sellelio/consumer/sdk/beans/Conversation;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Whatever Conversation the Java method returns is wrapped with TransferLocalRef,
				// so the managed result owns that reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallObjectMethod (Handle, id_setChannelId_J, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannelId", "(J)Lcom/sellelio/consumer/sdk/beans/Conversation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate and method ID for setConversationId, which also takes a long and
		/// returns a Conversation.
		/// </summary>
		static Delegate cb_setConversationId_J;
		static IntPtr id_setConversationId_J;
#pragma warning disable 0169
		static Delegate GetSetConversationId_JHandler ()
		{
			if (cb_setConversationId_J == null)
				cb_setConversationId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetConversationId_J);
			return cb_setConversationId_J;
		}

		static IntPtr n_SetConversationId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed SetConversationId result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetConversationId (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='setConversationId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/Conversation;", "GetSetConversationId_JHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Conversation SetConversationId (long p0)
		{
			if (id_setConversationId_J == IntPtr.Zero)
				id_setConversationId_J = JNIEnv.GetMethodID (class_ref, "setConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/Conversation;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Uses the same dispatch and wrapping as SetChannelId.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallObjectMethod (Handle, id_setConversationId_J, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/Conversation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate and method ID for setCsat, which takes a Csat and returns a
		/// Conversation.
		/// </summary>
		static Delegate cb_setCsat_Lcom_sellelio_consumer_sdk_beans_Csat_;
		static IntPtr id_setCsat_Lcom_sellelio_consumer_sdk_beans_Csat_;
#pragma warning disable 0169
		static Delegate GetSetCsat_Lcom_sellelio_consumer_sdk_beans_Csat_Handler ()
		{
			if (cb_setCsat_Lcom_sellelio_consumer_sdk_beans_Csat_ == null)
				cb_setCsat_Lcom_sellelio_consumer_sdk_beans_Csat_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCsat_Lcom_sellelio_consumer_sdk_beans_Csat_);
			return cb_setCsat_Lcom_sellelio_consumer_sdk_beans_Csat_;
		}

		static IntPtr n_SetCsat_Lcom_sellelio_consumer_sdk_beans_Csat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Csat argument is wrapped with DoNotTransfer because the Java caller still owns
			// native_p0.
			global::Com.Sellelio.Consumer.Sdk.Beans.Csat p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Csat> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result is converted into a local reference before being returned to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCsat (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='setCsat' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.beans.Csat']]"
		[Register ("setCsat", "(Lcom/sellelio/consumer/sdk/beans/Csat;)Lcom/sellelio/consumer/sdk/beans/Conversation;", "GetSetCsat_Lcom_sellelio_consumer_sdk_beans_Csat_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Conversation SetCsat (global::Com.Sellelio.Consumer.Sdk.Beans.Csat p0)
		{
			// The cached ID matches the exact Csat-to-Conversation signature. Changing either type
			// in Java would require changing this string.
			if (id_setCsat_Lcom_sellelio_consumer_sdk_beans_Csat_ == IntPtr.Zero)
				id_setCsat_Lcom_sellelio_consumer_sdk_beans_Csat_ = JNIEnv.GetMethodID (class_ref, "setCsat", "(Lcom/sellelio/consumer/sdk/beans/Csat;)Lcom/sellelio/consumer/sdk/beans/Conversation;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallObjectMethod (Handle, id_setCsat_Lcom_sellelio_consumer_sdk_beans_Csat_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCsat", "(Lcom/sellelio/consumer/sdk/beans/Csat;)Lcom/sellelio/consumer/sdk/beans/Conversation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the Java call has returned, since the JValue passed to
				// Java was built from it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Callback delegate and method ID for setHasPendingCsat, which takes a boolean and returns
		/// a Conversation.
		/// </summary>
		static Delegate cb_setHasPendingCsat_Z;
		static IntPtr id_setHasPendingCsat_Z;
#pragma warning disable 0169
		static Delegate GetSetHasPendingCsat_ZHandler ()
		{
			if (cb_setHasPendingCsat_Z == null)
				cb_setHasPendingCsat_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetHasPendingCsat_Z);
			return cb_setHasPendingCsat_Z;
		}

		static IntPtr n_SetHasPendingCsat_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed SetHasPendingCsat result goes back to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetHasPendingCsat (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='setHasPendingCsat' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setHasPendingCsat", "(Z)Lcom/sellelio/consumer/sdk/beans/Conversation;", "GetSetHasPendingCsat_ZHandler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Conversation SetHasPendingCsat (bool p0)
		{
			if (id_setHasPendingCsat_Z == IntPtr.Zero)
				id_setHasPendingCsat_Z = JNIEnv.GetMethodID (class_ref, "setHasPendingCsat", "(Z)Lcom/sellelio/consumer/sdk/beans/Conversation;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// The boolean argument needs no reference cleanup, so the finally block has
				// nothing to release.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallObjectMethod (Handle, id_setHasPendingCsat_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHasPendingCsat", "(Z)Lcom/sellelio/consumer/sdk/beans/Conversation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate and method ID for setMessages, which takes a java.util.List and
		/// returns a Conversation.
		/// </summary>
		static Delegate cb_setMessages_Ljava_util_List_;
		static IntPtr id_setMessages_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetMessages_Ljava_util_List_Handler ()
		{
			if (cb_setMessages_Ljava_util_List_ == null)
				cb_setMessages_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMessages_Ljava_util_List_);
			return cb_setMessages_Ljava_util_List_;
		}

		static IntPtr n_SetMessages_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Conversation __this = global::Java.Lang.Object.GetObject<Conversation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming list is owned by the Java caller, so it is wrapped with DoNotTransfer
			// before being passed to the managed SetMessages.
			global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Message> p0 = global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Message>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetMessages (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='Conversation']/method[@name='setMessages' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.sellelio.consumer.sdk.beans.Message&gt;']]"
		[Register ("setMessages", "(Ljava/util/List;)Lcom/sellelio/consumer/sdk/beans/Conversation;", "GetSetMessages_Ljava_util_List_Handler")]
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Conversation SetMessages (global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Message> p0)
		{
			if (id_setMessages_Ljava_util_List_ == IntPtr.Zero)
				id_setMessages_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setMessages", "(Ljava/util/List;)Lcom/sellelio/consumer/sdk/beans/Conversation;");
			// Converted before the try block, so the finally block releases the reference even
			// when the Java call throws.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Message>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// The returned Conversation is wrapped with TransferLocalRef, separately from the
				// argument reference freed below.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallObjectMethod (Handle, id_setMessages_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMessages", "(Ljava/util/List;)Lcom/sellelio/consumer/sdk/beans/Conversation;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument's local reference and then keeps p0 alive until the call is
				// finished, matching the Participants setter.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

	}
}
