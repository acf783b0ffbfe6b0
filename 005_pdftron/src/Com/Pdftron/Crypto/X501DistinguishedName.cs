/*
 * Wraps the Java class com/pdftron/crypto/X501DistinguishedName. Managed code can fetch every
 * attribute as X501AttributeTypeAndValue wrappers, get all string values of one attribute by
 * passing an ObjectIdentifier, or test whether that attribute is present, and can call destroy and
 * __GetHandle. A typical path builds an ObjectIdentifier from an ObjectIdentifier.Predefined entry
 * and passes it to HasAttribute or GetStringValuesForAttribute, whose Java results are copied into
 * managed values. Outbound calls use the static _members table. The cb_ delegates and n_ methods
 * carry Java calls back to managed overrides, unwrapping the ObjectIdentifier argument on the way
 * in.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pdftron.Crypto {

	/// <summary><para>A class representing a X509 distinguished name.  A distinguished name consists of an arbitrary number of attribute type and value (X501AttributeTypeAndValue) pairs. </para><para />.</summary>
	[global::Android.Runtime.Register ("com/pdftron/crypto/X501DistinguishedName", DoNotGenerateAcw=true)]
	public class X501DistinguishedName : global::Java.Lang.Object {

		/// <summary>
		/// JNI class reference for X501DistinguishedName, taken from _members.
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
			// Used with ThresholdType to call Java non-virtually when the runtime type is a
			// managed subclass, so overrides calling their base reach Java.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; no Java constructor runs.
		/// </summary>
		protected X501DistinguishedName (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501DistinguishedName']/constructor[@name='X501DistinguishedName' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe X501DistinguishedName (long p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{if (Handle != global::System.IntPtr.Zero)
				return;

			// Runs only when no peer is bound yet. The Java object is created from the long, bound
			// through SetHandle, and then finished with the same signature and arguments.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		static Delegate? cb___GetHandle;
#pragma warning disable 0169
		static Delegate Get__GetHandleHandler ()
		{
			// Built on first request and reused; the wrapper delegate routes managed exceptions
			// back to Java.
			if (cb___GetHandle is null)
				cb___GetHandle = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n___GetHandle);
			return cb___GetHandle;
		}

		static long n___GetHandle (nint jnienv, nint native__this)
		{
			// Resolves the managed peer with DoNotTransfer, because the JNI caller keeps its
			// reference, then calls the virtual __GetHandle.
			return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501DistinguishedName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.__GetHandle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501DistinguishedName']/method[@name='__GetHandle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("__GetHandle", "()J", "Get__GetHandleHandler")]
		public virtual unsafe long __GetHandle ()
		{
			// Returns the long from Java __GetHandle unchanged.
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
			// Java entry for destroy; runs the virtual Destroy so a managed override is honoured.
			global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501DistinguishedName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Destroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501DistinguishedName']/method[@name='destroy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// Only invokes Java destroy; the wrapper keeps its Java reference.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		}

		static Delegate? cb_getAllAttributesAndValues;
#pragma warning disable 0169
		static Delegate GetGetAllAttributesAndValuesHandler ()
		{
			// Lazily built delegate for Java calls to getAllAttributesAndValues on a managed
			// subclass.
			if (cb_getAllAttributesAndValues is null)
				cb_getAllAttributesAndValues = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllAttributesAndValues);
			return cb_getAllAttributesAndValues;
		}

		static nint n_GetAllAttributesAndValues (nint jnienv, nint native__this)
		{
			// Runs the managed override and builds a new Java object array from the handles of the
			// returned wrappers, which is returned to Java as a local reference.
			return global::Android.Runtime.JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501DistinguishedName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.GetAllAttributesAndValues ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501DistinguishedName']/method[@name='getAllAttributesAndValues' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAllAttributesAndValues", "()[Lcom/pdftron/crypto/X501AttributeTypeAndValue;", "GetGetAllAttributesAndValuesHandler")]
		public virtual unsafe global::Com.Pdftron.Crypto.X501AttributeTypeAndValue[] GetAllAttributesAndValues ()
		{
			// GetArray copies the Java array into a new managed array and wraps each element as
			// X501AttributeTypeAndValue, then releases the array's local reference. Each call
			// returns a new managed array, so reordering or replacing its elements does not reach
			// Java.
			return (global::Com.Pdftron.Crypto.X501AttributeTypeAndValue[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAllAttributesAndValues.()[Lcom/pdftron/crypto/X501AttributeTypeAndValue;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pdftron.Crypto.X501AttributeTypeAndValue))!;
		}

		static Delegate? cb_getStringValuesForAttribute_Lcom_pdftron_crypto_ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetStringValuesForAttribute_Lcom_pdftron_crypto_ObjectIdentifier_Handler ()
		{
			// Lazily built delegate for Java calls to getStringValuesForAttribute on a managed
			// subclass.
			if (cb_getStringValuesForAttribute_Lcom_pdftron_crypto_ObjectIdentifier_ is null)
				cb_getStringValuesForAttribute_Lcom_pdftron_crypto_ObjectIdentifier_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetStringValuesForAttribute_Lcom_pdftron_crypto_ObjectIdentifier_);
			return cb_getStringValuesForAttribute_Lcom_pdftron_crypto_ObjectIdentifier_;
		}

		static nint n_GetStringValuesForAttribute_Lcom_pdftron_crypto_ObjectIdentifier_ (nint jnienv, nint native__this, nint native_p0)
		{
			// Resolves this object's peer without taking ownership of the caller's reference.
			global::Com.Pdftron.Crypto.X501DistinguishedName __this = global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501DistinguishedName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The argument reference also stays with the JNI caller. A Java null becomes a null
			// ObjectIdentifier, which the ! operator does not stop.
			global::Com.Pdftron.Crypto.ObjectIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed string array is copied into a new Java String array, and its local
			// reference is returned to Java.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetStringValuesForAttribute (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501DistinguishedName']/method[@name='getStringValuesForAttribute' and count(parameter)=1 and parameter[1][@type='com.pdftron.crypto.ObjectIdentifier']]"
		[global::Android.Runtime.Register ("getStringValuesForAttribute", "(Lcom/pdftron/crypto/ObjectIdentifier;)[Ljava/lang/String;", "GetGetStringValuesForAttribute_Lcom_pdftron_crypto_ObjectIdentifier_Handler")]
		public virtual unsafe string[] GetStringValuesForAttribute (global::Com.Pdftron.Crypto.ObjectIdentifier? p0)
		{
			// The try block exists so that finally can keep p0 alive until the JNI call has
			// returned, since only its handle is passed.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null p0 is not rejected here; Java receives a null reference and decides the
				// outcome.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getStringValuesForAttribute.(Lcom/pdftron/crypto/ObjectIdentifier;)[Ljava/lang/String;", this, __args);
				// GetArray with typeof(string) copies each Java string into a managed string and
				// frees the array's local reference. A null Java array comes back as null despite
				// the non-nullable type.
				return (string[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (string))!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_hasAttribute_Lcom_pdftron_crypto_ObjectIdentifier_;
#pragma warning disable 0169
		static Delegate GetHasAttribute_Lcom_pdftron_crypto_ObjectIdentifier_Handler ()
		{
			// Lazily built delegate for Java calls to hasAttribute on a managed subclass.
			if (cb_hasAttribute_Lcom_pdftron_crypto_ObjectIdentifier_ is null)
				cb_hasAttribute_Lcom_pdftron_crypto_ObjectIdentifier_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasAttribute_Lcom_pdftron_crypto_ObjectIdentifier_);
			return cb_hasAttribute_Lcom_pdftron_crypto_ObjectIdentifier_;
		}

		static bool n_HasAttribute_Lcom_pdftron_crypto_ObjectIdentifier_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Pdftron.Crypto.X501DistinguishedName __this = global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.X501DistinguishedName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Unwraps the ObjectIdentifier argument with DoNotTransfer. A Java null arrives as
			// null and is passed on to the managed HasAttribute unchanged.
			global::Com.Pdftron.Crypto.ObjectIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.HasAttribute (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='X501DistinguishedName']/method[@name='hasAttribute' and count(parameter)=1 and parameter[1][@type='com.pdftron.crypto.ObjectIdentifier']]"
		[global::Android.Runtime.Register ("hasAttribute", "(Lcom/pdftron/crypto/ObjectIdentifier;)Z", "GetHasAttribute_Lcom_pdftron_crypto_ObjectIdentifier_Handler")]
		public virtual unsafe bool HasAttribute (global::Com.Pdftron.Crypto.ObjectIdentifier? p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Passes p0's handle, or a null reference when p0 is null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java boolean is returned directly; nothing needs copying or releasing.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasAttribute.(Lcom/pdftron/crypto/ObjectIdentifier;)Z", this, __args);
			} finally {
				// Keeps p0 reachable until Java has finished using its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Member table for every JNI call in this class, keyed by the JNI class name in the
		/// Register attribute.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/crypto/X501DistinguishedName", typeof (X501DistinguishedName));
	}
}
