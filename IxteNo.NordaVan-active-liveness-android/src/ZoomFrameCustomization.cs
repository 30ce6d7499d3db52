/*
 * Holds the look of the camera frame as a Java object with public fields. Every property reads or
 * writes its Java field through JNI on each access, with no managed copy. The properties use the
 * same "name.descriptor" IDs in the shared _members table. The public constructor creates a new
 * Java instance, and the internal one wraps an existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomFrameCustomization", DoNotGenerateAcw=true)]
	public sealed class ZoomFrameCustomization : global::Java.Lang.Object {
		/// <summary>
		/// Member cache for this Java class; every field ID below is resolved through it by name
		/// and JNI type code.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomFrameCustomization", typeof (ZoomFrameCustomization));

		[global::Android.Runtime.Register ("backgroundColor")]
		public int BackgroundColor {
			get { return _members.InstanceFields.GetInt32Value ("backgroundColor.I", this); }
			set { _members.InstanceFields.SetValue ("backgroundColor.I", this, value); }
		}

		[global::Android.Runtime.Register ("borderColor")]
		public int BorderColor {
			get { return _members.InstanceFields.GetInt32Value ("borderColor.I", this); }
			set { _members.InstanceFields.SetValue ("borderColor.I", this, value); }
		}

		[global::Android.Runtime.Register ("borderWidth")]
		public int BorderWidth {
			// Integer fields such as this one are written exactly as given; the managed setter
			// checks no sign or range.
			get { return _members.InstanceFields.GetInt32Value ("borderWidth.I", this); }
			set { _members.InstanceFields.SetValue ("borderWidth.I", this, value); }
		}

		[global::Android.Runtime.Register ("cornerRadius")]
		public int CornerRadius {
			get { return _members.InstanceFields.GetInt32Value ("cornerRadius.I", this); }
			set { _members.InstanceFields.SetValue ("cornerRadius.I", this, value); }
		}

		[global::Android.Runtime.Register ("elevation")]
		public int Elevation {
			get { return _members.InstanceFields.GetInt32Value ("elevation.I", this); }
			set { _members.InstanceFields.SetValue ("elevation.I", this, value); }
		}

		[global::Android.Runtime.Register ("sizeRatio")]
		public float SizeRatio {
			// SizeRatio is the only float field here, so its ID ends in F and it uses the
			// single-precision accessors.
			get { return _members.InstanceFields.GetSingleValue ("sizeRatio.F", this); }
			set { _members.InstanceFields.SetValue ("sizeRatio.F", this, value); }
		}

		[global::Android.Runtime.Register ("topMargin")]
		public int TopMargin {
			get { return _members.InstanceFields.GetInt32Value ("topMargin.I", this); }
			set { _members.InstanceFields.SetValue ("topMargin.I", this, value); }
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
		/// Used when a Java object already exists; transfer says whether the wrapper takes over the
		/// reference.
		/// </summary>
		internal ZoomFrameCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ZoomFrameCustomization () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already bound, so one wrapper never gets a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

				// Creates the object through the no-argument constructor, binds the handle, then
				// finishes construction, in that order.
				var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
