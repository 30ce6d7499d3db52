/*
 * Wraps the Java enum of error codes the toolkit reports, giving each constant a static property
 * and a Message text. The Java class is abstract, so constants arrive as ErrorsInvoker instances
 * whose Message calls Java's getMessage. The reverse path, cb_getMessage with its handler, lets
 * Java read Message from a managed subclass. ValueOf maps a Java constant name to its value, and
 * Values lists all constants in Java's declaration order. Every call is a JNI round trip; nothing
 * is cached except the callback delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Errors']"
	[Register ("com/polygon/nordavan_auth_android_sdk/enums/Errors", DoNotGenerateAcw = true)]
	public abstract partial class Errors : global::Java.Lang.Enum {
		/// <summary>
		/// Keyed by the Java class name; every field and method string below is looked up through
		/// this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/Errors", typeof (Errors));
		/// <summary>
		/// The Register name keeps the Java constant's upper-case spelling while the property uses
		/// .NET casing. The field string must match Java exactly, or the lookup fails at runtime
		/// rather than at build time.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICE_NOT_SUPPORTED")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors DeviceNotSupported {
			// Each read performs a JNI static field fetch and wraps the result, so code that reads
			// a constant often pays one call per read.
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("DEVICE_NOT_SUPPORTED.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("FACE_ADAPTATION_FAILED")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors FaceAdaptationFailed {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("FACE_ADAPTATION_FAILED.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("FACE_ALREADY_DETECTED_ON_GALLERY")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors FaceAlreadyDetectedOnGallery {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("FACE_ALREADY_DETECTED_ON_GALLERY.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("FACE_RECOGNITION_FAILED")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors FaceRecognitionFailed {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("FACE_RECOGNITION_FAILED.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("LIVENESS_NOT_AVAILABLE")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors LivenessNotAvailable {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("LIVENESS_NOT_AVAILABLE.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("LIVENESS_UNDETERMINED")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors LivenessUndetermined {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("LIVENESS_UNDETERMINED.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("NOT_INITIALIZED")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors NotInitialized {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("NOT_INITIALIZED.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("NO_INTERNET")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors NoInternet {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("NO_INTERNET.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("NO_LIVENESS_RESULT")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors NoLivenessResult {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("NO_LIVENESS_RESULT.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("PROCESS_CANCELED")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors ProcessCanceled {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("PROCESS_CANCELED.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("PROCESS_FAILED")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors ProcessFailed {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("PROCESS_FAILED.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("SOME_PROBLEM_OCCURRED")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors SomeProblemOccurred {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("SOME_PROBLEM_OCCURRED.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("TIMEOUT")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors Timeout {
			// The .NET name is Timeout, but the Java field string keeps the upper-case name used
			// for lookup.
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("UNABLE_TO_WRITE_IN_FILE")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors UnableToWriteInFile {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("UNABLE_TO_WRITE_IN_FILE.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("USER_ID_DOES_NOT_EXIST")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors UserIdDoesNotExist {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (_members.StaticFields.GetObjectValue ("USER_ID_DOES_NOT_EXIST.Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// The raw JNI class handle, for other wrappers that need this Java class. It belongs to
		/// _members and must not be deleted by callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the same handle as class_ref, supplied to the Java.Lang.Object base class
			// through its override point.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor is protected because the class is abstract. Only ErrorsInvoker or a
		/// managed subclass passes a Java handle and its ownership through it.
		/// </summary>
		protected Errors (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Stays null until GetGetMessageHandler first runs; after that it holds the single
		/// delegate reused for every Java call.
		/// </summary>
		static Delegate? cb_getMessage;
#pragma warning disable 0169
		/// <summary>
		/// The Register connector on Message names this method, which is how the runtime links
		/// Java's getMessage to a managed override.
		/// </summary>
		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessage);
			return cb_getMessage;

			static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
			{
				// Java still owns native__this, so the wrapper is made with DoNotTransfer and the
				// reference is not freed here.
				global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A null Message becomes a null Java string. Otherwise Java receives a new local
				// reference as its return value.
				var __ret = JNIEnv.NewString (__this.Message);
				return __ret;
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Errors']/method[@name='getMessage' and count(parameter)=0]"
		public abstract string? Message {
			[Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get;
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors ValueOf (string? name)
		{
			// A name must match the Java constant exactly. For example, "TIMEOUT" returns Timeout,
			// while "Timeout" matches nothing and Java throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// This runs even when valueOf throws, so the temporary Java string is always
				// released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors[] Values ()
		{
			const string __id = "values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;";
			// The result holds one wrapper per Java constant, in declaration order. Java builds a
			// new array on each call, so changing the returned array affects nothing else.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors));
		}
	}

	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/enums/Errors", DoNotGenerateAcw=true)]
	internal partial class ErrorsInvoker : Errors {

		/// <summary>
		/// The runtime calls this when Java hands back an Errors value, since the abstract Errors
		/// class cannot be created itself.
		/// </summary>
		public ErrorsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// This table is separate from Errors' own because ThresholdType below must report
		/// ErrorsInvoker as the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/Errors", typeof (ErrorsInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string? Message {
			[Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
				// The call is made virtually, so each Java constant's own getMessage answers. The
				// local string reference is freed once converted to a .NET string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
	}
}
