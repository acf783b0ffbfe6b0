/*
 * Reads one bookmark of an opened PDF through its Java object. Each property makes a JNI call to
 * the matching Java getter on every access, with no caching on the managed side, and
 * PDFViewCtrl.GetBookmarks returns a list of these wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF {
	[global::Android.Runtime.Register ("com/pdftron/pdf/Bookmark", DoNotGenerateAcw=true)]
	public class Bookmark : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/Bookmark", typeof (Bookmark));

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

		protected Bookmark (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Java getter returns its string as a local reference. GetString turns it into a .NET
		/// string and, because of TransferLocalRef, frees that reference.
		/// </summary>
		public virtual unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe int Indent {
			[Register ("getIndent", "()I", "")]
			get {
				const string __id = "getIndent.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		public virtual unsafe int PageNumber {
			[Register ("getPageNumber", "()I", "")]
			get {
				const string __id = "getPageNumber.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	}
}
