/*
 * Wraps a Java response object so managed code can read two lists of ChannelResponseTime values,
 * one from getChannelResponseTime and one from getChannelResponseTimesFor7Days. Each property
 * getter resolves its Java method once, calls it through JNI and wraps the returned java.util.List
 * as a managed IList. The static n_ methods run the other way: when Java invokes a registered
 * getter on a managed subclass, they find the managed peer, read the property and hand back a new
 * local reference. The class handle, method IDs and callback delegates are static caches filled on
 * first use and shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans.Reqres {
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/reqres/ChannelsResponseTimeResponse", DoNotGenerateAcw=true)]
	public class ChannelsResponseTimeResponse : global::Java.Lang.Object {

		/// <summary>
		/// Filled in by JNIEnv.FindClass on the first read of class_ref and reused on later reads,
		/// so the class lookup is not repeated.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/reqres/ChannelsResponseTimeResponse", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this lets the getters tell an instance of exactly this
		/// class apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChannelsResponseTimeResponse); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected ChannelsResponseTimeResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ChannelsResponseTimeResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, for instance when the
			// runtime is building the wrapper for an object Java created, so no second Java object
			// is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java type, so the instance is created from
				// GetType() rather than from this class's constructor ID.
				if (GetType () != typeof (ChannelsResponseTimeResponse)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor method ID is looked up once and kept in the static field for
				// later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getChannelResponseTime;
		/// <summary>
		/// Returns the delegate named in the getter's Register attribute, creating it through
		/// JNINativeWrapper on the first call and caching it afterwards.
		/// </summary>
		static Delegate GetGetChannelResponseTimeHandler ()
		{
			if (cb_getChannelResponseTime == null)
				cb_getChannelResponseTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChannelResponseTime);
			return cb_getChannelResponseTime;
		}

		static IntPtr n_GetChannelResponseTime (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this-reference belongs to the Java caller; the
			// property read may reach a managed override, and its list goes back to Java as a
			// fresh local reference.
			global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.ChannelsResponseTimeResponse __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.ChannelsResponseTimeResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime>.ToLocalJniHandle (__this.ChannelResponseTime);
		}

		static IntPtr id_getChannelResponseTime;
		public virtual global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime> ChannelResponseTime {
			[global::Android.Runtime.Register ("getChannelResponseTime", "()Ljava/util/List;", "GetGetChannelResponseTimeHandler")]
			get {
				if (id_getChannelResponseTime == IntPtr.Zero)
					id_getChannelResponseTime = JNIEnv.GetMethodID (class_ref, "getChannelResponseTime", "()Ljava/util/List;");
				try {

					// For an exact instance a normal virtual call is enough; for a managed
					// subclass the call is made non-virtually on ThresholdClass, so it reaches the
					// Java implementation instead of dispatching back into the subclass's
					// override. TransferLocalRef lets the list wrapper take over the local
					// reference the call returns.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getChannelResponseTime), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelResponseTime", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getChannelResponseTimesFor7Days;
		static Delegate GetGetChannelResponseTimesFor7DaysHandler ()
		{
			if (cb_getChannelResponseTimesFor7Days == null)
				cb_getChannelResponseTimesFor7Days = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChannelResponseTimesFor7Days);
			return cb_getChannelResponseTimesFor7Days;
		}

		static IntPtr n_GetChannelResponseTimesFor7Days (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.ChannelsResponseTimeResponse __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Reqres.ChannelsResponseTimeResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime>.ToLocalJniHandle (__this.ChannelResponseTimesFor7Days);
		}

		static IntPtr id_getChannelResponseTimesFor7Days;
		public virtual global::System.Collections.Generic.IList<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime> ChannelResponseTimesFor7Days {
			[global::Android.Runtime.Register ("getChannelResponseTimesFor7Days", "()Ljava/util/List;", "GetGetChannelResponseTimesFor7DaysHandler")]
			get {
				if (id_getChannelResponseTimesFor7Days == IntPtr.Zero)
					id_getChannelResponseTimesFor7Days = JNIEnv.GetMethodID (class_ref, "getChannelResponseTimesFor7Days", "()Ljava/util/List;");
				try {

					// Same dispatch as ChannelResponseTime; the non-virtual branch looks up its
					// method ID on every call instead of using the cached one.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getChannelResponseTimesFor7Days), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelResponseTimesFor7Days", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
