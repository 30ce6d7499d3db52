/*
 * Wraps a Java scan-result object so managed code can read its face data and audit images and pass
 * it between Android components. Every accessor looks up a Java method by name and signature in
 * the shared _members table. It calls that method non-virtually on the wrapped object and turns
 * the returned local reference into a managed string, byte array, string array or list. Instances
 * only come from existing Java handles, because the sole constructor is internal. WriteToParcel
 * and the static Creator are the two halves of the Parcelable round trip.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomFaceBiometricMetrics", DoNotGenerateAcw=true)]
	public sealed class ZoomFaceBiometricMetrics : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// One member cache for the class, keyed by the Java class name. Each string ID below has
		/// the form "name.signature" and must match the Java declaration exactly, or the lookup
		/// fails when it is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomFaceBiometricMetrics", typeof (ZoomFaceBiometricMetrics));

		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Reads the static CREATOR field again on every access. TransferLocalRef hands the
				// returned local reference to the wrapper, which releases it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds to an existing Java object; transfer tells the base class whether it now owns the
		/// given reference.
		/// </summary>
		internal ZoomFaceBiometricMetrics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Obsolete ("deprecated")]
		public unsafe global::System.Collections.Generic.IList<global::Android.Graphics.Bitmap> AuditTrail {
			[Register ("getAuditTrail", "()Ljava/util/ArrayList;", "")]
			get {
				// Each read calls the Java getter again and wraps the ArrayList it returns, so the
				// result follows the Java list at that moment rather than a cached copy.
				return global::Android.Runtime.JavaList<global::Android.Graphics.Bitmap>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuditTrail.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Obsolete ("deprecated")]
		public unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Android.Graphics.Bitmap>> AuditTrailHistory {
			[Register ("getAuditTrailHistory", "()Ljava/util/ArrayList;", "")]
			get {
				// Works like AuditTrail but one level deeper: the outer list holds an inner list
				// of bitmaps for each entry.
				return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Android.Graphics.Bitmap>>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuditTrailHistory.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string FaceMapBase64 {
			[Register ("getFaceMapBase64", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFaceMapBase64.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("describeContents.()I", this, null);
		}

		[Register ("getAuditTrailCompressedBase64", "()[Ljava/lang/String;", "")]
		public unsafe string[] GetAuditTrailCompressedBase64 ()
		{
			// GetArray copies the Java array into a new managed array and uses typeof(string) to
			// convert each element, so later changes on either side are not shared.
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuditTrailCompressedBase64.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		[Register ("getFaceMap", "()[B", "")]
		public unsafe byte[] GetFaceMap ()
		{
			// Returns a fresh managed copy of the Java byte array on every call.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFaceMap.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[Register ("getLowQualityAuditTrailCompressedBase64", "()[Ljava/lang/String;", "")]
		public unsafe string[] GetLowQualityAuditTrailCompressedBase64 ()
		{
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLowQualityAuditTrailCompressedBase64.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		[global::System.Obsolete ("deprecated")]
		[Register ("getZoomFacemap", "()[B", "")]
		public unsafe byte[] GetZoomFacemap ()
		{
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getZoomFacemap.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null dest is passed to Java as a null handle rather than failing here.
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps dest reachable until the Java call has returned, so garbage collection
				// cannot release its handle while Java is still using it.
				global::System.GC.KeepAlive (dest);
			}
		}
	}
}
