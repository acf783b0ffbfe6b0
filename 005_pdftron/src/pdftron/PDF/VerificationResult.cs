/*
 * Wraps the Java class com/pdftron/pdf/VerificationResult and its two nested Java enums,
 * DigestStatus and TrustStatus, as managed types. Each type keeps one static JniPeerMembers built
 * from its JNI class name and its managed type. Its overrides give that object to the Android
 * runtime, which uses it to find the Java class and its members. The constructors only wrap a Java
 * object reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF {
	[global::Android.Runtime.Register ("com/pdftron/pdf/VerificationResult", DoNotGenerateAcw=true)]
	public class VerificationResult : global::Java.Lang.Object {

		/// <summary>
		/// The JNI name must match the Java class exactly, or class and member lookups through this
		/// object fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/VerificationResult", typeof (VerificationResult));

		/// <summary>
		/// Raw JNI class handle for other code in this assembly that calls into the class directly.
		/// </summary>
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

		/// <summary>
		/// The transfer value says whether this wrapper takes ownership of the handle it is given.
		/// </summary>
		protected VerificationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The $ in the registered name marks a nested Java class, here an enum.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/VerificationResult$DigestStatus", DoNotGenerateAcw=true)]
		public sealed class DigestStatus : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/VerificationResult$DigestStatus", typeof (DigestStatus));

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

			/// <summary>
			/// Internal, so only code in this assembly wraps enum constants from Java references.
			/// </summary>
			internal DigestStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/VerificationResult$TrustStatus", DoNotGenerateAcw=true)]
		public sealed class TrustStatus : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/VerificationResult$TrustStatus", typeof (TrustStatus));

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

			internal TrustStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
