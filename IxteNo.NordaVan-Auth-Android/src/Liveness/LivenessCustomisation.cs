/*
 * Exposes the Java LivenessCustomisation class, which carries the public key and liveness token
 * a liveness check runs with. Both are Java fields: each property reads or writes its field
 * through JNI on every access, with no managed copy. The public constructor creates a new Java
 * instance, and the protected one wraps an existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Liveness {
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/liveness/LivenessCustomisation", DoNotGenerateAcw=true)]
	public class LivenessCustomisation : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/liveness/LivenessCustomisation", typeof (LivenessCustomisation));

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

		protected LivenessCustomisation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe LivenessCustomisation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("publicKey")]
		public string PublicKey {
			get { return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("publicKey.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try { _members.InstanceFields.SetValue ("publicKey.Ljava/lang/String;", this, new JniObjectReference (native_value)); }
				finally { JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		[Register ("livenessToken")]
		public string LivenessToken {
			get { return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("livenessToken.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try { _members.InstanceFields.SetValue ("livenessToken.Ljava/lang/String;", this, new JniObjectReference (native_value)); }
				finally { JNIEnv.DeleteLocalRef (native_value); }
			}
		}
	}
}
