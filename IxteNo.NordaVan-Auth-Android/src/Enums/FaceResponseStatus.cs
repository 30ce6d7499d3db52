/*
 * Exposes the Java enum FaceResponseStatus to C# as a sealed wrapper class with one static
 * property per Java constant. Every property and method goes through the shared static _members
 * table, which holds the Java class name and caches JNI field and method lookups. Reading a
 * property fetches the Java static field across JNI and wraps the returned reference in a managed
 * peer. ValueOf and Values forward to the Java enum's own static valueOf and values methods. No
 * values are created on the C# side; every instance stands for an object that already exists in
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']"
	[global::Android.Runtime.Register("com/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus", DoNotGenerateAcw=true)]
	public sealed class FaceResponseStatus : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/field[@name='FaceAlreadyDetectedOnGallery']"
		[Register ("FaceAlreadyDetectedOnGallery")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus FaceAlreadyDetectedOnGallery {
			get {
				// The id is the Java field name, a dot, then the field's JNI type signature. It
				// must match the Java class exactly, because a wrong name or signature makes the
				// lookup fail at run time when the property is read.
				const string __id = "FaceAlreadyDetectedOnGallery.Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
		
				// The field is read across JNI on every access and the result is not cached here,
				// so code that compares a status many times should read the property once into a
				// local.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local JNI reference from the field read to the
				// wrapper, which takes ownership and releases it. Without this the local reference
				// would stay open until the JNI frame ends.
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/field[@name='FaceAlreadyEnrolled']"
		[Register ("FaceAlreadyEnrolled")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus FaceAlreadyEnrolled {
			get {
				const string __id = "FaceAlreadyEnrolled.Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/field[@name='FaceNotEnrolled']"
		[Register ("FaceNotEnrolled")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus FaceNotEnrolled {
			get {
				const string __id = "FaceNotEnrolled.Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/field[@name='NoFaceConfigurationFound']"
		[Register ("NoFaceConfigurationFound")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus NoFaceConfigurationFound {
			get {
				const string __id = "NoFaceConfigurationFound.Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/field[@name='ProblemOccurred']"
		[Register ("ProblemOccurred")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus ProblemOccurred {
			get {
				const string __id = "ProblemOccurred.Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/field[@name='RequestLimitReached']"
		[Register ("RequestLimitReached")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus RequestLimitReached {
			get {
				const string __id = "RequestLimitReached.Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/field[@name='SessionCompletedWithSuccess']"
		[Register ("SessionCompletedWithSuccess")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus SessionCompletedWithSuccess {
			get {
				const string __id = "SessionCompletedWithSuccess.Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/field[@name='SessionFailed']"
		[Register ("SessionFailed")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus SessionFailed {
			get {
				const string __id = "SessionFailed.Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle to the Java class, taken from the shared _members table; new hides the class_ref
		/// of the base type so lookups on this type resolve against FaceResponseStatus rather than
		/// java.lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the per-type member table, so the inherited Java.Lang.Enum and
			// Java.Lang.Object members resolve their JNI calls against this Java class.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the binding runtime which Java class and
			// managed type this wrapper layer matches; both come from the same _members table, so
			// they always agree.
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
		/// Used by the runtime to wrap an existing Java instance, with transfer saying who owns the
		/// handle. It is internal, so outside code gets values only from the static properties,
		/// ValueOf or Values.
		/// </summary>
		internal FaceResponseStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus ValueOf (string? name)
		{
			// ValueOf turns the C# name into a Java string local reference and passes it as the
			// only argument to the Java static valueOf. The match is exact and case-sensitive
			// against the Java constant name. ValueOf("SessionFailed") returns the same constant
			// as the SessionFailed property, while ValueOf("sessionFailed") makes Java throw
			// IllegalArgumentException, which reaches C# as a Java exception.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java string is freed in finally, so the local reference is released even
				// when valueOf throws for an unknown or null name.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='FaceResponseStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus[] Values ()
		{
			const string __id = "values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;";
			// Calls the Java static values() with no arguments; GetArray copies the returned Java
			// array into a new managed array of wrappers, in the order the Java class declares its
			// constants, and releases the local array reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus));
		}

		/// <summary>
		/// Created once when the type initialises and shared by every property and method above.
		/// The Java class path must stay in sync with the Register attribute on the class, or field
		/// and method lookups fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus", typeof (FaceResponseStatus));
	}
}
