/*
 * Lets managed code call the callback methods of a Java object that implements the Java interface
 * com/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback, and routes Java calls on
 * such objects into the matching managed methods. The constructor checks the handle and caches the
 * object's own Java class. Each outgoing method looks up a JNI method ID on that class once, packs
 * its arguments into a JValue array and calls it. Each incoming path has a static handler getter
 * that builds and caches a delegate to an n_ method. That n_ method turns the raw JNI handles into
 * managed objects and calls the interface method on the object's managed peer.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
	/// <summary>
	/// Maps this class to the Java interface's JNI name. DoNotGenerateAcw=true means no Android
	/// callable wrapper is produced for it, so it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback", DoNotGenerateAcw=true)]
	internal class IAuthUserCallbackInvoker : global::Java.Lang.Object, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback
	{
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Static, so one table serves every instance. It ties the JNI interface name to this
		/// managed type, and java_class_ref reads the interface's class handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback", typeof (IAuthUserCallbackInvoker));

		/// <summary>
		/// In this class, only Validate uses this handle, as the target of its instance-of test. It
		/// is the interface class, not the object's runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance class_ref, which is the concrete Java class of the wrapped
			// object, not the interface class held in _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports this invoker's managed type, taken from _members, as the threshold type for
			// the runtime's member dispatch.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Frees the global class reference before base disposal releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset on the next line means a second Dispose call
			// does not delete the same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor fills it,
		/// Dispose clears it, and every method ID in this class is looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs as an argument to the base constructor call, so a handle that does not
		/// implement the interface throws InvalidCastException before the base class takes
		/// ownership of it under the given transfer mode.
		/// </summary>
		public IAuthUserCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only good for the current JNI
			// frame. It is promoted to a global reference so the cached class outlives this call,
			// and the local is then deleted so it does not use up the local reference table.
			var lref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		/// <summary>
		/// Hides the base GetObject so callers get the interface type back. The runtime returns an
		/// existing managed peer for the handle, or makes a wrapper for it.
		/// </summary>
		public static new global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (handle, transfer);
		}

		/// <summary>
		/// Returns the handle unchanged when the object is an instance of the interface class.
		/// Otherwise it throws, and the message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback'.");
			return handle;
		}

		#pragma warning disable 0169

		/// <summary>
		/// Static cache for the delegate of the authFlowCallback path. It stays null until the
		/// handler getter below first runs, and every instance then shares it.
		/// </summary>
		static Delegate? cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first call and returns the cached one after that.
		/// JNINativeWrapper.CreateDelegate wraps n_AuthFlowCallback so it can be invoked from
		/// native code. The cast fixes the marshalling shape: P and P for the JNI env and receiver,
		/// Z for the boolean, three L object references, V for void.
		/// </summary>
		static Delegate GetAuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_AuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Entry point for a Java call on a Java object whose managed peer implements the
		/// interface. The parameter order must match the Java signature: boolean, Engine,
		/// JSONObject, Errors.
		/// </summary>
		static void n_AuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			// DoNotTransfer is used because these handles belong to the JNI caller, so the managed
			// wrappers do not take them over or delete them. The receiver handle is mapped to its
			// managed peer.
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each object argument is wrapped separately. A Java null arrives as a zero handle,
			// and GetObject then returns null, which is passed on to the managed method as it is.
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine? p1 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p2 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.AuthFlowCallback (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the JNI method ID. Zero means it has not been looked up yet, so
		/// the first call on each instance pays for one GetMethodID.
		/// </summary>
		IntPtr id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls authFlowCallback on the wrapped Java object with a success flag, an Engine, a
		/// JSONObject and an Errors value. Any of the three objects may be null.
		/// </summary>
		public unsafe void AuthFlowCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine? p1, global::Org.Json.JSONObject? p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3)
		{
			// The lookup uses class_ref, the object's concrete class, with the JNI descriptor
			// (ZLcom/.../Engine;Lorg/json/JSONObject;Lcom/.../Errors;)V: one boolean, three
			// objects, returning void.
			if (id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "authFlowCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// The four stack slots must follow the descriptor's order. A slot that is out of order
			// or missing would hand Java the wrong type in that position.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			// A null managed argument becomes a zero handle, which Java sees as null. For example,
			// AuthFlowCallback(true, null, json, null) fills the slots with true, 0, json's handle
			// and 0.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The call goes to the object's own handle, using the method ID looked up above. It is
			// a void call, so nothing comes back.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_authFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// Static delegate cache for the availableLanguagesCallback path. It is built lazily, like
		/// the others.
		/// </summary>
		static Delegate? cb_availableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// This delegate is cast to _JniMarshal_PPZLL_V: env, receiver, a boolean and two object
		/// references. That matches this callback's three Java parameters.
		/// </summary>
		static Delegate GetAvailableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_availableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_availableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_AvailableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_availableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Receives a boolean, a JSONObject and an Errors value from Java and forwards them in that
		/// order to the managed peer's AvailableLanguagesCallback.
		/// </summary>
		static void n_AvailableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.AvailableLanguagesCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache for availableLanguagesCallback. It starts at zero and is
		/// filled on the first outgoing call.
		/// </summary>
		IntPtr id_availableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls availableLanguagesCallback on the Java object. The descriptor
		/// (ZLorg/json/JSONObject;Lcom/.../Errors;)V requires exactly three argument slots.
		/// </summary>
		public unsafe void AvailableLanguagesCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2)
		{
			if (id_availableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_availableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "availableLanguagesCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Three slots: the flag, then the JSONObject and Errors handles. A null argument in
			// either object slot becomes zero.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_availableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// Delegate cache for createUserCallback. It is the only callback here whose second
		/// parameter is a Java String, not a wrapped object.
		/// </summary>
		static Delegate? cb_createUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same PPZLLL_V shape as authFlowCallback, because a String is also passed as an
		/// object reference.
		/// </summary>
		static Delegate GetCreateUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_createUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_createUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_CreateUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_createUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// The second argument is a jstring, so it is turned into a managed string instead of being
		/// wrapped as a Java object.
		/// </summary>
		static void n_CreateUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetString copies the Java string's characters into a managed string, and
			// DoNotTransfer leaves the local reference to the caller. A null jstring becomes a
			// null string.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p2 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.CreateUserCallback (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache for createUserCallback.
		/// </summary>
		IntPtr id_createUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls createUserCallback on the Java object. Unlike the other outgoing methods, it must
		/// make a Java string for p1 before the call and release it afterwards.
		/// </summary>
		public unsafe void CreateUserCallback (bool p0, string? p1, global::Org.Json.JSONObject? p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3)
		{
			if (id_createUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_createUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "createUserCallback", "(ZLjava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// NewString creates a new local Java string from p1, so this method owns that
			// reference. When p1 is null it yields a zero handle, which Java receives as null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_createUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
			// Deletes the local string reference made above once Java has returned. Without this,
			// repeated calls in one long native frame would pile up local references.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for deleteEngineCallback, built on first use and shared by every
		/// instance.
		/// </summary>
		static Delegate? cb_deleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the PPZLL_V shape: a boolean and two object references after env and receiver.
		/// </summary>
		static Delegate GetDeleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_deleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_deleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_DeleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_deleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Forwards the flag, the JSONObject and the Errors value from Java to the managed peer's
		/// DeleteEngineCallback without changing them.
		/// </summary>
		static void n_DeleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteEngineCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_deleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls deleteEngineCallback on the Java object. Its method ID is cached in the field
		/// above after the first lookup against class_ref.
		/// </summary>
		public unsafe void DeleteEngineCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2)
		{
			if (id_deleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_deleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "deleteEngineCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Three slots in descriptor order. The object slots carry zero when the managed
			// argument is null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// Delegate cache for deleteUserCallback. Its shape is the same as deleteEngineCallback,
		/// and only the Java method it serves differs.
		/// </summary>
		static Delegate? cb_deleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		static Delegate GetDeleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_deleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_deleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_DeleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_deleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Maps the receiver and the two object handles to managed objects, then calls
		/// DeleteUserCallback on the peer.
		/// </summary>
		static void n_DeleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteUserCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_deleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls deleteUserCallback on the Java object with the descriptor
		/// (ZLorg/json/JSONObject;Lcom/.../Errors;)V. The method ID is looked up once per instance.
		/// </summary>
		public unsafe void DeleteUserCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2)
		{
			if (id_deleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_deleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "deleteUserCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Same three-slot layout as the other flag, JSONObject and Errors callbacks. Null
			// objects go across as zero handles.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// Delegate cache for refreshTokenCallback, built lazily by the getter below.
		/// </summary>
		static Delegate? cb_refreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		static Delegate GetRefreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_refreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_refreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_RefreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_refreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Receives refreshTokenCallback from Java. The two object arguments are wrapped without
		/// taking ownership, then passed with the flag to the managed peer.
		/// </summary>
		static void n_RefreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshTokenCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_refreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls refreshTokenCallback on the Java object, caching its method ID on the first call.
		/// </summary>
		public unsafe void RefreshTokenCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2)
		{
			if (id_refreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_refreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "refreshTokenCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Slot order must stay flag, JSONObject, Errors to match the descriptor used for the
			// lookup.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_refreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// Delegate cache for restartSessionCallback. It is built on the first handler request and
		/// kept for the process's lifetime in this static field.
		/// </summary>
		static Delegate? cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		static Delegate GetRestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_RestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Receives restartSessionCallback from Java and forwards the flag, the JSONObject and the
		/// Errors value in order to the managed peer.
		/// </summary>
		static void n_RestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.RestartSessionCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls restartSessionCallback on the Java object. Like the others, it relies on class_ref
		/// still being set, so it should not be called after Dispose.
		/// </summary>
		public unsafe void RestartSessionCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2)
		{
			if (id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "restartSessionCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Three argument slots. The nullable object arguments are mapped to zero handles when
			// null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_restartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

		/// <summary>
		/// Delegate cache for userStatusCallback. This is the only callback that carries an
		/// EnrollStatusResponse object.
		/// </summary>
		static Delegate? cb_userStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the four-parameter PPZLLL_V shape: a boolean followed by EnrollStatusResponse,
		/// JSONObject and Errors references.
		/// </summary>
		static Delegate GetUserStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
		{
			if (cb_userStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
				cb_userStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_UserStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
			return cb_userStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		}

		/// <summary>
		/// Receives userStatusCallback from Java. Its parameter order must match the descriptor:
		/// boolean, EnrollStatusResponse, JSONObject, Errors.
		/// </summary>
		static void n_UserStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The EnrollStatusResponse handle is wrapped like the other objects, without taking
			// ownership. A Java null gives a null managed value.
			global::Com.Polygon.Nordavan_auth_android_sdk.Http.EnrollStatusResponse? p1 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Http.EnrollStatusResponse> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p2 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3 = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.UserStatusCallback (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_userStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
		/// <summary>
		/// Calls userStatusCallback on the Java object. It passes the flag and three nullable
		/// objects, with EnrollStatusResponse in the second position.
		/// </summary>
		public unsafe void UserStatusCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Http.EnrollStatusResponse? p1, global::Org.Json.JSONObject? p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3)
		{
			// The descriptor names the http EnrollStatusResponse class. A managed object passed in
			// that slot must wrap an instance of that Java class, or the JNI call receives a
			// mismatched type.
			if (id_userStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == IntPtr.Zero)
				id_userStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNIEnv.GetMethodID (class_ref, "userStatusCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/http/EnrollStatusResponse;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V");
			// Four slots: the flag, then the EnrollStatusResponse, JSONObject and Errors handles,
			// each zero when its argument is null.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// Makes the void JNI call on the wrapped object using the method ID cached for this
			// instance.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_userStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_, __args);
		}

	}
}
