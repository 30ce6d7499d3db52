/*
 * Wraps a Java liveness-check result object so managed code can build one and read its four
 * values: success flag, path, liveness status and error. The constructor marshals a boolean, a
 * string and two enum objects into a Java constructor call. Each getter forwards to the matching
 * Java method through the shared _members table. Each getter also has a static native callback and
 * a lazily cached delegate, so a Java call to that getter on a managed-backed object is routed
 * back into the managed property.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Engines {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='LivenessValidationResult']"
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/engines/LivenessValidationResult", DoNotGenerateAcw=true)]
	public class LivenessValidationResult : global::Java.Lang.Object {
		/// <summary>
		/// One per-type table of Java class and method lookups; the constructor, every property and
		/// every callback below resolve their JNI calls through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/engines/LivenessValidationResult", typeof (LivenessValidationResult));

		/// <summary>
		/// Raw handle of the Java class, taken from the same peer-type table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance; transfer says whether this peer
		/// takes ownership of the passed reference.
		/// </summary>
		protected LivenessValidationResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='LivenessValidationResult']/constructor[@name='LivenessValidationResult' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.LivenessResultStatus'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register (".ctor", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "")]
		public unsafe LivenessValidationResult (bool status, string? audit_path, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus? liveness, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? err) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this object is being created as the peer of an existing
			// Java instance, so returning here avoids making a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference that must be released even if construction
			// throws, hence the finally block below.
			IntPtr native_audit_path = JNIEnv.NewString (audit_path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (status);
				__args [1] = new JniArgumentValue (native_audit_path);
				// A null enum is passed as a zero handle, which the Java constructor receives as
				// null.
				__args [2] = new JniArgumentValue ((liveness == null) ? IntPtr.Zero : ((global::Java.Lang.Object) liveness).Handle);
				__args [3] = new JniArgumentValue ((err == null) ? IntPtr.Zero : ((global::Java.Lang.Object) err).Handle);
				// StartCreateInstance yields the new Java object and SetHandle binds it to this
				// peer, taking over its local reference. FinishCreateInstance then completes
				// construction, and because the handle is bound first, the Java instance already
				// maps to this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", this, __args);
			} finally {
				// Freeing the string reference keeps JNI's local reference table from filling when
				// many results are built on one thread.
				JNIEnv.DeleteLocalRef (native_audit_path);
				// The enum wrappers must stay reachable until the Java call returns, because only
				// their raw handles went into the argument array.
				GC.KeepAlive (liveness);
				GC.KeepAlive (err);
			}
		}

		/// <summary>
		/// Cached on first request, so every lookup of the getErrors handler returns the same
		/// delegate instance.
		/// </summary>
		static Delegate? cb_getErrors;
#pragma warning disable 0169
		/// <summary>
		/// The handler methods are referenced only by name from the Register attributes, which is
		/// why the unused-member warning is disabled around them.
		/// </summary>
		static Delegate GetGetErrorsHandler ()
		{
			if (cb_getErrors == null)
				cb_getErrors = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrors);
			return cb_getErrors;
		}

		/// <summary>
		/// Runs when Java calls getErrors on a managed-backed object. It finds the existing peer
		/// without taking ownership of the reference, reads the managed property, which a subclass
		/// may override, and hands Java a new local reference.
		/// </summary>
		static IntPtr n_GetErrors (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.LivenessValidationResult __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.LivenessValidationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Errors);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='LivenessValidationResult']/method[@name='getErrors' and count(parameter)=0]"
		public unsafe virtual global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? Errors {
			[Register ("getErrors", "()Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;", "GetGetErrorsHandler")]
			get {
				const string __id = "getErrors.()Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;";
				// Virtual invocation honours any Java-side override of getErrors. GetObject takes
				// ownership of the returned local reference, and a Java null comes back as null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getLiveness;
#pragma warning disable 0169
		static Delegate GetGetLivenessHandler ()
		{
			if (cb_getLiveness == null)
				cb_getLiveness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLiveness);
			return cb_getLiveness;
		}

		static IntPtr n_GetLiveness (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.LivenessValidationResult __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.LivenessValidationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Liveness);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='LivenessValidationResult']/method[@name='getLiveness' and count(parameter)=0]"
		public unsafe virtual global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus? Liveness {
			[Register ("getLiveness", "()Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;", "GetGetLivenessHandler")]
			get {
				const string __id = "getLiveness.()Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
				// Follows the same ownership rule as Errors, but for the liveness status enum.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPath;
#pragma warning disable 0169
		static Delegate GetGetPathHandler ()
		{
			if (cb_getPath == null)
				cb_getPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPath);
			return cb_getPath;
		}

		static IntPtr n_GetPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.LivenessValidationResult __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.LivenessValidationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A managed string has to become a fresh Java string before it can be returned across
			// JNI.
			return JNIEnv.NewString (__this.Path);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='LivenessValidationResult']/method[@name='getPath' and count(parameter)=0]"
		public unsafe virtual string? Path {
			[Register ("getPath", "()Ljava/lang/String;", "GetGetPathHandler")]
			get {
				const string __id = "getPath.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed one and frees the returned local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getStatus;
#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetStatus);
			return cb_getStatus;
		}

		/// <summary>
		/// A boolean crosses JNI as a plain value, so only the peer lookup is needed and there is
		/// no reference to create or release.
		/// </summary>
		static bool n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.LivenessValidationResult __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.LivenessValidationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Status;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='LivenessValidationResult']/method[@name='getStatus' and count(parameter)=0]"
		public unsafe virtual bool Status {
			[Register ("getStatus", "()Z", "GetGetStatusHandler")]
			get {
				const string __id = "getStatus.()Z";
				// No handle comes back for a boolean result, so there is nothing to release here.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

	}
}
