/*
 * Wraps a Java response holding an integer status code and a User, both read-only from managed
 * code. The only public constructor passes both values to the Java constructor. Afterwards
 * StatusCode and User read them back through getStatusCode and getUser over JNI, with the method
 * IDs cached on first use. The n_ handlers let Java call a managed subclass's overrides of those
 * getters.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans.Reqres {
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/reqres/RestoreUserResponse", DoNotGenerateAcw=true)]
	public class RestoreUserResponse : global::Java.Lang.Object {

		/// <summary>
		/// Cache for the Java class reference, filled by FindClass when class_ref is first read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/reqres/RestoreUserResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RestoreUserResponse); }
		}

		/// <summary>
		/// Attaches to an existing Java object when the runtime needs a managed wrapper for it.
		/// </summary>
		protected RestoreUserResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_ILcom_sellelio_consumer_sdk_beans_User_;
		[global::Android.Runtime.Register (".ctor", "(ILcom/sellelio/consumer/sdk/beans/User;)V", "")]
		public unsafe RestoreUserResponse (int p0, global::Com.Sellelio.Consumer.Sdk.Beans.User p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer is already bound, so the Java constructor must not run again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Both arguments are packed before the branch because each path passes the same
				// array: slot 0 holds the int and slot 1 the User's handle.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// When called from a subclass, the Java object is built from the subclass's own
				// Java type with the same signature and arguments.
				if (GetType () != typeof (RestoreUserResponse)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(ILcom/sellelio/consumer/sdk/beans/User;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(ILcom/sellelio/consumer/sdk/beans/User;)V", __args);
					return;
				}

				if (id_ctor_ILcom_sellelio_consumer_sdk_beans_User_ == IntPtr.Zero)
					id_ctor_ILcom_sellelio_consumer_sdk_beans_User_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILcom/sellelio/consumer/sdk/beans/User;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_ILcom_sellelio_consumer_sdk_beans_User_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILcom_sellelio_consumer_sdk_beans_User_, __args);
			} finally {
				// Keeps p1 alive so its handle stays valid until the Java constructor has used it.
				GC.KeepAlive (p1);
			}
		}

		static Delegate cb_getStatusCode;
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusCode);
			return cb_getStatusCode;
		}

		/// <summary>
		/// An int crosses JNI unchanged, so no handle conversion is needed on return.
		/// </summary>
		static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.RestoreUserResponse __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.RestoreUserResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusCode;
		}

		static IntPtr id_getStatusCode;
		public virtual int StatusCode {
			[global::Android.Runtime.Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				if (id_getStatusCode == IntPtr.Zero)
					id_getStatusCode = JNIEnv.GetMethodID (class_ref, "getStatusCode", "()I");
				try {

					// A virtual call is used for an exact instance; subclasses call non-virtually
					// on ThresholdClass so the Java getter runs rather than a managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getStatusCode);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusCode", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getUser;
		static Delegate GetGetUserHandler ()
		{
			if (cb_getUser == null)
				cb_getUser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUser);
			return cb_getUser;
		}

		static IntPtr n_GetUser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.RestoreUserResponse __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.RestoreUserResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed User is handed back to the Java caller as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.User);
		}

		static IntPtr id_getUser;
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.User User {
			[global::Android.Runtime.Register ("getUser", "()Lcom/sellelio/consumer/sdk/beans/User;", "GetGetUserHandler")]
			get {
				if (id_getUser == IntPtr.Zero)
					id_getUser = JNIEnv.GetMethodID (class_ref, "getUser", "()Lcom/sellelio/consumer/sdk/beans/User;");
				try {

					// GetObject takes over the returned local reference and gives back the managed
					// User wrapper.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.User> (JNIEnv.CallObjectMethod (Handle, id_getUser), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.User> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUser", "()Lcom/sellelio/consumer/sdk/beans/User;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
