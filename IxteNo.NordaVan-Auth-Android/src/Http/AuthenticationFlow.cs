/*
 * Exposes the Java AuthenticationFlow class as a managed peer type with no callable members of its
 * own, so existing instances can be wrapped and handed between Java and managed code. Its class
 * handle and peer type come from the shared static _members. The only constructor wraps an
 * existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Http {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.http']/class[@name='AuthenticationFlow']"
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/http/AuthenticationFlow", DoNotGenerateAcw=true)]
	public class AuthenticationFlow : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/http/AuthenticationFlow", typeof (AuthenticationFlow));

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
		/// Wraps an existing reference; transfer decides whether this peer takes over that
		/// reference.
		/// </summary>
		protected AuthenticationFlow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
