/*
 * Holds the look of the overlay behind the ZoOm screens as a Java object; no member of it is bound.
 * The wrapper is made by the runtime around Java objects that the ZoOm SDK returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomOverlayCustomization", DoNotGenerateAcw=true)]
	public sealed class ZoomOverlayCustomization : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomOverlayCustomization", typeof (ZoomOverlayCustomization));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		internal ZoomOverlayCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
