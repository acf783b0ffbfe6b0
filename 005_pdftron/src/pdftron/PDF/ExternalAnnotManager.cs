/*
 * Binds com/pdftron/pdf/ExternalAnnotManager to this managed type through a static XAPeerMembers
 * entry. DoNotGenerateAcw marks the Java class as one that already exists, and the protected
 * constructor adopts a JNI handle with the given ownership transfer instead of creating a Java
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF {
	[global::Android.Runtime.Register ("com/pdftron/pdf/ExternalAnnotManager", DoNotGenerateAcw=true)]
	public class ExternalAnnotManager : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/ExternalAnnotManager", typeof (ExternalAnnotManager));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected ExternalAnnotManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
