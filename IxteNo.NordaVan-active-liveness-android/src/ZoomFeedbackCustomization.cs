/*
 * Holds the look of the on-screen feedback banner as a Java object whose public fields are read
 * and written directly. Each property goes straight to the Java field through JNI on every get and
 * set. Nothing is cached on the managed side, so Java sees a change at once. Size is the
 * exception: it goes through the Java getSize and setSize methods. The public constructor creates
 * a fresh Java instance, while the internal one wraps an existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomFeedbackCustomization", DoNotGenerateAcw=true)]
	public sealed class ZoomFeedbackCustomization : global::Java.Lang.Object {
		/// <summary>
		/// Field IDs have the form "name.descriptor". I, Z and F are the JNI codes for int, boolean
		/// and float, and an L...; code names an object class. A mismatch with the Java field type
		/// fails at lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomFeedbackCustomization", typeof (ZoomFeedbackCustomization));

		[global::Android.Runtime.Register ("backgroundColors")]
		public int BackgroundColors {
			get { return _members.InstanceFields.GetInt32Value ("backgroundColors.I", this); }
			set { _members.InstanceFields.SetValue ("backgroundColors.I", this, value); }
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

		[global::Android.Runtime.Register ("enablePulsatingText")]
		public bool EnablePulsatingText {
			get { return _members.InstanceFields.GetBooleanValue ("enablePulsatingText.Z", this); }
			set { _members.InstanceFields.SetValue ("enablePulsatingText.Z", this, value); }
		}

		[global::Android.Runtime.Register ("relativeWidth")]
		public float RelativeWidth {
			// The managed setter checks no range; the value is written to the Java float field as
			// given.
			get { return _members.InstanceFields.GetSingleValue ("relativeWidth.F", this); }
			set { _members.InstanceFields.SetValue ("relativeWidth.F", this, value); }
		}

		[global::Android.Runtime.Register ("textColor")]
		public int TextColor {
			get { return _members.InstanceFields.GetInt32Value ("textColor.I", this); }
			set { _members.InstanceFields.SetValue ("textColor.I", this, value); }
		}

		[global::Android.Runtime.Register ("textFont")]
		public global::Android.Graphics.Typeface TextFont {
			// Wraps the object held in the field and takes over the returned local reference.
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (_members.InstanceFields.GetObjectValue ("textFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// Makes a local JNI reference for the Typeface so it can be stored in the field.
				// The finally block deletes that reference whether or not the store succeeds. The
				// field keeps its own reference, and undeleted local references would pile up.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("textFont.Landroid/graphics/Typeface;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("textSize")]
		public int TextSize {
			get { return _members.InstanceFields.GetInt32Value ("textSize.I", this); }
			set { _members.InstanceFields.SetValue ("textSize.I", this, value); }
		}

		[global::Android.Runtime.Register ("textSpacing")]
		public float TextSpacing {
			get { return _members.InstanceFields.GetSingleValue ("textSpacing.F", this); }
			set { _members.InstanceFields.SetValue ("textSpacing.F", this, value); }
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

		internal ZoomFeedbackCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ZoomFeedbackCustomization () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound to this wrapper, no second Java object may be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

				// Creates the Java object through its no-argument constructor, binds the returned
				// handle to this wrapper, then completes construction. The three steps must stay
				// in this order, because FinishCreateInstance works on the bound handle.
				var __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomSize Size {
			[Register ("getSize", "()Lcom/facetec/zoom/sdk/ZoomSize;", "")]
			get {
				// Calls the Java getter each time and wraps whatever object it returns.
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSize> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSize.()Lcom/facetec/zoom/sdk/ZoomSize;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSize", "(Lcom/facetec/zoom/sdk/ZoomSize;)V", "")]
			set {
				const string __id = "setSize.(Lcom/facetec/zoom/sdk/ZoomSize;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passing null sends a null handle to setSize.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until setSize returns, so its handle is not released
					// during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
