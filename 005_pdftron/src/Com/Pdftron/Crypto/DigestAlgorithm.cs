/*
 * Exposes the constants and static methods of a Java enum to managed code through JNI. Each
 * property and method finds its Java member in the shared _members table by a "name.signature" id
 * string and crosses into Java on every call. It then wraps the returned local reference in a
 * managed DigestAlgorithm peer that takes ownership of that reference. Nothing is cached in this
 * class, so reading the same constant twice performs two JNI static field reads.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pdftron.Crypto {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']"
	[global::Android.Runtime.Register ("com/pdftron/crypto/DigestAlgorithm", DoNotGenerateAcw=true)]
	public sealed class DigestAlgorithm : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/field[@name='e_ripemd160']"
		[Register ("e_ripemd160")]
		public static global::Com.Pdftron.Crypto.DigestAlgorithm ERipemd160 {
			// The id joins the Java field name and its JNI type signature with a dot; both halves
			// must match the Java class exactly or the static field cannot be resolved.
			get {
				const string __id = "e_ripemd160.Lcom/pdftron/crypto/DigestAlgorithm;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives the local reference in __v to the returned peer, which
				// releases it, so the getter does not delete __v itself.
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/field[@name='e_sha1']"
		[Register ("e_sha1")]
		public static global::Com.Pdftron.Crypto.DigestAlgorithm ESha1 {
			// Uses the same read-and-wrap steps as ERipemd160; only the field name in the id
			// differs.
			get {
				const string __id = "e_sha1.Lcom/pdftron/crypto/DigestAlgorithm;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/field[@name='e_sha256']"
		[Register ("e_sha256")]
		public static global::Com.Pdftron.Crypto.DigestAlgorithm ESha256 {
			get {
				const string __id = "e_sha256.Lcom/pdftron/crypto/DigestAlgorithm;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/field[@name='e_sha384']"
		[Register ("e_sha384")]
		public static global::Com.Pdftron.Crypto.DigestAlgorithm ESha384 {
			get {
				const string __id = "e_sha384.Lcom/pdftron/crypto/DigestAlgorithm;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/field[@name='e_sha512']"
		[Register ("e_sha512")]
		public static global::Com.Pdftron.Crypto.DigestAlgorithm ESha512 {
			get {
				const string __id = "e_sha512.Lcom/pdftron/crypto/DigestAlgorithm;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/field[@name='e_unknown_digest_algorithm']"
		[Register ("e_unknown_digest_algorithm")]
		public static global::Com.Pdftron.Crypto.DigestAlgorithm EUnknownDigestAlgorithm {
			// This is a constant like the others, read from its own static field; it is not a null
			// or missing result.
			get {
				const string __id = "e_unknown_digest_algorithm.Lcom/pdftron/crypto/DigestAlgorithm;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// class_ref and ThresholdClass both return the JNI class handle held by _members; "new"
		/// hides the inherited class_ref, so code in this assembly that uses
		/// DigestAlgorithm.class_ref gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Together with ThresholdClass, this gives the base peer machinery this class's
			// managed type and Java class handle.
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Runs when GetObject wraps a reference returned from Java, as in the getters and methods
		/// here; transfer says whether the new peer takes over javaReference.
		/// </summary>
		internal DigestAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/pdftron/crypto/DigestAlgorithm;", "")]
		public static unsafe global::Com.Pdftron.Crypto.DigestAlgorithm ValueOf (string p0)
		{
			// NewString makes a Java string local reference from p0, and the finally block deletes
			// it whether the call returns or throws, so no local reference is left behind.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One stack slot matches the single String parameter in the JNI signature; the
				// memory lasts only until the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java enum valueOf matches the Java constant name exactly. For example,
				// "e_sha256" matches, while the managed name "ESha256" does not, and a name with
				// no match makes the Java side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pdftron/crypto/DigestAlgorithm;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/method[@name='valueToEnum' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("valueToEnum", "(I)Lcom/pdftron/crypto/DigestAlgorithm;", "")]
		public static unsafe global::Com.Pdftron.Crypto.DigestAlgorithm ValueToEnum (int p0)
		{
			// The int is passed as the only JNI argument; which ints map to which constants is
			// decided on the Java side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueToEnum.(I)Lcom/pdftron/crypto/DigestAlgorithm;", __args);
			return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.crypto']/class[@name='DigestAlgorithm']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/pdftron/crypto/DigestAlgorithm;", "")]
		public static unsafe global::Com.Pdftron.Crypto.DigestAlgorithm[] Values ()
		{
			const string __id = "values.()[Lcom/pdftron/crypto/DigestAlgorithm;";
			// values takes no parameters, so null is passed in place of an argument array.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the returned Java array into a DigestAlgorithm[], with the element
			// type set by the typeof argument; TransferLocalRef hands over the array's local
			// reference so it is released.
			return (global::Com.Pdftron.Crypto.DigestAlgorithm[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pdftron.Crypto.DigestAlgorithm));
		}

		/// <summary>
		/// Binds the JNI class name to the managed type; every id string in this class is resolved
		/// through it, and because it is a static readonly initializer it is set before any static
		/// member here runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/crypto/DigestAlgorithm", typeof (DigestAlgorithm));
		}
}
