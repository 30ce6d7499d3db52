/*
 * Wraps one Java voice-authentication engine class so managed code can call it through JNI, and
 * lets Java call back into managed overrides. Every outgoing call follows the same path: turn the
 * managed arguments into JNI handles, invoke the Java method through the shared peer-member table
 * using its name-and-signature key, then release any local references and keep the argument
 * wrappers alive until the call returns. Incoming calls take the reverse path: a static n_ method
 * rebuilds managed objects from raw handles and calls the virtual member, which may be a subclass
 * override. This wrapper enforces no call order among Instance, Init, GetAuthenticationFlow,
 * RecordAudio, SetAudioFileName, SubmitAudioFile and Language; any sequencing rule lives on the
 * Java side.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Polygon.Nordavan_auth_android_sdk.Engines {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthVoice']"
    [Register("com/polygon/nordavan_auth_android_sdk/engines/NordavanAuthVoice", DoNotGenerateAcw=true)]
    public class NordavanAuthVoice : global::Java.Lang.Object {
        /// <summary>
        /// Shared lookup table for this Java class, keyed by its JNI class name and tied to this
        /// managed type. Every member below finds its Java method ID here from a "name.signature"
        /// string, so a typo in one of those keys only fails when that member is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/engines/NordavanAuthVoice", typeof (NordavanAuthVoice));

        /// <summary>
        /// Raw JNI handle of the Java class object. It comes from the same peer type as
        /// ThresholdClass, so both always return the same value.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the static member table, so every instance and every managed subclass resolves
        /// Java methods through the same cache.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime where this Java class sits in the
        /// hierarchy. When the instance is a managed subclass, calls made through base are sent
        /// non-virtually to this Java class, so an override that calls base does not loop back into
        /// itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "It's called from generated code.")]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "It's called from generated code.")]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; transfer says whether
        /// the wrapper takes over the incoming reference or leaves it with the caller.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "It's called from generated code.")]
        protected NordavanAuthVoice(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Creates a new Java object through the no-argument Java constructor and binds it to this
        /// managed instance.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe NordavanAuthVoice () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle is already set when Java created the object first and is now building its
            // managed peer; constructing a second Java object here would orphan the first one.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for the runtime type, which may be a managed subclass,
            // without running the constructor yet.
            var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Registers the handle before the Java constructor runs, so any callback made during
            // construction can already find this peer. TransferLocalRef lets the wrapper take over
            // the local reference and release it.
            SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object allocated above; the three calls only work
            // in this order.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Static accessor for the engine object that the Java getInstance method hands out. It is
        /// null when Java returns null.
        /// </summary>
        public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice? Instance {
            [Register ("getInstance", "()Lcom/polygon/nordavan_auth_android_sdk/engines/NordavanAuthVoice;", "")]
            get {
                // The key joins the Java method name and its JNI signature, and it must match the
                // Java declaration exactly.
                const string __id = "getInstance.()Lcom/polygon/nordavan_auth_android_sdk/engines/NordavanAuthVoice;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // TransferLocalRef lets the wrapper take over the local reference returned by the
                // call, so repeated reads do not pile up references in the local frame.
                return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the delegate that Java uses to reach a managed getLanguage override. It is built
        /// once, on first request.
        /// </summary>
        static Delegate? cb_getLanguage;
#pragma warning disable 0169
        /// <summary>
        /// Reached only through the handler name given in the Register attribute on the getter,
        /// which is why the unused-member warning is silenced around it.
        /// </summary>
        static Delegate GetGetLanguageHandler ()
        {
            // Lazy creation: the first request wraps n_GetLanguage, and later requests reuse the
            // same delegate.
            if (cb_getLanguage == null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLanguage);
            return cb_getLanguage;
        }

        /// <summary>
        /// Entry point for Java calling getLanguage on an object whose managed class overrides
        /// Language.
        /// </summary>
        static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
        {
            // Looks up the managed peer without taking ownership of Java's reference, reads the
            // possibly overridden Language, and returns it as a new local reference; a null
            // language becomes a zero handle.
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Language);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate through which Java reaches a managed setLanguage override.
        /// </summary>
        static Delegate? cb_setLanguage_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_;
#pragma warning disable 0169
        static Delegate GetSetLanguage_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Handler ()
        {
            if (cb_setLanguage_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_ == null)
                cb_setLanguage_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLanguage_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_);
            return cb_setLanguage_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_;
        }

        /// <summary>
        /// Entry point for Java calling setLanguage on an object that has a managed override.
        /// </summary>
        static void n_SetLanguage_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mLanguage)
        {
            global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves the argument reference owned by Java. A null argument comes
            // through as null; the trailing ! only silences the nullable warning.
            global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language? mLanguage = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language> (native_mLanguage, JniHandleOwnership.DoNotTransfer)!;
            // Assigning the property goes through the virtual setter, so an override sees the
            // value Java passed.
            __this.Language = mLanguage;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the prompt language by calling the Java getter and setter; both are
        /// virtual, so a managed subclass can take over either one.
        /// </summary>
        public virtual unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language? Language {
            [Register ("getLanguage", "()Lcom/polygon/nordavan_auth_android_sdk/enums/Language;", "GetGetLanguageHandler")]
            get {
                const string __id = "getLanguage.()Lcom/polygon/nordavan_auth_android_sdk/enums/Language;";
                // The virtual invoke calls the Java method dynamically for this exact type and
                // non-virtually for a managed subclass, as described at ThresholdClass.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // A null result from Java comes back as null, since the property type is nullable.
                return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setLanguage", "(Lcom/polygon/nordavan_auth_android_sdk/enums/Language;)V", "GetSetLanguage_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Handler")]
            set {
                // Key of the Java setter; it takes one Language object and returns void.
                const string __id = "setLanguage.(Lcom/polygon/nordavan_auth_android_sdk/enums/Language;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as a zero handle, so Java receives null rather than the
                    // call failing here.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the value's wrapper from being collected while Java still uses its raw
                    // handle. It sits in finally so it also applies when the call throws.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calling a managed evaluateResponseStatus override.
        /// </summary>
        static Delegate? cb_evaluateResponseStatus_Lorg_json_JSONObject_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on first use from the handler name in the Register attribute on
        /// EvaluateResponseStatus.
        /// </summary>
        static Delegate GetEvaluateResponseStatus_Lorg_json_JSONObject_Handler ()
        {
            if (cb_evaluateResponseStatus_Lorg_json_JSONObject_ == null)
                cb_evaluateResponseStatus_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EvaluateResponseStatus_Lorg_json_JSONObject_);
            return cb_evaluateResponseStatus_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Entry point that rebuilds the JSON object from its handle and passes it to the possibly
        /// overridden method.
        /// </summary>
        static IntPtr n_EvaluateResponseStatus_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
        {
            global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Json.JSONObject? jsonObject = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonObject, JniHandleOwnership.DoNotTransfer)!;
            // The status the override returns goes back to Java as a new local reference.
            global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus __ret = __this.EvaluateResponseStatus (jsonObject);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthVoice']/method[@name='evaluateResponseStatus' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register ("evaluateResponseStatus", "(Lorg/json/JSONObject;)Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;", "GetEvaluateResponseStatus_Lorg_json_JSONObject_Handler")]
        public virtual unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus EvaluateResponseStatus (global::Org.Json.JSONObject? jsonObject)
        {
            // Sends a JSON object to the Java evaluator and gets back the response status object
            // it picks; how the status is chosen is decided in Java, not here.
            const string __id = "evaluateResponseStatus.(Lorg/json/JSONObject;)Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null JSON object is passed to Java as a zero handle.
                __args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef frees the returned local reference once it is wrapped. The !
                // only silences the nullable warning, so a null from Java would still pass through
                // as null.
                return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Holds the JSON wrapper alive until the JNI call has finished with its handle.
                GC.KeepAlive (jsonObject);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling a managed getAuthenticationFlow override.
        /// </summary>
        static Delegate? cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
#pragma warning disable 0169
        static Delegate GetGetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler ()
        {
            if (cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ == null)
                cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_);
            return cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
        }

        /// <summary>
        /// Entry point converting Java's id string and callback handle back into managed values
        /// before calling the virtual method.
        /// </summary>
        static void n_GetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nordavan_id, IntPtr native_context)
        {
            global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java string into a managed string without releasing Java's reference; a
            // null Java string gives null.
            string? nordavan_id = JNIEnv.GetString (native_nordavan_id, JniHandleOwnership.DoNotTransfer);
            // Finds or builds the managed callback wrapper; a null handle gives null, which
            // matches the nullable parameter.
            global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.GetAuthenticationFlow (nordavan_id, context);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthVoice']/method[@name='getAuthenticationFlow' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthVoiceCallback']]"
        [Register ("getAuthenticationFlow", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V", "GetGetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler")]
        public virtual unsafe void GetAuthenticationFlow (string? nordavan_id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback? context)
        {
            // Asks the Java engine for the authentication flow of the given id. The Java method
            // returns nothing, so whatever it reports has to come back some other way, such as the
            // callback object.
            const string __id = "getAuthenticationFlow.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V";
            // Creates a Java string as a local reference, or a zero handle when nordavan_id is
            // null. It has to be freed by hand.
            IntPtr native_nordavan_id = JNIEnv.NewString (nordavan_id);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_nordavan_id);
                // The callback's Java handle is passed as is; a null callback becomes a zero
                // handle.
                __args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees the local string reference, even when the call throws, so repeated calls
                // do not exhaust the JNI local reference table.
                JNIEnv.DeleteLocalRef (native_nordavan_id);
                // Keeps the callback wrapper alive until the call has returned.
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling a managed init override.
        /// </summary>
        static Delegate? cb_init_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
#pragma warning disable 0169
        static Delegate GetInit_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler ()
        {
            if (cb_init_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ == null)
                cb_init_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Init_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_);
            return cb_init_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
        }

        /// <summary>
        /// Entry point that unpacks the id, session type and callback before calling the virtual
        /// Init.
        /// </summary>
        static void n_Init_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nordavan_id, IntPtr native_session_type, IntPtr native_context)
        {
            global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? nordavan_id = JNIEnv.GetString (native_nordavan_id, JniHandleOwnership.DoNotTransfer);
            // The ! on the session type and callback only silences warnings; a null handle still
            // gives null here.
            global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType session_type = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (native_session_type, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
            __this.Init (nordavan_id, session_type, context);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthVoice']/method[@name='init' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.SessionType'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthVoiceCallback']]"
        [Register ("init", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V", "GetInit_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler")]
        public virtual unsafe void Init (string? nordavan_id, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType session_type, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback context)
        {
            // Starts a session on the Java engine from an id, a session type and a callback.
            // Nothing is checked on the managed side before the call is sent.
            const string __id = "init.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V";
            IntPtr native_nordavan_id = JNIEnv.NewString (nordavan_id);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_nordavan_id);
                // session_type and context are declared non-nullable, but null is still mapped to
                // a zero handle, so Java decides what a null means.
                __args [1] = new JniArgumentValue ((session_type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session_type).Handle);
                __args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Arguments go in signature order (id, session type, callback); changing the order
                // would send the wrong value into each slot of the JNI call.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees only the string this method created. The wrappers for the session type and
                // callback belong to the caller, so they are only kept alive, not freed.
                JNIEnv.DeleteLocalRef (native_nordavan_id);
                GC.KeepAlive (session_type);
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling a managed recordAudio override.
        /// </summary>
        static Delegate? cb_recordAudio_ILcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
#pragma warning disable 0169
        static Delegate GetRecordAudio_ILcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler ()
        {
            if (cb_recordAudio_ILcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ == null)
                cb_recordAudio_ILcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_RecordAudio_ILcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_);
            return cb_recordAudio_ILcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
        }

        /// <summary>
        /// Entry point; the timer arrives as a plain JNI int and needs no conversion.
        /// </summary>
        static void n_RecordAudio_ILcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ (IntPtr jnienv, IntPtr native__this, int timer, IntPtr native_context)
        {
            global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
            __this.RecordAudio (timer, context);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthVoice']/method[@name='recordAudio' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthVoiceCallback']]"
        [Register ("recordAudio", "(ILcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V", "GetRecordAudio_ILcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler")]
        public virtual unsafe void RecordAudio (int timer, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback context)
        {
            // Asks the Java engine to record audio. The managed side does no range check on timer:
            // zero, negative or very large values all go through unchanged.
            const string __id = "recordAudio.(ILcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A primitive int argument creates no JNI reference, so nothing needs freeing or
                // keeping alive for it.
                __args [0] = new JniArgumentValue (timer);
                __args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling a managed setAudioFileName override.
        /// </summary>
        static Delegate? cb_setAudioFileName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetAudioFileName_Ljava_lang_String_Handler ()
        {
            if (cb_setAudioFileName_Ljava_lang_String_ == null)
                cb_setAudioFileName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAudioFileName_Ljava_lang_String_);
            return cb_setAudioFileName_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point that copies Java's file-name string into a managed string before calling the
        /// virtual method.
        /// </summary>
        static void n_SetAudioFileName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mAudioFileName)
        {
            global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null Java string gives a null file name, which the override must handle.
            string? mAudioFileName = JNIEnv.GetString (native_mAudioFileName, JniHandleOwnership.DoNotTransfer);
            __this.SetAudioFileName (mAudioFileName);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthVoice']/method[@name='setAudioFileName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setAudioFileName", "(Ljava/lang/String;)V", "GetSetAudioFileName_Ljava_lang_String_Handler")]
        public virtual unsafe void SetAudioFileName (string? mAudioFileName)
        {
            // Passes a file name to the Java engine. No wrapper object is involved, so the finally
            // block only has to free the string reference.
            const string __id = "setAudioFileName.(Ljava/lang/String;)V";
            // A null file name becomes a zero handle, so Java receives null.
            IntPtr native_mAudioFileName = JNIEnv.NewString (mAudioFileName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_mAudioFileName);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees the local reference created above, in finally, so a thrown Java exception
                // does not leak it.
                JNIEnv.DeleteLocalRef (native_mAudioFileName);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling a managed submitAudioFile override.
        /// </summary>
        static Delegate? cb_submitAudioFile_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
#pragma warning disable 0169
        static Delegate GetSubmitAudioFile_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler ()
        {
            if (cb_submitAudioFile_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ == null)
                cb_submitAudioFile_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_SubmitAudioFile_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_);
            return cb_submitAudioFile_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
        }

        /// <summary>
        /// Entry point that unpacks the id, audio location, session type and callback in the same
        /// order as the Java signature.
        /// </summary>
        static void n_SubmitAudioFile_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nordavan_id, IntPtr native_audio_location, IntPtr native_session_type, IntPtr native_context)
        {
            global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthVoice> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? nordavan_id = JNIEnv.GetString (native_nordavan_id, JniHandleOwnership.DoNotTransfer);
            string? audio_location = JNIEnv.GetString (native_audio_location, JniHandleOwnership.DoNotTransfer);
            global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType session_type = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (native_session_type, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
            __this.SubmitAudioFile (nordavan_id, audio_location, session_type, context);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthVoice']/method[@name='submitAudioFile' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.SessionType'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthVoiceCallback']]"
        [Register ("submitAudioFile", "(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V", "GetSubmitAudioFile_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler")]
        public virtual unsafe void SubmitAudioFile (string? nordavan_id, string? audio_location, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType session_type, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback context)
        {
            // Sends the recorded audio for the given id and session to the Java engine. Like the
            // other void calls, its outcome does not come back through a return value.
            const string __id = "submitAudioFile.(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V";
            // Both strings are created before the try block and freed in its finally block, each
            // as its own local reference.
            IntPtr native_nordavan_id = JNIEnv.NewString (nordavan_id);
            IntPtr native_audio_location = JNIEnv.NewString (audio_location);
            try {
                // Four slots in signature order: id, audio location, session type, callback.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_nordavan_id);
                __args [1] = new JniArgumentValue (native_audio_location);
                __args [2] = new JniArgumentValue ((session_type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session_type).Handle);
                __args [3] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees both string references; the session type and callback wrappers stay owned
                // by the caller and are only kept alive.
                JNIEnv.DeleteLocalRef (native_nordavan_id);
                JNIEnv.DeleteLocalRef (native_audio_location);
                GC.KeepAlive (session_type);
                GC.KeepAlive (context);
            }
        }

    }
}
