/*
 * Wraps the Java class com/pdftron/pdf/Action for .NET code. The static _members table binds that
 * Java class to this type, and the protected constructor lets the runtime wrap an existing Java
 * object handle under the stated ownership transfer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF {
	[global::Android.Runtime.Register ("com/pdftron/pdf/Action", DoNotGenerateAcw=true)]
	public class Action : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/Action", typeof (Action));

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

		protected Action (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
