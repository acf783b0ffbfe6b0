/*
 * Connects the Java ConnectionClassManager and its listener interface to .NET, with calls going
 * both ways. Calls from C#, such as the properties, AddBandwidth, Register, Remove and Reset, pack
 * their arguments as JNI values. They then invoke the Java method by name plus signature through
 * _members and wrap any object that comes back. Calls from Java into a managed subclass arrive at
 * the static n_ methods. Each of their delegates is created once by a Get...Handler method and
 * cached in a cb_ field. Listeners cross the boundary through an Invoker, which wraps a Java
 * listener, or an Implementor, which raises a .NET handler.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using Java.Lang;

// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionClassManager']"
namespace Com.Facebook.Network.Connectionclass {
	[global::Android.Runtime.Register ("com/facebook/network/connectionclass/ConnectionClassManager", DoNotGenerateAcw=true)]
	public partial class ConnectionClassManager : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI lookup table for this class. Every instance call and static call below
		/// resolves its Java method through it by a "name.signature" key.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/network/connectionclass/ConnectionClassManager", typeof (ConnectionClassManager));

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
		/// Used when Java hands over an existing object. It is protected, so only subclasses or the
		/// runtime's activation path build a wrapper this way.
		/// </summary>
		protected ConnectionClassManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached once per process. It stays null until Java first asks for the handler named in
		/// the Register attribute of CurrentBandwidthQuality.
		/// </summary>
		static Delegate cb_getCurrentBandwidthQuality;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name given in the property's Register attribute when it
		/// binds the Java method to managed code. Caching the delegate keeps it alive for the life
		/// of that binding.
		/// </summary>
		static Delegate GetGetCurrentBandwidthQualityHandler ()
		{
			if (cb_getCurrentBandwidthQuality == null)
				cb_getCurrentBandwidthQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentBandwidthQuality);
			return cb_getCurrentBandwidthQuality;
		}

		/// <summary>
		/// Entry point for Java calling getCurrentBandwidthQuality on a managed subclass.
		/// DoNotTransfer is used because the caller still owns the this reference.
		/// </summary>
		static IntPtr n_GetCurrentBandwidthQuality (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Network.Connectionclass.ConnectionClassManager __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle returns a fresh local reference, which Java takes as the
				// method's return value. A null quality gives a zero handle.
				return JNIEnv.ToLocalJniHandle (__this.CurrentBandwidthQuality);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual, so a subclass can override it. Java calls then reach the override through
		/// n_GetCurrentBandwidthQuality.
		/// </summary>
		public virtual unsafe global::Com.Facebook.Network.Connectionclass.ConnectionQuality CurrentBandwidthQuality {
			[Register ("getCurrentBandwidthQuality", "()Lcom/facebook/network/connectionclass/ConnectionQuality;", "GetGetCurrentBandwidthQualityHandler")]
			get {
				try {
					// InvokeVirtualObjectMethod dispatches on the Java object's own class. As a
					// result, a Java subclass's override runs, not just this class's method.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCurrentBandwidthQuality.()Lcom/facebook/network/connectionclass/ConnectionQuality;", this, null);
					// TransferLocalRef lets the wrapper take over the local reference that the
					// call returned, so it is not leaked. A null Java result yields null.
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getDownloadKBitsPerSecond, created on the first
		/// request only.
		/// </summary>
		static Delegate cb_getDownloadKBitsPerSecond;
#pragma warning disable 0169
		static Delegate GetGetDownloadKBitsPerSecondHandler ()
		{
			if (cb_getDownloadKBitsPerSecond == null)
				cb_getDownloadKBitsPerSecond = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetDownloadKBitsPerSecond);
			return cb_getDownloadKBitsPerSecond;
		}

		/// <summary>
		/// Returns the managed value directly to Java. A double maps to a JNI double with no
		/// reference handling.
		/// </summary>
		static double n_GetDownloadKBitsPerSecond (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Network.Connectionclass.ConnectionClassManager __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DownloadKBitsPerSecond;
		}
#pragma warning restore 0169

		public virtual unsafe double DownloadKBitsPerSecond {
			[Register ("getDownloadKBitsPerSecond", "()D", "GetGetDownloadKBitsPerSecondHandler")]
			get {
				try {
					// The "()D" signature makes Java return a primitive double. The value is
					// passed through unchanged, with no conversion of units.
					double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getDownloadKBitsPerSecond.()D", this, null);
					return __ret;
				} finally {
				}
			}
		}

		/// <summary>
		/// Static, so it goes through StaticMethods with no instance. Whatever getInstance returns
		/// on the Java side is wrapped here, and null is returned if Java returns null.
		/// </summary>
		public static unsafe global::Com.Facebook.Network.Connectionclass.ConnectionClassManager Instance {
			[Register ("getInstance", "()Lcom/facebook/network/connectionclass/ConnectionClassManager;", "GetGetInstanceHandler")]
			get {
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/facebook/network/connectionclass/ConnectionClassManager;", null);
					return global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to addBandwidth(long, long), the "(JJ)V" signature.
		/// </summary>
		static Delegate cb_addBandwidth_JJ;
#pragma warning disable 0169
		static Delegate GetAddBandwidth_JJHandler ()
		{
			if (cb_addBandwidth_JJ == null)
				cb_addBandwidth_JJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, long>) n_AddBandwidth_JJ);
			return cb_addBandwidth_JJ;
		}

		/// <summary>
		/// Java long values arrive as C# long, 64 bits on both sides, so bytes and timeInMs pass
		/// through without truncation.
		/// </summary>
		static void n_AddBandwidth_JJ (IntPtr jnienv, IntPtr native__this, long bytes, long timeInMs)
		{
			global::Com.Facebook.Network.Connectionclass.ConnectionClassManager __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddBandwidth (bytes, timeInMs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionClassManager']/method[@name='addBandwidth' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("addBandwidth", "(JJ)V", "GetAddBandwidth_JJHandler")]
		public virtual unsafe void AddBandwidth (long bytes, long timeInMs)
		{
			// Two arguments are placed in a stack buffer, which is valid only for this call. Their
			// order must follow the "(JJ)V" signature: bytes first, then timeInMs. Swapping them
			// would compile and run but would feed the wrong values to Java.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2]; 
				__args [0] = new global::Java.Interop.JniArgumentValue (bytes);
				__args [1] = new global::Java.Interop.JniArgumentValue (timeInMs);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addBandwidth.(JJ)V", this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Cached delegate for Java calls to register with a listener. The long name encodes the
		/// Java parameter type.
		/// </summary>
		static Delegate cb_register_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_;
#pragma warning disable 0169
		static Delegate GetRegister_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_Handler ()
		{
			if (cb_register_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_ == null)
				cb_register_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Register_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_);
			return cb_register_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_;
		}

		/// <summary>
		/// Wraps the incoming Java listener as IConnectionClassStateChangeListener, which may
		/// produce an Invoker. It then forwards the call and hands the returned quality back as a
		/// new local reference.
		/// </summary>
		static IntPtr n_Register_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Facebook.Network.Connectionclass.ConnectionClassManager __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.IConnectionClassStateChangeListener listener = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.IConnectionClassStateChangeListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Register (listener));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("register", "(Lcom/facebook/network/connectionclass/ConnectionClassManager$ConnectionClassStateChangeListener;)Lcom/facebook/network/connectionclass/ConnectionQuality;", "GetRegister_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_Handler")]
		public virtual unsafe global::Com.Facebook.Network.Connectionclass.ConnectionQuality Register (global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.IConnectionClassStateChangeListener listener)
		{
			// A null listener is sent as a zero handle, and Java receives null. Any other listener
			// must be a Java.Lang.Object, or the cast throws InvalidCastException.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1]; 
				__args [0] = new global::Java.Interop.JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("register.(Lcom/facebook/network/connectionclass/ConnectionClassManager$ConnectionClassStateChangeListener;)Lcom/facebook/network/connectionclass/ConnectionQuality;", this, __args);
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Only the raw handle was passed to Java. KeepAlive keeps the listener's wrapper,
				// and with it that handle, from being collected before the Java call returns.
				GC.KeepAlive (listener);
			}
		}
		static Delegate cb_remove_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_;
#pragma warning disable 0169
		static Delegate GetRemove_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_Handler ()
		{
			if (cb_remove_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_ == null)
				cb_remove_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Remove_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_);
			return cb_remove_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_;
		}

		/// <summary>
		/// Java-to-managed entry for remove. The listener reference stays owned by the Java caller.
		/// </summary>
		static void n_Remove_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Facebook.Network.Connectionclass.ConnectionClassManager __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.IConnectionClassStateChangeListener listener = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.IConnectionClassStateChangeListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.Remove (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionClassManager']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.facebook.network.connectionclass.ConnectionClassManager.ConnectionClassStateChangeListener']]"
		[Register ("remove", "(Lcom/facebook/network/connectionclass/ConnectionClassManager$ConnectionClassStateChangeListener;)V", "GetRemove_Lcom_facebook_network_connectionclass_ConnectionClassManager_ConnectionClassStateChangeListener_Handler")]
		public virtual unsafe void Remove (global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.IConnectionClassStateChangeListener listener)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1]; 
				// The handle is extracted and passed in the same way as in Register, so a listener
				// removed here is the same Java object that was registered, when the same wrapper
				// is used.
				__args [0] = new global::Java.Interop.JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("remove.(Lcom/facebook/network/connectionclass/ConnectionClassManager$ConnectionClassStateChangeListener;)V", this, __args);
			} finally {
				// Keeps the listener wrapper reachable until the JNI call has finished with its
				// handle.
				GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to reset.
		/// </summary>
		static Delegate cb_reset;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Network.Connectionclass.ConnectionClassManager __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}
#pragma warning restore 0169

		[Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			// Forwards to Java reset with no arguments. What gets reset is decided entirely on the
			// Java side.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("reset.()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// The Register attribute maps this class to the Java listener interface. The runtime can
		/// then use it to wrap a Java object that implements that interface but has no managed
		/// wrapper of its own.
		/// </summary>
		[Register ("com/facebook/network/connectionclass/ConnectionClassManager$ConnectionClassStateChangeListener", DoNotGenerateAcw=true)]
		internal class IConnectionClassStateChangeListenerInvoker : global::Java.Lang.Object, IConnectionClassStateChangeListener {

			/// <summary>
			/// A separate lookup table keyed to the Java interface type. Validate uses it to check
			/// incoming handles.
			/// </summary>
			internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/facebook/network/connectionclass/ConnectionClassManager$ConnectionClassStateChangeListener", typeof (IConnectionClassStateChangeListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the object's actual Java class from class_ref, which the constructor sets,
			/// rather than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A global reference to the wrapped object's concrete Java class. It is owned by this
			/// Invoker and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns a listener wrapper for the given handle, under the given ownership rule.
			/// </summary>
			public static IConnectionClassStateChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IConnectionClassStateChangeListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects any handle whose object does not implement the listener interface. The
				// message names both the actual Java class and the expected interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.facebook.network.connectionclass.ConnectionClassManager.ConnectionClassStateChangeListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the class reference once. Clearing it afterwards keeps a second Dispose
				// from deleting it again.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor, so an unsuitable handle throws before any
			/// wrapper state exists.
			/// </summary>
			public IConnectionClassStateChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only in the current JNI
				// frame. Promoting it to a global reference lets later calls from other frames use
				// it, and the local reference is then freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_;
#pragma warning disable 0169
			static Delegate GetOnBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_Handler ()
			{
				if (cb_onBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_ == null)
					cb_onBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_);
				return cb_onBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_;
			}

			/// <summary>
			/// Java-to-managed entry for onBandwidthStateChange. Both the listener and the quality
			/// argument remain owned by the Java caller.
			/// </summary>
			static void n_OnBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.IConnectionClassStateChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.IConnectionClassStateChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnBandwidthStateChange (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is looked up lazily on the first call and then reused, on this
			/// instance only.
			/// </summary>
			IntPtr id_onBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_;
			public unsafe void OnBandwidthStateChange (global::Com.Facebook.Network.Connectionclass.ConnectionQuality p0)
			{
				// The lookup is made against class_ref, the concrete class, so the ID refers to
				// that class's implementation of onBandwidthStateChange.
				if (id_onBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_ == IntPtr.Zero)
					id_onBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_ = JNIEnv.GetMethodID (class_ref, "onBandwidthStateChange", "(Lcom/facebook/network/connectionclass/ConnectionQuality;)V");
				JValue* __args = stackalloc JValue [1];
				// A null quality is passed as a zero handle, so Java receives null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// CallVoidMethod dispatches virtually on the Java listener. The implementation of
				// the concrete class therefore runs.
				JNIEnv.CallVoidMethod  (Handle, id_onBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_, __args);
			}

		}

		/// <summary>
		/// Carries the quality from one callback into a .NET event handler. P0 is the value Java
		/// passed, unchanged.
		/// </summary>
		public class ConnectionClassStateChangeEventArgs : global::System.EventArgs {
			private global::Com.Facebook.Network.Connectionclass.ConnectionQuality p0;

			public ConnectionClassStateChangeEventArgs (global::Com.Facebook.Network.Connectionclass.ConnectionQuality p0)
			{
				this.p0 = p0;
			}
			public global::Com.Facebook.Network.Connectionclass.ConnectionQuality P0 {
				get { return p0; }
			}

		}

		[global::Android.Runtime.Register ("mono/com/facebook/network/connectionclass/ConnectionClassManager_ConnectionClassStateChangeListenerImplementor")]
		internal sealed partial class IConnectionClassStateChangeListenerImplementor : global::Java.Lang.Object, IConnectionClassStateChangeListener {
			/// <summary>
			/// Passed as the sender argument of every event raised, so handlers see the object that
			/// created this listener.
			/// </summary>
			object sender;
			
			/// <summary>
			/// Public field that the owning code sets. While it is null, callbacks from Java are
			/// dropped silently.
			/// </summary>
			public global::System.EventHandler<global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.ConnectionClassStateChangeEventArgs> Handler;
			
			/// <summary>
			/// StartCreateInstance creates the Java peer class named in the Register attribute.
			/// FinishCreateInstance then completes it on the handle that the base constructor took
			/// over.
			/// </summary>
			public IConnectionClassStateChangeListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/facebook/network/connectionclass/ConnectionClassManager_ConnectionClassStateChangeListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			public void OnBandwidthStateChange (global::Com.Facebook.Network.Connectionclass.ConnectionQuality p0)
			{
				// The handler is copied into a local first. If Handler is cleared on another
				// thread between the null check and the call, this copy keeps the call from
				// failing on null.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Facebook.Network.Connectionclass.ConnectionClassManager.ConnectionClassStateChangeEventArgs (p0));
			}
			
			/// <summary>
			/// Returns true once Handler is null, meaning this listener has no subscribers left.
			/// </summary>
			internal static bool __IsEmpty (IConnectionClassStateChangeListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// // Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionClassManager.ConnectionClassStateChangeListener']"
		[Register ("com/facebook/network/connectionclass/ConnectionClassManager$ConnectionClassStateChangeListener", "", "Com.Facebook.Network.Connectionclass.ConnectionClassManager/IConnectionClassStateChangeListenerInvoker")]
		public partial interface IConnectionClassStateChangeListener : IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionClassManager.ConnectionClassStateChangeListener']/method[@name='onBandwidthStateChange' and count(parameter)=1 and parameter[1][@type='com.facebook.network.connectionclass.ConnectionQuality']]"
			[Register ("onBandwidthStateChange", "(Lcom/facebook/network/connectionclass/ConnectionQuality;)V", "GetOnBandwidthStateChange_Lcom_facebook_network_connectionclass_ConnectionQuality_Handler:Com.Facebook.Network.Connectionclass.ConnectionClassManager/IConnectionClassStateChangeListenerInvoker, JarBindingProject")]
			void OnBandwidthStateChange (global::Com.Facebook.Network.Connectionclass.ConnectionQuality p0);
		}
	}
}
