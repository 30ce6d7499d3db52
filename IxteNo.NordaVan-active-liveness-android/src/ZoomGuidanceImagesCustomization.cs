/*
 * Wraps a Java object that holds image settings for the older guidance screens. Each property
 * reads or writes one named int field on the Java instance through JNI. The constructors create
 * that Java instance, either with its defaults or with all eleven images passed at once. Every
 * access goes through the shared static _members table, which binds this type to its Java class,
 * so nothing is cached on the managed side.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk
{
	[Obsolete ("This class is obsoleted in this android platform")]
	[Register ("com/facetec/zoom/sdk/ZoomGuidanceImagesCustomization", DoNotGenerateAcw=true)]
	public sealed class ZoomGuidanceImagesCustomization : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ZoomGuidanceImagesCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("cameraPermissionsScreenImage")]
		[Obsolete ("deprecated")]
		public int CameraPermissionsScreenImage {
			get {
				return _members.InstanceFields.GetInt32Value ("cameraPermissionsScreenImage.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("cameraPermissionsScreenImage.I", this, value);
			}
		}
		[Register ("idealZoomImage")]
		[Obsolete ("deprecated")]
		public int IdealZoomImage {
			get {
				return _members.InstanceFields.GetInt32Value ("idealZoomImage.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("idealZoomImage.I", this, value);
			}
		}

		/// <summary>
		/// Static, so both constructors and both properties share one lookup table bound to the
		/// Java class by its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/facetec/zoom/sdk/ZoomGuidanceImagesCustomization", typeof (ZoomGuidanceImagesCustomization));
		
		[Obsolete ("deprecated")]
		[Register (".ctor", "()V", "")]
		public unsafe ZoomGuidanceImagesCustomization () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle, so a non-zero handle here means a Java
			// peer already exists, and creating another would attach a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Obsolete ("deprecated")]
		[Register (".ctor", "(IIIIIIIIIII)V", "")]
		public unsafe ZoomGuidanceImagesCustomization (int goodFaceAngleImage, int badFaceAngleImage, int goodLightingImage, int badLightingImage, int idealZoomImage, int cameraPermissionsScreenImage, int lockoutScreenLockedImage, int lockoutScreenUnlockedImage, int errorScreenImage, int skipGuidanceButtonImage, int introScreenBrandingImage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The eleven values go to the Java constructor by position only, since all are ints;
			// swapping two arguments still matches the signature but puts each image in the wrong
			// slot.
			var __args = stackalloc JniArgumentValue [11];
			__args [0] = new JniArgumentValue (goodFaceAngleImage);
			__args [1] = new JniArgumentValue (badFaceAngleImage);
			__args [2] = new JniArgumentValue (goodLightingImage);
			__args [3] = new JniArgumentValue (badLightingImage);
			__args [4] = new JniArgumentValue (idealZoomImage);
			__args [5] = new JniArgumentValue (cameraPermissionsScreenImage);
			__args [6] = new JniArgumentValue (lockoutScreenLockedImage);
			__args [7] = new JniArgumentValue (lockoutScreenUnlockedImage);
			__args [8] = new JniArgumentValue (errorScreenImage);
			__args [9] = new JniArgumentValue (skipGuidanceButtonImage);
			__args [10] = new JniArgumentValue (introScreenBrandingImage);
			// The same signature and argument array must be passed to both creation calls, and
			// SetHandle must run between them so this instance holds its Java handle before
			// construction finishes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIIIIIIIIII)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIIIIIIIIII)V", this, __args);
		}
	}
}
