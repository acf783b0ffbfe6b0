/*
 * Wraps a Java response object holding a list of Conversation values and exposes it as a
 * read-write Conversations property. The getter and the setter each resolve their Java method ID
 * once, then call getConversations or setConversations through JNI, converting between
 * java.util.List handles and managed IList instances. The n_ handlers serve the reverse direction,
 * letting Java call a managed subclass's override of either accessor. The class handle, method IDs
 * and delegates are static caches shared by all instances.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans.Reqres {
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/reqres/ConversationsResponse", DoNotGenerateAcw=true)]
	public class ConversationsResponse : global::Java.Lang.Object {

		/// <summary>
		/// Class reference cache, filled by JNIEnv.FindClass on the first use of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/reqres/ConversationsResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConversationsResponse); }
		}

		protected ConversationsResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConversationsResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java peer is already attached, so the runtime's wrapping
			// path does not create a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses are instantiated from their own Java type via GetType(); only an
				// exact ConversationsResponse uses the cached <init> ID.
				if (GetType () != typeof (ConversationsResponse)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getConversations;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate that the getter's Register attribute names for
		/// Java-to-managed calls.
		/// </summary>
		static Delegate GetGetConversationsHandler ()
		{
			if (cb_getConversations == null)
				cb_getConversations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversations);
			return cb_getConversations;
		}

		static IntPtr n_GetConversations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.ConversationsResponse __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.ConversationsResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation>.ToLocalJniHandle (__this.Conversations);
		}
#pragma warning restore 0169

		static Delegate cb_setConversations_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetConversations_Ljava_util_List_Handler ()
		{
			if (cb_setConversations_Ljava_util_List_ == null)
				cb_setConversations_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConversations_Ljava_util_List_);
			return cb_setConversations_Ljava_util_List_;
		}

		/// <summary>
		/// Runs when Java calls setConversations on a managed subclass. The incoming list reference
		/// belongs to the caller, so it is wrapped with DoNotTransfer and then assigned through the
		/// property, which may be overridden.
		/// </summary>
		static void n_SetConversations_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.ConversationsResponse __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.ConversationsResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> p0 = JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Conversations = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getConversations;
		static IntPtr id_setConversations_Ljava_util_List_;
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation> Conversations {
			[global::Android.Runtime.Register ("getConversations", "()Ljava/util/List;", "GetGetConversationsHandler")]
			get {
				if (id_getConversations == IntPtr.Zero)
					id_getConversations = JNIEnv.GetMethodID (class_ref, "getConversations", "()Ljava/util/List;");
				try {

					// A virtual call is used for an exact instance; for a subclass, a non-virtual
					// call on ThresholdClass reaches the Java getter itself rather than
					// dispatching back into a managed override.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getConversations), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConversations", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setConversations", "(Ljava/util/List;)V", "GetSetConversations_Ljava_util_List_Handler")]
			set {
				if (id_setConversations_Ljava_util_List_ == IntPtr.Zero)
					id_setConversations_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setConversations", "(Ljava/util/List;)V");
				// Converts the managed list into a local JNI reference, which the finally block
				// must release.
				IntPtr native_value = JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.Conversation>.ToLocalJniHandle (value);
				try {
					// One stack-allocated JValue slot holds the single list argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setConversations_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConversations", "(Ljava/util/List;)V"), __args);
				} finally {
					// Releases the local reference made above whether or not the call threw, so
					// repeated sets do not pile up entries in the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has finished with it.
					GC.KeepAlive (value);
				}
			}
		}
	}
}
