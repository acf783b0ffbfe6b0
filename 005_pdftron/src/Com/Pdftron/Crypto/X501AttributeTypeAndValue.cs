/*
 * Wraps the Java class com/pdftron/crypto/X501AttributeTypeAndValue. Managed code can read one
 * attribute's type as a long from getAttributeTypeOID and its text as a string from
 * getStringValue, and can call destroy and __GetHandle. Outbound calls go through the static
 * _members table, and the cb_ delegates with their n_ methods let Java reach managed overrides of
 * these virtual members. Instances come from the long constructor or from wrapping Java objects
 * the runtime already holds, as with the array that
 * X501DistinguishedName.GetAllAttributesAndValues returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pdftron.Crypto {

	/// <summary><para>A pair consisting of an attribute OID and its associated value, used for distinguished names, like “C=US”, where “C” forms the attribute identifier and “US” forms the attribute value. </para><para />.</summary>
	[global::Android.Runtime.Register ("com/pdftron/crypto/X501AttributeTypeAndValue", DoNotGenerateAcw=true)]
	public class X501AttributeTypeAndValue : global::Java.Lang.Object {

		/// <summary>
		/// JNI class reference for X501AttributeTypeAndValue, read from _members and hiding the
		/// base class's version.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// When GetType() is a managed subclass, Java methods are called non-virtually against
			// this class, so a base call from an override does not loop back into managed code.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running a Java constructor; transfer decides who
		/// owns the passed reference.
		/// </summary>
		protected X501AttributeTypeAndValue (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501AttributeTypeAndValue']/constructor[@name='X501AttributeTypeAndValue' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe X501AttributeTypeAndValue (long p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{if (Handle != global::System.IntPtr.Zero)
				return;

			// Reached only when no peer is bound yet. The Java object is created from the long in
			// two steps, with SetHandle between them, in the same order as ObjectIdentifier's
			// constructors.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		/// <summary>
		/// Lazily built delegate that lets Java call getAttributeTypeOID on a managed subclass.
		/// </summary>
		static Delegate? cb_getAttributeTypeOID;
#pragma warning disable 0169
		static Delegate GetGetAttributeTypeOIDHandler ()
		{
			if (cb_getAttributeTypeOID is null)
				cb_getAttributeTypeOID = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetAttributeTypeOID);
			return cb_getAttributeTypeOID;
		}

		static long n_GetAttributeTypeOID (nint jnienv, nint native__this)
		{
			// Reads the virtual property, so a managed override supplies the long that Java
			// receives.
			return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501AttributeTypeAndValue> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.AttributeTypeOID;
		}
#pragma warning restore 0169

		public virtual unsafe long AttributeTypeOID {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501AttributeTypeAndValue']/method[@name='getAttributeTypeOID' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAttributeTypeOID", "()J", "GetGetAttributeTypeOIDHandler")]
			get {
				// Returns the Java long as is; it is not turned into an ObjectIdentifier here.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getAttributeTypeOID.()J", this, null);
			}
		}

		static Delegate? cb_getStringValue;
#pragma warning disable 0169
		static Delegate GetGetStringValueHandler ()
		{
			if (cb_getStringValue is null)
				cb_getStringValue = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStringValue);
			return cb_getStringValue;
		}

		static nint n_GetStringValue (nint jnienv, nint native__this)
		{
			// NewString copies the managed string into a Java string and returns it to the JNI
			// caller as a local reference.
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501AttributeTypeAndValue> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.StringValue);
		}
#pragma warning restore 0169

		public virtual unsafe string StringValue {
			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501AttributeTypeAndValue']/method[@name='getStringValue' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStringValue", "()Ljava/lang/String;", "GetGetStringValueHandler")]
			get {
				// GetString copies the returned Java string into a managed string and releases the
				// local reference. A null Java string comes back as null despite the non-nullable
				// type.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getStringValue.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb___GetHandle;
#pragma warning disable 0169
		static Delegate Get__GetHandleHandler ()
		{
			if (cb___GetHandle is null)
				cb___GetHandle = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n___GetHandle);
			return cb___GetHandle;
		}

		static long n___GetHandle (nint jnienv, nint native__this)
		{
			// Resolves the wrapper without taking the caller's reference and dispatches to the
			// virtual __GetHandle.
			return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501AttributeTypeAndValue> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.__GetHandle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501AttributeTypeAndValue']/method[@name='__GetHandle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("__GetHandle", "()J", "Get__GetHandleHandler")]
		public virtual unsafe long __GetHandle ()
		{
			// Forwards to Java __GetHandle and returns the long unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("__GetHandle.()J", this, null);
		}

		static Delegate? cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy is null)
				cb_destroy = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		static void n_Destroy (nint jnienv, nint native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501AttributeTypeAndValue> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Destroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501AttributeTypeAndValue']/method[@name='destroy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// Only invokes Java destroy; this wrapper's Java reference is not released.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		}

		/// <summary>
		/// Member table keyed by the JNI class name, which must match the Register attribute on the
		/// class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/crypto/X501AttributeTypeAndValue", typeof (X501AttributeTypeAndValue));
	}
}
