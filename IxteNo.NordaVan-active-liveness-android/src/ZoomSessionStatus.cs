/*
 * Wraps the Java enum of outcomes a face-check session can end with: success, cancellation,
 * timeout, camera and orientation problems, and license or key errors. ZoomSessionResult.Status
 * returns values of this type. As in the SDK status enum, every constant getter reads the Java
 * static field through the shared _members table on each access, and ToString, ValueOf and Values
 * forward to the Java methods. This is a separate Java class from ZoomSDKStatus even where
 * constant names match, so a value of one type never equals a value of the other.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomSessionStatus", DoNotGenerateAcw=true)]
	public sealed partial class ZoomSessionStatus : global::Java.Lang.Enum {
		/// <summary>
		/// Hides the inherited class_ref and returns this enum's JNI class handle from _members
		/// instead of the base Enum class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookup table for every field and method below. The class name must match the Java class
		/// exactly, or each lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomSessionStatus", typeof (ZoomSessionStatus));

		/// <summary>
		/// Gives the base classes this table, so inherited members that consult JniPeerMembers
		/// resolve against this enum's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// binds, for the binding runtime's dispatch checks. Both are read from _members and so
		/// always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, either taking it over or borrowing it as transfer
		/// says. It is internal because outcomes come only from the constants, ValueOf, Values or
		/// ZoomSessionResult.Status.
		/// </summary>
		internal ZoomSessionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='CAMERA_INITIALIZATION_ISSUE']"
		[Register ("CAMERA_INITIALIZATION_ISSUE")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus CameraInitializationIssue {
			// Each getter reads the static field named by the string of field name and JNI type
			// signature. TransferLocalRef lets GetObject release the local reference after
			// wrapping it. A mistyped name or signature fails only when the property is first
			// read, not at build time.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("CAMERA_INITIALIZATION_ISSUE.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='CAMERA_PERMISSION_DENIED']"
		[Register ("CAMERA_PERMISSION_DENIED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus CameraPermissionDenied {
			// CameraPermissionDenied and CameraInitializationIssue are separate values, so code
			// that handles camera failures must test for both.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("CAMERA_PERMISSION_DENIED.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='CONTEXT_SWITCH']"
		[Register ("CONTEXT_SWITCH")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus ContextSwitch {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("CONTEXT_SWITCH.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='ENCRYPTION_KEY_INVALID']"
		[Register ("ENCRYPTION_KEY_INVALID")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus EncryptionKeyInvalid {
			// This constant has the same name as ZoomSDKStatus.EncryptionKeyInvalid but belongs to
			// a different Java type, so comparing a session status with the SDK constant always
			// fails.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("ENCRYPTION_KEY_INVALID.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='GRACE_PERIOD_EXCEEDED']"
		[Register ("GRACE_PERIOD_EXCEEDED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus GracePeriodExceeded {
			// Likewise, this is distinct from ZoomSDKStatus.GracePeriodExceeded; test a session
			// result only against the constants of this class.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("GRACE_PERIOD_EXCEEDED.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='LANDSCAPE_MODE_NOT_ALLOWED']"
		[Register ("LANDSCAPE_MODE_NOT_ALLOWED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus LandscapeModeNotAllowed {
			// LandscapeModeNotAllowed and ReversePortraitNotAllowed are two separate orientation
			// outcomes. Handling one does not cover the other.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("LANDSCAPE_MODE_NOT_ALLOWED.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='LOCKED_OUT']"
		[Register ("LOCKED_OUT")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus LockedOut {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("LOCKED_OUT.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='MISSING_GUIDANCE_IMAGES']"
		[Register ("MISSING_GUIDANCE_IMAGES")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus MissingGuidanceImages {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("MISSING_GUIDANCE_IMAGES.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='NON_PRODUCTION_MODE_LICENSE_INVALID']"
		[Register ("NON_PRODUCTION_MODE_LICENSE_INVALID")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus NonProductionModeLicenseInvalid {
			// The two non-production-mode outcomes, license invalid and network required, are
			// distinct values and must be tested for separately.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("NON_PRODUCTION_MODE_LICENSE_INVALID.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='NON_PRODUCTION_MODE_NETWORK_REQUIRED']"
		[Register ("NON_PRODUCTION_MODE_NETWORK_REQUIRED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus NonProductionModeNetworkRequired {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("NON_PRODUCTION_MODE_NETWORK_REQUIRED.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='REVERSE_PORTRAIT_NOT_ALLOWED']"
		[Register ("REVERSE_PORTRAIT_NOT_ALLOWED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus ReversePortraitNotAllowed {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("REVERSE_PORTRAIT_NOT_ALLOWED.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='SESSION_COMPLETED_SUCCESSFULLY']"
		[Register ("SESSION_COMPLETED_SUCCESSFULLY")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus SessionCompletedSuccessfully {
			// Among the constants here, only this one names a successful end. A test such as
			// status != SessionUnsuccessful would also let cancellations, timeouts and every error
			// pass as success.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("SESSION_COMPLETED_SUCCESSFULLY.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='SESSION_UNSUCCESSFUL']"
		[Register ("SESSION_UNSUCCESSFUL")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus SessionUnsuccessful {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("SESSION_UNSUCCESSFUL.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='TIMEOUT']"
		[Register ("TIMEOUT")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus Timeout {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='UNKNOWN_INTERNAL_ERROR']"
		[Register ("UNKNOWN_INTERNAL_ERROR")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus UnknownInternalError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("UNKNOWN_INTERNAL_ERROR.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='USER_CANCELLED']"
		[Register ("USER_CANCELLED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus UserCancelled {
			// UserCancelled, UserCancelledViaHardwareButton and
			// UserCancelledViaClickableReadyScreenSubtext are three distinct values, so a test
			// against UserCancelled alone misses the other two kinds of cancellation.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("USER_CANCELLED.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='USER_CANCELLED_VIA_CLICKABLE_READY_SCREEN_SUBTEXT']"
		[Register ("USER_CANCELLED_VIA_CLICKABLE_READY_SCREEN_SUBTEXT")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus UserCancelledViaClickableReadyScreenSubtext {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("USER_CANCELLED_VIA_CLICKABLE_READY_SCREEN_SUBTEXT.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/field[@name='USER_CANCELLED_VIA_HARDWARE_BUTTON']"
		[Register ("USER_CANCELLED_VIA_HARDWARE_BUTTON")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus UserCancelledViaHardwareButton {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (_members.StaticFields.GetObjectValue ("USER_CANCELLED_VIA_HARDWARE_BUTTON.Lcom/facetec/zoom/sdk/ZoomSessionStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe string ToString ()
		{
			// Calls the Java class's own toString without virtual dispatch and copies the text
			// into a .NET string. Because the Java class declares toString itself, the text is not
			// guaranteed to equal the constant name, so use it for display and not as input to
			// ValueOf.
			const string __id = "toString.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomSessionStatus;", "")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus ValueOf (string? name)
		{
			// Java's valueOf needs the exact, case-sensitive constant name, for example
			// "USER_CANCELLED". Any other name makes the Java call throw, and that exception
			// surfaces from this call.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomSessionStatus;";
			// The Java string is created before the try so the finally always deletes the local
			// reference, even when valueOf throws.
			var native_name = JNIEnv.NewString (name);
			try {
				// One-slot argument buffer on the stack, valid only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/facetec/zoom/sdk/ZoomSessionStatus;", "")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus[] Values ()
		{
			// Java's values() builds a new array in declaration order on each call. GetArray wraps
			// each element and frees the local array reference, so the returned array can be
			// changed or kept without affecting the enum.
			const string __id = "values.()[Lcom/facetec/zoom/sdk/ZoomSessionStatus;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus));
			} finally {
			}
		}

	}
}
