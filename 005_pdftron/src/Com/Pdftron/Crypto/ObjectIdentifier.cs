/*
 * Wraps the Java class com/pdftron/crypto/ObjectIdentifier and its nested Java enum Predefined as
 * managed peers. Managed code can build an identifier from a Predefined entry, a long or an int
 * array, read its components back as an int array, and call destroy or __GetHandle. Every outbound
 * call goes through the static _members table, which is keyed by the JNI class name and finds each
 * Java method by its JNI signature string. The static cb_ delegates and n_ methods carry calls the
 * other way, so Java can reach a managed subclass that overrides __GetHandle, Destroy or
 * GetRawValue. The E* integer constants are plain values compiled into callers and are separate
 * from the Predefined enum objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pdftron.Crypto {

	/// <summary><para>This class is used as an arbitrary object identifier. An object identifier has an ASN.1-style element notation associated with it. </para><para> A object identifier can be created from either a string, i.e. &quot;1.2.840.123&quot; or from a list of indices i.e. {1, 2, 840, 123} In order to create an object identifier from one the predefined constants in the ObjectIdentifier.Predefined enum. </para><para />.</summary>
	[global::Android.Runtime.Register ("com/pdftron/crypto/ObjectIdentifier", DoNotGenerateAcw=true)]
	public class ObjectIdentifier : global::Java.Lang.Object {

		/// <summary><para>The common name (CN) attribute i.e. </para><para>&quot;John Smith&quot; </para><para /></summary>
		[global::Android.Runtime.Register ("e_common_name")]
		public const int ECommonName = (int) 0;

		/// <summary><para>The country name (C) attribute types to be used with the SDFObjectIdentifier.Predefined. </para><para>I.e. &quot;US&quot; </para><para /></summary>
		[global::Android.Runtime.Register ("e_country_name")]
		public const int ECountryName = (int) 2;

		/// <summary><para>The locality name (L) attribute.</para><para /></summary>
		[global::Android.Runtime.Register ("e_locality_name")]
		public const int ELocalityName = (int) 3;

		/// <summary><para>The organizational name (O) attribute.</para><para /></summary>
		[global::Android.Runtime.Register ("e_organization_name")]
		public const int EOrganizationName = (int) 6;

		/// <summary><para>The organizational unit name (OU) attribute i.e. </para><para>&quot;PM&quot; </para><para /></summary>
		[global::Android.Runtime.Register ("e_organizational_unit_name")]
		public const int EOrganizationalUnitName = (int) 7;

		/// <summary><para>The state or province name (i.e. ST) attribute.</para><para /></summary>
		[global::Android.Runtime.Register ("e_state_or_province_name")]
		public const int EStateOrProvinceName = (int) 4;

		/// <summary><para>The street address attribute.</para><para /></summary>
		[global::Android.Runtime.Register ("e_street_address")]
		public const int EStreetAddress = (int) 5;

		/// <summary><para>The surname (SN) attribute i.e. </para><para>&quot;Smith&quot; </para><para /></summary>
		[global::Android.Runtime.Register ("e_surname")]
		public const int ESurname = (int) 1;

		/// <summary>
		/// Raw JNI class reference for com/pdftron/crypto/ObjectIdentifier, read from _members. The
		/// new modifier hides the Java.Lang.Object version, so code in this assembly gets this
		/// class and not java/lang/Object.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the inherited Java.Lang.Object machinery this class's member table, so method
		/// lookups resolve against ObjectIdentifier rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Works together with ThresholdType. When GetType() is a managed subclass rather than
		/// ThresholdType, the runtime calls Java methods non-virtually against this class. A
		/// managed override that calls its base then reaches the Java code instead of looping back
		/// into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that ThresholdClass stands for, which is compared against GetType() when
		/// choosing virtual or non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, and no Java constructor
		/// runs. The transfer value says whether this wrapper takes over the passed reference or
		/// leaves it with the caller.
		/// </summary>
		protected ObjectIdentifier (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier']/constructor[@name='ObjectIdentifier' and count(parameter)=1 and parameter[1][@type='com.pdftron.crypto.ObjectIdentifier.Predefined']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pdftron/crypto/ObjectIdentifier$Predefined;)V", "")]
		public unsafe ObjectIdentifier (global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{if (Handle != global::System.IntPtr.Zero)
				return;

			// The code is reached only when no Java peer is attached yet. The base call passes
			// IntPtr.Zero, and a non-zero Handle means one is already bound, so creating a second
			// Java object is skipped.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null p0 is not rejected here; it is passed to Java as a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance creates the Java object for this constructor signature. For
				// a managed subclass of ObjectIdentifier it only allocates the object, and
				// FinishCreateInstance runs the Java constructor afterwards. Both calls must
				// therefore use the same signature string and the same __args.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pdftron/crypto/ObjectIdentifier$Predefined;)V", GetType (), __args);
				// Binds the new Java object to this wrapper before the constructor finishes, and
				// turns the local reference into one this object owns. Any Java code that runs
				// during construction can then find the managed peer.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pdftron/crypto/ObjectIdentifier$Predefined;)V", this, __args);
			} finally {
				// Only p0's raw handle went into __args, so this keeps the Predefined wrapper from
				// being collected until the JNI call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier']/constructor[@name='ObjectIdentifier' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe ObjectIdentifier (long p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{if (Handle != global::System.IntPtr.Zero)
				return;

			// The long is passed through unchanged as a Java long, using the same create, bind and
			// finish order as the Predefined constructor. No try block is needed because there is
			// no managed argument to keep alive.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier']/constructor[@name='ObjectIdentifier' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[global::Android.Runtime.Register (".ctor", "([I)V", "")]
		public unsafe ObjectIdentifier (int[] p0) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{if (Handle != global::System.IntPtr.Zero)
				return;

			// NewArray copies the managed ints into a new Java int array and returns a local
			// reference. For a null p0 it yields IntPtr.Zero, so Java receives a null array.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("([I)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([I)V", this, __args);
			} finally {
				// Only a non-null p0 produced a Java array, so copy-back and release happen only
				// then. CopyArray writes the Java array's contents back into p0, which makes any
				// change the Java constructor made to its argument visible to the caller.
				// DeleteLocalRef then frees the temporary array.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back above has run.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb___GetHandle;
#pragma warning disable 0169
		static Delegate Get__GetHandleHandler ()
		{
			// The delegate is created on first request and reused afterwards.
			// JNINativeWrapper.CreateDelegate wraps n___GetHandle so that a managed exception is
			// passed back to Java instead of crossing the native boundary.
			if (cb___GetHandle is null)
				cb___GetHandle = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n___GetHandle);
			return cb___GetHandle;
		}

		/// <summary>
		/// Java-side entry point: finds or creates the managed wrapper for native__this with
		/// DoNotTransfer, because the JNI caller still owns that reference. It then calls the
		/// virtual __GetHandle so a managed override supplies the result.
		/// </summary>
		static long n___GetHandle (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.__GetHandle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier']/method[@name='__GetHandle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("__GetHandle", "()J", "Get__GetHandleHandler")]
		public virtual unsafe long __GetHandle ()
		{
			// Calls Java __GetHandle with no arguments and returns its long result as is.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("__GetHandle.()J", this, null);
		}

		static Delegate? cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			// Built lazily like cb___GetHandle and kept for every later destroy callback.
			if (cb_destroy is null)
				cb_destroy = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		static void n_Destroy (nint jnienv, nint native__this)
		{
			// Resolves the peer without taking the reference and calls the virtual Destroy, so a
			// managed override runs when Java calls destroy.
			global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Destroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier']/method[@name='destroy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// Only invokes Java destroy. The managed wrapper keeps its Java reference afterwards,
			// so disposing the wrapper is a separate step.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroy.()V", this, null);
		}

		static Delegate? cb_getRawValue;
#pragma warning disable 0169
		static Delegate GetGetRawValueHandler ()
		{
			// Lazily built delegate for Java calls to getRawValue on a managed subclass.
			if (cb_getRawValue is null)
				cb_getRawValue = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRawValue);
			return cb_getRawValue;
		}

		static nint n_GetRawValue (nint jnienv, nint native__this)
		{
			// Runs the managed GetRawValue for a Java caller and copies the returned int[] into a
			// new Java array. The local reference to that array is what the JNI caller receives.
			return global::Android.Runtime.JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.GetRawValue ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier']/method[@name='getRawValue' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getRawValue", "()[I", "GetGetRawValueHandler")]
		public virtual unsafe int[] GetRawValue ()
		{
			// The Java call returns a local reference to an int array. GetArray copies it into a
			// new managed int[] and, because of TransferLocalRef, deletes that reference. Each
			// call yields a fresh array, so changing it does not change the Java object. A null
			// Java result comes back as null despite the non-nullable return type.
			return (int[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRawValue.()[I", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int))!;
		}

		/// <summary>
		/// Member table for every JNI call in ObjectIdentifier. The class name must match the
		/// Register attribute on the class, and the signature strings passed to it must match the
		/// Java methods exactly, or lookup fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/crypto/ObjectIdentifier", typeof (ObjectIdentifier));

		/// <summary><para>The predefined SDFObjectIdentifier types. </para><para />.</summary>
		[global::Android.Runtime.Register ("com/pdftron/crypto/ObjectIdentifier$Predefined", DoNotGenerateAcw=true)]
		public sealed class Predefined : global::Java.Lang.Enum {

			/// <summary><para>Predefined type object identifier for the common name (CN) attribute i.e. </para><para>&quot;John Smith&quot; </para><para /></summary>
			[global::Android.Runtime.Register ("ObjectIdentifier_common_name")]
			public static global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined ObjectIdentifierCommonName {
				get {
					// Each read fetches the Java enum constant again from its static field and
					// wraps it. TransferLocalRef hands the fetched local reference over to the
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined> (_members.StaticFields.GetObjectValue ("ObjectIdentifier_common_name.Lcom/pdftron/crypto/ObjectIdentifier$Predefined;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary><para>Predefined object identifier type for the country name (C) attribute i.e. </para><para>&quot;US&quot; </para><para /></summary>
			[global::Android.Runtime.Register ("ObjectIdentifier_country_name")]
			public static global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined ObjectIdentifierCountryName {
				get {
					// Same lookup as ObjectIdentifierCommonName, against the country-name static
					// field.
					return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined> (_members.StaticFields.GetObjectValue ("ObjectIdentifier_country_name.Lcom/pdftron/crypto/ObjectIdentifier$Predefined;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary><para>Predefined object identifier type for locality name (L) attribute types.</para><para /></summary>
			[global::Android.Runtime.Register ("ObjectIdentifier_locality_name")]
			public static global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined ObjectIdentifierLocalityName {
				get {
					// Same per-read static field lookup, for the locality-name constant.
					return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined> (_members.StaticFields.GetObjectValue ("ObjectIdentifier_locality_name.Lcom/pdftron/crypto/ObjectIdentifier$Predefined;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary><para>Predefined object identifier type for the organization name (O) attribute.</para><para /></summary>
			[global::Android.Runtime.Register ("ObjectIdentifier_organization_name")]
			public static global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined ObjectIdentifierOrganizationName {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined> (_members.StaticFields.GetObjectValue ("ObjectIdentifier_organization_name.Lcom/pdftron/crypto/ObjectIdentifier$Predefined;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary><para>Predefined object identifier types for the organizational unit name (OU) attribute i.e. </para><para>&quot;PM&quot; </para><para /></summary>
			[global::Android.Runtime.Register ("ObjectIdentifier_organizational_unit_name")]
			public static global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined ObjectIdentifierOrganizationalUnitName {
				get {
					// Same per-read lookup; the field name string must match the Java constant
					// exactly, including its prefix.
					return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined> (_members.StaticFields.GetObjectValue ("ObjectIdentifier_organizational_unit_name.Lcom/pdftron/crypto/ObjectIdentifier$Predefined;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary><para>Predefined object identifier type for the state or province name (ST) attribute.</para><para /></summary>
			[global::Android.Runtime.Register ("ObjectIdentifier_state_or_province_name")]
			public static global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined ObjectIdentifierStateOrProvinceName {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined> (_members.StaticFields.GetObjectValue ("ObjectIdentifier_state_or_province_name.Lcom/pdftron/crypto/ObjectIdentifier$Predefined;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary><para>Predefined object identifier type for the surname (SN) attribute i.e. </para><para>&quot;Smith&quot; </para><para /></summary>
			[global::Android.Runtime.Register ("ObjectIdentifier_surname")]
			public static global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined ObjectIdentifierSurname {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined> (_members.StaticFields.GetObjectValue ("ObjectIdentifier_surname.Lcom/pdftron/crypto/ObjectIdentifier$Predefined;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// JNI class reference for the nested Java class ObjectIdentifier$Predefined, which is
			/// separate from the outer class's reference.
			/// </summary>
			internal new static nint class_ref {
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
				// Threshold members for the nested enum, read from its own _members table rather
				// than the outer class's.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, and no other constructor is declared. Instances therefore come only from
			/// wrapping existing Java enum constants, as the static properties, ValueOf and Values
			/// do.
			/// </summary>
			internal Predefined (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier.Predefined']/method[@name='getValue' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					// A non-virtual call is used because Predefined is sealed, so no managed
					// override can exist. The int comes straight from Java getValue.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getValue.()I", this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier.Predefined']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/crypto/ObjectIdentifier$Predefined;", "")]
			public static unsafe global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined ValueOf (string? p0)
			{
				// NewString makes a Java string local reference, or IntPtr.Zero for null. Java
				// enum valueOf throws for a null name or for a name that matches no constant, and
				// that surfaces here as a managed exception. The name must be the Java constant
				// name, such as "ObjectIdentifier_surname", not the managed property name
				// ObjectIdentifierSurname.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/crypto/ObjectIdentifier$Predefined;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the temporary string whether or not valueOf threw. For null input the
					// reference is zero and nothing is freed.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/package[@name='com.pdftron.crypto']/class[@name='ObjectIdentifier.Predefined']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/pdftron/crypto/ObjectIdentifier$Predefined;", "")]
			public static unsafe global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined[] Values ()
			{
				// Java values() returns a new array on each call. GetArray turns it into a managed
				// array of Predefined wrappers in declaration order and releases the local
				// reference.
				return (global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pdftron/crypto/ObjectIdentifier$Predefined;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pdftron.Crypto.ObjectIdentifier.Predefined))!;
			}

			/// <summary>
			/// Separate member table for the nested class, keyed by its JNI name with the $
			/// separator.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pdftron/crypto/ObjectIdentifier$Predefined", typeof (Predefined));
		}
	}
}
