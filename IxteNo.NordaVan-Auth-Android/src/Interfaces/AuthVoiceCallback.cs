/*
 * Lets managed code implement the Java voice-authentication callback interface, and call a Java
 * object that implements it. IAuthVoiceCallback declares the five callbacks, each registered with
 * its Java name, its JNI signature and the name of a connector method. When Java calls into a
 * managed implementation, the runtime asks a static Get…Handler connector for a cached delegate.
 * That delegate wraps an n_… marshaller, which turns the raw JNI handles into managed peers and
 * forwards them to the interface method. When managed code calls a Java implementation,
 * IAuthVoiceCallbackInvoker looks up and caches the method ID on the class reference its
 * constructor captured, packs the arguments into a JValue array and calls CallVoidMethod.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']"
	[Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback", "", "Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallbackInvoker")]
	public interface IAuthVoiceCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='authFlowCallback' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.Engine'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authFlowCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler", ApiSince=33)]
		void AuthFlowCallback (bool p0, Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine p1, global::Org.Json.JSONObject p2, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='authRecordAudioCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authRecordAudioCallback", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler", ApiSince=33)]
		void AuthRecordAudioCallback (bool p0, string p1, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='authSubmitAudioCallback' and count(parameter)=6 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.SessionType'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.VoiceResponseStatus'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='org.json.JSONObject'] and parameter[6][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authSubmitAudioCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;Ljava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler", ApiSince=33)]
		void AuthSubmitAudioCallback (bool p0, Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1, Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus p2, string p3, global::Org.Json.JSONObject p4, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='authVoiceInitCallback' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.SessionType'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='org.json.JSONObject'] and parameter[5][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authVoiceInitCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Ljava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler", ApiSince=33)]
		void AuthVoiceInitCallback (bool p0, Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1, string p2, global::Org.Json.JSONObject p3, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='restartSessionCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("restartSessionCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetRestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler", ApiSince=33)]
		void RestartSessionCallback (bool p0, global::Org.Json.JSONObject p1, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2);
	}

	/// <summary>
	/// DoNotGenerateAcw=true maps this type to the existing Java interface name without producing a
	/// Java wrapper class. The invoker only wraps Java objects that already exist and never creates
	/// its own Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback", DoNotGenerateAcw=true)]
	internal class IAuthVoiceCallbackInvoker : global::Java.Lang.Object, IAuthVoiceCallback {

		/// <summary>
		/// Holds JNI peer information for the interface, keyed by its Java name and shared by every
		/// invoker instance; java_class_ref and the Threshold type read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback", typeof (IAuthVoiceCallbackInvoker));

		/// <summary>
		/// Returns the class handle of the interface itself, which Validate uses for the instance
		/// check. It is not class_ref, which is the concrete runtime class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class captured in the constructor rather than the interface class
		/// held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type registered in _members, which is this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference owned by this instance, created in the constructor and released in
		/// Dispose. Every method-ID lookup below resolves against it, so it must stay valid for as
		/// long as the invoker is used.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle, reusing an existing one when there is one.
		/// transfer states whether ownership of the caller's JNI reference passes to the peer.
		/// </summary>
		public static IAuthVoiceCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAuthVoiceCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so it checks the handle before any peer is
		/// built. For example, a handle to an object whose class does not implement the interface
		/// throws InvalidCastException, and the message names that object's class and the
		/// interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.polygon.nordavan_auth_android_sdk.interfaces.AuthVoiceCallback"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before the base class releases the object handle.
		/// Zeroing the field afterwards means a second Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame.
		/// The constructor promotes it to a global reference so later calls can use it. It then
		/// frees the local one so the frame's local reference table does not keep it.
		/// </summary>
		public IAuthVoiceCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref =  JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Connector delegate shared by all instances, created on the first request and reused
		/// after that.
		/// </summary>
		static Delegate? cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of AuthFlowCallback, used when a managed
		/// implementation is bound to its Java method. The cast to _JniMarshal_PPZLLL_V fixes the
		/// native shape: the env and this pointers, one boolean, three object references and a void
		/// return.
		/// </summary>
		static Delegate GetAuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_AuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Java calls this marshaller with local references owned by the calling JNI frame.
		/// DoNotTransfer leaves those references with that frame, so the peers built here do not
		/// release them. The managed object for native__this is looked up first, then each argument
		/// is wrapped in signature order.
		/// </summary>
		static void n_AuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The boolean arrives already converted and is passed through unchanged; the three
			// wrapped objects follow in the same order as in the JNI signature.
			__this.AuthFlowCallback (p0, p1!, p2!, p3!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for this instance; zero until the first call resolves it.
		/// </summary>
		IntPtr id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls the Java object's authFlowCallback. The method ID is looked up once by name and
		/// exact signature, so any change to the Java method's parameter types must be mirrored in
		/// this string.
		/// </summary>
		public unsafe void AuthFlowCallback (bool p0, Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine p1, global::Org.Json.JSONObject p2, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3)
		{
			if (id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "authFlowCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// The four arguments are packed on the stack for this call only. Object arguments go
			// in as JValue entries built from their peers.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// A void call, so nothing is returned; the Java implementation's response is whatever
			// it does inside the callback.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// Connector delegate for authRecordAudioCallback, cached on first use and shared across
		/// instances.
		/// </summary>
		static Delegate? cb_authRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// The cast to _JniMarshal_PPZLL_V matches one boolean and two object references: the
		/// string and the Errors value.
		/// </summary>
		static Delegate GetAuthRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_authRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_authRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_AuthRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_authRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Marshaller for authRecordAudioCallback. The Java string is copied into a managed string,
		/// and the Errors reference is wrapped without taking ownership.
		/// </summary>
		static void n_AuthRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted values in signature order: boolean, string, Errors.
			__this.AuthRecordAudioCallback (p0, p1, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for authRecordAudioCallback, resolved lazily against class_ref.
		/// </summary>
		IntPtr id_authRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// The managed string has no JNI handle of its own, so a Java string is created for the
		/// call.
		/// </summary>
		public unsafe void AuthRecordAudioCallback (bool p0, string p1, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2)
		{
			if (id_authRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_authRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "authRecordAudioCallback", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// NewString returns a local reference owned by this method.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// The string goes in at index 1, so the argument order matches the signature (Z,
			// String, Errors).
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_authRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
			// Releases the temporary Java string after the call. Without this, repeated callbacks
			// on one thread would pile up local references until the frame ends.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Connector delegate for authSubmitAudioCallback, cached on first use.
		/// </summary>
		static Delegate? cb_authSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPZLLLLL_V matches one boolean followed by five references: SessionType,
		/// VoiceResponseStatus, String, JSONObject and Errors.
		/// </summary>
		static Delegate GetAuthSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_authSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_authSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLLLL_V) n_AuthSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_authSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Marshaller for authSubmitAudioCallback. The string at position four is copied with
		/// GetString, and the other references are wrapped as peers, all without taking ownership.
		/// </summary>
		static void n_AuthSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
			var p4 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p4, JniHandleOwnership.DoNotTransfer);
			var p5 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p5, JniHandleOwnership.DoNotTransfer);
			// Arguments are forwarded in the same order as the JNI signature, so swapping any two
			// here would hand the managed method mismatched values.
			__this.AuthSubmitAudioCallback (p0, p1!, p2!, p3, p4!, p5!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for authSubmitAudioCallback, resolved lazily against class_ref.
		/// </summary>
		IntPtr id_authSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Only the string parameter needs a temporary Java object. The other reference arguments
		/// already have peers with handles.
		/// </summary>
		public unsafe void AuthSubmitAudioCallback (bool p0, Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1, Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus p2, string p3, global::Org.Json.JSONObject p4, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p5)
		{
			if (id_authSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_authSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "authSubmitAudioCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;Ljava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Creates a local Java string for p3, owned by this call.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Six slots, one per parameter, with the Java string placed at index 3 to match its
			// position in the signature.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_authSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
			// Frees the local string created above once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Connector delegate for authVoiceInitCallback, cached on first use.
		/// </summary>
		static Delegate? cb_authVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPZLLLL_V matches one boolean and four references: SessionType, String,
		/// JSONObject and Errors.
		/// </summary>
		static Delegate GetAuthVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_authVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_authVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLLL_V) n_AuthVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_authVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Marshaller for authVoiceInitCallback. It copies the string at position three and wraps
		/// the SessionType, JSONObject and Errors references without taking ownership.
		/// </summary>
		static void n_AuthVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p3, JniHandleOwnership.DoNotTransfer);
			var p4 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p4, JniHandleOwnership.DoNotTransfer);
			// Forwards boolean, SessionType, string, JSONObject and Errors in signature order.
			__this.AuthVoiceInitCallback (p0, p1!, p2, p3!, p4!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for authVoiceInitCallback, resolved lazily against class_ref.
		/// </summary>
		IntPtr id_authVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Uses the same pattern as the other string-carrying calls: create a Java string, call,
		/// then free it.
		/// </summary>
		public unsafe void AuthVoiceInitCallback (bool p0, Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1, string p2, global::Org.Json.JSONObject p3, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p4)
		{
			if (id_authVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_authVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "authVoiceInitCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Ljava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Local Java string for p2, released after the call.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The string sits at index 2, matching its position in the signature.
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_authVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
			// Deletes the temporary local reference created for p2.
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Connector delegate for restartSessionCallback, cached on first use.
		/// </summary>
		static Delegate? cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Shares the _JniMarshal_PPZLL_V shape with authRecordAudioCallback, since both take one
		/// boolean and two references. The references here are a JSONObject and an Errors value.
		/// </summary>
		static Delegate GetRestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_RestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Marshaller for restartSessionCallback. Both references are wrapped as peers without
		/// taking ownership, and no string conversion is needed.
		/// </summary>
		static void n_RestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RestartSessionCallback (p0, p1!, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for restartSessionCallback, resolved lazily against class_ref.
		/// </summary>
		IntPtr id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// No temporary references are created, so nothing needs freeing after the call.
		/// </summary>
		public unsafe void RestartSessionCallback (bool p0, global::Org.Json.JSONObject p1, Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2)
		{
			if (id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "restartSessionCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Three slots in signature order: boolean, JSONObject, Errors.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

	}

}
