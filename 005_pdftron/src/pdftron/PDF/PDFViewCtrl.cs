/*
 * Exposes members of the Java PDFViewCtrl view to C#, and lets Java call back into C# overrides of
 * them, all through JNI. Each public wrapper packs its arguments into a stack buffer in the order
 * of its JNI descriptor. It then invokes the Java method through _members by a "name.descriptor"
 * key and turns the result into a managed value. In the other direction, each Register attribute
 * names a static getter that lazily builds and caches a delegate to an n_ callback. That callback
 * wraps the raw Java handles as managed objects and calls the virtual C# method, so a managed
 * override runs when Java invokes the method.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']"
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docLock' and count(parameter)=1         and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("docLock", "(Z)V", "GetDocLock_ZHandler")]
		public virtual unsafe void DocLock (bool p0)
		{
			// Arguments live in a one-slot stack buffer, so the call allocates nothing on the
			// managed heap; stackalloc is why the method is unsafe. The slot count must equal the
			// number of parameters in the (Z)V descriptor.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The key is the Java name and JNI descriptor joined by a dot. Z is a Java boolean and
			// V a void return, so this resolves docLock(boolean) and not the two-argument
			// overload.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("docLock.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docLock' and count(parameter)=2         and parameter[1][@type='boolean'] and parameter[2][@type='com.pdftron.pdf.PDFViewCtrl.LockRunnable']]"
		[global::Android.Runtime.Register ("docLock", "(ZLcom/pdftron/pdf/PDFViewCtrl$LockRunnable;)V", "GetDocLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_Handler")]
		public virtual unsafe void DocLock (bool p0, global::pdftron.PDF.PDFViewCtrl.ILockRunnable p1)
		{
			// Reading the descriptor: Z is a boolean, then L...PDFViewCtrl$LockRunnable; is an
			// object of the nested LockRunnable type ($ marks nesting), and the trailing V is a
			// void return. The buffer below is filled in exactly that order.
			const string __id = "docLock.(ZLcom/pdftron/pdf/PDFViewCtrl$LockRunnable;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// A null runnable is sent as a zero handle, which Java sees as null. Otherwise the
				// cast to Java.Lang.Object exposes the JNI handle of its Java peer, so a p1 that
				// is not a Java.Lang.Object makes the cast throw InvalidCastException before Java
				// is reached.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p1 reachable until the Java call has returned. Once Handle has been read
				// nothing else uses p1, so without this the wrapper could be collected while Java
				// still works with its peer. Because it sits in finally, it also holds when Java
				// throws.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docLockRead' and count(parameter)=0]"
		[global::Android.Runtime.Register ("docLockRead", "()V", "GetDocLockReadHandler")]
		public virtual unsafe void DocLockRead ()
		{
			// No arguments, so null is passed in place of an argument buffer.
			const string __id = "docLockRead.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docLockRead' and count(parameter)=1         and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.LockRunnable']]"
		[global::Android.Runtime.Register ("docLockRead", "(Lcom/pdftron/pdf/PDFViewCtrl$LockRunnable;)V", "GetDocLockRead_Lcom_pdftron_pdf_PDFViewCtrl_LockRunnable_Handler")]
		public virtual unsafe void DocLockRead (global::pdftron.PDF.PDFViewCtrl.ILockRunnable p0)
		{
			// Same null-to-zero-handle and keep-alive pattern as the two-argument DocLock, with
			// the runnable as the only argument.
			const string __id = "docLockRead.(Lcom/pdftron/pdf/PDFViewCtrl$LockRunnable;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docTryLock' and count(parameter)=1         and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("docTryLock", "(I)Z", "GetDocTryLock_IHandler")]
		public virtual unsafe bool DocTryLock (int p0)
		{
			// The int goes through unchanged as a Java int (I); what the value means is decided by
			// the Java method.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Returns the Java boolean result (the Z after the parentheses) directly as a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("docTryLock.(I)Z", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docTryLockRead' and count(parameter)=1         and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("docTryLockRead", "(I)Z", "GetDocTryLockRead_IHandler")]
		public virtual unsafe bool DocTryLockRead (int p0)
		{
			// Same shape as DocTryLock, but the key targets docTryLockRead. Both methods share the
			// (I)Z descriptor, so swapping the two keys would silently call the other Java method.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("docTryLockRead.(I)Z", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docUnlock' and count(parameter)=0]"
		[global::Android.Runtime.Register ("docUnlock", "()Z", "GetDocUnlockHandler")]
		public virtual unsafe bool DocUnlock ()
		{
			// Descriptor ()Z means no arguments and a boolean result, which is returned as-is.
			const string __id = "docUnlock.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='docUnlockRead' and count(parameter)=0]"
		[global::Android.Runtime.Register ("docUnlockRead", "()Z", "GetDocUnlockReadHandler")]
		public virtual unsafe bool DocUnlockRead ()
		{
			// Reaches its own Java method by key. No lock state is kept on the C# side, so pairing
			// read locks with read unlocks is left to the Java object.
			const string __id = "docUnlockRead.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='enableAnnotationLayer' and count(parameter)=0]"
		[global::Android.Runtime.Register ("enableAnnotationLayer", "()V", "GetEnableAnnotationLayerHandler")]
		public virtual unsafe void EnableAnnotationLayer ()
		{
			// A void call with no arguments; any effect lives entirely in the Java object.
			const string __id = "enableAnnotationLayer.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='enableExternalAnnotManager' and count(parameter)=1         and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("enableExternalAnnotManager", "(Ljava/lang/String;)Lcom/pdftron/pdf/ExternalAnnotManager;", "GetEnableExternalAnnotManager_Ljava_lang_String_Handler")]
		public virtual unsafe global::pdftron.PDF.ExternalAnnotManager EnableExternalAnnotManager (string p0)
		{
			// Creates a Java string, held by a JNI local reference, before the try block. The
			// finally block below deletes that reference even if the Java call throws, so
			// references do not pile up in the thread's local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			const string __id = "enableExternalAnnotManager.(Ljava/lang/String;)Lcom/pdftron/pdf/ExternalAnnotManager;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The Java result comes back as a local reference wrapped in a JniObjectReference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands ownership of that local reference to GetObject. GetObject
				// returns the managed peer of the Java object, so this method must not delete the
				// reference itself.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.ExternalAnnotManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument string is released here; the returned reference is already
				// owned by the result.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='enableExternalAnnotManager' and count(parameter)=2         and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pdftron.pdf.PDFViewCtrl.AnnotationManagerMode']]"
		[global::Android.Runtime.Register ("enableExternalAnnotManager", "(Ljava/lang/String;Lcom/pdftron/pdf/PDFViewCtrl$AnnotationManagerMode;)Lcom/pdftron/pdf/ExternalAnnotManager;", "GetEnableExternalAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_PDFViewCtrl_AnnotationManagerMode_Handler")]
		public virtual unsafe global::pdftron.PDF.ExternalAnnotManager EnableExternalAnnotManager (string p0, global::pdftron.PDF.PDFViewCtrl.AnnotationManagerMode p1)
		{
			// The string is converted and freed exactly as in the one-argument overload.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			const string __id = "enableExternalAnnotManager.(Ljava/lang/String;Lcom/pdftron/pdf/PDFViewCtrl$AnnotationManagerMode;)Lcom/pdftron/pdf/ExternalAnnotManager;";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The mode is itself a Java object (L...$AnnotationManagerMode;), so it is sent by
				// handle like any other reference, with null mapped to a zero handle.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.ExternalAnnotManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both cleanups run whether the call returns or throws: the string's local
				// reference is freed, and the mode wrapper is kept alive until this point.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='enableUndoRedo' and count(parameter)=0]"
		[global::Android.Runtime.Register ("enableUndoRedo", "()V", "GetEnableUndoRedoHandler")]
		public virtual unsafe void EnableUndoRedo ()
		{
			// Same no-argument void pattern as EnableAnnotationLayer, under a different key.
			const string __id = "enableUndoRedo.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='executeAction' and count(parameter)=1         and parameter[1][@type='com.pdftron.pdf.Action']]"
		[global::Android.Runtime.Register ("executeAction", "(Lcom/pdftron/pdf/Action;)V", "GetExecuteAction_Lcom_pdftron_pdf_Action_Handler")]
		public virtual unsafe void ExecuteAction (global::pdftron.PDF.Action p0)
		{
			// The two ExecuteAction overloads differ only in their key. C# overload resolution on
			// the static type of p0 picks the key, and so picks which Java overload runs.
			const string __id = "executeAction.(Lcom/pdftron/pdf/Action;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the action wrapper alive until the Java call has finished.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='executeAction' and count(parameter)=1         and parameter[1][@type='com.pdftron.pdf.ActionParameter']]"
		[global::Android.Runtime.Register ("executeAction", "(Lcom/pdftron/pdf/ActionParameter;)V", "GetExecuteAction_Lcom_pdftron_pdf_ActionParameter_Handler")]
		public virtual unsafe void ExecuteAction (global::pdftron.PDF.ActionParameter p0)
		{
			// Selects executeAction(ActionParameter) on the Java side; otherwise it matches the
			// Action overload step for step.
			const string __id = "executeAction.(Lcom/pdftron/pdf/ActionParameter;)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='findText' and count(parameter)=5         and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[global::Android.Runtime.Register ("findText", "(Ljava/lang/String;ZZZZ)V", "GetFindText_Ljava_lang_String_ZZZZHandler")]
		public virtual unsafe void FindText (string p0, bool p1, bool p2, bool p3, bool p4)
		{
			// The search string is converted first, so the finally block always has a local
			// reference to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			const string __id = "findText.(Ljava/lang/String;ZZZZ)V";
			try {
				// Five slots in descriptor order: the string, then four Java booleans (ZZZZ). The
				// flags are positional, so passing them in another order would swap their effects
				// without any error.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='findText' and count(parameter)=6         and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='int']]"
		[global::Android.Runtime.Register ("findText", "(Ljava/lang/String;ZZZZI)V", "GetFindText_Ljava_lang_String_ZZZZIHandler")]
		public virtual unsafe void FindText (string p0, bool p1, bool p2, bool p3, bool p4, int p5)
		{
			// Converted and released the same way as in the five-argument FindText.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			const string __id = "findText.(Ljava/lang/String;ZZZZI)V";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue (p5);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAllCanvasPixelSizes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAllCanvasPixelSizes", "()[J", "GetGetAllCanvasPixelSizesHandler")]
		public virtual unsafe long[] GetAllCanvasPixelSizes ()
		{
			// [J in the descriptor means the Java method returns a long[] array.
			const string __id = "getAllCanvasPixelSizes.()[J";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a new managed long[] of the given element type
			// and, under TransferLocalRef, takes over the returned local reference. The caller
			// gets a copy, not a view of the Java array.
			return (long[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAnnotTypeUnder' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("getAnnotTypeUnder", "(DD)I", "GetGetAnnotTypeUnder_DDHandler")]
		public virtual unsafe int GetAnnotTypeUnder (double p0, double p1)
		{
			// Two Java doubles (DD), in the order p0 then p1.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			// The int result is returned unchanged; what each value stands for is defined by the
			// Java method.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getAnnotTypeUnder.(DD)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAnnotationAt' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getAnnotationAt", "(II)Lcom/pdftron/pdf/Annot;", "GetGetAnnotationAt_IIHandler")]
		public virtual unsafe global::pdftron.PDF.Annot GetAnnotationAt (int p0, int p1)
		{
			// getAnnotationAt has two Java overloads, (II) and (IIDD); this key picks the two-int
			// one.
			const string __id = "getAnnotationAt.(II)Lcom/pdftron/pdf/Annot;";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned local reference as an Annot and takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='getAnnotationAt' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[global::Android.Runtime.Register ("getAnnotationAt", "(IIDD)Lcom/pdftron/pdf/Annot;", "GetGetAnnotationAt_IIDDHandler")]
		public virtual unsafe global::pdftron.PDF.Annot GetAnnotationAt (int p0, int p1, double p2, double p3)
		{
			const string __id = "getAnnotationAt.(IIDD)Lcom/pdftron/pdf/Annot;";
			// Four slots: two ints, then two doubles, matching (IIDD). The slots must follow that
			// order, because each JniArgumentValue is read by Java as the type the descriptor
			// names for its position.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			__args [3] = new global::Java.Interop.JniArgumentValue (p3);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Same ownership transfer as the two-int overload.
			return global::Java.Lang.Object.GetObject<global::pdftron.PDF.Annot> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on DocLock(bool, ILockRunnable); that name is how the
		/// runtime finds this getter when it binds the Java method to managed code, and nothing in
		/// C# calls it directly. The delegate is built once and cached in a static field, so later
		/// lookups reuse it.
		/// </summary>
		static Delegate GetDocLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_Handler ()
		{
			// The cast to the marshal delegate type fixes the native shape: environment pointer,
			// Java this, a bool and one object handle, with no return. That shape must match
			// n_DocLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_ exactly.
			if (cb_docLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_ == null)
				cb_docLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_DocLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_);
			// Returns the cached delegate on every call after the first.
			return cb_docLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_;
		}

		/// <summary>
		/// Entry point for calls coming from Java. The arguments arrive as raw JNI handles that the
		/// Java caller still owns.
		/// </summary>
		static void n_DocLock_ZLcom_pdftron_pdf_PDFViewCtrl_LockRunnable_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the handle belongs to the caller for the length of the
			// native call. GetObject returns the managed peer of this Java object.
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The runnable handle is converted the same way, so a managed override of DocLock
			// receives an ILockRunnable rather than a pointer.
			global::pdftron.PDF.PDFViewCtrl.ILockRunnable p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.ILockRunnable> (native_p1, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed subclass override runs here. The base
			// implementation in turn calls Java docLock by key.
			__this.DocLock (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same check, create once, return shape as the DocLock handler getter. The delegate here
		/// has only the environment and this, because docLockRead takes no arguments.
		/// </summary>
		static Delegate GetDocLockReadHandler ()
		{
			if (cb_docLockRead == null)
				cb_docLockRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DocLockRead);
			return cb_docLockRead;
		}

		static void n_DocLockRead (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually to DocLockRead, so overrides see the call.
			__this.DocLockRead ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the one-argument docLockRead callback, cached in its own static field,
		/// separate from the no-argument one.
		/// </summary>
		static Delegate GetDocLockRead_Lcom_pdftron_pdf_PDFViewCtrl_LockRunnable_Handler ()
		{
			if (cb_docLockRead_Lcom_pdftron_pdf_PDFViewCtrl_LockRunnable_ == null)
				cb_docLockRead_Lcom_pdftron_pdf_PDFViewCtrl_LockRunnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DocLockRead_Lcom_pdftron_pdf_PDFViewCtrl_LockRunnable_);
			return cb_docLockRead_Lcom_pdftron_pdf_PDFViewCtrl_LockRunnable_;
		}

		static void n_DocLockRead_Lcom_pdftron_pdf_PDFViewCtrl_LockRunnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the runnable handle without taking ownership, as the DocLock callback does.
			global::pdftron.PDF.PDFViewCtrl.ILockRunnable p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.ILockRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DocLockRead (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Its delegate shape carries one int and returns a bool, mirroring the (I)Z descriptor.
		/// </summary>
		static Delegate GetDocTryLock_IHandler ()
		{
			if (cb_docTryLock_I == null)
				cb_docTryLock_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_DocTryLock_I);
			return cb_docTryLock_I;
		}

		static bool n_DocTryLock_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed bool result becomes the Java boolean return value directly.
			return __this.DocTryLock (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetDocTryLockRead_IHandler ()
		{
			// Shares its delegate shape with the docTryLock getter but caches into its own field,
			// because each descriptor is bound separately.
			if (cb_docTryLockRead_I == null)
				cb_docTryLockRead_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_DocTryLockRead_I);
			return cb_docTryLockRead_I;
		}

		static bool n_DocTryLockRead_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes to DocTryLockRead, not DocTryLock, keeping read and write paths apart.
			return __this.DocTryLockRead (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetDocUnlockHandler ()
		{
			// No arguments and a bool result, matching ()Z.
			if (cb_docUnlock == null)
				cb_docUnlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DocUnlock);
			return cb_docUnlock;
		}

		static bool n_DocUnlock (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's result is returned to Java unchanged.
			return __this.DocUnlock ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetDocUnlockReadHandler ()
		{
			if (cb_docUnlockRead == null)
				cb_docUnlockRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DocUnlockRead);
			return cb_docUnlockRead;
		}

		static bool n_DocUnlockRead (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern for the read unlock.
			return __this.DocUnlockRead ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEnableAnnotationLayerHandler ()
		{
			// Shares the no-argument void delegate shape used for docLockRead.
			if (cb_enableAnnotationLayer == null)
				cb_enableAnnotationLayer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnableAnnotationLayer);
			return cb_enableAnnotationLayer;
		}

		static void n_EnableAnnotationLayer (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch, so a managed override can replace or extend the Java behaviour.
			__this.EnableAnnotationLayer ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEnableExternalAnnotManager_Ljava_lang_String_Handler ()
		{
			// The delegate takes one object handle and returns one, because both the string
			// argument and the manager result are Java references.
			if (cb_enableExternalAnnotManager_Ljava_lang_String_ == null)
				cb_enableExternalAnnotManager_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EnableExternalAnnotManager_Ljava_lang_String_);
			return cb_enableExternalAnnotManager_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns an IntPtr because the Java method returns an object reference.
		/// </summary>
		static IntPtr n_EnableExternalAnnotManager_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over the caller's
			// reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a local reference to the Java peer of the returned
			// manager, which becomes the Java method's return value.
			return JNIEnv.ToLocalJniHandle (__this.EnableExternalAnnotManager (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEnableExternalAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_PDFViewCtrl_AnnotationManagerMode_Handler ()
		{
			// Two object handles in and one out, matching the string plus mode descriptor.
			if (cb_enableExternalAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_PDFViewCtrl_AnnotationManagerMode_ == null)
				cb_enableExternalAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_PDFViewCtrl_AnnotationManagerMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_EnableExternalAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_PDFViewCtrl_AnnotationManagerMode_);
			return cb_enableExternalAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_PDFViewCtrl_AnnotationManagerMode_;
		}

		static IntPtr n_EnableExternalAnnotManager_Ljava_lang_String_Lcom_pdftron_pdf_PDFViewCtrl_AnnotationManagerMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The mode arrives as a Java object and is wrapped as the managed
			// AnnotationManagerMode type.
			global::pdftron.PDF.PDFViewCtrl.AnnotationManagerMode p1 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.AnnotationManagerMode> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the two-argument overload and returns the result to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.EnableExternalAnnotManager (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetEnableUndoRedoHandler ()
		{
			// Same no-argument void shape as the annotation layer getter.
			if (cb_enableUndoRedo == null)
				cb_enableUndoRedo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnableUndoRedo);
			return cb_enableUndoRedo;
		}

		static void n_EnableUndoRedo (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch for enableUndoRedo.
			__this.EnableUndoRedo ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetExecuteAction_Lcom_pdftron_pdf_Action_Handler ()
		{
			// Each ExecuteAction overload has its own cache field and getter, because the Register
			// attributes name different getters.
			if (cb_executeAction_Lcom_pdftron_pdf_Action_ == null)
				cb_executeAction_Lcom_pdftron_pdf_Action_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ExecuteAction_Lcom_pdftron_pdf_Action_);
			return cb_executeAction_Lcom_pdftron_pdf_Action_;
		}

		static void n_ExecuteAction_Lcom_pdftron_pdf_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the handle as an Action, so the call reaches the Action overload and not the
			// ActionParameter one.
			global::pdftron.PDF.Action p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.Action> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteAction (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetExecuteAction_Lcom_pdftron_pdf_ActionParameter_Handler ()
		{
			if (cb_executeAction_Lcom_pdftron_pdf_ActionParameter_ == null)
				cb_executeAction_Lcom_pdftron_pdf_ActionParameter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ExecuteAction_Lcom_pdftron_pdf_ActionParameter_);
			return cb_executeAction_Lcom_pdftron_pdf_ActionParameter_;
		}

		static void n_ExecuteAction_Lcom_pdftron_pdf_ActionParameter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as ActionParameter, keeping the overloads apart on the way in as well.
			global::pdftron.PDF.ActionParameter p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.ActionParameter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteAction (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetFindText_Ljava_lang_String_ZZZZHandler ()
		{
			// The delegate carries one string handle and four bools, mirroring
			// (Ljava/lang/String;ZZZZ)V.
			if (cb_findText_Ljava_lang_String_ZZZZ == null)
				cb_findText_Ljava_lang_String_ZZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZZZ_V) n_FindText_Ljava_lang_String_ZZZZ);
			return cb_findText_Ljava_lang_String_ZZZZ;
		}

		static void n_FindText_Ljava_lang_String_ZZZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3, bool p4)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string; the caller keeps its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards all five arguments positionally to the virtual FindText.
			__this.FindText (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetFindText_Ljava_lang_String_ZZZZIHandler ()
		{
			// Adds the trailing int to the five-argument delegate shape.
			if (cb_findText_Ljava_lang_String_ZZZZI == null)
				cb_findText_Ljava_lang_String_ZZZZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZZZI_V) n_FindText_Ljava_lang_String_ZZZZI);
			return cb_findText_Ljava_lang_String_ZZZZI;
		}

		static void n_FindText_Ljava_lang_String_ZZZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3, bool p4, int p5)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converted the same way as in the five-argument callback.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The int is forwarded as the sixth argument unchanged.
			__this.FindText (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetAllCanvasPixelSizesHandler ()
		{
			// No arguments and an object result, since a Java long[] is a reference.
			if (cb_getAllCanvasPixelSizes == null)
				cb_getAllCanvasPixelSizes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllCanvasPixelSizes);
			return cb_getAllCanvasPixelSizes;
		}

		static IntPtr n_GetAllCanvasPixelSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed long[] into a new Java long[] returned as a local
			// reference, the reverse of the GetArray copy in GetAllCanvasPixelSizes.
			return JNIEnv.NewArray (__this.GetAllCanvasPixelSizes ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetAnnotTypeUnder_DDHandler ()
		{
			if (cb_getAnnotTypeUnder_DD == null)
				cb_getAnnotTypeUnder_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_I) n_GetAnnotTypeUnder_DD);
			// The delegate has two doubles in and an int out, matching (DD)I.
			return cb_getAnnotTypeUnder_DD;
		}

		static int n_GetAnnotTypeUnder_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Doubles and the int result cross JNI as primitives, with no wrapping or reference
			// handling.
			return __this.GetAnnotTypeUnder (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetAnnotationAt_IIHandler ()
		{
			// Two ints in and an object handle out, matching the two-int getAnnotationAt.
			if (cb_getAnnotationAt_II == null)
				cb_getAnnotationAt_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetAnnotationAt_II);
			return cb_getAnnotationAt_II;
		}

		static IntPtr n_GetAnnotationAt_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Annot returned by the override goes back to Java as a local reference to its
			// peer.
			return JNIEnv.ToLocalJniHandle (__this.GetAnnotationAt (p0, p1));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetAnnotationAt_IIDDHandler ()
		{
			// Separate getter for the (IIDD) overload, so each Java overload binds to its own
			// callback.
			if (cb_getAnnotationAt_IIDD == null)
				cb_getAnnotationAt_IIDD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIDD_L) n_GetAnnotationAt_IIDD);
			return cb_getAnnotationAt_IIDD;
		}

		static IntPtr n_GetAnnotationAt_IIDD (IntPtr jnienv, IntPtr native__this, int p0, int p1, double p2, double p3)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards all four arguments in descriptor order: two ints, then two doubles.
			return JNIEnv.ToLocalJniHandle (__this.GetAnnotationAt (p0, p1, p2, p3));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Bound to a Java method that takes four ints and returns an object, according to its
		/// delegate shape.
		/// </summary>
		static Delegate GetGetAnnotationListAt_IIIIHandler ()
		{
			if (cb_getAnnotationListAt_IIII == null)
				cb_getAnnotationListAt_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_L) n_GetAnnotationListAt_IIII);
			return cb_getAnnotationListAt_IIII;
		}

		/// <summary>
		/// The four ints arrive as primitives and are passed on in order.
		/// </summary>
		static IntPtr n_GetAnnotationListAt_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<Annot>.ToLocalJniHandle converts the managed result into a local reference
			// to a Java list, which Java receives as the return value.
			return JavaList<global::pdftron.PDF.Annot>.ToLocalJniHandle (__this.GetAnnotationListAt (p0, p1, p2, p3));
		}
#pragma warning restore 0169
	}
}
