/*
 * Wraps a Java enum of document kinds so .NET code can read its two constants, look one up by
 * name, or list them all. Every member goes through the shared _members table, which finds Java
 * fields and methods from "name.descriptor" strings when called. No value is stored on the managed
 * side, so each read is a fresh JNI call. The returned local reference is handed to GetObject or
 * GetArray with TransferLocalRef, which releases it after wrapping.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums {
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/enums/DocType", DoNotGenerateAcw=true)]
	public sealed partial class DocType : global::Java.Lang.Enum {
		/// <summary>
		/// Ties this wrapper to the Java class by its JNI name. Every field and method string below
		/// is resolved against it, so the class name and the descriptors must change together.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/DocType", typeof (DocType));
		[global::Android.Runtime.Register ("IdCard")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType IdCard {
			// The ! only silences the nullable warning and checks nothing. If the Java field were
			// null, this getter would still return null.
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType> (_members.StaticFields.GetObjectValue ("IdCard.Lcom/polygon/nordavan_auth_android_sdk/enums/DocType;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("Passport")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType Passport {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType> (_members.StaticFields.GetObjectValue ("Passport.Lcom/polygon/nordavan_auth_android_sdk/enums/DocType;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists. The
		/// transfer flag decides whether this wrapper takes over the given reference.
		/// </summary>
		internal DocType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/DocType;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType ValueOf (string? name)
		{
			// A null name becomes a null Java string. Java's valueOf rejects a null name, and also
			// any name that matches no constant; either error surfaces here as a managed
			// exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/DocType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// This runs even when valueOf throws, so the temporary Java string's local
				// reference is always deleted.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/DocType;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType[] Values ()
		{
			const string __id = "values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/DocType;";
			// Java's values() builds a new array on each call. GetArray copies that array into a
			// managed one and frees the Java reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.DocType));
		}
	}
}
