/*
 * Presents the Java enum of audit-trail kinds that SetAuditTrailType takes; its constants are not bound.
 * The wrapper is made by the runtime around Java objects that the ZoOm SDK returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomAuditTrailType", DoNotGenerateAcw=true)]
	public sealed class ZoomAuditTrailType : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomAuditTrailType", typeof (ZoomAuditTrailType));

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

		internal ZoomAuditTrailType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
