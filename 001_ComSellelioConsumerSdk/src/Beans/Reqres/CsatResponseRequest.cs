/*
 * Wraps a Java request object that carries one CsatResponse and exposes it as a read-write
 * CsatResponse property. Reads and writes go through getCsatResponse and setCsatResponse over JNI,
 * with method IDs resolved once into static fields, and results are turned into managed
 * CsatResponse wrappers with Java.Lang.Object.GetObject. The n_ handlers let Java reach a managed
 * subclass's overrides of the accessors. The default constructor creates the Java object, or the
 * subclass's own Java type when called from a subclass.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans.Reqres {
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/reqres/CsatResponseRequest", DoNotGenerateAcw=true)]
	public class CsatResponseRequest : global::Java.Lang.Object {

		/// <summary>
		/// Cached class reference that JNIEnv.FindClass fills on the first use of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/reqres/CsatResponseRequest", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType() to choose between a virtual call and a
		/// non-virtual call on ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CsatResponseRequest); }
		}

		/// <summary>
		/// Wraps an existing Java object; the runtime uses it when a Java reference of this type
		/// reaches managed code.
		/// </summary>
		protected CsatResponseRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CsatResponseRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once when a peer is already bound, so only a bare managed construction
			// creates a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (CsatResponseRequest)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The <init>()V ID is resolved once and reused by later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getCsatResponse;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI-facing delegate for n_GetCsatResponse on the first request and caches
		/// it.
		/// </summary>
		static Delegate GetGetCsatResponseHandler ()
		{
			if (cb_getCsatResponse == null)
				cb_getCsatResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCsatResponse);
			return cb_getCsatResponse;
		}

		static IntPtr n_GetCsatResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.CsatResponseRequest __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.CsatResponseRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the object's Java handle as a new local reference, which is the form Java
			// expects back from a native method.
			return JNIEnv.ToLocalJniHandle (__this.CsatResponse);
		}
#pragma warning restore 0169

		static Delegate cb_setCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_;
#pragma warning disable 0169
		static Delegate GetSetCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_Handler ()
		{
			if (cb_setCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_ == null)
				cb_setCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_);
			return cb_setCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_;
		}

		static void n_SetCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.CsatResponseRequest __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.CsatResponseRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument's reference is owned by the Java caller, hence DoNotTransfer when
			// fetching its managed wrapper.
			global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CsatResponse = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCsatResponse;
		static IntPtr id_setCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_;
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse CsatResponse {
			[global::Android.Runtime.Register ("getCsatResponse", "()Lcom/sellelio/consumer/sdk/beans/CsatResponse;", "GetGetCsatResponseHandler")]
			get {
				if (id_getCsatResponse == IntPtr.Zero)
					id_getCsatResponse = JNIEnv.GetMethodID (class_ref, "getCsatResponse", "()Lcom/sellelio/consumer/sdk/beans/CsatResponse;");
				try {

					// For subclasses, a non-virtual call on ThresholdClass keeps the Java getter
					// from re-entering a managed override; TransferLocalRef hands the returned
					// local reference over to GetObject.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallObjectMethod (Handle, id_getCsatResponse), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCsatResponse", "()Lcom/sellelio/consumer/sdk/beans/CsatResponse;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setCsatResponse", "(Lcom/sellelio/consumer/sdk/beans/CsatResponse;)V", "GetSetCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_Handler")]
			set {
				if (id_setCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_ == IntPtr.Zero)
					id_setCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_ = JNIEnv.GetMethodID (class_ref, "setCsatResponse", "(Lcom/sellelio/consumer/sdk/beans/CsatResponse;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue takes value's existing handle, so unlike the list setter in
					// ConversationsResponse, no local reference is created and none has to be
					// deleted.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCsatResponse_Lcom_sellelio_consumer_sdk_beans_CsatResponse_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCsatResponse", "(Lcom/sellelio/consumer/sdk/beans/CsatResponse;)V"), __args);
				} finally {
					// Keeps value, and with it its Java handle, alive until the call returns.
					GC.KeepAlive (value);
				}
			}
		}
	}
}
