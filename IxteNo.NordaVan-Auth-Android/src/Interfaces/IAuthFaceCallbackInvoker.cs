/*
 * Connects Java callback objects to C# so that the native sign-in library's result callbacks can
 * be handled in both directions. When Java calls one of the six callback methods on an object that
 * C# implements, the matching static n_ method turns the raw JNI arguments into managed wrappers
 * and calls the interface method. When C# holds a Java object that implements the callback
 * interface, the invoker class calls the Java method through JNI, using a method ID it looks up
 * once. The class reference taken in the constructor is shared by every outbound call and is
 * released in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
    /// <summary>
    /// Wraps a Java object known to implement the Java callback interface named in the Register
    /// attribute, so that C# code can call its methods. DoNotGenerateAcw means no Java-side
    /// companion class is produced for this wrapper, because the Java object already exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback", DoNotGenerateAcw=true)]
    internal class IAuthFaceCallbackInvoker : global::Java.Lang.Object, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback {
		/// <summary>
		/// Global JNI reference to the wrapped object's own runtime class, not to the interface;
		/// every method-ID lookup below resolves against it. It is set once in the constructor and
		/// cleared in Dispose, and it is zero only after disposal.
		/// </summary>
		IntPtr class_ref;

		// AuthFaceCallback.analyzeFaceCallback (boolean p0, @NonNull com.polygon.nordavan_auth_android_sdk.enums.SessionType p1, @NonNull com.polygon.nordavan_auth_android_sdk.enums.FaceResponseStatus p2, @NonNull org.json.JSONObject p3, @NonNull com.polygon.nordavan_auth_android_sdk.enums.Errors p4)
		static Delegate cb_analyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that the Android runtime registers as the native body of the Java
		/// analyzeFaceCallback method. Nothing in this file calls it, which is why the
		/// unused-member warning is turned off around it.
		/// </summary>
		static Delegate GetAnalyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			// The delegate is built on first request and then kept in the static field, so every
			// later registration reuses one instance, which also stays referenced and is not
			// collected. JNINativeWrapper.CreateDelegate wraps the method so that a managed
			// exception is handled before it can cross back into Java.
			if (cb_analyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_analyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLLL_V) n_AnalyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_analyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Entry point from Java: jnienv and native__this are the JNI environment and the Java
		/// object being called, and the four IntPtr arguments are JNI references to the enum, JSON
		/// and error objects.
		/// </summary>
		static void n_AnalyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			// Finds the managed object behind the Java receiver; DoNotTransfer leaves the incoming
			// reference owned by the Java caller, so this wrapper never deletes it.
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each reference argument is wrapped the same way without taking ownership. The
			// null-forgiving operator matches the @NonNull marking on the Java parameters.
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject p3 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p4 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			// Arguments reach the managed implementation in the same order as the Java signature:
			// success flag, session type, response status, JSON payload, error.
			__this.AnalyzeFaceCallback (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for analyzeFaceCallback on class_ref; IntPtr.Zero means it has not
		/// been looked up yet.
		/// </summary>
		IntPtr id_analyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls analyzeFaceCallback on the wrapped Java object. The five arguments are packed into
		/// a JValue array and passed with one void JNI call.
		/// </summary>
		public unsafe void AnalyzeFaceCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus p2, global::Org.Json.JSONObject p3, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p4)
		{
			// The JNI signature string must match the Java method exactly: Z is the boolean, each
			// L...; is one object parameter (four here), and the trailing V is the void return.
			// One wrong character makes GetMethodID fail to find the method.
			if (id_analyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_analyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "analyzeFaceCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Stack allocation keeps the argument block alive only for the duration of this call;
			// its five slots line up with the five parameters in the signature.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// Object arguments pass their existing Java handles, so no new local references are
			// created here and none need releasing afterwards.
			JNIEnv.CallVoidMethod (Handle, id_analyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		// AuthFaceCallback.authFlowCallback (boolean p0, @NonNull com.polygon.nordavan_auth_android_sdk.enums.Engine p1, @NonNull org.json.JSONObject p2, @NonNull com.polygon.nordavan_auth_android_sdk.enums.Errors p3)
		static Delegate cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate setup as for analyzeFaceCallback. This delegate type takes a boolean
		/// and three references, matching the four-parameter authFlowCallback.
		/// </summary>
		static Delegate GetAuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_AuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Java-to-C# entry for authFlowCallback; native_p1 to native_p3 are references to the
		/// engine enum, the JSON payload and the error enum.
		/// </summary>
		static void n_AuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine p1 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject p2 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			// Hands the unwrapped engine, payload and error to the managed handler, with the
			// success flag first.
			__this.AuthFlowCallback (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls authFlowCallback on the wrapped Java object, looking up its method ID on first use
		/// and reusing it after that.
		/// </summary>
		public unsafe void AuthFlowCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine p1, global::Org.Json.JSONObject p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3)
		{
			if (id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "authFlowCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Four slots, one per signature entry: Z, Engine, JSONObject and Errors.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		// AuthFaceCallback.findUserByFaceCallback (boolean p0, @NonNull java.lang.String p1, @NonNull org.json.JSONObject p2, @NonNull com.polygon.nordavan_auth_android_sdk.enums.Errors p3)
		static Delegate cb_findUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the native delegate for findUserByFaceCallback. It shares the
		/// boolean-plus-three-references delegate shape with authFlowCallback because a Java String
		/// is also passed as a reference.
		/// </summary>
		static Delegate GetFindUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_findUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_findUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_FindUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_findUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Java-to-C# entry for findUserByFaceCallback; native_p1 is a java.lang.String reference,
		/// not a wrapper object.
		/// </summary>
		static void n_FindUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Strings are copied into a managed string instead of being wrapped, so nothing here
			// keeps the Java string alive after this call.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p2 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			// GetString is declared to return a nullable string, while the interface takes a
			// non-nullable one; the operator passes the value through unchanged, relying on the
			// @NonNull contract on the Java side.
			__this.FindUserByFaceCallback (p0, p1!, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_findUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls findUserByFaceCallback on the wrapped Java object, turning the managed string into
		/// a temporary Java string first.
		/// </summary>
		public unsafe void FindUserByFaceCallback (bool p0, string p1, global::Org.Json.JSONObject p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3)
		{
			if (id_findUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_findUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "findUserByFaceCallback", "(ZLjava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// NewString creates a new JNI local reference holding a copy of p1. Unlike the object
			// arguments, this reference belongs to this method.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_findUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
			// Releases the temporary string reference only after the Java call has returned.
			// Without this release, repeated calls from one native frame would fill the local
			// reference table.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// AuthFaceCallback.findUserFacePropertiesCallback (boolean p0, @NonNull org.json.JSONObject p1, @NonNull com.polygon.nordavan_auth_android_sdk.enums.Errors p2)
		static Delegate cb_findUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the native delegate for findUserFacePropertiesCallback, whose shape is a
		/// boolean and two references.
		/// </summary>
		static Delegate GetFindUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_findUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_findUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_FindUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_findUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Java-to-C# entry for findUserFacePropertiesCallback: a success flag, a JSON payload
		/// reference and an error reference.
		/// </summary>
		static void n_FindUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.FindUserFacePropertiesCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for findUserFacePropertiesCallback, kept separately for each invoker
		/// instance because it is resolved against that instance's class_ref.
		/// </summary>
		IntPtr id_findUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls findUserFacePropertiesCallback on the wrapped Java object with three JValue slots
		/// matching the signature's Z, JSONObject and Errors.
		/// </summary>
		public unsafe void FindUserFacePropertiesCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2)
		{
			if (id_findUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_findUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "findUserFacePropertiesCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_findUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		// AuthFaceCallback.livenessDetectionResult (boolean p0, @NonNull java.lang.String p1, @NonNull com.polygon.nordavan_auth_android_sdk.enums.LivenessResultStatus p2, @NonNull com.polygon.nordavan_auth_android_sdk.enums.Errors p3)
		static Delegate cb_livenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the native delegate for livenessDetectionResult, with the same
		/// boolean-plus-three-references shape as the other four-parameter callbacks.
		/// </summary>
		static Delegate GetLivenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_livenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_livenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_LivenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_livenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Java-to-C# entry for livenessDetectionResult; native_p1 is a string reference, and
		/// native_p2 and native_p3 are enum references.
		/// </summary>
		static void n_LivenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copied to a managed string in the same way as in findUserByFaceCallback, without
			// taking ownership of the Java reference.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.LivenessDetectionResult (p0, p1!, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for livenessDetectionResult, zero until the first outbound call.
		/// </summary>
		IntPtr id_livenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls livenessDetectionResult on the wrapped Java object, following the create-string,
		/// call, release-string sequence used for findUserByFaceCallback.
		/// </summary>
		public unsafe void LivenessDetectionResult (bool p0, string p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3)
		{
			if (id_livenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_livenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "livenessDetectionResult", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// A local reference is owned here and must stay valid until CallVoidMethod returns, so
			// it is created before the argument array is filled.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_livenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
			// Deleted after the call, so the wrapped object's class never sees a released
			// reference.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		// AuthFaceCallback.restartSessionCallback (boolean p0, @NonNull org.json.JSONObject p1, @NonNull com.polygon.nordavan_auth_android_sdk.enums.Errors p2)
		static Delegate cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Provides the native delegate for restartSessionCallback, with the same
		/// boolean-and-two-references shape as findUserFacePropertiesCallback.
		/// </summary>
		static Delegate GetRestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_RestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Java-to-C# entry for restartSessionCallback: a success flag, a JSON payload and an
		/// error, all received without taking ownership.
		/// </summary>
		static void n_RestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.RestartSessionCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls restartSessionCallback on the wrapped Java object. It has no string argument, so
		/// there is no temporary reference to release afterwards.
		/// </summary>
		public unsafe void RestartSessionCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2)
		{
			if (id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "restartSessionCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// The Java interface class itself, taken from _members. Unlike class_ref, it does not
		/// depend on any one instance, which lets Validate use it before an instance exists.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the managed object for a Java handle, reusing an existing wrapper where there is
		/// one; the transfer argument decides whether the result takes over the handle. The result
		/// may be null.
		/// </summary>
		public static IAuthFaceCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAuthFaceCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before any instance state exists, so a handle
		/// of the wrong type is rejected before a wrapper is built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The instance check is made against the interface class, so any Java class
			// implementing AuthFaceCallback is accepted. The error message names the actual Java
			// class to help find a mismatched handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.polygon.nordavan_auth_android_sdk.interfaces.AuthFaceCallback'.");
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base class releases the object handle.
		/// Afterwards outbound calls cannot resolve new method IDs.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Zero means the reference was already released. A second Dispose therefore skips the
			// delete, because deleting a global reference twice is invalid in JNI.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Cleared whether or not a delete happened, so Dispose can be called more than once.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate throws InvalidCastException for a handle that does not implement the interface;
		/// the body runs only for a valid handle.
		/// </summary>
		public IAuthFaceCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns the receiver's concrete class as a local reference. It is
			// promoted below because local references stop being valid when the current native
			// frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The global reference now keeps the class alive, so the local one is released at once
			// and does not use up a slot in the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Peer metadata for the Java interface name, tied to this invoker type. It is shared by
		/// all instances and supplies java_class_ref and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback", typeof (IAuthFaceCallbackInvoker));

		/// <summary>
		/// Gives the base Java.Lang.Object the shared peer metadata; the attributes hide it from
		/// the debugger and from code completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's own class, kept in class_ref, to the base class's JNI
		/// dispatch. After Dispose it returns zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type registered in _members for this invoker, matching the type
		/// given in its constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
