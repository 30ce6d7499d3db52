/*
 * Exposes a Java face-authentication engine class to .NET by wrapping each of its Java methods in
 * a managed member that converts arguments to JNI values and converts results back. Control runs
 * one of two ways. Managed code calls a public member, which turns strings and objects into JNI
 * handles, invokes the Java method through the shared peer-member table and then releases its
 * local references. Java calls into a managed subclass override through a static n_ stub, which
 * turns the raw handles back into managed values and calls the virtual member. The operations that
 * take an IAuthFaceCallback return void, so anything they report goes through that callback. The
 * liveness identifier and liveness result are read and written through Java getters and setters,
 * so that state is held by the Java object rather than by this wrapper.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Com.Polygon.Nordavan_auth_android_sdk.Enums;
using Com.Polygon.Nordavan_auth_android_sdk.Liveness;
using Com.Polygon.Nordavan_auth_android_sdk.Interfaces;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Engines {

    /// <summary>
    /// Maps this managed type to the Java class at that path; DoNotGenerateAcw keeps the build from
    /// emitting a Java wrapper class for this type itself, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("com/polygon/nordavan_auth_android_sdk/engines/NordavanAuthFace", DoNotGenerateAcw=true)]
    public class NordavanAuthFace : global::Java.Lang.Object {
        /// <summary>
        /// The single per-type table of the Java class and its method IDs. Every call below looks
        /// up its method by a "name.signature" string in this table, so each string must match the
        /// Java method exactly or the call fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/engines/NordavanAuthFace", typeof (NordavanAuthFace));

        /// <summary>
        /// Each cb_ field caches the native-callable delegate for one overridable Java method. It
        /// stays null until Java first needs to reach a managed override, and the static reference
        /// keeps the delegate from being collected while native code can still call it.
        /// </summary>
        static Delegate cb_getLivenessId;
        static Delegate cb_setLivenessId_Ljava_lang_String_;
        static Delegate cb_analyzeFace_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        static Delegate cb_compressImage_Ljava_lang_String_;
        static Delegate cb_convertPathToBase64_Ljava_lang_String_;
        static Delegate cb_evaluateResponseStatus_Lorg_json_JSONObject_;
        static Delegate cb_fetchLivenessResult;
        static Delegate cb_findFaceProperties_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        static Delegate cb_findUserByFace_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        static Delegate cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        static Delegate cb_setLivenessResult_Lcom_polygon_nordavan_auth_android_sdk_engines_LivenessValidationResult_;
        static Delegate cb_startLivenessDetection_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_liveness_LivenessCustomisation_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;

        /// <summary>
        /// The raw JNI handle of the Java class, for other types in the assembly that need the
        /// class reference directly.
        /// </summary>
        internal static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the shared table, so the base object resolves methods against this Java class
        /// rather than java.lang.Object.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base object which class this wrapper binds. When
        /// a managed subclass calls base.Method, the Java implementation is then invoked
        /// non-virtually instead of dispatching back into the managed override and recursing.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime when it needs a managed wrapper for a Java object that already
        /// exists, such as the one returned by getInstance. The transfer flag says whether this
        /// wrapper takes over the given reference or only borrows it.
        /// </summary>
        protected NordavanAuthFace (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance through its no-argument constructor and binds it to this
        /// managed object.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe NordavanAuthFace ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound to this managed object.
            // Creating a second Java instance would leave the first one without its managed peer.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a managed subclass get an instance of its own Java wrapper
            // class rather than of the base Java class.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Start, SetHandle and Finish must run in this order. FinishCreateInstance works on
            // the reference already attached to this object, and TransferLocalRef hands the local
            // reference from Start over to this object.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Each read calls the Java static getInstance. GetObject returns the managed peer already
        /// bound to that Java object if there is one, or otherwise a new wrapper, and it takes over
        /// the returned local reference.
        /// </summary>
        public static NordavanAuthFace Instance {
            // The signature string must match the Java static method's return type exactly, or the
            // lookup fails when the property is first read.
            [Android.Runtime.RegisterAttribute ("getInstance",  "()Lcom/polygon/nordavan_auth_android_sdk/engines/NordavanAuthFace;",  "")]
            get { return global::Java.Lang.Object.GetObject<NordavanAuthFace>(_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/polygon/nordavan_auth_android_sdk/engines/NordavanAuthFace;", null).Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Named as the connector in the Register attribute of the LivenessId getter. The runtime
        /// calls it when registering a managed subclass's native methods, and it builds the
        /// delegate only once, so later registrations reuse the cached one.
        /// </summary>
        static Delegate GetGetLivenessIdHandler ()
        {
            if (cb_getLivenessId == null)
                cb_getLivenessId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLivenessId));
            return cb_getLivenessId;
        }

        /// <summary>
        /// Entry point when Java calls getLivenessId on an object whose managed class overrides
        /// LivenessId. It finds the existing managed peer without taking ownership of the this
        /// reference, which belongs to Java, and returns a new Java string to the caller.
        /// </summary>
        static IntPtr n_GetLivenessId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.LivenessId);
        }

        static Delegate GetSetLivenessId_Ljava_lang_String_Handler ()
        {
            if (cb_setLivenessId_Ljava_lang_String_ == null)
                cb_setLivenessId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetLivenessId_Ljava_lang_String_));
            return cb_setLivenessId_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for a managed override of the LivenessId setter. The incoming string
        /// reference belongs to the JNI call frame, so it is read with DoNotTransfer and not
        /// deleted here.
        /// </summary>
        static void n_SetLivenessId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_liveness_id)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var liveness_id = JNIEnv.GetString (native_liveness_id, JniHandleOwnership.DoNotTransfer);
            __this.LivenessId = liveness_id;
        }

        /// <summary>
        /// The value is kept by the Java object, so a managed read sees whatever Java code last
        /// set, and a managed write is visible to Java code. The getter takes over the returned
        /// local reference and releases it after the conversion to a managed string.
        /// </summary>
        public virtual unsafe string LivenessId {
            [Register ("getLivenessId", "()Ljava/lang/String;", "GetGetLivenessIdHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLivenessId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setLivenessId", "(Ljava/lang/String;)V", "GetSetLivenessId_Ljava_lang_String_Handler")]
            set {
                // The Java string is a local reference owned by this setter. It is deleted in the
                // finally block even when the Java call throws, because local references are
                // limited per native frame and leaked ones would pile up across repeated sets.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // The argument block exists only on the stack for this call. Its length must
                    // equal the number of parameters in the signature string.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLivenessId.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate GetAnalyzeFace_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler ()
        {
            if (cb_analyzeFace_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ == null)
                cb_analyzeFace_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLL_V (n_AnalyzeFace_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_));
            return cb_analyzeFace_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        }

        /// <summary>
        /// Called from Java when a managed subclass overrides AnalyzeFace. The two strings are
        /// copied into managed strings, and the enum and the callback come back as their managed
        /// peers, or as new wrappers, without taking over Java's references.
        /// </summary>
        static void n_AnalyzeFace_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_face_location, IntPtr native_session_type, IntPtr native_authFaceCallback)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
            var face_location = JNIEnv.GetString (native_face_location, JniHandleOwnership.DoNotTransfer);
            var session_type = global::Java.Lang.Object.GetObject<SessionType> (native_session_type, JniHandleOwnership.DoNotTransfer);
            var authFaceCallback = global::Java.Lang.Object.GetObject<IAuthFaceCallback> (native_authFaceCallback, JniHandleOwnership.DoNotTransfer);
            __this.AnalyzeFace (id, face_location, session_type, authFaceCallback);
        }

        /// <summary>
        /// Sends two strings, a SessionType and a callback to the Java analyzeFace method. The Java
        /// method returns void, so results are not returned here; they can only come back through
        /// authFaceCallback.
        /// </summary>
        [Register ("analyzeFace", "(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", "GetAnalyzeFace_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler")]
        public virtual unsafe void AnalyzeFace (string id, string face_location, SessionType session_type, IAuthFaceCallback authFaceCallback)
        {
            // Both strings become local references owned here. They are deleted together in
            // finally, so an exception from the Java call does not leak either one.
            IntPtr native_id = JNIEnv.NewString (id);
            IntPtr native_face_location = JNIEnv.NewString (face_location);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_id);
                __args [1] = new JniArgumentValue (native_face_location);
                // A null enum or callback reaches Java as a null reference. The cast means any
                // IAuthFaceCallback implementation must derive from Java.Lang.Object, otherwise an
                // InvalidCastException is thrown before the Java call.
                __args [2] = new JniArgumentValue ((session_type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session_type).Handle);
                __args [3] = new JniArgumentValue ((authFaceCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) authFaceCallback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("analyzeFace.(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_id);
                JNIEnv.DeleteLocalRef (native_face_location);
                // KeepAlive holds the managed wrappers until the Java call has returned. Without
                // it, a collection during the call could finalize them and release handles that
                // Java is still using.
                GC.KeepAlive (session_type);
                GC.KeepAlive (authFaceCallback);
            }
        }

        static Delegate GetCompressImage_Ljava_lang_String_Handler ()
        {
            if (cb_compressImage_Ljava_lang_String_ == null)
                cb_compressImage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_CompressImage_Ljava_lang_String_));
            return cb_compressImage_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for a managed override of CompressImage. The managed byte array returned by
        /// the override is turned into a new Java byte[] and given to Java as a local reference.
        /// </summary>
        static IntPtr n_CompressImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.CompressImage (path));
        }

        /// <summary>
        /// Only the path crosses to Java, and the file is read and compressed by the Java method.
        /// The Java byte[] it returns is converted to a managed byte[], and TransferLocalRef
        /// releases the Java array's local reference afterwards.
        /// </summary>
        [Register ("compressImage", "(Ljava/lang/String;)[B", "GetCompressImage_Ljava_lang_String_Handler")]
        public virtual unsafe byte[] CompressImage (string path)
        {
            IntPtr native_path = JNIEnv.NewString (path);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_path);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compressImage.(Ljava/lang/String;)[B", this, __args);
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                JNIEnv.DeleteLocalRef (native_path);
            }
        }

        static Delegate GetConvertPathToBase64_Ljava_lang_String_Handler ()
        {
            if (cb_convertPathToBase64_Ljava_lang_String_ == null)
                cb_convertPathToBase64_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ConvertPathToBase64_Ljava_lang_String_));
            return cb_convertPathToBase64_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for a managed override of ConvertPathToBase64. The managed string result is
        /// returned to Java as a new Java string.
        /// </summary>
        static IntPtr n_ConvertPathToBase64_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ConvertPathToBase64 (path));
        }

        /// <summary>
        /// Reading the file and encoding it happen inside the Java method. This wrapper only passes
        /// the path and converts the returned Java string, taking over and releasing its local
        /// reference.
        /// </summary>
        [Register ("convertPathToBase64", "(Ljava/lang/String;)Ljava/lang/String;", "GetConvertPathToBase64_Ljava_lang_String_Handler")]
        public virtual unsafe string ConvertPathToBase64 (string path)
        {
            IntPtr native_path = JNIEnv.NewString (path);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_path);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertPathToBase64.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_path);
            }
        }

        static Delegate GetEvaluateResponseStatus_Lorg_json_JSONObject_Handler ()
        {
            if (cb_evaluateResponseStatus_Lorg_json_JSONObject_ == null)
                cb_evaluateResponseStatus_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_EvaluateResponseStatus_Lorg_json_JSONObject_));
            return cb_evaluateResponseStatus_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Entry point for a managed override of EvaluateResponseStatus. ToLocalJniHandle gives
        /// Java a fresh local reference to the status object's Java peer, and Java owns that
        /// reference once the native call returns.
        /// </summary>
        static IntPtr n_EvaluateResponseStatus_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var jsonObject = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonObject, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.EvaluateResponseStatus (jsonObject));
        }

        /// <summary>
        /// No string is created here, so there is no local reference to delete. Only the JSONObject
        /// wrapper is kept alive through the call, and a null jsonObject is passed to Java as null.
        /// </summary>
        [Register ("evaluateResponseStatus", "(Lorg/json/JSONObject;)Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;", "GetEvaluateResponseStatus_Lorg_json_JSONObject_Handler")]
        public virtual unsafe FaceResponseStatus EvaluateResponseStatus (global::Org.Json.JSONObject jsonObject)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : jsonObject.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("evaluateResponseStatus.(Lorg/json/JSONObject;)Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;", this, __args);
                // The status comes back as the managed peer of a Java FaceResponseStatus object.
                // GetObject reuses an existing peer when one is bound to that Java object.
                return global::Java.Lang.Object.GetObject<FaceResponseStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (jsonObject);
            }
        }

        static Delegate GetFetchLivenessResultHandler ()
        {
            if (cb_fetchLivenessResult == null)
                cb_fetchLivenessResult = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_FetchLivenessResult));
            return cb_fetchLivenessResult;
        }

        /// <summary>
        /// Entry point for a managed override of FetchLivenessResult. The managed result's Java
        /// peer is handed back to Java as a local reference.
        /// </summary>
        static IntPtr n_FetchLivenessResult (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.FetchLivenessResult ());
        }

        /// <summary>
        /// Takes no arguments and returns the Java method's LivenessValidationResult as a managed
        /// wrapper. The returned local reference is taken over and released by TransferLocalRef.
        /// </summary>
        [Register ("fetchLivenessResult", "()Lcom/polygon/nordavan_auth_android_sdk/engines/LivenessValidationResult;", "GetFetchLivenessResultHandler")]
        public virtual unsafe LivenessValidationResult FetchLivenessResult ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fetchLivenessResult.()Lcom/polygon/nordavan_auth_android_sdk/engines/LivenessValidationResult;", this, null);
            return global::Java.Lang.Object.GetObject<LivenessValidationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetFindFaceProperties_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler ()
        {
            if (cb_findFaceProperties_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ == null)
                cb_findFaceProperties_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_FindFaceProperties_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_));
            return cb_findFaceProperties_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        }

        /// <summary>
        /// Entry point for a managed override of FindFaceProperties. The file location string and
        /// the callback are read from Java-owned references without taking them over.
        /// </summary>
        static void n_FindFaceProperties_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileLocation, IntPtr native_authFaceCallback)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileLocation = JNIEnv.GetString (native_fileLocation, JniHandleOwnership.DoNotTransfer);
            var authFaceCallback = global::Java.Lang.Object.GetObject<IAuthFaceCallback> (native_authFaceCallback, JniHandleOwnership.DoNotTransfer);
            __this.FindFaceProperties (fileLocation, authFaceCallback);
        }

        /// <summary>
        /// Passes a file location and a callback to the Java method. Only the string is a local
        /// reference owned here; the callback is passed as its existing peer handle and kept alive
        /// until the Java method returns.
        /// </summary>
        [Register ("findFaceProperties", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", "GetFindFaceProperties_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler")]
        public virtual unsafe void FindFaceProperties (string fileLocation, IAuthFaceCallback authFaceCallback)
        {
            IntPtr native_fileLocation = JNIEnv.NewString (fileLocation);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_fileLocation);
                __args [1] = new JniArgumentValue ((authFaceCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) authFaceCallback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("findFaceProperties.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_fileLocation);
                GC.KeepAlive (authFaceCallback);
            }
        }

        static Delegate GetFindUserByFace_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler ()
        {
            if (cb_findUserByFace_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ == null)
                cb_findUserByFace_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_FindUserByFace_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_));
            return cb_findUserByFace_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        }

        /// <summary>
        /// Entry point for a managed override of FindUserByFace. Its conversions are the same as
        /// for FindFaceProperties, only the target method differs.
        /// </summary>
        static void n_FindUserByFace_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileLocation, IntPtr native_authFaceCallback)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileLocation = JNIEnv.GetString (native_fileLocation, JniHandleOwnership.DoNotTransfer);
            var authFaceCallback = global::Java.Lang.Object.GetObject<IAuthFaceCallback> (native_authFaceCallback, JniHandleOwnership.DoNotTransfer);
            __this.FindUserByFace (fileLocation, authFaceCallback);
        }

        /// <summary>
        /// The argument shape matches FindFaceProperties, a path string plus a callback. The method
        /// name in the signature string is the only thing that selects the Java method, so a
        /// mismatch there would call the wrong operation or fail the lookup.
        /// </summary>
        [Register ("findUserByFace", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", "GetFindUserByFace_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler")]
        public virtual unsafe void FindUserByFace (string fileLocation, IAuthFaceCallback authFaceCallback)
        {
            IntPtr native_fileLocation = JNIEnv.NewString (fileLocation);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_fileLocation);
                __args [1] = new JniArgumentValue ((authFaceCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) authFaceCallback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("findUserByFace.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_fileLocation);
                GC.KeepAlive (authFaceCallback);
            }
        }

        static Delegate GetGetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler ()
        {
            if (cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ == null)
                cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_GetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_));
            return cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        }

        /// <summary>
        /// Entry point for a managed override of GetAuthenticationFlow. The id string and the
        /// callback come from Java-owned references and are not deleted here.
        /// </summary>
        static void n_GetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_authFaceCallback)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
            var authFaceCallback = global::Java.Lang.Object.GetObject<IAuthFaceCallback> (native_authFaceCallback, JniHandleOwnership.DoNotTransfer);
            __this.GetAuthenticationFlow (id, authFaceCallback);
        }

        /// <summary>
        /// Sends an id string and a callback to the Java getAuthenticationFlow method. The Java
        /// method returns void, so the flow it fetches can only come back through authFaceCallback,
        /// not as a return value.
        /// </summary>
        [Register ("getAuthenticationFlow", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", "GetGetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler")]
        public virtual unsafe void GetAuthenticationFlow (string id, IAuthFaceCallback authFaceCallback)
        {
            IntPtr native_id = JNIEnv.NewString (id);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_id);
                __args [1] = new JniArgumentValue ((authFaceCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) authFaceCallback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("getAuthenticationFlow.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_id);
                GC.KeepAlive (authFaceCallback);
            }
        }

        static Delegate GetSetLivenessResult_Lcom_polygon_nordavan_auth_android_sdk_engines_LivenessValidationResult_Handler ()
        {
            if (cb_setLivenessResult_Lcom_polygon_nordavan_auth_android_sdk_engines_LivenessValidationResult_ == null)
                cb_setLivenessResult_Lcom_polygon_nordavan_auth_android_sdk_engines_LivenessValidationResult_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetLivenessResult_Lcom_polygon_nordavan_auth_android_sdk_engines_LivenessValidationResult_));
            return cb_setLivenessResult_Lcom_polygon_nordavan_auth_android_sdk_engines_LivenessValidationResult_;
        }

        /// <summary>
        /// Entry point for a managed override of SetLivenessResult. The incoming result is wrapped
        /// without taking over Java's reference.
        /// </summary>
        static void n_SetLivenessResult_Lcom_polygon_nordavan_auth_android_sdk_engines_LivenessValidationResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var result = global::Java.Lang.Object.GetObject<LivenessValidationResult> (native_result, JniHandleOwnership.DoNotTransfer);
            __this.SetLivenessResult (result);
        }

        /// <summary>
        /// Stores a result through the Java setLivenessResult method, so the result is kept by the
        /// Java object. A null result is sent to Java as null, and the wrapper is kept alive until
        /// the call returns.
        /// </summary>
        [Register ("setLivenessResult", "(Lcom/polygon/nordavan_auth_android_sdk/engines/LivenessValidationResult;)V", "GetSetLivenessResult_Lcom_polygon_nordavan_auth_android_sdk_engines_LivenessValidationResult_Handler")]
        public virtual unsafe void SetLivenessResult (LivenessValidationResult result)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : result.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setLivenessResult.(Lcom/polygon/nordavan_auth_android_sdk/engines/LivenessValidationResult;)V", this, __args);
            } finally {
                GC.KeepAlive (result);
            }
        }

        static Delegate GetStartLivenessDetection_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_liveness_LivenessCustomisation_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler ()
        {
            if (cb_startLivenessDetection_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_liveness_LivenessCustomisation_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ == null)
                cb_startLivenessDetection_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_liveness_LivenessCustomisation_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_StartLivenessDetection_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_liveness_LivenessCustomisation_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_));
            return cb_startLivenessDetection_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_liveness_LivenessCustomisation_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        }

        /// <summary>
        /// The third argument, named native_context here, is the IAuthFaceCallback from the Java
        /// signature, not an Android Context. It is wrapped as that interface before the override
        /// is called.
        /// </summary>
        static void n_StartLivenessDetection_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_liveness_LivenessCustomisation_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nordavan_id, IntPtr native_customisation, IntPtr native_context)
        {
            var __this = global::Java.Lang.Object.GetObject<NordavanAuthFace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var nordavan_id = JNIEnv.GetString (native_nordavan_id, JniHandleOwnership.DoNotTransfer);
            var customisation = global::Java.Lang.Object.GetObject<LivenessCustomisation> (native_customisation, JniHandleOwnership.DoNotTransfer);
            var context = global::Java.Lang.Object.GetObject<IAuthFaceCallback> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.StartLivenessDetection (nordavan_id, customisation, context);
        }

        /// <summary>
        /// Starts the Java liveness detection for the given id, with the customisation and callback
        /// passed as their peers' handles (null as Java null). Only the nordavan_id string is a
        /// local reference created here, so it is the only one deleted, while the two objects are
        /// just kept alive until the call returns.
        /// </summary>
        [Register ("startLivenessDetection", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/liveness/LivenessCustomisation;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", "GetStartLivenessDetection_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_liveness_LivenessCustomisation_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler")]
        public virtual unsafe void StartLivenessDetection (string nordavan_id, LivenessCustomisation customisation, IAuthFaceCallback context)
        {
            IntPtr native_nordavan_id = JNIEnv.NewString (nordavan_id);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_nordavan_id);
                // LivenessCustomisation is a Java.Lang.Object subclass, so its Handle is read
                // directly. The callback, typed as an interface, needs the cast on the next line
                // to reach its handle.
                __args [1] = new JniArgumentValue ((customisation == null) ? IntPtr.Zero : customisation.Handle);
                __args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("startLivenessDetection.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/liveness/LivenessCustomisation;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_nordavan_id);
                GC.KeepAlive (customisation);
                GC.KeepAlive (context);
            }
        }
    }
}
