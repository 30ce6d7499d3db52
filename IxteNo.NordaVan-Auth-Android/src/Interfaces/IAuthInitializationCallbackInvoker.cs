/*
 * Wraps a Java object that implements AuthInitializationCallback, so C# can call authInitCallback
 * on it, and lets C# implementations of IAuthInitializationCallback receive that call from Java
 * through the static n_ handler, which wraps the JNI arguments and calls the interface method on
 * the managed target. Construction first checks that the handle really is an
 * AuthInitializationCallback, then keeps a global reference to the object's runtime class; Dispose
 * releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
	[Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthInitializationCallback", DoNotGenerateAcw=true)]
	internal class IAuthInitializationCallbackInvoker : global::Java.Lang.Object, IAuthInitializationCallback {
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which can be a class
		/// implementing AuthInitializationCallback rather than the interface; it is set in the
		/// constructor, used for method lookup and as ThresholdClass, and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed IAuthInitializationCallback for a handle; transfer says whether
		/// ownership of the handle passes along with it.
		/// </summary>
		public static IAuthInitializationCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAuthInitializationCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle of the wrong type throws
		/// InvalidCastException before any peer holds it; java_class_ref here is the interface
		/// class, not the instance's class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.polygon.nordavan_auth_android_sdk.interfaces.AuthInitializationCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// With the reset below, a second Dispose finds zero and deletes nothing, so the global
			// reference is released at most once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAuthInitializationCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that lasts only for the current JNI frame; it
			// is promoted to a global one so class_ref outlives the constructor, then the local
			// one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate handed to the runtime for calls coming from Java; built once by the getter
		/// below and then shared by every instance.
		/// </summary>
		static Delegate cb_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request with the shape _JniMarshal_PPZLL_V, meaning
		/// environment, this, a boolean and two object handles, which matches the Java signature;
		/// later requests return the cached one.
		/// </summary>
		static Delegate GetAuthInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_AuthInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Entered from Java with borrowed handles, so every conversion uses DoNotTransfer and
		/// frees nothing; the string is copied into a managed string and the Errors handle becomes
		/// its managed wrapper before the target's AuthInitCallback runs.
		/// </summary>
		static void n_AuthInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthInitializationCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthInitializationCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.AuthInitCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method id cache, kept per instance because it is looked up on this object's own class.
		/// </summary>
		IntPtr id_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		public unsafe void AuthInitCallback (bool p0, string p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2)
		{
			// The lookup happens once; the signature (boolean, String, Errors) returning void must
			// match the Java method exactly, or JNI raises NoSuchMethodError.
			if (id_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "authInitCallback", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// The managed string becomes a JNI local reference that is deleted once the call
			// returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Three argument slots on the stack, in the order of the Java signature; they vanish
			// when the method returns.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// p2 goes in as its handle, or zero when it is null.
			__args [2] = new JValue (p2);
			// The cast selects Java.Lang.Object's Handle, which is the wrapped Java object the
			// call runs on.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JNI name of the interface; its peer type supplies java_class_ref for Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthInitializationCallback", typeof (IAuthInitializationCallbackInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Uses the instance's own class, not the interface class, as the threshold class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
