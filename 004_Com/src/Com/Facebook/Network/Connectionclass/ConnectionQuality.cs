/*
 * Exposes the Java enum ConnectionQuality to .NET. Each named constant is a static property that
 * reads the matching Java static field on every access and wraps the result. ValueOf and Values
 * call the enum's standard static methods. All of these lookups go through the shared _members
 * table.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using Java.Lang;

// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionQuality']"
namespace Com.Facebook.Network.Connectionclass {
	[global::Android.Runtime.Register ("com/facebook/network/connectionclass/ConnectionQuality", DoNotGenerateAcw=true)]
	public sealed partial class ConnectionQuality : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionQuality']/field[@name='EXCELLENT']"
		[Register ("EXCELLENT")]
		public static global::Com.Facebook.Network.Connectionclass.ConnectionQuality Excellent {
			get {
				// Reads the static field EXCELLENT each time this is accessed; nothing is cached
				// in a C# field. TransferLocalRef lets the wrapper take over the local reference
				// that GetObjectValue returned.
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (_members.StaticFields.GetObjectValue ("EXCELLENT.Lcom/facebook/network/connectionclass/ConnectionQuality;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionQuality']/field[@name='GOOD']"
		[Register ("GOOD")]
		public static global::Com.Facebook.Network.Connectionclass.ConnectionQuality Good {
			get {
				// Follows the same pattern as Excellent, for the static field GOOD.
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (_members.StaticFields.GetObjectValue ("GOOD.Lcom/facebook/network/connectionclass/ConnectionQuality;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionQuality']/field[@name='MODERATE']"
		[Register ("MODERATE")]
		public static global::Com.Facebook.Network.Connectionclass.ConnectionQuality Moderate {
			get {
				// Follows the same pattern, for the static field MODERATE.
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (_members.StaticFields.GetObjectValue ("MODERATE.Lcom/facebook/network/connectionclass/ConnectionQuality;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionQuality']/field[@name='POOR']"
		[Register ("POOR")]
		public static global::Com.Facebook.Network.Connectionclass.ConnectionQuality Poor {
			get {
				// Follows the same pattern, for the static field POOR.
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (_members.StaticFields.GetObjectValue ("POOR.Lcom/facebook/network/connectionclass/ConnectionQuality;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionQuality']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Facebook.Network.Connectionclass.ConnectionQuality Unknown {
			get {
				// Follows the same pattern, for the static field UNKNOWN. This is still a Java
				// enum constant, not a null value.
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/facebook/network/connectionclass/ConnectionQuality;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		/// <summary>
		/// Shared lookup table. Both the static field reads and the static method calls above
		/// resolve through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/network/connectionclass/ConnectionQuality", typeof (ConnectionQuality));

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
		/// Internal, so outside code cannot wrap arbitrary handles as this enum. Values come only
		/// from the properties and methods here.
		/// </summary>
		internal ConnectionQuality (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionQuality']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/facebook/network/connectionclass/ConnectionQuality;", "")]
		public static unsafe global::Com.Facebook.Network.Connectionclass.ConnectionQuality ValueOf (string name)
		{
			// The managed string is copied into a new Java string local reference, which this
			// method owns until the finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// For an enum, Java's valueOf throws IllegalArgumentException when the name
				// matches no constant. That error comes back from this call as an exception rather
				// than as null. The match is against the Java constant names, for example "GOOD",
				// not the C# property names.
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Network.Connectionclass.ConnectionQuality> (_members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/facebook/network/connectionclass/ConnectionQuality;", __args).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Runs even when the call throws, so the Java string's local reference is always
				// freed.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='ConnectionQuality']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/facebook/network/connectionclass/ConnectionQuality;", "")]
		public static unsafe global::Com.Facebook.Network.Connectionclass.ConnectionQuality[] Values ()
		{
			try {
				// GetArray converts the returned Java array into a managed array of wrappers and
				// takes over the array's local reference. The array holds the enum's constants in
				// Java's declared order.
				global::Com.Facebook.Network.Connectionclass.ConnectionQuality[] __ret = (global::Com.Facebook.Network.Connectionclass.ConnectionQuality[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/facebook/network/connectionclass/ConnectionQuality;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facebook.Network.Connectionclass.ConnectionQuality));
				return __ret;
			} finally {
			}
		}
	}
}
