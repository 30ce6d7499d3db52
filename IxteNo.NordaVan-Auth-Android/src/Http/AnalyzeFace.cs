/*
 * Exposes the Java AnalyzeFace class as a managed peer type with no callable members of its own,
 * so instances can be wrapped and passed through the binding. All JNI type information comes from
 * the static _members. The protected handle constructor is the only way to build an instance, and
 * it always starts from an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Http {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.http']/class[@name='AnalyzeFace']"
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/http/AnalyzeFace", DoNotGenerateAcw=true)]
	public class AnalyzeFace : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/http/AnalyzeFace", typeof (AnalyzeFace));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Takes ownership of the handle according to transfer; no Java object is created here.
		/// </summary>
		protected AnalyzeFace (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
