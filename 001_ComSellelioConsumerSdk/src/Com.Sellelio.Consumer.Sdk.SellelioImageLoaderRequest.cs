/*
 * Exposes a Java image-loading request class and its nested Java enum to managed code through JNI.
 * Each property or method resolves its Java method ID on first use, caches it in a static field,
 * and then calls into Java. It calls virtually when the object is exactly this class and
 * nonvirtually on the Java base class when it is a subclass. The paired Get…Handler and n_…
 * methods carry calls the other way: Java invokes them so that managed subclasses can override the
 * getters and setters. The nested TransformType wraps the Java enum's CIRCULAR constant and its
 * static valueOf and values methods.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/SellelioImageLoaderRequest", DoNotGenerateAcw=true)]
	public class SellelioImageLoaderRequest : global::Java.Lang.Object {

		/// <summary>
		/// Holds the cached JNI class reference that FindClass fills in through the ref argument.
		/// It stays IntPtr.Zero until class_ref is first read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first access and returns the cached handle afterwards. Every
		/// method-ID lookup and nonvirtual call below goes through it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/SellelioImageLoaderRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class the nonvirtual calls are bound to. The accessors below compare ThresholdType
		/// with GetType() to choose between a virtual and a nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SellelioImageLoaderRequest); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells the base constructor
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected SellelioImageLoaderRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// These delegates are created on the first request for a handler and reused on later
		/// requests, so each callback gets one marshalling wrapper.
		/// </summary>
		static Delegate cb_getTargetHeight;
		static Delegate cb_setTargetHeight_I;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in the getter's Register attribute. The runtime calls it to
		/// get the delegate that Java invokes when a managed subclass overrides TargetHeight.
		/// </summary>
		static Delegate GetGetTargetHeightHandler ()
		{
			if (cb_getTargetHeight == null)
				cb_getTargetHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTargetHeight);
			return cb_getTargetHeight;
		}

		/// <summary>
		/// Java calls this for getTargetHeight on a managed subclass. It looks up the managed
		/// wrapper with DoNotTransfer, because the reference belongs to the Java caller, and then
		/// reads TargetHeight virtually so the override runs.
		/// </summary>
		static int n_GetTargetHeight (IntPtr jnienv, IntPtr native__this)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TargetHeight;
		}

		/// <summary>
		/// This is the connector for the setter, named in the setter's Register attribute.
		/// </summary>
		static Delegate GetSetTargetHeight_IHandler ()
		{
			if (cb_setTargetHeight_I == null)
				cb_setTargetHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTargetHeight_I);
			return cb_setTargetHeight_I;
		}

		/// <summary>
		/// It receives the int from Java and assigns it through the managed property, so a subclass
		/// override of the setter sees the value.
		/// </summary>
		static void n_SetTargetHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TargetHeight = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// These method IDs are IntPtr.Zero until first use. The accessors below resolve them
		/// against class_ref and keep them for later calls.
		/// </summary>
		static IntPtr id_getTargetHeight;
		static IntPtr id_setTargetHeight_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='getTargetHeight' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='setTargetHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int TargetHeight {
			[Register ("getTargetHeight", "()I", "GetGetTargetHeightHandler")]
			get {
				// The method ID is resolved once, on the first read. Later reads skip the JNI
				// lookup.
				if (id_getTargetHeight == IntPtr.Zero)
					id_getTargetHeight = JNIEnv.GetMethodID (class_ref, "getTargetHeight", "()I");
				try {

					// The direct virtual call is used only when this object is exactly
					// SellelioImageLoaderRequest. A managed subclass that overrides TargetHeight
					// is itself reached from Java through n_GetTargetHeight, so a virtual call
					// from here would land back in the override and recurse. The nonvirtual call
					// pins the Java base implementation instead.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTargetHeight);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargetHeight", "()I"));
				} finally {
				}
			}
			// The setter follows the same path as the getter, but it passes the new value as a
			// single JNI argument.
			[Register ("setTargetHeight", "(I)V", "GetSetTargetHeight_IHandler")]
			set {
				if (id_setTargetHeight_I == IntPtr.Zero)
					id_setTargetHeight_I = JNIEnv.GetMethodID (class_ref, "setTargetHeight", "(I)V");
				try {
					// The argument array lives on the stack and holds exactly one JValue. It only
					// has to last for the duration of the JNI call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// This makes the same virtual or nonvirtual choice as the getter, for the same
					// reason.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTargetHeight_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetHeight", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The width pair mirrors the height pair exactly: the same caching, callbacks and
		/// dispatch, using the getTargetWidth and setTargetWidth Java methods.
		/// </summary>
		static Delegate cb_getTargetWidth;
		static Delegate cb_setTargetWidth_I;
#pragma warning disable 0169
		static Delegate GetGetTargetWidthHandler ()
		{
			if (cb_getTargetWidth == null)
				cb_getTargetWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTargetWidth);
			return cb_getTargetWidth;
		}

		/// <summary>
		/// Java calls this for getTargetWidth on a managed subclass. It reads TargetWidth through
		/// the managed wrapper so an override is honoured.
		/// </summary>
		static int n_GetTargetWidth (IntPtr jnienv, IntPtr native__this)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TargetWidth;
		}

		static Delegate GetSetTargetWidth_IHandler ()
		{
			if (cb_setTargetWidth_I == null)
				cb_setTargetWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTargetWidth_I);
			return cb_setTargetWidth_I;
		}

		/// <summary>
		/// This forwards a width coming from Java into the managed setter.
		/// </summary>
		static void n_SetTargetWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TargetWidth = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTargetWidth;
		static IntPtr id_setTargetWidth_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='getTargetWidth' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='setTargetWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int TargetWidth {
			[Register ("getTargetWidth", "()I", "GetGetTargetWidthHandler")]
			get {
				if (id_getTargetWidth == IntPtr.Zero)
					id_getTargetWidth = JNIEnv.GetMethodID (class_ref, "getTargetWidth", "()I");
				try {

					// If the object is exactly this type, the call is virtual. A subclass is sent
					// to the Java base method nonvirtually so the call does not re-enter its own
					// override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTargetWidth);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargetWidth", "()I"));
				} finally {
				}
			}
			[Register ("setTargetWidth", "(I)V", "GetSetTargetWidth_IHandler")]
			set {
				if (id_setTargetWidth_I == IntPtr.Zero)
					id_setTargetWidth_I = JNIEnv.GetMethodID (class_ref, "setTargetWidth", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTargetWidth_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetWidth", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// These callbacks handle an object-typed property, so values cross the boundary as JNI
		/// references rather than plain ints.
		/// </summary>
		static Delegate cb_getTransformToApply;
		static Delegate cb_setTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_;
#pragma warning disable 0169
		static Delegate GetGetTransformToApplyHandler ()
		{
			if (cb_getTransformToApply == null)
				cb_getTransformToApply = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransformToApply);
			return cb_getTransformToApply;
		}

		static IntPtr n_GetTransformToApply (IntPtr jnienv, IntPtr native__this)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This converts the managed TransformType wrapper into a local JNI reference and hands
			// it back to Java as the return value.
			return JNIEnv.ToLocalJniHandle (__this.TransformToApply);
		}

		static Delegate GetSetTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_Handler ()
		{
			if (cb_setTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_ == null)
				cb_setTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_);
			return cb_setTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_;
		}

		static void n_SetTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This wraps the incoming enum reference without taking ownership, because the
			// reference belongs to the Java caller for the duration of the callback.
			Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType p0 = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TransformToApply = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTransformToApply;
		static IntPtr id_setTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='getTransformToApply' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='setTransformToApply' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.SellelioImageLoaderRequest.TransformType']]"
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType TransformToApply {
			[Register ("getTransformToApply", "()Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;", "GetGetTransformToApplyHandler")]
			get {
				if (id_getTransformToApply == IntPtr.Zero)
					id_getTransformToApply = JNIEnv.GetMethodID (class_ref, "getTransformToApply", "()Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;");
				try {

					// TransferLocalRef hands the local reference returned by Java to the new
					// wrapper, which becomes responsible for releasing it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType> (JNIEnv.CallObjectMethod  (Handle, id_getTransformToApply), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTransformToApply", "()Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTransformToApply", "(Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;)V", "GetSetTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_Handler")]
			set {
				if (id_setTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_ == IntPtr.Zero)
					id_setTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_ = JNIEnv.GetMethodID (class_ref, "setTransformToApply", "(Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The wrapper's JNI handle is packed as the single argument, so the Java side
					// receives the same enum object.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTransformToApply_Lcom_sellelio_consumer_sdk_SellelioImageLoaderRequest_TransformType_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTransformToApply", "(Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;)V"), __args);
				} finally {
					// This keeps the value's managed wrapper reachable until the Java call has
					// returned, so its handle cannot be collected and released while Java is still
					// using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Uri has a getter only, so this file registers a single callback for it and no setter
		/// callback.
		/// </summary>
		static Delegate cb_getUri;
#pragma warning disable 0169
		static Delegate GetGetUriHandler ()
		{
			if (cb_getUri == null)
				cb_getUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUri);
			return cb_getUri;
		}

		static IntPtr n_GetUri (IntPtr jnienv, IntPtr native__this)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed wrapper for the Uri that the override returns is turned into a local
			// reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Uri);
		}
#pragma warning restore 0169

		static IntPtr id_getUri;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='getUri' and count(parameter)=0]"
		public virtual unsafe global::Android.Net.Uri Uri {
			[Register ("getUri", "()Landroid/net/Uri;", "GetGetUriHandler")]
			get {
				if (id_getUri == IntPtr.Zero)
					id_getUri = JNIEnv.GetMethodID (class_ref, "getUri", "()Landroid/net/Uri;");
				try {

					// The Java result comes back as a local reference that the wrapper takes
					// ownership of via TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Android.Net.Uri> (JNIEnv.CallObjectMethod  (Handle, id_getUri), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Android.Net.Uri> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUri", "()Landroid/net/Uri;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The aspect-ratio flag is exposed as a setter method plus a separate query method rather
		/// than as one property. Each gets its own callback and method ID.
		/// </summary>
		static Delegate cb_setMaintainAspectRatio_Z;
#pragma warning disable 0169
		static Delegate GetSetMaintainAspectRatio_ZHandler ()
		{
			if (cb_setMaintainAspectRatio_Z == null)
				cb_setMaintainAspectRatio_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMaintainAspectRatio_Z);
			return cb_setMaintainAspectRatio_Z;
		}

		/// <summary>
		/// Java calls this with the boolean when a managed subclass overrides
		/// SetMaintainAspectRatio.
		/// </summary>
		static void n_SetMaintainAspectRatio_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaintainAspectRatio (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setMaintainAspectRatio_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='setMaintainAspectRatio' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMaintainAspectRatio", "(Z)V", "GetSetMaintainAspectRatio_ZHandler")]
		public virtual unsafe void SetMaintainAspectRatio (bool p0)
		{
			if (id_setMaintainAspectRatio_Z == IntPtr.Zero)
				id_setMaintainAspectRatio_Z = JNIEnv.GetMethodID (class_ref, "setMaintainAspectRatio", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The bool is passed as one JValue, matching the "(Z)V" signature.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMaintainAspectRatio_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaintainAspectRatio", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_shouldMaintainAspectRatio;
#pragma warning disable 0169
		static Delegate GetShouldMaintainAspectRatioHandler ()
		{
			if (cb_shouldMaintainAspectRatio == null)
				cb_shouldMaintainAspectRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldMaintainAspectRatio);
			return cb_shouldMaintainAspectRatio;
		}

		/// <summary>
		/// This returns the result of the managed query, which may come from a subclass override,
		/// back to Java.
		/// </summary>
		static bool n_ShouldMaintainAspectRatio (IntPtr jnienv, IntPtr native__this)
		{
			SellelioImageLoaderRequest __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldMaintainAspectRatio ();
		}
#pragma warning restore 0169

		static IntPtr id_shouldMaintainAspectRatio;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest']/method[@name='shouldMaintainAspectRatio' and count(parameter)=0]"
		[Register ("shouldMaintainAspectRatio", "()Z", "GetShouldMaintainAspectRatioHandler")]
		public virtual unsafe bool ShouldMaintainAspectRatio ()
		{
			if (id_shouldMaintainAspectRatio == IntPtr.Zero)
				id_shouldMaintainAspectRatio = JNIEnv.GetMethodID (class_ref, "shouldMaintainAspectRatio", "()Z");
			try {

				// This uses the same dispatch rule as the other members: a virtual call for this
				// exact type, and a nonvirtual call to the Java base method for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_shouldMaintainAspectRatio);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldMaintainAspectRatio", "()Z"));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest.TransformType']"
		[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType", DoNotGenerateAcw=true)]
		public sealed class TransformType : global::Java.Lang.Enum {

			/// <summary>
			/// The nested enum keeps its own class handle, separate from the outer class's handle,
			/// and resolves the "$TransformType" inner class name.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TransformType); }
			}

			/// <summary>
			/// The constructor is internal, so managed wrappers for the enum constants are only
			/// created by the binding, from references that Java returns.
			/// </summary>
			internal TransformType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The field ID is cached after the first lookup. The field's value itself is not
			/// cached.
			/// </summary>
			static IntPtr CIRCULAR_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest.TransformType']/field[@name='CIRCULAR']"
			[Register ("CIRCULAR")]
			public static global::Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType Circular {
				get {
					if (CIRCULAR_jfieldId == IntPtr.Zero)
						CIRCULAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CIRCULAR", "Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;");
					// The static field is fetched from Java on every read. The local reference it
					// returns is then handed to the wrapper through TransferLocalRef.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CIRCULAR_jfieldId);
					return global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// valueOf and values are static Java methods. They are resolved with GetStaticMethodID
			/// against the enum class and have no managed callbacks, because the Register
			/// attributes name no handler.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest.TransformType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;");
				// This creates a Java string as a local reference from the managed argument. It
				// must outlive the call and be freed afterwards.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// The enum reference returned by Java is wrapped and owned through
					// TransferLocalRef.
					var __ret = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// This frees the temporary Java string even if the call throws, so each
					// valueOf call does not leave a local reference behind.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='SellelioImageLoaderRequest.TransformType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType[] Values ()
			{
				// The values method ID is resolved once and reused on every later call.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/sellelio/consumer/sdk/SellelioImageLoaderRequest$TransformType;");
				try {
					// This converts the Java array returned by values() into a managed
					// TransformType[] and gives the array's local reference to GetArray.
					return (Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Sellelio.Consumer.Sdk.SellelioImageLoaderRequest.TransformType));
				} finally {
				}
			}

		}
	}
}
