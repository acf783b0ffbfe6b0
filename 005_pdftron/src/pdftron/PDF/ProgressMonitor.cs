/*
 * Binds a Java progress interface whose members all deal in ints. It has three getters (position,
 * range start and range finish) and five calls: OffsetPos, SetPos, SetRange, SetStep and StepIt.
 * IProgressMonitor is what .NET code implements or consumes, and each member's Register attribute
 * names a Get...Handler connector in IProgressMonitorInvoker. A call from Java into a .NET
 * implementation runs connector, then cached delegate, then static n_ method, then interface
 * member. A call from .NET into a Java implementation runs through the invoker's instance members,
 * which look up a method ID once and call it on Handle. Return values pass through unchanged in
 * both directions.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF {
	// com.pdftron.pdf.ProgressMonitor
	[global::Android.Runtime.Register ("com/pdftron/pdf/ProgressMonitor", "", "pdftron.PDF.IProgressMonitorInvoker")]
	public interface IProgressMonitor : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// On a property the Register attribute sits on the get accessor, which binds Pos to
		/// getPos()I. With no setter, position changes go through SetPos or OffsetPos.
		/// </summary>
		int Pos {
			[global::Android.Runtime.Register ("getPos", "()I", "GetGetPosHandler:pdftron.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
			get;
		}

		int RangeFinish {
			[global::Android.Runtime.Register ("getRangeFinish", "()I", "GetGetRangeFinishHandler:pdftron.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
			get;
		}

		int RangeStart {
			[global::Android.Runtime.Register ("getRangeStart", "()I", "GetGetRangeStartHandler:pdftron.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
			get;
		}

		[global::Android.Runtime.Register ("offsetPos", "(I)I", "GetOffsetPos_IHandler:pdftron.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		int OffsetPos (int p0);

		[global::Android.Runtime.Register ("setPos", "(I)I", "GetSetPos_IHandler:pdftron.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		int SetPos (int p0);

		/// <summary>
		/// The only member here with two arguments and no result, hence _JniMarshal_PPII_V on the
		/// callback side.
		/// </summary>
		[global::Android.Runtime.Register ("setRange", "(II)V", "GetSetRange_IIHandler:pdftron.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		void SetRange (int p0, int p1);

		[global::Android.Runtime.Register ("setStep", "(I)I", "GetSetStep_IHandler:pdftron.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		int SetStep (int p0);

		[global::Android.Runtime.Register ("stepIt", "()I", "GetStepItHandler:pdftron.PDF.IProgressMonitorInvoker, PDFNetAndroid")]
		int StepIt ();

	}

	// com.pdftron.pdf.ProgressMonitor
	[global::Android.Runtime.Register ("com/pdftron/pdf/ProgressMonitor", DoNotGenerateAcw=true)]
	internal class IProgressMonitorInvoker : global::Java.Lang.Object, IProgressMonitor {

		/// <summary>
		/// Found once when the type initializes. It is shared by all invokers and used by every
		/// GetMethodID call below.
		/// </summary>
		static IntPtr class_ref = JNIEnv.FindClass ("com/pdftron/pdf/ProgressMonitor", ref class_ref);

		public IProgressMonitorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// These overrides tell the Java.Lang.Object base which Java class and which .NET type this
		/// wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IProgressMonitorInvoker); }
		}

		/// <summary>
		/// One static delegate per Java method, shared by all instances once built.
		/// </summary>
		static Delegate cb_getPos;
		#pragma warning disable 0169
		static Delegate GetGetPosHandler ()
		{
			// Created only on first request. Later requests return the stored delegate instead of
			// wrapping n_GetPos again.
			if (cb_getPos == null)
				cb_getPos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPos);
			return cb_getPos;
		}

		static int n_GetPos (IntPtr jnienv, IntPtr native__this)
		{
			// Turns the incoming reference into the .NET object implementing IProgressMonitor
			// without taking ownership of the reference.
			pdftron.PDF.IProgressMonitor __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IProgressMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Pos;
		}
		#pragma warning restore 0169

		static Delegate cb_getRangeFinish;
		#pragma warning disable 0169
		static Delegate GetGetRangeFinishHandler ()
		{
			if (cb_getRangeFinish == null)
				cb_getRangeFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRangeFinish);
			return cb_getRangeFinish;
		}

		static int n_GetRangeFinish (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.IProgressMonitor __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IProgressMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RangeFinish;
		}
		#pragma warning restore 0169

		static Delegate cb_getRangeStart;
		#pragma warning disable 0169
		static Delegate GetGetRangeStartHandler ()
		{
			if (cb_getRangeStart == null)
				cb_getRangeStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRangeStart);
			return cb_getRangeStart;
		}

		static int n_GetRangeStart (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.IProgressMonitor __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IProgressMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RangeStart;
		}
		#pragma warning restore 0169

		static Delegate cb_offsetPos_I;
		#pragma warning disable 0169
		static Delegate GetOffsetPos_IHandler ()
		{
			if (cb_offsetPos_I == null)
				cb_offsetPos_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_OffsetPos_I);
			return cb_offsetPos_I;
		}

		/// <summary>
		/// p0 arrives as a plain int, so unlike reference arguments it needs no conversion before
		/// reaching OffsetPos.
		/// </summary>
		static int n_OffsetPos_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			pdftron.PDF.IProgressMonitor __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IProgressMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetPos (p0);
		}
		#pragma warning restore 0169

		static Delegate cb_setPos_I;
		#pragma warning disable 0169
		static Delegate GetSetPos_IHandler ()
		{
			if (cb_setPos_I == null)
				cb_setPos_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetPos_I);
			return cb_setPos_I;
		}

		static int n_SetPos_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			pdftron.PDF.IProgressMonitor __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IProgressMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetPos (p0);
		}
		#pragma warning restore 0169

		static Delegate cb_setRange_II;
		#pragma warning disable 0169
		static Delegate GetSetRange_IIHandler ()
		{
			if (cb_setRange_II == null)
				cb_setRange_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetRange_II);
			return cb_setRange_II;
		}

		/// <summary>
		/// Both ints arrive in Java parameter order, and with a void result nothing is returned to
		/// Java.
		/// </summary>
		static void n_SetRange_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			pdftron.PDF.IProgressMonitor __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IProgressMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRange (p0, p1);
		}
		#pragma warning restore 0169

		static Delegate cb_setStep_I;
		#pragma warning disable 0169
		static Delegate GetSetStep_IHandler ()
		{
			if (cb_setStep_I == null)
				cb_setStep_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetStep_I);
			return cb_setStep_I;
		}

		static int n_SetStep_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			pdftron.PDF.IProgressMonitor __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IProgressMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetStep (p0);
		}
		#pragma warning restore 0169

		static Delegate cb_stepIt;
		#pragma warning disable 0169
		static Delegate GetStepItHandler ()
		{
			if (cb_stepIt == null)
				cb_stepIt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_StepIt);
			return cb_stepIt;
		}

		static int n_StepIt (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.IProgressMonitor __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IProgressMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StepIt ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// An instance field, so each new invoker resolves getPos again on its first read.
		/// IntPtr.Zero marks the ID as not yet looked up.
		/// </summary>
		IntPtr id_getPos;
		public int Pos {
			get {
				if (id_getPos == IntPtr.Zero)
					id_getPos = JNIEnv.GetMethodID (class_ref, "getPos", "()I");
				// A zero-argument call uses the CallIntMethod overload without a JValue array.
				return JNIEnv.CallIntMethod (Handle, id_getPos);
			}
		}

		IntPtr id_getRangeFinish;
		public int RangeFinish {
			get {
				if (id_getRangeFinish == IntPtr.Zero)
					id_getRangeFinish = JNIEnv.GetMethodID (class_ref, "getRangeFinish", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getRangeFinish);
			}
		}

		IntPtr id_getRangeStart;
		public int RangeStart {
			get {
				if (id_getRangeStart == IntPtr.Zero)
					id_getRangeStart = JNIEnv.GetMethodID (class_ref, "getRangeStart", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getRangeStart);
			}
		}

		IntPtr id_offsetPos_I;
		public unsafe int OffsetPos (int p0)
		{
			if (id_offsetPos_I == IntPtr.Zero)
				id_offsetPos_I = JNIEnv.GetMethodID (class_ref, "offsetPos", "(I)I");
			// stackalloc keeps the one-element argument array on the stack. It is released when
			// the method returns and needs no heap allocation.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_offsetPos_I, __args);
			return __ret;
		}

		IntPtr id_setPos_I;
		public unsafe int SetPos (int p0)
		{
			if (id_setPos_I == IntPtr.Zero)
				id_setPos_I = JNIEnv.GetMethodID (class_ref, "setPos", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_setPos_I, __args);
			return __ret;
		}

		IntPtr id_setRange_II;
		public unsafe void SetRange (int p0, int p1)
		{
			if (id_setRange_II == IntPtr.Zero)
				id_setRange_II = JNIEnv.GetMethodID (class_ref, "setRange", "(II)V");
			// Arguments are placed by position, with index 0 for p0 and index 1 for p1, matching
			// the (II) order in the signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setRange_II, __args);
		}

		IntPtr id_setStep_I;
		public unsafe int SetStep (int p0)
		{
			if (id_setStep_I == IntPtr.Zero)
				id_setStep_I = JNIEnv.GetMethodID (class_ref, "setStep", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_setStep_I, __args);
			return __ret;
		}

		IntPtr id_stepIt;
		public unsafe int StepIt ()
		{
			if (id_stepIt == IntPtr.Zero)
				id_stepIt = JNIEnv.GetMethodID (class_ref, "stepIt", "()I");
			// No arguments are passed, so no JValue array is built. The int comes straight back
			// from Java.
			int __ret = JNIEnv.CallIntMethod (Handle, id_stepIt);
			return __ret;
		}

	}
}
