/*
 * Exposes the two-constant Java enum Orientation, Back and Front, to C# as a sealed wrapper class.
 * Each property reads its Java static field through the shared _members table and wraps it, and
 * ValueOf and Values forward to the Java enum's static methods. Instances only wrap existing Java
 * constants and are never created on the C# side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Orientation']"
	[global::Android.Runtime.Register("com/polygon/nordavan_auth_android_sdk/enums/Orientation", DoNotGenerateAcw=true)]
	public sealed class Orientation : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Orientation']/field[@name='Back']"
		[Register ("Back")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation Back {
			get {
				// The id pairs the Java field name with its JNI type; a mismatch with the Java
				// class fails only when the property is read.
				const string __id = "Back.Lcom/polygon/nordavan_auth_android_sdk/enums/Orientation;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Orientation']/field[@name='Front']"
		[Register ("Front")]
		public static Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation Front {
			get {
				const string __id = "Front.Lcom/polygon/nordavan_auth_android_sdk/enums/Orientation;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java class handle from _members; it hides the base class_ref so lookups use Orientation.
		/// </summary>
		internal static new IntPtr class_ref {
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
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				// Both threshold members read the same _members table, so the Java class and
				// managed type they report stay paired.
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
		/// Internal, so only the runtime creates wrappers, and only around existing Java constants.
		/// </summary>
		internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/Orientation;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation ValueOf (string? name)
		{
			// Matches Java names exactly: ValueOf("Front") returns the Front constant, while
			// ValueOf("FRONT") makes Java throw. The Java string is freed in finally in both
			// cases.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/Orientation;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Orientation']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/Orientation;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation[] Values ()
		{
			const string __id = "values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/Orientation;";
			// Returns a new managed array each call, in Java declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Orientation));
		}

		/// <summary>
		/// Shared lookup table for every member of this class; the path must match the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/Orientation", typeof (Orientation));
	}
}
