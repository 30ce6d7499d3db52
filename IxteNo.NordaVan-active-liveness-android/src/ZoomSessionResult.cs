/*
 * Wraps the Java object that reports how a face-check session ended: its outcome status, session
 * id, face metrics and a count of sessions performed. Each property is a live JNI getter call on
 * the wrapped object, so nothing is cached and every read crosses into Java again. The type also
 * follows Android's Parcelable contract through DescribeContents, WriteToParcel and the static
 * Creator, so a result can travel inside an Intent or Bundle. Status returns a ZoomSessionStatus
 * wrapper, which callers compare with that class's constants.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionResult']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomSessionResult", DoNotGenerateAcw=true)]
	public sealed partial class ZoomSessionResult : global::Java.Lang.Object, global::Android.OS.IParcelable {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// All getters and methods below resolve their Java members through this table by name and
		/// JNI signature; the class name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomSessionResult", typeof (ZoomSessionResult));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Internal: results arrive from the Java side or are rebuilt through Creator, and are
		/// never constructed directly in managed code.
		/// </summary>
		internal ZoomSessionResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionResult']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Android rebuilds a parcelled result through this static CREATOR field. The property
			// reads the field on each access and wraps it as IParcelableCreator.
			get { return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionResult']/method[@name='getCountOfZoomSessionsPerformed' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer CountOfZoomSessionsPerformed {
			[Register ("getCountOfZoomSessionsPerformed", "()Ljava/lang/Integer;", "")]
			get {
				// The Java getter returns a boxed Integer, not an int, so the wrapper may be null.
				// Check for null before calling IntValue.
				const string __id = "getCountOfZoomSessionsPerformed.()Ljava/lang/Integer;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionResult']/method[@name='getFaceMetrics' and count(parameter)=0]"
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomFaceBiometricMetrics FaceMetrics {
			[Register ("getFaceMetrics", "()Lcom/facetec/zoom/sdk/ZoomFaceBiometricMetrics;", "")]
			get {
				const string __id = "getFaceMetrics.()Lcom/facetec/zoom/sdk/ZoomFaceBiometricMetrics;";
				try {
					// The local reference to the metrics object is handed to GetObject, which
					// wraps it and releases the reference, so repeated reads do not leak local
					// references.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomFaceBiometricMetrics> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionResult']/method[@name='getSessionId' and count(parameter)=0]"
		public unsafe string SessionId {
			[Register ("getSessionId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSessionId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a .NET string and releases the local
					// reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionResult']/method[@name='getStatus' and count(parameter)=0]"
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus Status {
			[Register ("getStatus", "()Lcom/facetec/zoom/sdk/ZoomSessionStatus;", "")]
			get {
				const string __id = "getStatus.()Lcom/facetec/zoom/sdk/ZoomSessionStatus;";
				try {
					// The status is fetched from Java on every read. Store it in a local variable
					// when it is compared against several ZoomSessionStatus constants, so only one
					// JNI call is made.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionResult']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// A primitive int comes back directly, so there is no reference to release.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionResult']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null parcel is passed as a zero handle. Otherwise dest is cast to
				// Java.Lang.Object to reach its JNI handle.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Only dest's raw handle went into the argument buffer. KeepAlive stops the
				// collector from finalizing the parcel wrapper, and releasing its reference,
				// before the Java call returns.
				global::System.GC.KeepAlive (dest);
			}
		}

	}
}
