/*
 * Wraps the Java enum of SDK initialization states so managed code can read its constants and call
 * its toString, valueOf and values methods over JNI. Every member finds its Java field or method
 * through the single static _members table, which looks members up by name and JNI signature. Each
 * constant property reads the Java static field again on every access and wraps the returned
 * reference, so no managed copies of the states are kept. Instances come only from the Java side
 * through the internal handle constructor, so managed code never creates a new state.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomSDKStatus", DoNotGenerateAcw=true)]
	public sealed partial class ZoomSDKStatus : global::Java.Lang.Enum {
		/// <summary>
		/// Hides the inherited class_ref and returns the JNI class handle held by _members. Code in
		/// this assembly that needs the raw class reference therefore gets this enum's class, not
		/// the base Enum class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookup table for every JNI field and method used below, tied to this managed type. The
		/// class name must match the Java class exactly, or each later lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomSDKStatus", typeof (ZoomSDKStatus));

		/// <summary>
		/// Exposes the same table to the base classes, so inherited members that consult
		/// JniPeerMembers resolve against this enum's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
		/// binds, for the binding runtime's dispatch checks. Both come from _members, so they
		/// always describe the same class.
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
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference and must release it, or only borrows it. It is internal because states are
		/// obtained from the constants, ValueOf or Values, and are never built directly.
		/// </summary>
		internal ZoomSDKStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='DEVICE_IN_LANDSCAPE_MODE']"
		[Register ("DEVICE_IN_LANDSCAPE_MODE")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus DeviceInLandscapeMode {
			// Each constant getter reads the static field named in the string, which joins the
			// field name and its JNI type signature with a dot; a typo in either part makes the
			// lookup fail at run time. TransferLocalRef hands the local reference from the read to
			// GetObject, which releases it, so repeated reads do not pile up local references.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("DEVICE_IN_LANDSCAPE_MODE.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='DEVICE_IN_REVERSE_PORTRAIT_MODE']"
		[Register ("DEVICE_IN_REVERSE_PORTRAIT_MODE")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus DeviceInReversePortraitMode {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("DEVICE_IN_REVERSE_PORTRAIT_MODE.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='DEVICE_LOCKED_OUT']"
		[Register ("DEVICE_LOCKED_OUT")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus DeviceLockedOut {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("DEVICE_LOCKED_OUT.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='DEVICE_NOT_SUPPORTED']"
		[Register ("DEVICE_NOT_SUPPORTED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus DeviceNotSupported {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("DEVICE_NOT_SUPPORTED.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='ENCRYPTION_KEY_INVALID']"
		[Register ("ENCRYPTION_KEY_INVALID")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus EncryptionKeyInvalid {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("ENCRYPTION_KEY_INVALID.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='GRACE_PERIOD_EXCEEDED']"
		[Register ("GRACE_PERIOD_EXCEEDED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus GracePeriodExceeded {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("GRACE_PERIOD_EXCEEDED.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='INITIALIZED']"
		[Register ("INITIALIZED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus Initialized {
			// Test a returned status against these constants rather than against its ToString
			// text, because the Java class declares its own toString and that text is not bound to
			// the constant name.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("INITIALIZED.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='INVALID_DEVICE_LICENSE_KEY_IDENTIFIER']"
		[Register ("INVALID_DEVICE_LICENSE_KEY_IDENTIFIER")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus InvalidDeviceLicenseKeyIdentifier {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("INVALID_DEVICE_LICENSE_KEY_IDENTIFIER.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='LICENSE_EXPIRED_OR_INVALID']"
		[Register ("LICENSE_EXPIRED_OR_INVALID")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus LicenseExpiredOrInvalid {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("LICENSE_EXPIRED_OR_INVALID.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='NETWORK_ISSUES']"
		[Register ("NETWORK_ISSUES")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus NetworkIssues {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("NETWORK_ISSUES.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='NEVER_INITIALIZED']"
		[Register ("NEVER_INITIALIZED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus NeverInitialized {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("NEVER_INITIALIZED.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/field[@name='VERSION_DEPRECATED']"
		[Register ("VERSION_DEPRECATED")]
		public static global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus VersionDeprecated {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (_members.StaticFields.GetObjectValue ("VERSION_DEPRECATED.Lcom/facetec/zoom/sdk/ZoomSDKStatus;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe string ToString ()
		{
			// Calls the Java class's own toString without virtual dispatch. GetString then copies
			// the text into a .NET string and releases the local reference. The result is not
			// guaranteed to equal the constant name, so it is not a reliable input for ValueOf.
			const string __id = "toString.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomSDKStatus;", "")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus ValueOf (string? name)
		{
			// Java's enum valueOf matches the exact, case-sensitive constant name, for example
			// "NETWORK_ISSUES" and not "NetworkIssues". An unknown name makes the Java call throw,
			// and that exception surfaces in managed code from this call.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomSDKStatus;";
			// The Java string is created before the try so that the finally can delete the local
			// reference whether the call returns or throws.
			var native_name = JNIEnv.NewString (name);
			try {
				// One-slot argument buffer on the stack. It lives only for the duration of this
				// call, which is as long as JNI reads it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDKStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/facetec/zoom/sdk/ZoomSDKStatus;", "")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus[] Values ()
		{
			// Java's values() returns a new array in declaration order on each call. GetArray
			// converts it into a managed array of wrappers and frees the local array reference, so
			// changing the returned array never affects the enum or later calls.
			const string __id = "values.()[Lcom/facetec/zoom/sdk/ZoomSDKStatus;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus));
			} finally {
			}
		}

	}
}
