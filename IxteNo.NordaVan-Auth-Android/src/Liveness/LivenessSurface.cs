/*
 * Wraps a Java Activity that runs a face-liveness session, so C# code can create it, call into it
 * and override its callbacks. Calls from C# go out through _members, which marshals each argument
 * to a JNI value and invokes the Java method by its name and signature. Calls from Java come back
 * through the static n_ handlers, which turn raw JNI references into managed objects and dispatch
 * to the virtual methods, so a C# subclass's overrides run. Each handler is reached through a
 * Get…Handler method named in the matching Register attribute; that method builds the delegate
 * once and caches it in a static field. The same object acts as the ZoOm face-map processor and
 * the liveness engine callback, so the session result, status and verification callbacks all
 * arrive here.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Polygon.Nordavan_auth_android_sdk.Enums;
using Java.Interop;
using Org.Json;

namespace Com.Polygon.Nordavan_auth_android_sdk.Liveness
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is produced for this type; it binds to the
    /// existing Java class named in the first argument.
    /// </summary>
    [Register("com/polygon/nordavan_auth_android_sdk/liveness/LivenessSurface", DoNotGenerateAcw=true)]
    public class LivenessSurface: Activity, global::Com.Facetec.Zoom.Sdk.IZoomFaceMapProcessor, ILivenessEngineCallback
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.liveness']/class[@name='LivenessSurface']"
        [Register(".ctor", "()V", "")]
        public LivenessSurface() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already non-zero when the Java side created the object first and this
            // managed peer is being attached to it; returning then avoids making a second Java
            // instance.
            if (Handle != IntPtr.Zero)
                return;

            // Starts a Java instance with the no-argument constructor signature "()V" for the
            // runtime type, so a C# subclass is created as its own type; TransferLocalRef hands
            // the returned local reference to this peer, which then owns it.
            SetHandle(
                    _members.InstanceMethods.StartCreateInstance("()V", GetType(), null).Handle,
                    JniHandleOwnership.TransferLocalRef);
            // Completes the instance started above; it must follow SetHandle because it is passed
            // this, whose Handle is only set by then.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.liveness']/class[@name='LivenessSurface']/method[@name='LivenessCheckProcessor' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register("LivenessCheckProcessor", "(Landroid/content/Context;)V", "GetLivenessCheckProcessor_Landroid_content_Context_Handler")]
        public virtual unsafe void LivenessCheckProcessor(global::Android.Content.Context context)
        {
            try
            {
                // One JNI argument slot on the stack; a null context is passed as Java null
                // (IntPtr.Zero).
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // The string joins the Java method name and its JNI signature with a dot: one
                // Context argument, void return; _members resolves the method ID from it.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("LivenessCheckProcessor.(Landroid/content/Context;)V", this, __args);
            }
            finally
            {
                // Keeps context reachable until the Java call returns, so the handle passed above
                // stays valid while Java uses it.
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// The static field keeps the delegate reachable and ensures it is built only once.
        /// </summary>
        static Delegate cb_LivenessCheckProcessor_Landroid_content_Context_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of LivenessCheckProcessor; the runtime asks it for a
        /// native entry point when a C# subclass overrides that method.
        /// </summary>
        static Delegate GetLivenessCheckProcessor_Landroid_content_Context_Handler ()
        {
            // The cast fixes the delegate's shape to match the n_ method: two pointers (JNI
            // environment and this), one object reference, void return.
            if (cb_LivenessCheckProcessor_Landroid_content_Context_ == null)
                cb_LivenessCheckProcessor_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LivenessCheckProcessor_Landroid_content_Context_);
            return cb_LivenessCheckProcessor_Landroid_content_Context_;
        }

        /// <summary>
        /// Entry point for calls from Java; the raw references are wrapped with DoNotTransfer
        /// because they still belong to the Java caller, then the call is dispatched virtually so
        /// any C# override runs.
        /// </summary>
        static void n_LivenessCheckProcessor_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            LivenessSurface __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Liveness.LivenessSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            __this.LivenessCheckProcessor (context);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the livenessStatusCallback handler, built once on first request.
        /// </summary>
        static Delegate cb_livenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
        static Delegate GetLivenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
        {
            // Delegate shape: two pointers, a bool, two object references, void return.
            if (cb_livenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
                cb_livenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_LivenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
            return cb_livenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
        }

        /// <summary>
        /// Java's boolean arrives as a bool; the token is copied into a managed string and the
        /// errors reference is wrapped without taking ownership.
        /// </summary>
        static void n_LivenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool status, IntPtr native_livenessToken, IntPtr native_errors)
        {
            LivenessSurface __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Liveness.LivenessSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string livenessToken = JNIEnv.GetString (native_livenessToken, JniHandleOwnership.DoNotTransfer);
            global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors errors = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_errors, JniHandleOwnership.DoNotTransfer);
            __this.LivenessStatusCallback (status, livenessToken, errors);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.liveness']/class[@name='LivenessSurface']/method[@name='livenessStatusCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
        [Register("livenessStatusCallback", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetLivenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler")]
        public virtual unsafe void LivenessStatusCallback(bool status, string livenessToken, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors errors)
        {
            // Creates a JNI local reference for the token; the finally deletes it, so repeated
            // calls do not fill the local reference table.
            IntPtr native_livenessToken = JNIEnv.NewString (livenessToken);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (status);
                __args [1] = new JniArgumentValue (native_livenessToken);
                // A null errors value is passed as Java null.
                __args [2] = new JniArgumentValue ((errors == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errors).Handle);
                // Signature: boolean, String and Errors arguments, void return.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("livenessStatusCallback.(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_livenessToken);
                // Only the raw handle of errors went to Java, so the object must stay reachable
                // until the call has returned.
                GC.KeepAlive (errors);
            }
        }

        /// <summary>
        /// Cached delegate for the livenessVerificationCallback handler, built once on first
        /// request.
        /// </summary>
        static Delegate cb_livenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
#pragma warning disable 0169
        static Delegate GetLivenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler ()
        {
            // Delegate shape: two pointers, a bool, one object reference, void return.
            if (cb_livenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_ == null)
                cb_livenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_LivenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_);
            return cb_livenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_;
        }

        /// <summary>
        /// Called from Java with the verification outcome; errors is wrapped without taking
        /// ownership of the caller's reference.
        /// </summary>
        static void n_LivenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_ (IntPtr jnienv, IntPtr native__this, bool status, IntPtr native_errors)
        {
            LivenessSurface __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Liveness.LivenessSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors errors = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (native_errors, JniHandleOwnership.DoNotTransfer);
            __this.LivenessVerificationCallback (status, errors);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.liveness']/class[@name='LivenessSurface']/method[@name='livenessVerificationCallback' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
        [Register("livenessVerificationCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetLivenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler")]
        public virtual unsafe void LivenessVerificationCallback(bool status, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors errors)
        {
            try
            {
                // Two slots: the status flag and the errors handle, which is Java null when errors
                // is null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(status);
                __args [1] = new JniArgumentValue ((errors == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errors).Handle);
                // Signature: boolean and Errors arguments, void return.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("livenessVerificationCallback.(ZLcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", this, __args);
            } finally {
                GC.KeepAlive (errors);
            }
        }

        /// <summary>
        /// Cached delegate for the processZoomSessionResultWhileZoomWaits handler, built once on
        /// first request.
        /// </summary>
        static Delegate cb_processZoomSessionResultWhileZoomWaits_Lcom_facetec_zoom_sdk_ZoomSessionResult_Lcom_facetec_zoom_sdk_ZoomFaceMapResultCallback_;
#pragma warning disable 0169
        static Delegate GetProcessZoomSessionResultWhileZoomWaits_Lcom_facetec_zoom_sdk_ZoomSessionResult_Lcom_facetec_zoom_sdk_ZoomFaceMapResultCallback_Handler ()
        {
            // Delegate shape: two pointers, two object references, void return.
            if (cb_processZoomSessionResultWhileZoomWaits_Lcom_facetec_zoom_sdk_ZoomSessionResult_Lcom_facetec_zoom_sdk_ZoomFaceMapResultCallback_ == null)
                cb_processZoomSessionResultWhileZoomWaits_Lcom_facetec_zoom_sdk_ZoomSessionResult_Lcom_facetec_zoom_sdk_ZoomFaceMapResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ProcessZoomSessionResultWhileZoomWaits_Lcom_facetec_zoom_sdk_ZoomSessionResult_Lcom_facetec_zoom_sdk_ZoomFaceMapResultCallback_);
            return cb_processZoomSessionResultWhileZoomWaits_Lcom_facetec_zoom_sdk_ZoomSessionResult_Lcom_facetec_zoom_sdk_ZoomFaceMapResultCallback_;
        }

        /// <summary>
        /// Reached when Java invokes processZoomSessionResultWhileZoomWaits on an instance whose C#
        /// type overrides it; the session result and the result callback are both wrapped without
        /// taking ownership.
        /// </summary>
        static void n_ProcessZoomSessionResultWhileZoomWaits_Lcom_facetec_zoom_sdk_ZoomSessionResult_Lcom_facetec_zoom_sdk_ZoomFaceMapResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_zoomSessionResult, IntPtr native_zoomFaceMapResultCallback)
        {
            LivenessSurface __this = global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Liveness.LivenessSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Facetec.Zoom.Sdk.ZoomSessionResult zoomSessionResult = global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionResult> (native_zoomSessionResult, JniHandleOwnership.DoNotTransfer);
            global::Com.Facetec.Zoom.Sdk.IZoomFaceMapResultCallback zoomFaceMapResultCallback = global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.IZoomFaceMapResultCallback> (native_zoomFaceMapResultCallback, JniHandleOwnership.DoNotTransfer);
            __this.ProcessZoomSessionResultWhileZoomWaits (zoomSessionResult, zoomFaceMapResultCallback);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.liveness']/class[@name='LivenessSurface']/method[@name='processZoomSessionResultWhileZoomWaits' and count(parameter)=2 and parameter[1][@type='com.facetec.zoom.sdk.ZoomSessionResult'] and parameter[2][@type='com.facetec.zoom.sdk.ZoomFaceMapResultCallback']]"
        [Register("processZoomSessionResultWhileZoomWaits", "(Lcom/facetec/zoom/sdk/ZoomSessionResult;Lcom/facetec/zoom/sdk/ZoomFaceMapResultCallback;)V", "GetProcessZoomSessionResultWhileZoomWaits_Lcom_facetec_zoom_sdk_ZoomSessionResult_Lcom_facetec_zoom_sdk_ZoomFaceMapResultCallback_Handler")]
        public virtual unsafe void ProcessZoomSessionResultWhileZoomWaits(global::Com.Facetec.Zoom.Sdk.ZoomSessionResult zoomSessionResult, global::Com.Facetec.Zoom.Sdk.IZoomFaceMapResultCallback zoomFaceMapResultCallback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Reading Handle through a cast to Java.Lang.Object requires both objects to
                // derive from Java.Lang.Object; any other implementer makes the cast throw
                // InvalidCastException.
                __args [0] = new JniArgumentValue ((zoomSessionResult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) zoomSessionResult).Handle);
                __args [1] = new JniArgumentValue ((zoomFaceMapResultCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) zoomFaceMapResultCallback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("processZoomSessionResultWhileZoomWaits.(Lcom/facetec/zoom/sdk/ZoomSessionResult;Lcom/facetec/zoom/sdk/ZoomFaceMapResultCallback;)V", this, __args);
            } finally {
                // Both objects stay reachable until the Java call returns, since only their raw
                // handles were passed.
                GC.KeepAlive (zoomSessionResult);
                GC.KeepAlive (zoomFaceMapResultCallback);
            }
        }

        /// <summary>
        /// Binds this managed type to the Java class by its JNI name; it holds the class reference
        /// and the method IDs used by every InvokeVirtualVoidMethod call above, and backs
        /// class_ref, JniPeerMembers and both threshold properties.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/liveness/LivenessSurface", typeof (LivenessSurface));

        /// <summary>
        /// Raw handle of the Java class reference held by _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an already existing Java object, for example when GetObject in the n_ handlers
        /// finds no managed peer for the incoming reference; transfer says whether that reference
        /// is handed over.
        /// </summary>
        protected LivenessSurface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        
    }
}
