/*
 * Wraps a Java object that holds the outcome of checking an embedded timestamp, so managed code
 * can read its digest, trust and overall verification results. Each public member makes one JNI
 * call, using the shared _members table, to the Java method named in its Register attribute, and
 * converts the returned reference or primitive into a managed value. The other direction runs
 * through the static n_ methods. When Java calls into a managed subclass, the runtime reaches them
 * through the delegate getters named in each Register attribute, finds the managed peer for the
 * Java this pointer, and forwards to the virtual member. Besides those lazily created delegates
 * and the peer table, the managed side keeps no state, so every read asks the Java object again.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace pdftron.PDF {
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build not to emit a Java callable wrapper for this
	/// class, because the Java class it names already exists in the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/pdftron/pdf/EmbeddedTimestampVerificationResult", DoNotGenerateAcw=true)]
	public class EmbeddedTimestampVerificationResult : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches one marshaling delegate for a Java method that a managed subclass
		/// may override. Each starts null and is filled on first use by its matching Get...Handler
		/// method. Every later registration then reuses the same delegate.
		/// </summary>
		static Delegate cb_getCMSDigestStatus;
		static Delegate cb_getCMSDigestStatusAsString;
		static Delegate cb_getCMSSignatureDigestAlgorithm;
		static Delegate cb_hasTrustVerificationResult;
		static Delegate cb_getMessageImprintDigestAlgorithm;
		static Delegate cb_getMessageImprintDigestStatus;
		static Delegate cb_getMessageImprintDigestStatusAsString;
		static Delegate cb_getTrustStatus;
		static Delegate cb_getTrustStatusAsString;
		static Delegate cb_getTrustVerificationResult;
		static Delegate cb_getVerificationStatus;
		static Delegate cb___GetHandle;
		static Delegate cb_destroy;
		static Delegate cb_getUnsupportedFeatures;

		/// <summary>
		/// Gives the JNI class handle of com/pdftron/pdf/EmbeddedTimestampVerificationResult, read
		/// from _members. The new modifier hides the base class's member of the same name, so code
		/// inside this type resolves to this Java class and not to java/lang/Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1004:MemberShouldNotHideBaseClassMember", Justification = "JniPeerMembers overrides member of base class so that object which implements this type will return correct JniPeerMembers")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime where this binding's own Java class
		/// and managed type end. A managed subclass is recognized by comparing against them.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java instance that already exists, for example from
		/// GetObject calls. The transfer argument says whether this wrapper takes over the JNI
		/// reference passed in.
		/// </summary>
		protected EmbeddedTimestampVerificationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once in a static initializer, before any static member or constructor of this type
		/// runs. It pairs the Java class name with this managed type, and every method and
		/// constructor lookup below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pdftron/pdf/EmbeddedTimestampVerificationResult", typeof (EmbeddedTimestampVerificationResult));

		/// <summary>
		/// Creates a new Java object through the Java constructor that takes a single long. The
		/// value p0 is passed through unchanged.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe EmbeddedTimestampVerificationResult (long p0)
			: base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java side already created this object and is
			// activating its managed peer. Returning early avoids building a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The stack buffer holds the constructor's single JNI argument only for the length of
			// this call, which is all the two create steps need.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// For this exact type, StartCreateInstance builds the Java object in one step. For a
			// managed subclass, it only allocates the object of the subclass's Java class, and
			// FinishCreateInstance then runs the (J)V constructor. SetHandle goes between them so
			// the peer is registered before that constructor can call back into managed overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			// TransferLocalRef lets the wrapper take the local reference returned by
			// StartCreateInstance and keep its own lasting reference in its place.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}


		/// <summary>
		/// Named as the third argument of the Register attribute on CMSDigestStatus. The runtime
		/// calls it when it registers native methods for a managed subclass.
		/// JNINativeWrapper.CreateDelegate wraps n_GetCMSDigestStatus so that a managed exception
		/// does not unwind straight through the JNI frame.
		/// </summary>
		static Delegate GetGetCMSDigestStatusHandler ()
		{
			if (cb_getCMSDigestStatus == null)
				cb_getCMSDigestStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCMSDigestStatus);
			return cb_getCMSDigestStatus;
		}

		/// <summary>
		/// Entry point for Java calling getCMSDigestStatus on a managed subclass. DoNotTransfer is
		/// used because the this reference belongs to the JNI caller. The result is returned as a
		/// local reference, which Java then owns.
		/// </summary>
		static IntPtr n_GetCMSDigestStatus (IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CMSDigestStatus);
		}

		public virtual unsafe global::pdftron.PDF.VerificationResult.DigestStatus CMSDigestStatus {
			[global::Android.Runtime.Register ("getCMSDigestStatus", "()Lcom/pdftron/pdf/VerificationResult$DigestStatus;", "GetGetCMSDigestStatusHandler")]
			get {
				// The id joins the Java method name and its JNI signature. This is the key
				// _members uses to look up and cache the method ID.
				const string __id = "getCMSDigestStatus.()Lcom/pdftron/pdf/VerificationResult$DigestStatus;";
				
				// When the instance is a managed subclass, InvokeVirtualObjectMethod calls the
				// Java method non-virtually. A base call made from an override therefore does not
				// loop back into that override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper with TransferLocalRef. A
				// null Java result, which comes back as a zero handle, becomes a null managed
				// value.
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.VerificationResult.DigestStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCMSDigestStatusAsStringHandler ()
		{
			if (cb_getCMSDigestStatusAsString == null)
				cb_getCMSDigestStatusAsString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCMSDigestStatusAsString);
			return cb_getCMSDigestStatusAsString;
		}

		/// <summary>
		/// NewString makes a new Java string from the managed override's value and returns it to
		/// the Java caller.
		/// </summary>
		static IntPtr n_GetCMSDigestStatusAsString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CMSDigestStatusAsString);
		}

		public virtual unsafe string CMSDigestStatusAsString {
			[global::Android.Runtime.Register ("getCMSDigestStatusAsString", "()Ljava/lang/String;", "GetGetCMSDigestStatusAsStringHandler")]
			get {
				const string __id = "getCMSDigestStatusAsString.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and releases the local
				// reference, so nothing is left for the caller to free.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCMSSignatureDigestAlgorithmHandler ()
		{
			if (cb_getCMSSignatureDigestAlgorithm == null)
				cb_getCMSSignatureDigestAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCMSSignatureDigestAlgorithm);
			return cb_getCMSSignatureDigestAlgorithm;
		}

		static IntPtr n_GetCMSSignatureDigestAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CMSSignatureDigestAlgorithm);
		}

		public virtual unsafe global::Com.Pdftron.Crypto.DigestAlgorithm CMSSignatureDigestAlgorithm {
			[global::Android.Runtime.Register ("getCMSSignatureDigestAlgorithm", "()Lcom/pdftron/crypto/DigestAlgorithm;", "GetGetCMSSignatureDigestAlgorithmHandler")]
			get {
				const string __id = "getCMSSignatureDigestAlgorithm.()Lcom/pdftron/crypto/DigestAlgorithm;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetHasTrustVerificationResultHandler ()
		{
			if (cb_hasTrustVerificationResult == null)
				cb_hasTrustVerificationResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasTrustVerificationResult);
			return cb_hasTrustVerificationResult;
		}

		/// <summary>
		/// A JNI boolean crosses the boundary as a primitive, so this callback and its getter need
		/// no handle conversion or ownership flags.
		/// </summary>
		static bool n_HasTrustVerificationResult (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasTrustVerificationResult;
		}

		public virtual unsafe bool HasTrustVerificationResult {
			[global::Android.Runtime.Register ("hasTrustVerificationResult", "()Z", "GetHasTrustVerificationResultHandler")]
			get {
				const string __id = "hasTrustVerificationResult.()Z";
				
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetMessageImprintDigestAlgorithmHandler ()
		{
			if (cb_getMessageImprintDigestAlgorithm == null)
				cb_getMessageImprintDigestAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageImprintDigestAlgorithm);
			return cb_getMessageImprintDigestAlgorithm;
		}

		static IntPtr n_GetMessageImprintDigestAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageImprintDigestAlgorithm);
		}

		public virtual unsafe global::Com.Pdftron.Crypto.DigestAlgorithm MessageImprintDigestAlgorithm {
			[global::Android.Runtime.Register ("getMessageImprintDigestAlgorithm", "()Lcom/pdftron/crypto/DigestAlgorithm;", "GetGetMessageImprintDigestAlgorithmHandler")]
			get {
				const string __id = "getMessageImprintDigestAlgorithm.()Lcom/pdftron/crypto/DigestAlgorithm;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Pdftron.Crypto.DigestAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMessageImprintDigestStatusHandler ()
		{
			if (cb_getMessageImprintDigestStatus == null)
				cb_getMessageImprintDigestStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageImprintDigestStatus);
			return cb_getMessageImprintDigestStatus;
		}

		static IntPtr n_GetMessageImprintDigestStatus (IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageImprintDigestStatus);
		}

		public virtual unsafe global::pdftron.PDF.VerificationResult.DigestStatus MessageImprintDigestStatus {
			[global::Android.Runtime.Register ("getMessageImprintDigestStatus", "()Lcom/pdftron/pdf/VerificationResult$DigestStatus;", "GetGetMessageImprintDigestStatusHandler")]
			get {
				const string __id = "getMessageImprintDigestStatus.()Lcom/pdftron/pdf/VerificationResult$DigestStatus;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.VerificationResult.DigestStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMessageImprintDigestStatusAsStringHandler ()
		{
			if (cb_getMessageImprintDigestStatusAsString == null)
				cb_getMessageImprintDigestStatusAsString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageImprintDigestStatusAsString);
			return cb_getMessageImprintDigestStatusAsString;
		}

		static IntPtr n_GetMessageImprintDigestStatusAsString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageImprintDigestStatusAsString);
		}

		public virtual unsafe string MessageImprintDigestStatusAsString {
			[global::Android.Runtime.Register ("getMessageImprintDigestStatusAsString", "()Ljava/lang/String;", "GetGetMessageImprintDigestStatusAsStringHandler")]
			get {
				const string __id = "getMessageImprintDigestStatusAsString.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTrustStatusHandler ()
		{
			if (cb_getTrustStatus == null)
				cb_getTrustStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrustStatus);
			return cb_getTrustStatus;
		}

		static IntPtr n_GetTrustStatus (IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TrustStatus);
		}

		/// <summary>
		/// The Java signature returns VerificationResult$TrustStatus, and the managed type follows
		/// that signature.
		/// </summary>
		public virtual unsafe global::pdftron.PDF.VerificationResult.TrustStatus TrustStatus {
			[global::Android.Runtime.Register ("getTrustStatus", "()Lcom/pdftron/pdf/VerificationResult$TrustStatus;", "GetGetTrustStatusHandler")]
			get {
				const string __id = "getTrustStatus.()Lcom/pdftron/pdf/VerificationResult$TrustStatus;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.VerificationResult.TrustStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTrustStatusAsStringHandler ()
		{
			if (cb_getTrustStatusAsString == null)
				cb_getTrustStatusAsString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrustStatusAsString);
			return cb_getTrustStatusAsString;
		}

		static IntPtr n_GetTrustStatusAsString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TrustStatusAsString);
		}

		public virtual unsafe string TrustStatusAsString {
			[global::Android.Runtime.Register ("getTrustStatusAsString", "()Ljava/lang/String;", "GetGetTrustStatusAsStringHandler")]
			get {
				const string __id = "getTrustStatusAsString.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTrustVerificationResultHandler ()
		{
			if (cb_getTrustVerificationResult == null)
				cb_getTrustVerificationResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrustVerificationResult);
			return cb_getTrustVerificationResult;
		}

		static IntPtr n_GetTrustVerificationResult (IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TrustVerificationResult);
		}

		/// <summary>
		/// This getter does not consult HasTrustVerificationResult. Whatever the Java method
		/// returns is wrapped as is, and a zero handle becomes null.
		/// </summary>
		public virtual unsafe global::pdftron.PDF.TrustVerificationResult TrustVerificationResult {
			[global::Android.Runtime.Register ("getTrustVerificationResult", "()Lcom/pdftron/pdf/TrustVerificationResult;", "GetGetTrustVerificationResultHandler")]
			get {
				const string __id = "getTrustVerificationResult.()Lcom/pdftron/pdf/TrustVerificationResult;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::pdftron.PDF.TrustVerificationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetVerificationStatusHandler ()
		{
			if (cb_getVerificationStatus == null)
				cb_getVerificationStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetVerificationStatus);
			return cb_getVerificationStatus;
		}

		static bool n_GetVerificationStatus (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).VerificationStatus;
		}

		public virtual unsafe bool VerificationStatus {
			[global::Android.Runtime.Register ("getVerificationStatus", "()Z", "GetGetVerificationStatusHandler")]
			get {
				const string __id = "getVerificationStatus.()Z";
				
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the callback for __GetHandle in the same way as the other handler getters. The
		/// _JniMarshal_PP_J shape matches the Java long that the method returns.
		/// </summary>
		static Delegate Get__GetHandleHandler ()
		{
			if (cb___GetHandle == null)
				cb___GetHandle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n___GetHandle);
			return cb___GetHandle;
		}

		static long n___GetHandle (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).__GetHandle ();
		}

		[global::Android.Runtime.Register ("__GetHandle", "()J", "Get__GetHandleHandler")]
		public virtual unsafe long __GetHandle ()
		{
			const string __id = "__GetHandle.()J";
			
			// Returns the Java method's long result directly. No object conversion happens and no
			// reference has to be released.
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Destroy ();
		}

		/// <summary>
		/// Calls only the Java destroy method. It leaves the managed wrapper and its JNI reference
		/// in place; those are released separately through the wrapper's own disposal.
		/// </summary>
		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			const string __id = "destroy.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetGetUnsupportedFeaturesHandler ()
		{
			if (cb_getUnsupportedFeatures == null)
				cb_getUnsupportedFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnsupportedFeatures);
			return cb_getUnsupportedFeatures;
		}

		/// <summary>
		/// NewArray builds a Java String array from the managed override's result, and that array
		/// is what goes back to the Java caller.
		/// </summary>
		static IntPtr n_GetUnsupportedFeatures (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<EmbeddedTimestampVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetUnsupportedFeatures ());
		}

		[global::Android.Runtime.Register ("getUnsupportedFeatures", "()[Ljava/lang/String;", "GetGetUnsupportedFeaturesHandler")]
		public virtual unsafe string[] GetUnsupportedFeatures ()
		{
			const string __id = "getUnsupportedFeatures.()[Ljava/lang/String;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies each element of the Java String array into a new managed array and
			// releases the array's local reference. The cast is needed because GetArray is
			// declared to return a plain Array.
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}
	}
}
