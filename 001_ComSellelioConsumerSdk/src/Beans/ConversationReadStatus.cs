/*
 * Wraps a Java object of class com/sellelio/consumer/sdk/beans/ConversationReadStatus so managed
 * code can construct it and read or write its three long values through JNI. Each constructor
 * either builds the Java object directly or, for a managed subclass, builds that subclass's Java
 * peer. Each property accessor looks up its Java method ID once, keeps it in a static field and
 * calls it on Handle. The static n_ methods carry calls the other way: Java reaches them through
 * delegates cached by the Get...Handler methods, and they forward to the managed property. All
 * members share the class reference cached in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationReadStatus']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/ConversationReadStatus", DoNotGenerateAcw=true)]
	public class ConversationReadStatus : global::Java.Lang.Object {

		/// <summary>
		/// Zero until class_ref is first read; FindClass then stores the resolved class reference
		/// here, and later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in this class goes through this, so the class is looked up by
		/// name only on first use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/ConversationReadStatus", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType to pick how each accessor calls Java: when GetType() is
		/// exactly this class the call is virtual, otherwise it is non-virtual on this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConversationReadStatus); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected ConversationReadStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java (long, long) constructor, zero until the first construction of
		/// this exact type and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_JJ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationReadStatus']/constructor[@name='ConversationReadStatus' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(JJ)V", "")]
		public unsafe ConversationReadStatus (long p0, long p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The Java side can create the object first and then activate its managed peer, in
			// which case Handle is already set and a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments live on the stack only for this call; new
				// ConversationReadStatus(5, 9) sends 5 then 9 to the (JJ)V constructor, in that
				// order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// A managed subclass has its own Java class, so the object is created from the
				// subclass type and the signature rather than from the cached constructor ID of
				// this class.
				if (GetType () != typeof (ConversationReadStatus)) {
					// TransferLocalRef hands the JNI local reference to this wrapper, so it is not
					// deleted here.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(JJ)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The object is allocated and attached to this wrapper before the Java
					// constructor runs, so any call back into managed code during that constructor
					// can find this instance.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(JJ)V", __args);
					return;
				}

				// Reached only for the exact type; the constructor ID is looked up on the first
				// such construction and reused.
				if (id_ctor_JJ == IntPtr.Zero)
					id_ctor_JJ = JNIEnv.GetMethodID (class_ref, "<init>", "(JJ)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_JJ, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JJ, __args);
			} finally {
			}
		}

		/// <summary>
		/// Separate cached ID for the (long, long, long) constructor, because its signature differs
		/// from the two-argument one.
		/// </summary>
		static IntPtr id_ctor_JJJ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationReadStatus']/constructor[@name='ConversationReadStatus' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(JJJ)V", "")]
		public unsafe ConversationReadStatus (long p0, long p1, long p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the two-argument constructor when the Java side already supplied
			// the object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three stack slots in order; new ConversationReadStatus(1, 2, 3) passes 1, 2 and
				// 3 to (JJJ)V.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () != typeof (ConversationReadStatus)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(JJJ)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(JJJ)V", __args);
					return;
				}

				if (id_ctor_JJJ == IntPtr.Zero)
					id_ctor_JJJ = JNIEnv.GetMethodID (class_ref, "<init>", "(JJJ)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_JJJ, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JJJ, __args);
			} finally {
			}
		}
		/// <summary>
		/// Delegate Java calls for getChannelId on a Java peer of a managed subclass; null until
		/// its handler is first requested.
		/// </summary>
		static Delegate cb_getChannelId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the ChannelId getter, so the runtime calls it when
		/// binding Java's getChannelId to managed code; the delegate is built once and then
		/// returned each time.
		/// </summary>
		static Delegate GetGetChannelIdHandler ()
		{
			if (cb_getChannelId == null)
				cb_getChannelId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetChannelId);
			return cb_getChannelId;
		}

		/// <summary>
		/// Finds the managed wrapper for native__this without taking ownership of that reference
		/// and returns its ChannelId, so a managed override supplies the value Java sees.
		/// </summary>
		static long n_GetChannelId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChannelId;
		}
#pragma warning restore 0169

		static Delegate cb_setChannelId_J;
#pragma warning disable 0169
		static Delegate GetSetChannelId_JHandler ()
		{
			if (cb_setChannelId_J == null)
				cb_setChannelId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetChannelId_J);
			return cb_setChannelId_J;
		}

		/// <summary>
		/// Mirror of n_GetChannelId for the setter; p0 arrives from Java and is assigned through
		/// the managed property, which may be overridden.
		/// </summary>
		static void n_SetChannelId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChannelId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter IDs are cached apart because they name different Java methods and
		/// signatures.
		/// </summary>
		static IntPtr id_getChannelId;
		static IntPtr id_setChannelId_J;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationReadStatus']/method[@name='getChannelId' and count(parameter)=0]"
		public virtual unsafe long ChannelId {
			[Register ("getChannelId", "()J", "GetGetChannelIdHandler")]
			get {
				if (id_getChannelId == IntPtr.Zero)
					id_getChannelId = JNIEnv.GetMethodID (class_ref, "getChannelId", "()J");
				try {

					// A managed subclass is called non-virtually on this Java class, since a
					// virtual call would reach the subclass's Java peer and come back into the
					// managed override, which may itself be calling base.ChannelId. That branch
					// looks up its method ID on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getChannelId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelId", "()J"));
				} finally {
				}
			}
			[Register ("setChannelId", "(J)V", "GetSetChannelId_JHandler")]
			set {
				if (id_setChannelId_J == IntPtr.Zero)
					id_setChannelId_J = JNIEnv.GetMethodID (class_ref, "setChannelId", "(J)V");
				try {
					// One stack slot; setting ChannelId = 42 passes 42 to setChannelId(J)V.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setChannelId_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannelId", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// ConversationId repeats the ChannelId wiring with its own delegates and method IDs;
		/// nothing is shared between the properties except class_ref.
		/// </summary>
		static Delegate cb_getConversationId;
#pragma warning disable 0169
		static Delegate GetGetConversationIdHandler ()
		{
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetConversationId);
			return cb_getConversationId;
		}

		/// <summary>
		/// Reads through the managed property, so an override in a managed subclass answers Java's
		/// getConversationId.
		/// </summary>
		static long n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConversationId;
		}
#pragma warning restore 0169

		static Delegate cb_setConversationId_J;
#pragma warning disable 0169
		static Delegate GetSetConversationId_JHandler ()
		{
			if (cb_setConversationId_J == null)
				cb_setConversationId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetConversationId_J);
			return cb_setConversationId_J;
		}

		static void n_SetConversationId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ConversationId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getConversationId;
		static IntPtr id_setConversationId_J;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationReadStatus']/method[@name='getConversationId' and count(parameter)=0]"
		public virtual unsafe long ConversationId {
			[Register ("getConversationId", "()J", "GetGetConversationIdHandler")]
			get {
				if (id_getConversationId == IntPtr.Zero)
					id_getConversationId = JNIEnv.GetMethodID (class_ref, "getConversationId", "()J");
				try {

					// Same dispatch choice as ChannelId: virtual for the exact type, non-virtual
					// with a fresh method lookup for a managed subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getConversationId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConversationId", "()J"));
				} finally {
				}
			}
			[Register ("setConversationId", "(J)V", "GetSetConversationId_JHandler")]
			set {
				if (id_setConversationId_J == IntPtr.Zero)
					id_setConversationId_J = JNIEnv.GetMethodID (class_ref, "setConversationId", "(J)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setConversationId_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConversationId", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// ReadUpto follows the same getter, setter and callback wiring as the two properties
		/// above.
		/// </summary>
		static Delegate cb_getReadUpto;
#pragma warning disable 0169
		static Delegate GetGetReadUptoHandler ()
		{
			if (cb_getReadUpto == null)
				cb_getReadUpto = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetReadUpto);
			return cb_getReadUpto;
		}

		static long n_GetReadUpto (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadUpto;
		}
#pragma warning restore 0169

		static Delegate cb_setReadUpto_J;
#pragma warning disable 0169
		static Delegate GetSetReadUpto_JHandler ()
		{
			if (cb_setReadUpto_J == null)
				cb_setReadUpto_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetReadUpto_J);
			return cb_setReadUpto_J;
		}

		static void n_SetReadUpto_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationReadStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReadUpto = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getReadUpto;
		static IntPtr id_setReadUpto_J;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationReadStatus']/method[@name='getReadUpto' and count(parameter)=0]"
		public virtual unsafe long ReadUpto {
			[Register ("getReadUpto", "()J", "GetGetReadUptoHandler")]
			get {
				if (id_getReadUpto == IntPtr.Zero)
					id_getReadUpto = JNIEnv.GetMethodID (class_ref, "getReadUpto", "()J");
				try {

					// For a managed subclass this calls the Java getReadUpto of this class
					// directly rather than re-entering the override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getReadUpto);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReadUpto", "()J"));
				} finally {
				}
			}
			[Register ("setReadUpto", "(J)V", "GetSetReadUpto_JHandler")]
			set {
				if (id_setReadUpto_J == IntPtr.Zero)
					id_setReadUpto_J = JNIEnv.GetMethodID (class_ref, "setReadUpto", "(J)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Setting ReadUpto = 100 sends 100 as the single long argument of
					// setReadUpto(J)V.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setReadUpto_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReadUpto", "(J)V"), __args);
				} finally {
				}
			}
		}

	}
}
