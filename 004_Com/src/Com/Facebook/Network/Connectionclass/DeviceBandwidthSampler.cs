/*
 * Exposes the Java DeviceBandwidthSampler to .NET. Instance fetches an object from Java's static
 * getInstance, and IsSampling, StartSampling and StopSampling forward to the matching Java
 * methods. Each of those three also has a static n_ entry and a cached delegate. Java can
 * therefore reach an override in a managed subclass through the Get...Handler names in the
 * Register attributes.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using Java.Lang;

// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='DeviceBandwidthSampler']"
namespace Com.Facebook.Network.Connectionclass {
	[global::Android.Runtime.Register ("com/facebook/network/connectionclass/DeviceBandwidthSampler", DoNotGenerateAcw=true)]
	public partial class DeviceBandwidthSampler : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI lookup table for this class, used by the static and instance calls alike.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/network/connectionclass/DeviceBandwidthSampler", typeof (DeviceBandwidthSampler));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so only subclasses or the runtime's activation path wrap an existing Java
		/// object.
		/// </summary>
		protected DeviceBandwidthSampler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static unsafe global::Com.Facebook.Network.Connectionclass.DeviceBandwidthSampler Instance {
			[Register ("getInstance", "()Lcom/facebook/network/connectionclass/DeviceBandwidthSampler;", "GetGetInstanceHandler")]
			get {
				try {
					// Uses a static call, because no instance exists yet. If Java returns null,
					// the result is null.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/facebook/network/connectionclass/DeviceBandwidthSampler;", null);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.DeviceBandwidthSampler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to isSampling, created the first time the handler is
		/// requested.
		/// </summary>
		static Delegate cb_isSampling;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the name in IsSampling's Register attribute.
		/// </summary>
		static Delegate GetIsSamplingHandler ()
		{
			if (cb_isSampling == null)
				cb_isSampling = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSampling);
			return cb_isSampling;
		}

		static bool n_IsSampling (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object that Java is calling. The Java caller
			// keeps ownership of that reference.
			global::Com.Facebook.Network.Connectionclass.DeviceBandwidthSampler __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.DeviceBandwidthSampler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSampling;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsSampling {
			[Register ("isSampling", "()Z", "GetIsSamplingHandler")]
			get {
				try {
					// The "()Z" signature returns a JNI boolean, which becomes a C# bool with no
					// further handling.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSampling.()Z", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static Delegate cb_startSampling;
#pragma warning disable 0169
		static Delegate GetStartSamplingHandler ()
		{
			if (cb_startSampling == null)
				cb_startSampling = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartSampling);
			return cb_startSampling;
		}

		/// <summary>
		/// Java-to-managed entry for startSampling. It forwards to the virtual method, so a
		/// subclass override runs.
		/// </summary>
		static void n_StartSampling (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Network.Connectionclass.DeviceBandwidthSampler __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.DeviceBandwidthSampler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartSampling ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='DeviceBandwidthSampler']/method[@name='startSampling' and count(parameter)=0]"
		[Register ("startSampling", "()V", "GetStartSamplingHandler")]
		public virtual unsafe void StartSampling ()
		{
			// No arguments are passed. Whether a sampling run is already in progress is decided on
			// the Java side.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startSampling.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_stopSampling;
#pragma warning disable 0169
		static Delegate GetStopSamplingHandler ()
		{
			if (cb_stopSampling == null)
				cb_stopSampling = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopSampling);
			return cb_stopSampling;
		}

		static void n_StopSampling (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Network.Connectionclass.DeviceBandwidthSampler __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.DeviceBandwidthSampler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopSampling ();
		}
#pragma warning restore 0169

		[Register ("stopSampling", "()V", "GetStopSamplingHandler")]
		public virtual unsafe void StopSampling ()
		{
			// Forwards to Java stopSampling. Virtual dispatch means a Java or managed override
			// runs when one exists.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopSampling.()V", this, null);
			} finally {
			}
		}
	}
}
