/*
 * Exposes the Java VoiceResponseStatus enum to C# as eight result states for a voice operation.
 * Each state is a static property that reads the Java static field of the same name through the
 * shared _members table and wraps it as a managed peer. Unlike SessionType, this type is sealed
 * and has an internal constructor, so no code outside this assembly can create or subclass it. It
 * therefore needs no invoker class or callback handler. ValueOf and Values forward to the Java
 * enum's own lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums {
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus", DoNotGenerateAcw=true)]
	public sealed class VoiceResponseStatus : global::Java.Lang.Enum {
		/// <summary>
		/// Java field names are case-sensitive, and these constants use mixed case rather than
		/// upper case. The name in both the Register attribute and the lookup string must keep this
		/// exact spelling.
		/// </summary>
		[global::Android.Runtime.Register ("AudioSubmittedWithSuccess")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus AudioSubmittedWithSuccess {
			get {
				// Each read fetches the static field again and hands its local reference to
				// GetObject with TransferLocalRef, so nothing is left to delete here.
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (_members.StaticFields.GetObjectValue ("AudioSubmittedWithSuccess.Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		/// <summary>
		/// The text after the dot is the field's type descriptor. A field with this name but a
		/// different type would not be found, and the lookup fails at run time.
		/// </summary>
		[global::Android.Runtime.Register ("NoVoiceEngineConfigurationAvailable")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus NoVoiceEngineConfigurationAvailable {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (_members.StaticFields.GetObjectValue ("NoVoiceEngineConfigurationAvailable.Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		[global::Android.Runtime.Register ("ProblemOccurred")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus ProblemOccurred {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (_members.StaticFields.GetObjectValue ("ProblemOccurred.Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		/// <summary>
		/// Callers that test a result against several states can read each property once and reuse
		/// the value, because every read makes a JNI call.
		/// </summary>
		[global::Android.Runtime.Register ("RequestLimitReached")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus RequestLimitReached {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (_members.StaticFields.GetObjectValue ("RequestLimitReached.Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		[global::Android.Runtime.Register ("SessionCompletedWithSuccess")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus SessionCompletedWithSuccess {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (_members.StaticFields.GetObjectValue ("SessionCompletedWithSuccess.Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		/// <summary>
		/// Like every state here, this exists only as a Java object. The managed value holds its
		/// JNI handle and holds no copy of the state.
		/// </summary>
		[global::Android.Runtime.Register ("SessionFailed")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus SessionFailed {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (_members.StaticFields.GetObjectValue ("SessionFailed.Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		[global::Android.Runtime.Register ("VoiceAlreadyEnrolled")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus VoiceAlreadyEnrolled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (_members.StaticFields.GetObjectValue ("VoiceAlreadyEnrolled.Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		[global::Android.Runtime.Register ("VoiceNotEnrolled")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus VoiceNotEnrolled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (_members.StaticFields.GetObjectValue ("VoiceNotEnrolled.Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		/// <summary>
		/// JNI handle of the Java class, for other bindings in this assembly that need it. The new
		/// modifier hides the base Object's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes base Java.Lang.Object members resolve against this Java class rather than
		/// java.lang.Enum.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The type is sealed, so an instance's managed type always equals ThresholdType. Calls
		/// through the base members therefore always use virtual Java dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only GetObject reaches this, when it wraps a Java handle. The transfer argument decides
		/// whether the wrapper owns that reference.
		/// </summary>
		internal VoiceResponseStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Converts name to a Java string, asks the Java enum for the matching constant, and wraps
		/// the result. The string's local reference is freed in finally even if Java throws, for
		/// example IllegalArgumentException for an unknown name.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus ValueOf (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// Holds the single argument on the stack for the duration of the call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Java returns a new array on each call. GetArray takes over its local reference and
		/// copies each element into a managed VoiceResponseStatus wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus[] Values ()
		{
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus));
		}

		/// <summary>
		/// The class name must match the Java binary name written with slashes. Every field and
		/// method lookup above is resolved against this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus", typeof (VoiceResponseStatus));
	}
}
