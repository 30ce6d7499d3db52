/*
 * Wraps a Java scan result and, unlike its sibling wrappers, allows managed subclasses. Each
 * member comes in three parts: a public virtual member that calls the Java method, a static n_
 * callback that Java invokes when a managed subclass overrides that method, and a Get...Handler
 * method, named in the member's Register attribute, that builds and caches the callback's
 * delegate. Calls therefore run from managed code to Java through _members. For subclasses they
 * also run from Java back to managed code through the callbacks, which find the managed peer and
 * call the virtual member so that any override runs.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomIDScanResult']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomIDScanResult", DoNotGenerateAcw=true)]
	public class ZoomIDScanResult : global::Java.Lang.Object, global::Android.OS.IParcelable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomIDScanResult", typeof (ZoomIDScanResult));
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
		/// Protected so that subclasses can wrap an existing Java reference; transfer decides
		/// whether the wrapper owns it.
		/// </summary>
		protected ZoomIDScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("CREATOR")]
		public static Android.OS.IParcelableCreator Creator {
			get { return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef)!; }
		}

		/// <summary>
		/// Holds the delegate once it is built, so repeated registrations reuse it instead of
		/// wrapping n_GetIDScanMetrics again.
		/// </summary>
		static Delegate? cb_getIDScanMetrics;
#pragma warning disable 0169
		static Delegate GetGetIDScanMetricsHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the callback so that a managed exception goes
			// to the runtime's handling instead of unwinding into Java frames.
			if (cb_getIDScanMetrics == null)
				cb_getIDScanMetrics = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIDScanMetrics);
			return cb_getIDScanMetrics;
		}

		static IntPtr n_GetIDScanMetrics (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without taking ownership of the incoming reference and reads
			// the possibly overridden property. It then returns the value to Java as a new local
			// reference, and a null value becomes a null handle.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Facetec.Zoom.Sdk.ZoomIDScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IDScanMetrics);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the metrics object for this result. A null Java result gives null; otherwise the
		/// wrapper takes ownership of the returned local reference.
		/// </summary>
		public virtual unsafe global::Com.Facetec.Zoom.Sdk.ZoomIDScanMetrics? IDScanMetrics {
			[Register ("getIDScanMetrics", "()Lcom/facetec/zoom/sdk/ZoomIDScanMetrics;", "GetGetIDScanMetricsHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomIDScanMetrics> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIDScanMetrics.()Lcom/facetec/zoom/sdk/ZoomIDScanMetrics;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate? cb_getZoomIDScanStatus;
#pragma warning disable 0169
		static Delegate GetGetZoomIDScanStatusHandler ()
		{
			if (cb_getZoomIDScanStatus == null)
				cb_getZoomIDScanStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetZoomIDScanStatus);
			return cb_getZoomIDScanStatus;
		}

		static IntPtr n_GetZoomIDScanStatus (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Facetec.Zoom.Sdk.ZoomIDScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ZoomIDScanStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Scan status and document type are read the same way, each as a Java enum wrapper that
		/// may be null.
		/// </summary>
		public virtual unsafe global::Com.Facetec.Zoom.Sdk.ZoomIDScanStatus? ZoomIDScanStatus {
			[Register ("getZoomIDScanStatus", "()Lcom/facetec/zoom/sdk/ZoomIDScanStatus;", "GetGetZoomIDScanStatusHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomIDScanStatus> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getZoomIDScanStatus.()Lcom/facetec/zoom/sdk/ZoomIDScanStatus;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate? cb_getZoomIDType;
#pragma warning disable 0169
		static Delegate GetGetZoomIDTypeHandler ()
		{
			if (cb_getZoomIDType == null)
				cb_getZoomIDType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetZoomIDType);
			return cb_getZoomIDType;
		}

		static IntPtr n_GetZoomIDType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Facetec.Zoom.Sdk.ZoomIDScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ZoomIDType);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Facetec.Zoom.Sdk.ZoomIDType? ZoomIDType {
			[Register ("getZoomIDType", "()Lcom/facetec/zoom/sdk/ZoomIDType;", "GetGetZoomIDTypeHandler")]
			get { return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomIDType> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getZoomIDType.()Lcom/facetec/zoom/sdk/ZoomIDType;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Returns the int directly, because a primitive needs no handle conversion.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Com.Facetec.Zoom.Sdk.ZoomIDScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DescribeContents ();
		}
#pragma warning restore 0169

		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
		}

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Rebuilds the managed arguments from raw JNI values. The peer and the parcel are looked
		/// up without taking ownership because Java still holds those references, and the int flags
		/// are cast back to the enum before the virtual WriteToParcel is called.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Com.Facetec.Zoom.Sdk.ZoomIDScanResult? __this = global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomIDScanResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this!.WriteToParcel (dest!, flags);
		}
#pragma warning restore 0169

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				// Arguments follow the Java signature order, parcel handle then int flags, and a
				// null dest becomes a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps dest reachable until Java returns, so its handle cannot be released
				// mid-call.
				global::System.GC.KeepAlive (dest);
			}
		}
	}
}
