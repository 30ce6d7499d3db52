/*
 * Wraps a Java object that implements AuthDocsCallback, so C# can call validateDocCallback and
 * validateEntityCallback on it, and lets C# implementations of IAuthDocsCallback receive those
 * calls from Java. Construction first checks that the handle really is an AuthDocsCallback, then
 * keeps a global reference to the object's runtime class. Each outgoing call looks up its method
 * ID in that class once, caches it per instance, and invokes it with JNIEnv.CallVoidMethod.
 * Incoming calls go through the static n_ handlers, which wrap the JNI arguments and call the
 * interface method on the managed target. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthDocsCallback']"
	[Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthDocsCallback", DoNotGenerateAcw=true)]
	internal class IAuthDocsCallbackInvoker : global::Java.Lang.Object, IAuthDocsCallback {

		/// <summary>
		/// Global reference to the wrapped object's own Java class, not to the interface; it is set
		/// in the constructor, released in Dispose, and is the class the method IDs are looked up
		/// in.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed peer for handle or a new wrapper; transfer says whether the
		/// caller's reference is handed over.
		/// </summary>
		public static IAuthDocsCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAuthDocsCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so an object that does not implement
		/// AuthDocsCallback is rejected with InvalidCastException before any wrapper state is set
		/// up; the message names the actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.polygon.nordavan_auth_android_sdk.interfaces.AuthDocsCallback"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once and zeroes the field, so a second Dispose does
		/// not delete it again; the base Dispose then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAuthDocsCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only during the current JNI
			// call; it is promoted to a global reference so class_ref stays usable for later
			// calls, then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the validateDocCallback handler, built once on first request.
		/// </summary>
		static Delegate cb_validateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		static Delegate GetValidateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			// Delegate shape: two pointers, a bool, two object references, void return.
			if (cb_validateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_validateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_ValidateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_validateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Entry point for calls from Java: resolves the target as IAuthDocsCallback and wraps the
		/// JSON object and errors without taking ownership, then calls the C# implementation.
		/// </summary>
		static void n_ValidateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ValidateDocCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; IntPtr.Zero means it has not been looked up in class_ref
		/// yet.
		/// </summary>
		IntPtr id_validateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		public unsafe void ValidateDocCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2)
		{
			if (id_validateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_validateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "validateDocCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Arguments follow the signature order: boolean flag, JSON object, errors.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The ID comes from the object's runtime class, so the call reaches that class's
			// implementation.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_validateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// Cached delegate for the validateEntityCallback handler, built once on first request.
		/// </summary>
		static Delegate cb_validateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		static Delegate GetValidateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_validateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_validateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_ValidateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_validateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Same path as the document handler, ending in ValidateEntityCallback.
		/// </summary>
		static void n_ValidateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ValidateEntityCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache for validateEntityCallback, filled on the first call.
		/// </summary>
		IntPtr id_validateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		public unsafe void ValidateEntityCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2)
		{
			if (id_validateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_validateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "validateEntityCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Same signature and argument order as validateDocCallback; only the method name
			// differs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_validateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Binds the invoker to the AuthDocsCallback interface by its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthDocsCallback", typeof (IAuthDocsCallbackInvoker));

		/// <summary>
		/// Class reference of the AuthDocsCallback interface itself, used by Validate for the
		/// instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the per-instance runtime class rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}

}
