/*
 * Presents a Java enum of post-scan next steps as managed objects. Each named constant is a static
 * property that reads the matching static field of the Java enum, and ValueOf and Values forward
 * to Java's own lookups. All access goes through the _members table keyed by name-and-signature
 * strings, and the wrapper takes over every returned local reference. The constants are Java
 * objects rather than a C# enum, so they cannot serve as switch case labels; compare them with
 * Equals, which defers to Java's equals.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomIDScanNextStep']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomIDScanNextStep", DoNotGenerateAcw=true)]
	public sealed class ZoomIDScanNextStep : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomIDScanNextStep", typeof (ZoomIDScanNextStep));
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
		/// Only wraps Java references handed in from Java, so managed code cannot create new
		/// constants.
		/// </summary>
		internal ZoomIDScanNextStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Each constant property reads its static field afresh on every access. The field name and
		/// type descriptor must match the Java declaration exactly.
		/// </summary>
		[Register ("SELECTION_SCREEN")]
		public static ZoomIDScanNextStep? SelectionScreen {
			get { return global::Java.Lang.Object.GetObject<ZoomIDScanNextStep> (_members.StaticFields.GetObjectValue ("SELECTION_SCREEN.Lcom/facetec/zoom/sdk/ZoomIDScanNextStep;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SELECT_ID_CARD")]
		public static ZoomIDScanNextStep? SelectIdCard {
			get { return global::Java.Lang.Object.GetObject<ZoomIDScanNextStep> (_members.StaticFields.GetObjectValue ("SELECT_ID_CARD.Lcom/facetec/zoom/sdk/ZoomIDScanNextStep;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SELECT_PASSPORT")]
		public static ZoomIDScanNextStep? SelectPassport {
			get { return global::Java.Lang.Object.GetObject<ZoomIDScanNextStep> (_members.StaticFields.GetObjectValue ("SELECT_PASSPORT.Lcom/facetec/zoom/sdk/ZoomIDScanNextStep;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SKIP")]
		public static ZoomIDScanNextStep? Skip {
			get { return global::Java.Lang.Object.GetObject<ZoomIDScanNextStep> (_members.StaticFields.GetObjectValue ("SKIP.Lcom/facetec/zoom/sdk/ZoomIDScanNextStep;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomIDScanNextStep']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomIDScanNextStep;", "")]
		public static unsafe ZoomIDScanNextStep? ValueOf (string? name)
		{
			// Creates a Java string local reference for the name, or a null reference for a null
			// name; the finally block deletes it even if the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf needs the exact constant name: "SELECT_ID_CARD" finds a constant,
				// but the managed property name "SelectIdCard" matches nothing, and the exception
				// Java throws surfaces in managed code.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomIDScanNextStep;", __args);
				return global::Java.Lang.Object.GetObject<Com.Facetec.Zoom.Sdk.ZoomIDScanNextStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomIDScanNextStep']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/facetec/zoom/sdk/ZoomIDScanNextStep;", "")]
		public static unsafe ZoomIDScanNextStep[]? Values ()
		{
			// Returns every constant in Java declaration order, converted into a managed array of
			// wrappers.
			return (ZoomIDScanNextStep[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/facetec/zoom/sdk/ZoomIDScanNextStep;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (ZoomIDScanNextStep));
		}
	}
}
