/*
 * Presents the Java retry-mode enum as managed objects. Back, Front and FrontAndBack each read the
 * matching static field of the Java enum, while ValueOf and Values forward to Java's own lookups.
 * Every call goes through the shared _members table keyed by name-and-signature strings, and the
 * wrapper takes ownership of each returned local reference. The constants are Java objects, so
 * compare them with Equals rather than treating them as C# enum values.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomIDScanRetryMode']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomIDScanRetryMode", DoNotGenerateAcw=true)]
	public sealed class ZoomIDScanRetryMode : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomIDScanRetryMode", typeof (ZoomIDScanRetryMode));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps references supplied from Java, so new constants cannot be made from managed
		/// code.
		/// </summary>
		internal ZoomIDScanRetryMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Performs a fresh JNI field read on each access. The descriptor after the dot must name
		/// this exact enum type, or the lookup fails.
		/// </summary>
		[Register ("BACK")]
		public static ZoomIDScanRetryMode? Back {
			get { return global::Java.Lang.Object.GetObject<ZoomIDScanRetryMode> (_members.StaticFields.GetObjectValue ("BACK.Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FRONT")]
		public static ZoomIDScanRetryMode? Front {
			get { return global::Java.Lang.Object.GetObject<ZoomIDScanRetryMode> (_members.StaticFields.GetObjectValue ("FRONT.Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FRONT_AND_BACK")]
		public static ZoomIDScanRetryMode? FrontAndBack {
			get { return global::Java.Lang.Object.GetObject<ZoomIDScanRetryMode> (_members.StaticFields.GetObjectValue ("FRONT_AND_BACK.Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomIDScanRetryMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;", "")]
		public static unsafe ZoomIDScanRetryMode? ValueOf (string? name)
		{
			// A null name yields a null Java reference here. Otherwise this is a local string
			// reference that the finally block always deletes, even when valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Matching uses the exact constant name: "FRONT_AND_BACK" finds a constant, while
				// "FrontAndBack", the managed property name, matches nothing and Java throws.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;", __args);
				return global::Java.Lang.Object.GetObject<Com.Facetec.Zoom.Sdk.ZoomIDScanRetryMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomIDScanRetryMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;", "")]
		public static unsafe ZoomIDScanRetryMode[]? Values ()
		{
			// Converts Java's array of all constants, in declaration order, into managed wrappers;
			// a null array handle gives null.
			return (ZoomIDScanRetryMode[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (ZoomIDScanRetryMode));
		}
	}
}
