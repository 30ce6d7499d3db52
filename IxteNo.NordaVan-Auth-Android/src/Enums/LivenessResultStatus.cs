/*
 * Exposes the Java enum LivenessResultStatus to C# as a sealed wrapper class. The Java constants
 * use upper-case snake names, and the metadata renames only the C# properties. The Register
 * attribute and the __id string of each property keep the Java name, which is what the runtime
 * looks up. Each property reads its static field across JNI through the shared _members table and
 * wraps the result. ValueOf and Values forward to Java, so they work with Java names and with
 * whatever constants the Java class holds at run time. The rest of the class provides the class
 * handle and member table the binding runtime needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']"
	[global::Android.Runtime.Register("com/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus", DoNotGenerateAcw=true)]
	public sealed class LivenessResultStatus : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='CAMERA_INITIALIZATION_ISSUE']"
		[Register ("CAMERA_INITIALIZATION_ISSUE")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus CameraInitializationIssue {
			get {
				// The id keeps the Java name CAMERA_INITIALIZATION_ISSUE even though the property
				// is called CameraInitializationIssue. Renaming the property in the metadata is
				// safe, but changing the name inside this string breaks the field lookup at run
				// time.
				const string __id = "CAMERA_INITIALIZATION_ISSUE.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				// The field is fetched through JNI each time the property is read; _members caches
				// the field ID, but not the value.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper takes over the local reference from the field read and releases it,
				// so repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='CAMERA_PERMISSION_DENIED']"
		[Register ("CAMERA_PERMISSION_DENIED")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus CameraPermissionDenied {
			get {
				const string __id = "CAMERA_PERMISSION_DENIED.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='CONTEXT_SWITCH']"
		[Register ("CONTEXT_SWITCH")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus ContextSwitch {
			get {
				const string __id = "CONTEXT_SWITCH.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='ENCRYPTION_KEY_INVALID']"
		[Register ("ENCRYPTION_KEY_INVALID")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus EncryptionKeyInvalid {
			get {
				const string __id = "ENCRYPTION_KEY_INVALID.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='GRACE_PERIOD_EXCEEDED']"
		[Register ("GRACE_PERIOD_EXCEEDED")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus GracePeriodExceeded {
			get {
				const string __id = "GRACE_PERIOD_EXCEEDED.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='LANDSCAPE_MODE_NOT_ALLOWED']"
		[Register ("LANDSCAPE_MODE_NOT_ALLOWED")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus LandscapeModeNotAllowed {
			get {
				const string __id = "LANDSCAPE_MODE_NOT_ALLOWED.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='LOCKED_OUT']"
		[Register ("LOCKED_OUT")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus LockedOut {
			get {
				const string __id = "LOCKED_OUT.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='MISSING_GUIDANCE_IMAGES']"
		[Register ("MISSING_GUIDANCE_IMAGES")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus MissingGuidanceImages {
			get {
				const string __id = "MISSING_GUIDANCE_IMAGES.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='NON_PRODUCTION_MODE_LICENSE_INVALID']"
		[Register ("NON_PRODUCTION_MODE_LICENSE_INVALID")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus NonProductionModeLicenseInvalid {
			get {
				const string __id = "NON_PRODUCTION_MODE_LICENSE_INVALID.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='NON_PRODUCTION_MODE_NETWORK_REQUIRED']"
		[Register ("NON_PRODUCTION_MODE_NETWORK_REQUIRED")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus NonProductionModeNetworkRequired {
			get {
				const string __id = "NON_PRODUCTION_MODE_NETWORK_REQUIRED.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='REVERSE_PORTRAIT_NOT_ALLOWED']"
		[Register ("REVERSE_PORTRAIT_NOT_ALLOWED")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus ReversePortraitNotAllowed {
			get {
				const string __id = "REVERSE_PORTRAIT_NOT_ALLOWED.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='SESSION_COMPLETED_SUCCESSFULLY']"
		[Register ("SESSION_COMPLETED_SUCCESSFULLY")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus SessionCompletedSuccessfully {
			// Success is a single constant, so any other value, including the cancellation,
			// timeout and error constants, means the session did not complete successfully.
			// Treating only SessionUnsuccessful as failure would miss those other outcomes.
			get {
				const string __id = "SESSION_COMPLETED_SUCCESSFULLY.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='SESSION_UNSUCCESSFUL']"
		[Register ("SESSION_UNSUCCESSFUL")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus SessionUnsuccessful {
			get {
				const string __id = "SESSION_UNSUCCESSFUL.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='TIMEOUT']"
		[Register ("TIMEOUT")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus Timeout {
			get {
				const string __id = "TIMEOUT.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='UNKNOWN_INTERNAL_ERROR']"
		[Register ("UNKNOWN_INTERNAL_ERROR")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus UnknownInternalError {
			get {
				const string __id = "UNKNOWN_INTERNAL_ERROR.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='USER_CANCELLED']"
		[Register ("USER_CANCELLED")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus UserCancelled {
			// UserCancelled, UserCancelledViaClickableReadyScreenSubtext and
			// UserCancelledViaHardwareButton are separate Java constants. A check for cancellation
			// that compares against only one of them will not match the other two.
			get {
				const string __id = "USER_CANCELLED.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='USER_CANCELLED_VIA_CLICKABLE_READY_SCREEN_SUBTEXT']"
		[Register ("USER_CANCELLED_VIA_CLICKABLE_READY_SCREEN_SUBTEXT")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus UserCancelledViaClickableReadyScreenSubtext {
			get {
				const string __id = "USER_CANCELLED_VIA_CLICKABLE_READY_SCREEN_SUBTEXT.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/field[@name='USER_CANCELLED_VIA_HARDWARE_BUTTON']"
		[Register ("USER_CANCELLED_VIA_HARDWARE_BUTTON")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus UserCancelledViaHardwareButton {
			get {
				const string __id = "USER_CANCELLED_VIA_HARDWARE_BUTTON.Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle to the Java LivenessResultStatus class; new hides the class_ref inherited from
		/// the base wrapper, so code in this type resolves against this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The inherited Java.Lang.Enum members, such as Name and Ordinal, use this table, so
			// their JNI calls target this Java class.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both come from _members; the runtime compares them
			// to decide whether a call made through this wrapper is on the bound type itself.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Only the runtime calls this, to wrap an existing Java constant; being internal, it stops
		/// outside code from creating values that do not exist in Java.
		/// </summary>
		internal LivenessResultStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus ValueOf (string? name)
		{
			// ValueOf expects the Java constant name, not the C# property name. For example,
			// ValueOf("TIMEOUT") returns the same constant as the Timeout property, while
			// ValueOf("Timeout") makes Java throw IllegalArgumentException. A null name reaches
			// Java as a null string, and Java's valueOf throws for that too. Both errors surface
			// in C# as Java exceptions.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java string whether the lookup succeeded or threw, so failed lookups
				// do not leave local references behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='LivenessResultStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus[] Values ()
		{
			const string __id = "values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;";
			// The array comes from the Java values() method, so its length and order reflect the
			// Java class at run time rather than the properties listed here. GetArray builds a new
			// managed array of wrappers and frees the Java array reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus));
		}

		/// <summary>
		/// Built once per type and shared by every member above. It caches the JNI field and method
		/// IDs that the __id strings resolve to, and its class path must match the Register
		/// attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus", typeof (LivenessResultStatus));
	}
}
