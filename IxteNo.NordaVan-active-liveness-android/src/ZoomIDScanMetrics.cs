/*
 * Exposes a Java scan-metrics object to managed code. Each property or method looks up its Java
 * method by a name-and-signature key in the shared _members table, invokes it on the wrapped Java
 * instance, and converts the returned JNI handle into a managed string, byte array, list or
 * wrapper. Managed code never builds instances; each one wraps an existing Java reference, for
 * example the one returned by the scan result's metrics property. Nothing is cached on the managed
 * side, so every read crosses into Java again.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Facetec.Zoom.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomIDScanMetrics']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomIDScanMetrics", DoNotGenerateAcw=true)]
	public sealed class ZoomIDScanMetrics : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Per-type lookup table that ties this managed type to its Java class and caches method
		/// and field IDs. The keys are strings such as "getSessionId.()Ljava/lang/String;", and the
		/// signature part must match the Java declaration exactly or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomIDScanMetrics", typeof (ZoomIDScanMetrics));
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

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java class and managed type to the
		/// Java.Lang.Object base, which uses them for its own dispatch decisions.
		/// </summary>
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
		/// Wraps an existing Java object, and transfer says whether the wrapper takes over the
		/// incoming reference. Because the constructor is internal on a sealed class, this is the
		/// only way an instance comes into being.
		/// </summary>
		internal ZoomIDScanMetrics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		#pragma warning disable 0169
		/// <summary>
		/// Each list getter calls the Java getter non-virtually, which the sealed class makes
		/// sound, and JavaList takes ownership of the returned local reference. A null Java list
		/// yields null, so check before iterating.
		/// </summary>
		public unsafe System.Collections.Generic.IList<global::Android.Graphics.Bitmap>? BackImages {
			[Register ("getBackImages", "()Ljava/util/ArrayList;", "")]
			get { return global::Android.Runtime.JavaList<global::Android.Graphics.Bitmap?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBackImages.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0169

		#pragma warning disable 0169, 0618
		[global::System.Obsolete ("deprecated")]
		public unsafe System.Collections.Generic.IList<string?>? BackImagesBase64 {
			[Register ("getBackImagesBase64", "()Ljava/util/ArrayList;", "")]
			get { return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBackImagesBase64.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0618, 0169

		#pragma warning disable 0169
		public unsafe System.Collections.Generic.IList<string?>? BackImagesCompressedBase64 {
			[Register ("getBackImagesCompressedBase64", "()Ljava/util/ArrayList;", "")]
			get { return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBackImagesCompressedBase64.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		public unsafe System.Collections.Generic.IList<global::Android.Graphics.Bitmap>? FrontImages {
			[Register ("getFrontImages", "()Ljava/util/ArrayList;", "")]
			get { return global::Android.Runtime.JavaList<global::Android.Graphics.Bitmap?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFrontImages.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0169

		#pragma warning disable 0169, 0618
		[global::System.Obsolete ("deprecated")]
		public unsafe System.Collections.Generic.IList<string?>? FrontImagesBase64 {
			[Register ("getFrontImagesBase64", "()Ljava/util/ArrayList;", "")]
			get { return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFrontImagesBase64.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0618, 0169

		#pragma warning disable 0169
		public unsafe System.Collections.Generic.IList<string?>? FrontImagesCompressedBase64 {
			[Register ("getFrontImagesCompressedBase64", "()Ljava/util/ArrayList;", "")]
			get { return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFrontImagesCompressedBase64.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0169

		/// <summary>
		/// Reads Java's static CREATOR field on every access. The null-forgiving operator only
		/// silences the nullability warning and does not check the value.
		/// </summary>
		[Register ("CREATOR")]
		public static Android.OS.IParcelableCreator Creator {
			get { return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef)!; }
		}

		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method ("describeContents.()I", this, null);
		}

		/// <summary>
		/// Fetches the scan bytes as a Java byte array and converts them to a managed byte[]; a
		/// null Java array gives null.
		/// </summary>
		[Register ("getIDScan", "()[B", "")]
		public unsafe byte[]? GetIDScan ()
		{
			return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getIDScan.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		#pragma warning disable 0169
		/// <summary>
		/// Both string getters convert the returned Java string to a managed string and release the
		/// local reference; a null Java string comes back as null.
		/// </summary>
		public unsafe string? IDScanBase64 {
			[Register ("getIDScanBase64", "()Ljava/lang/String;", "")]
			get { return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getIDScanBase64.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		public unsafe string? SessionId {
			[Register ("getSessionId", "()Ljava/lang/String;", "")]
			get { return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSessionId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}
		#pragma warning restore 0169

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				// Two JNI argument slots on the stack, filled in the Java parameter order: first
				// the parcel handle, then the flags as a plain int. A null dest is passed as a
				// null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the dest wrapper reachable until the Java call returns. Without this, the
				// collector could finalize dest and release its handle while Java is still writing
				// into it.
				global::System.GC.KeepAlive (dest);
			}
		}
	}
}
