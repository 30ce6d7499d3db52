/*
 * Exposes a Java biometric-authentication class and its nested connectivity class to managed code
 * through JNI, and lets Java call back into managed overrides. Every public member follows one
 * path. It turns managed arguments into JNI local references and packs them into a stack array in
 * the order of a JNI signature string. It then invokes through the shared peer-member table and
 * frees the references in a finally block. The static n_ handlers run the other way: they wrap
 * incoming Java references as managed objects and call the virtual member, and the cb_ fields
 * cache their delegates. Because the class implements the initialization-callback interface, an
 * instance can be passed to Init as its own callback.
 */
using Android.App;
using Java.Security;
using System;
using System.Text;
using Android.Runtime;
using Java.Lang;
using String = System.String;
using Com.Polygon.Nordavan_auth_android_sdk.Enums;
using Com.Polygon.Nordavan_auth_android_sdk.Interfaces;
using Javax.Security.Cert;

namespace Com.Polygon.Nordavan_auth_android_sdk
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']"
    [global::Android.Runtime.Register("com/polygon/nordavan_auth_android_sdk/NordavanAuth", DoNotGenerateAcw=true)]
    public class NordavanAuth : global::Java.Lang.Object, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthInitializationCallback
    {
        /// <summary>
        /// Peer-member table for the Java class named here; it resolves and caches class and method
        /// IDs by the signature strings used below, so every call in this class depends on those
        /// strings matching the Java declarations exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/polygon/nordavan_auth_android_sdk/NordavanAuth", typeof(NordavanAuth));

        /// <summary>
        /// Cached marshaling delegates, one per Java-overridable member; each stays null until its
        /// Get...Handler method first runs and is then reused, and holding it in a static field
        /// keeps it from being collected while Java may still call through it.
        /// </summary>
        static Delegate cb_isInit;
        static Delegate cb_getMacAddress;
        static Delegate cb_getProcessId;
        static Delegate cb_setProcessId_Ljava_lang_String_;
        static Delegate cb_getRestApiKey;
        static Delegate cb_getRestApiSecret;
        static Delegate cb_getRestApiURL;
        static Delegate cb_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
        static Delegate cb_init_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthInitializationCallback_;
        static Delegate cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        static Delegate cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
        static Delegate cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;

        /// <summary>
        /// Raw JNI class handle taken from the peer-member table; internal, so only code in this
        /// assembly can read it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the one static table, so every instance of this type shares a single set of
        /// cached class and method IDs.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// wrapper stands for; the invoke helpers compare an object's actual type against them to
        /// choose between a virtual call and a non-virtual call to this class's method, which keeps
        /// a managed subclass that overrides a member from looping back into its own override.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one; the runtime uses it when a Java
        /// reference, such as the one returned by getInstance, has no managed peer yet, and
        /// transfer says whether the wrapper takes over that reference.
        /// </summary>
        protected NordavanAuth(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe NordavanAuth() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // "()V" names the Java constructor with no parameters; V marks the void result every
            // constructor has.
            const string __id = "()V";

            // A non-zero Handle means a Java object already exists for this peer, for example when
            // Java created a subclass instance and the runtime is now running this constructor;
            // creating a second Java object would detach the wrapper from the first.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // Passing the runtime type lets a managed subclass get its own Java class rather than
            // this one; null means no constructor arguments.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            // TransferLocalRef hands the new local reference to this wrapper, which replaces it
            // with a lasting reference; this must happen before FinishCreateInstance, which runs
            // the Java constructor on the stored handle.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Static accessor over Java getInstance; every read calls into Java rather than caching a
        /// managed reference.
        /// </summary>
        public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth Instance
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='getInstance' and count(parameter)=0]"
            [Register("getInstance", "()Lcom/polygon/nordavan_auth_android_sdk/NordavanAuth;", "")]
            get
            {
                const string __id = "getInstance.()Lcom/polygon/nordavan_auth_android_sdk/NordavanAuth;";
                // Static call with no parameters, hence the null argument pointer.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetObject returns the managed peer already registered for that Java object, or
                // builds one with the protected constructor, and frees the local reference either
                // way; a null result from Java yields null.
                return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector named in the Register attribute of IsInit; when a managed subclass overrides
        /// IsInit, the runtime registers the returned delegate as the native body of isInit, so
        /// Java calls reach n_IsInit.
        /// </summary>
        static Delegate GetIsInitHandler()
        {
            if (cb_isInit == null)
                cb_isInit = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_Z(n_IsInit));
            return cb_isInit;
        }

        /// <summary>
        /// Entry point for Java's isInit on a managed subclass; the peer is looked up with
        /// DoNotTransfer because JNI still owns native__this for the length of the call.
        /// </summary>
        static bool n_IsInit(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Going through the virtual property means an override, not the base Java method,
            // answers the Java caller.
            return __this.IsInit;
        }

        /// <summary>
        /// Reads the flag from Java on every access; nothing is cached in managed code. "()Z" means
        /// no parameters and a boolean result, which is why the boolean helper is used with a null
        /// argument array.
        /// </summary>
        public virtual unsafe bool IsInit
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='isInit' and count(parameter)=0]"
            [Register("isInit", "()Z", "GetIsInitHandler")]
            get
            {
                const string __id = "isInit.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }
        }

        /// <summary>
        /// Same connector pattern as GetIsInitHandler, for getMacAddress.
        /// </summary>
        static Delegate GetGetMacAddressHandler()
        {
            if (cb_getMacAddress == null)
                cb_getMacAddress = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetMacAddress));
            return cb_getMacAddress;
        }

        static IntPtr n_GetMacAddress(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString makes a fresh local reference that is handed back to Java as the return
            // value; a null managed string becomes a null Java reference.
            return JNIEnv.NewString(__this.MacAddress);
        }

        /// <summary>
        /// Each read crosses into Java and builds a new managed string.
        /// </summary>
        public virtual unsafe string MacAddress
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='getMacAddress' and count(parameter)=0]"
            [Register("getMacAddress", "()Ljava/lang/String;", "GetGetMacAddressHandler")]
            get
            {
                const string __id = "getMacAddress.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef lets GetString copy the characters and free the returned local
                // reference, so repeated reads in a loop do not fill the local-reference table; a
                // null Java string gives null.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetProcessIdHandler()
        {
            if (cb_getProcessId == null)
                cb_getProcessId = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetProcessId));
            return cb_getProcessId;
        }

        /// <summary>
        /// Return path for a managed override of the ProcessId getter, shaped like n_GetMacAddress.
        /// </summary>
        static IntPtr n_GetProcessId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.ProcessId);
        }

        /// <summary>
        /// Setter connector; getter and setter map to two Java methods, so a subclass may override
        /// either one alone.
        /// </summary>
        static Delegate GetSetProcessId_Ljava_lang_String_Handler()
        {
            if (cb_setProcessId_Ljava_lang_String_ == null)
                cb_setProcessId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_SetProcessId_Ljava_lang_String_));
            return cb_setProcessId_Ljava_lang_String_;
        }

        /// <summary>
        /// Setter entry from Java; the string is copied with DoNotTransfer because the Java caller
        /// still owns native_processId.
        /// </summary>
        static void n_SetProcessId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_processId)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var processId = JNIEnv.GetString(native_processId, JniHandleOwnership.DoNotTransfer);
            // Assigning through the property runs any managed override of the setter.
            __this.ProcessId = processId;
        }

        /// <summary>
        /// The only setting here that managed code can write; each read or write is a separate Java
        /// call.
        /// </summary>
        public virtual unsafe string ProcessId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='getProcessId' and count(parameter)=0]"
            [Register("getProcessId", "()Ljava/lang/String;", "GetGetProcessIdHandler")]
            get
            {
                // Signature "()Ljava/lang/String;" means no parameters and a String result, so the
                // object helper is used and its result converted.
                const string __id = "getProcessId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='setProcessId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setProcessId", "(Ljava/lang/String;)V", "GetSetProcessId_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setProcessId.(Ljava/lang/String;)V";
                // Created before the try so that the finally deletes only a reference that exists;
                // a null value goes across as a null Java string.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    // One slot for the one String parameter in "(Ljava/lang/String;)V"; stackalloc
                    // keeps the array off the managed heap for the duration of the call.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Runs even when the Java method throws, so the local reference is freed on
                    // every path.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Connector for getRestApiKey; same pattern as the other getters.
        /// </summary>
        static Delegate GetGetRestApiKeyHandler()
        {
            if (cb_getRestApiKey == null)
                cb_getRestApiKey = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetRestApiKey));
            return cb_getRestApiKey;
        }

        static IntPtr n_GetRestApiKey(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Ownership of the new string reference passes to Java as the return value.
            return JNIEnv.NewString(__this.RestApiKey);
        }

        /// <summary>
        /// Read-only: no Java setter is bound, so managed code cannot change this value through the
        /// wrapper.
        /// </summary>
        public virtual unsafe string RestApiKey
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='getRestApiKey' and count(parameter)=0]"
            [Register("getRestApiKey", "()Ljava/lang/String;", "GetGetRestApiKeyHandler")]
            get
            {
                const string __id = "getRestApiKey.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetRestApiSecretHandler()
        {
            if (cb_getRestApiSecret == null)
                cb_getRestApiSecret = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetRestApiSecret));
            return cb_getRestApiSecret;
        }

        /// <summary>
        /// Return path for an overridden RestApiSecret getter.
        /// </summary>
        static IntPtr n_GetRestApiSecret(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.RestApiSecret);
        }

        /// <summary>
        /// Like RestApiKey, a read-only string fetched from Java on each access; null from Java
        /// becomes null here.
        /// </summary>
        public virtual unsafe string RestApiSecret
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='getRestApiSecret' and count(parameter)=0]"
            [Register("getRestApiSecret", "()Ljava/lang/String;", "GetGetRestApiSecretHandler")]
            get
            {
                const string __id = "getRestApiSecret.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetRestApiURLHandler()
        {
            if (cb_getRestApiURL == null)
                cb_getRestApiURL = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetRestApiURL));
            return cb_getRestApiURL;
        }

        /// <summary>
        /// Return path for an overridden RestApiURL getter.
        /// </summary>
        static IntPtr n_GetRestApiURL(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.RestApiURL);
        }

        /// <summary>
        /// Third read-only setting, with the same shape as RestApiKey and RestApiSecret.
        /// </summary>
        public virtual unsafe string RestApiURL
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='getRestApiURL' and count(parameter)=0]"
            [Register("getRestApiURL", "()Ljava/lang/String;", "GetGetRestApiURLHandler")]
            get
            {
                const string __id = "getRestApiURL.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for AuthInitCallback, the member through which this class implements the
        /// initialization-callback interface; it routes Java calls to a managed override.
        /// </summary>
        static Delegate GetAuthInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler()
        {
            if (cb_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
                cb_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPZLL_V(n_AuthInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_));
            return cb_authInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
        }

        /// <summary>
        /// Java delivers a boolean, a string and an Errors object: the boolean passes as is, the
        /// string is copied, and the Errors reference is wrapped with DoNotTransfer because JNI
        /// owns it for the call; a null Java error yields null.
        /// </summary>
        static void n_AuthInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_(IntPtr jnienv, IntPtr native__this, bool isInit, IntPtr native_id, IntPtr native_error)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var id = JNIEnv.GetString(native_id, JniHandleOwnership.DoNotTransfer);
            var error = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors>(native_error, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the virtual method, so an override receives the three values in Java's
            // order.
            __this.AuthInitCallback(isInit, id, error);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='authInitCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
        [Register("authInitCallback", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler")]
        public virtual unsafe void AuthInitCallback(bool isInit, string id, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors error)
        {
            // In "(ZLjava/lang/String;L…/Errors;)V", Z is the boolean, each L…; entry is an object
            // reference and V means no result, so the array below needs three slots in exactly
            // that order: [0] isInit, [1] the id string, [2] the error handle.
            const string __id = "authInitCallback.(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V";
            // A null id becomes a null Java string.
            IntPtr native_id = JNIEnv.NewString(id);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue(isInit);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_id);
                // A null error is sent as a null Java reference instead of reading Handle from it.
                __args[2] = new global::Java.Interop.JniArgumentValue((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object)error).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_id);
                // Keeps the error wrapper reachable until the Java call returns, so it cannot be
                // collected, releasing its handle, while Java is still using the raw handle taken
                // above.
                global::System.GC.KeepAlive(error);
            }
        }

        /// <summary>
        /// Connector for Init; lets a managed subclass intercept init calls made from Java.
        /// </summary>
        static Delegate GetInit_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthInitializationCallback_Handler()
        {
            if (cb_init_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthInitializationCallback_ == null)
                cb_init_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthInitializationCallback_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPLLLL_V(n_Init_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthInitializationCallback_));
            return cb_init_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthInitializationCallback_;
        }

        /// <summary>
        /// Unpacks the four Java arguments in signature order: three strings copied without taking
        /// ownership, then the callback.
        /// </summary>
        static void n_Init_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthInitializationCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_secret, IntPtr native_url, IntPtr native_initializationCallback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            var secret = JNIEnv.GetString(native_secret, JniHandleOwnership.DoNotTransfer);
            var url = JNIEnv.GetString(native_url, JniHandleOwnership.DoNotTransfer);
            // The Java callback is wrapped as the managed interface with DoNotTransfer, so the
            // caller keeps owning its reference.
            var initializationCallback = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthInitializationCallback>(native_initializationCallback, JniHandleOwnership.DoNotTransfer);
            __this.Init(key, secret, url, initializationCallback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='init' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthInitializationCallback']]"
        [Register("init", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthInitializationCallback;)V", "GetInit_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthInitializationCallback_Handler")]
        public virtual unsafe void Init(string key, string secret, string url, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthInitializationCallback initializationCallback)
        {
            // Arguments go to Java in the order key, secret, url, callback; swapping two strings
            // would still compile and run, with the values in the wrong places, because all three
            // share the String type.
            const string __id = "init.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthInitializationCallback;)V";
            // All three strings are converted before the try, and each one is deleted once in the
            // finally.
            IntPtr native_key = JNIEnv.NewString(key);
            IntPtr native_secret = JNIEnv.NewString(secret);
            IntPtr native_url = JNIEnv.NewString(url);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_key);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_secret);
                __args[2] = new global::Java.Interop.JniArgumentValue(native_url);
                // The callback may be this very object, since the class implements
                // IAuthInitializationCallback. An implementation not derived from Java.Lang.Object
                // makes this cast throw InvalidCastException before Java is called, and null is
                // sent as a null reference.
                __args[3] = new global::Java.Interop.JniArgumentValue((initializationCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)initializationCallback).Handle);
                // The void signature means no result comes back here; whatever Java reports goes
                // to the callback object.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Deletes the string references whether the Java call returned normally or threw.
                JNIEnv.DeleteLocalRef(native_key);
                JNIEnv.DeleteLocalRef(native_secret);
                JNIEnv.DeleteLocalRef(native_url);
                // Keeps the callback wrapper alive until the call returns, so its handle stays
                // valid while Java receives it.
                global::System.GC.KeepAlive(initializationCallback);
            }
        }

        /// <summary>
        /// First of three connectors for restartUserSession; the overloads share a Java name, so
        /// each needs its own delegate field, keyed by the callback type in its signature.
        /// </summary>
        static Delegate GetRestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler()
        {
            if (cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ == null)
                cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPLL_V(n_RestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_));
            return cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_;
        }

        /// <summary>
        /// Face-callback variant of the Java-to-managed path; wrapping the callback as
        /// IAuthFaceCallback is what selects the matching managed overload at compile time.
        /// </summary>
        static void n_RestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_nordavan_id, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var nordavan_id = JNIEnv.GetString(native_nordavan_id, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.RestartUserSession(nordavan_id, callback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='restartUserSession' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthFaceCallback']]"
        [Register("restartUserSession", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V", "GetRestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthFaceCallback_Handler")]
        public virtual unsafe void RestartUserSession(string nordavan_id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallback callback)
        {
            // Java picks the overload by this exact signature, not by name, so each managed
            // overload must carry the callback type that matches its parameter; the face, user and
            // voice variants differ only here.
            const string __id = "restartUserSession.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback;)V";
            IntPtr native_nordavan_id = JNIEnv.NewString(nordavan_id);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_nordavan_id);
                // A callback not derived from Java.Lang.Object makes this cast throw
                // InvalidCastException inside the try, and the finally still frees the id string.
                __args[1] = new global::Java.Interop.JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                // Any exception the Java method raises propagates from here after the finally has
                // run.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Same cleanup order as Init: the string reference first, then the callback kept
                // alive up to this point.
                JNIEnv.DeleteLocalRef(native_nordavan_id);
                global::System.GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Connector for the user-callback overload; same shape as the face variant.
        /// </summary>
        static Delegate GetRestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler()
        {
            if (cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
                cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPLL_V(n_RestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_));
            return cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
        }

        /// <summary>
        /// Wraps the callback as IAuthUserCallback so the user overload receives it.
        /// </summary>
        static void n_RestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_nordavan_id, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var nordavan_id = JNIEnv.GetString(native_nordavan_id, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.RestartUserSession(nordavan_id, callback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='restartUserSession' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
        [Register("restartUserSession", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetRestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
        public virtual unsafe void RestartUserSession(string nordavan_id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback callback)
        {
            // A call like RestartUserSession(id, null) does not compile, because null matches all
            // three callback types; the caller must cast null to one interface to pick the Java
            // overload.
            const string __id = "restartUserSession.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V";
            IntPtr native_nordavan_id = JNIEnv.NewString(nordavan_id);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_nordavan_id);
                __args[1] = new global::Java.Interop.JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_nordavan_id);
                global::System.GC.KeepAlive(callback);
            }
        }

        /// <summary>
        /// Connector for the voice-callback overload.
        /// </summary>
        static Delegate GetRestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler()
        {
            if (cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ == null)
                cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPLL_V(n_RestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_));
            return cb_restartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_;
        }

        /// <summary>
        /// Wraps the callback as IAuthVoiceCallback so the voice overload receives it.
        /// </summary>
        static void n_RestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_nordavan_id, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.NordavanAuth>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var nordavan_id = JNIEnv.GetString(native_nordavan_id, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.RestartUserSession(nordavan_id, callback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth']/method[@name='restartUserSession' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthVoiceCallback']]"
        [Register("restartUserSession", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V", "GetRestartUserSession_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthVoiceCallback_Handler")]
        public virtual unsafe void RestartUserSession(string nordavan_id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallback callback)
        {
            // Voice variant; its signature differs from the face and user versions only in the
            // callback interface name.
            const string __id = "restartUserSession.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback;)V";
            IntPtr native_nordavan_id = JNIEnv.NewString(nordavan_id);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_nordavan_id);
                __args[1] = new global::Java.Interop.JniArgumentValue((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_nordavan_id);
                // The callback is kept alive until after the Java call, as in the other overloads.
                global::System.GC.KeepAlive(callback);
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk']/class[@name='NordavanAuth.IsThereInternetConnection']"
        [global::Android.Runtime.Register("com/polygon/nordavan_auth_android_sdk/NordavanAuth$IsThereInternetConnection", DoNotGenerateAcw=true)]
        public class IsThereInternetConnection : global::Java.Lang.Object
        {
            /// <summary>
            /// Separate table for the nested Java class; JNI names a nested class as the outer
            /// name, a dollar sign and the inner name, so this string must keep that form.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/polygon/nordavan_auth_android_sdk/NordavanAuth$IsThereInternetConnection", typeof(IsThereInternetConnection));

            /// <summary>
            /// Class handle of the nested Java type, kept apart from the outer class_ref.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Same threshold pair as the outer class, pointing at the nested type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The only constructor, and it is protected, so managed code cannot create this class;
            /// it can only hold wrappers the runtime builds around Java objects, and no Java
            /// members are bound on it.
            /// </summary>
            protected IsThereInternetConnection(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
