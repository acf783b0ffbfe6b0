/*
 * Lets .NET code drive the Java PDF viewer com/pdftron/pdf/PDFViewCtrl over JNI. Each property or
 * method fills a JniArgumentValue array on the stack and looks up the Java member by a
 * name-plus-signature id in the shared static _members table. It then invokes that member on this
 * object's Java handle and turns any returned local reference into a managed string, list or
 * wrapper. Nested types wrap the view's Java enums, its request options and its listener
 * interfaces. The two static handler methods create and cache the delegates through which calls
 * from Java arrive in managed code.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace pdftron.PDF {
	[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl", DoNotGenerateAcw=true)]
	public partial class PDFViewCtrl {

		/// <summary>
		/// This one table serves the whole class. Every __id string below is resolved against the
		/// Java class named here, so a wrong name or signature fails only when that member is
		/// looked up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl", typeof (PDFViewCtrl));

		/// <summary>
		/// These fields cache delegates, one per Java method that can call back into managed code.
		/// Each is created on first request by its Get…Handler method, as cb_docLock_Z and
		/// cb_setPageSpacingDP_IIII are below, and then kept in the static field. The suffixes
		/// follow JNI parameter codes, so _ZII means a boolean and two ints, _D a double and _J a
		/// long.
		/// </summary>
		static Delegate cb_docLockRead;
		static Delegate cb_docLockRead_Lcom_pdftron_pdf_PDFViewCtrl_LockRunnable_;
		static Delegate cb_docLock_Z;
		static Delegate cb_docLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_;
		static Delegate cb_docTryLockRead_I;
		static Delegate cb_docTryLock_I;
		static Delegate cb_docUnlock;
		static Delegate cb_docUnlockRead;
		static Delegate cb_enableAnnotationLayer;
		static Delegate cb_enableExternalAnnotManager_Ljava_lang_String_;
		static Delegate cb_enableExternalAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_PDFViewCtrl_AnnotationManagerMode_;
		static Delegate cb_enableUndoRedo;
		static Delegate cb_executeAction_Lcom_pdftron_pdf_ActionParameter_;
		static Delegate cb_executeAction_Lcom_pdftron_pdf_Action_;
		static Delegate cb_findText_Ljava_lang_String_ZZZZ;
		static Delegate cb_findText_Ljava_lang_String_ZZZZI;
		static Delegate cb_getAllCanvasPixelSizes;
		static Delegate cb_getAnnotTypeUnder_DD;
		static Delegate cb_getAnnotationAt_II;
		static Delegate cb_getAnnotationAt_IIDD;
		static Delegate cb_getAnnotationListAt_IIII;
		static Delegate cb_setPageSpacingDP_IIII;
		static Delegate cb_setPageTransparencyGrid_Z;
		static Delegate cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ;
		static Delegate cb_setPathHinting_Z;
		static Delegate cb_setProgressiveRendering_ZII;
		static Delegate cb_setRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD;
		static Delegate cb_setRenderedContentCacheSize_J;
		static Delegate cb_setRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_;
		static Delegate cb_setRequiredFieldBorderColor_Lcom_pdftron_pdf_ColorPt_;
		static Delegate cb_setSignatureHighlightColor_Lcom_pdftron_pdf_ColorPt_;
		static Delegate cb_setTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_;
		static Delegate cb_setTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_;
		static Delegate cb_setThinLineAdjustment_ZZ;
		static Delegate cb_setUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_;
		static Delegate cb_setUrlExtraction_Z;
		static Delegate cb_setVerticalAlign_I;
		static Delegate cb_setZoom_D;
		static Delegate cb_setZoom_DZ;

		/// <summary>
		/// The new keyword hides a class_ref inherited from the base type, so this class reports
		/// its own JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base Java.Lang.Object this binding's own Java
		/// class and managed type, both read from _members.
		/// </summary>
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
		/// The runtime uses this constructor to wrap a Java PDFViewCtrl that already exists;
		/// transfer says whether the wrapper takes over the reference it is given.
		/// </summary>
		protected PDFViewCtrl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The registered id is the JNI constructor signature: it takes a Context and an
		/// AttributeSet and returns void.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PDFViewCtrl (Context p0, IAttributeSet p1) : base (p0, p1)
		{
			// The view keeps its context and layout attributes; its Java peer is made here.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			// StartCreateInstance yields the new Java object's reference, SetHandle binds it to
			// this wrapper and takes over the local reference, and FinishCreateInstance completes
			// construction with the same arguments. The wrapper is therefore bound to its Java
			// object before construction finishes.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed as a null Java reference instead of causing a failure.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// KeepAlive stops the garbage collector from collecting p0 and p1 while the JNI
				// call is still using their raw handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The getter returns the managed peer for the Java enum constant; setting null sends a
		/// null reference to setPageViewMode.
		/// </summary>
		public virtual unsafe global::pdftron.PDF.PDFViewCtrl.PageViewModes PageViewMode {
			[Register ("getPageViewMode", "()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;", "")]
			get {
				const string __id = "getPageViewMode.()Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.PageViewModes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPageViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)V", "")]
			set {
				const string __id = "setPageViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the call is done, since only its handle was
					// passed to Java.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// This getter and PageCount call the Java getter on every read; neither value is stored on
		/// the managed side.
		/// </summary>
		public virtual unsafe int CurrentPage {
			[Register ("getCurrentPage", "()I", "")]
			get {
				const string __id = "getCurrentPage.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		public virtual unsafe int PageCount {
			[Register ("getPageCount", "()I", "")]
			get {
				const string __id = "getPageCount.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// The signature (I)Z means one int argument and a boolean result, and the boolean returned
		/// is whatever Java's setCurrentPage returns.
		/// </summary>
		[Register ("setCurrentPage", "(I)Z", "")]
		public virtual unsafe bool SetCurrentPage (int p0)
		{
			const string __id = "setCurrentPage.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// The int is passed on unchanged as the page argument; the Java string result is converted
		/// and its local reference released.
		/// </summary>
		[Register ("getPageText", "(I)Ljava/lang/String;", "")]
		public virtual unsafe string GetPageText (int p0)
		{
			const string __id = "getPageText.(I)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The Java ArrayList comes back as a JavaList of Bookmark wrappers, and that list takes
		/// over the local reference.
		/// </summary>
		[Register ("getBookmarks", "()Ljava/util/ArrayList;", "")]
		public virtual unsafe global::System.Collections.Generic.IList<global::pdftron.PDF.Bookmark> GetBookmarks ()
		{
			const string __id = "getBookmarks.()Ljava/util/ArrayList;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::pdftron.PDF.Bookmark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("openPDFUri", "(Landroid/net/Uri;Ljava/lang/String;)V", "")]
		public virtual unsafe void OpenPDFUri (global::Android.Net.Uri p0, string p1)
		{
			const string __id = "openPDFUri.(Landroid/net/Uri;Ljava/lang/String;)V";
			// NewString creates a Java string whose local reference the finally block deletes, so
			// repeated calls do not fill the thread's local reference table. p0 needs only
			// KeepAlive because it is the handle of an existing object.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[Register ("openUrlAsync", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/pdftron/pdf/PDFViewCtrl$HTTPRequestOptions;)V", "")]
		public virtual unsafe void OpenUrlAsync (string p0, string p1, string p2, global::pdftron.PDF.PDFViewCtrl.HTTPRequestOptions p3)
		{
			const string __id = "openUrlAsync.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/pdftron/pdf/PDFViewCtrl$HTTPRequestOptions;)V";
			// The three strings become Java strings before the try block, and all three are
			// deleted afterwards even if the Java call throws; p3 is passed by its handle, or as
			// null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// The four values go straight through in order p0 to p3, matching (IIIZ): three ints
		/// followed by a boolean.
		/// </summary>
		[Register ("setClientBackgroundColor", "(IIIZ)V", "")]
		public virtual unsafe void SetClientBackgroundColor (int p0, int p1, int p2, bool p3)
		{
			const string __id = "setClientBackgroundColor.(IIIZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Pause, Resume and Destroy each forward a no-argument void call to the Java view method
		/// of the same name, with nothing done on the managed side around it.
		/// </summary>
		[Register ("pause", "()V", "")]
		public virtual unsafe void Pause ()
		{
			const string __id = "pause.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("resume", "()V", "")]
		public virtual unsafe void Resume ()
		{
			const string __id = "resume.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		[Register ("destroy", "()V", "")]
		public virtual unsafe void Destroy ()
		{
			const string __id = "destroy.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The four ints are passed in order as the (IIII) arguments, and the ArrayList result is
		/// wrapped as a list of Annot peers. The third Register argument names the connector
		/// handler through which a Java-side call reaches this managed virtual.
		/// </summary>
		[Register ("getAnnotationListAt", "(IIII)Ljava/util/ArrayList;", "GetGetAnnotationListAt_IIIIHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::pdftron.PDF.Annot> GetAnnotationListAt (int p0, int p1, int p2, int p3)
		{
			const string __id = "getAnnotationListAt.(IIII)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Android.Runtime.JavaList<global::pdftron.PDF.Annot>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_DocLock_Z on the first request and returns the cached one
		/// after that. The runtime registers it as the body of the Java docLock(boolean) method, so
		/// calls from Java reach managed code.
		/// </summary>
		static Delegate GetDocLock_ZHandler ()
		{
			if (cb_docLock_Z == null)
				cb_docLock_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_DocLock_Z);
			return cb_docLock_Z;
		}

		/// <summary>
		/// This is the entry point from Java. DoNotTransfer finds or wraps the managed peer without
		/// taking over the handle, which the calling JNI frame still owns, and the flag is then
		/// passed to the virtual DocLock.
		/// </summary>
		static void n_DocLock_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DocLock (p0);
		}

		/// <summary>
		/// Uses the same lazy caching for setPageSpacingDP, whose delegate takes four ints.
		/// </summary>
		static Delegate GetSetPageSpacingDP_IIIIHandler ()
		{
			if (cb_setPageSpacingDP_IIII == null)
				cb_setPageSpacingDP_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V) n_SetPageSpacingDP_IIII);
			return cb_setPageSpacingDP_IIII;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the Java enum PDFViewCtrl$PageViewMode, where $ in the JNI name marks a nested
		/// Java class. The internal constructor stops code outside this assembly from wrapping
		/// handles as this type.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$PageViewMode", DoNotGenerateAcw=true)]
		public sealed class PageViewModes : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl$PageViewMode", typeof (PageViewModes));

			/// <summary>
			/// Each read fetches the static FIT_WIDTH field again through JNI and returns its
			/// managed peer; FitHeight below does the same for FIT_HEIGHT.
			/// </summary>
			[Register ("FIT_WIDTH")]
			public static global::pdftron.PDF.PDFViewCtrl.PageViewModes FitWidth {
				get {
					const string __id = "FIT_WIDTH.Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.PageViewModes> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FIT_HEIGHT")]
			public static global::pdftron.PDF.PDFViewCtrl.PageViewModes FitHeight {
				get {
					const string __id = "FIT_HEIGHT.Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.PageViewModes> (__v.Handle, JniHandleOwnership.TransferLocalRef);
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

			internal PageViewModes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// TextSelectionModes and AnnotationManagerMode bind their Java enums the same way
		/// PageViewModes does, but they expose no constants of their own, so their values come from
		/// the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$TextSelectionMode", DoNotGenerateAcw=true)]
		public sealed class TextSelectionModes : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl$TextSelectionMode", typeof (TextSelectionModes));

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

			internal TextSelectionModes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$AnnotationManagerMode", DoNotGenerateAcw=true)]
		public sealed class AnnotationManagerMode : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl$AnnotationManagerMode", typeof (AnnotationManagerMode));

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

			internal AnnotationManagerMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// This options object is passed as the fourth argument of OpenUrlAsync. It is a plain Java
		/// object wrapper with a protected handle constructor.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$HTTPRequestOptions", DoNotGenerateAcw=true)]
		public class HTTPRequestOptions : global::Java.Lang.Object {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/PDFViewCtrl$HTTPRequestOptions", typeof (HTTPRequestOptions));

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

			protected HTTPRequestOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Each of these interfaces only names its nested Java counterpart and carries IJavaObject,
		/// IJavaPeerable and IDisposable; none declares members of its own.
		/// </summary>
		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$LockRunnable", "", "")]
		public interface ILockRunnable : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$RenderingListener", "", "")]
		public interface IRenderingListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$TextSearchListener", "", "")]
		public interface ITextSearchListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/pdftron/pdf/PDFViewCtrl$UniversalDocumentProgressIndicatorListener", "", "")]
		public interface IUniversalDocumentProgressIndicatorListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		}
	}
}
