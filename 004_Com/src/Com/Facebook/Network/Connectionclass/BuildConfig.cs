/*
 * Makes the Java BuildConfig class of the connection-class library usable from .NET. Its constants
 * are copied in as C# const values, so reading them never crosses into Java. The static _members
 * table does every JNI lookup that the constructor and the threshold properties need. A wrapper is
 * built in one of two ways: from C#, where the public constructor allocates a new Java object, or
 * around an existing Java object, through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using Java.Lang;

// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='BuildConfig']"
namespace Com.Facebook.Network.Connectionclass {
	[global::Android.Runtime.Register ("com/facebook/network/connectionclass/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.facebook.network.connectionclass";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = "1.0";

		/// <summary>
		/// One JniPeerMembers per class, shared by all instances. It resolves the Java class from
		/// the JNI name "com/facebook/network/connectionclass/BuildConfig" and caches member
		/// lookups, so that name must match the Java class exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/facebook/network/connectionclass/BuildConfig", typeof (BuildConfig));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's own Java class and managed type.
		/// The interop layer compares them with an instance's runtime type when it chooses how to
		/// dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given JNI reference and later releases it.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook.network.connectionclass']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper. Returning
			// here keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// StartCreateInstance obtains a Java instance for GetType(), so a managed subclass
				// gets its own Java peer. SetHandle then binds it and takes over the local
				// reference. FinishCreateInstance completes construction with the "()V"
				// constructor. The handle must be set before that last step, so that the Java
				// object already has its wrapper when construction finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
