/*
 * Wraps a Java object that holds two integer no-interaction timeouts, one for the liveness check
 * and one for the ID scan. The properties read and write the Java instance fields directly over
 * JNI, without getter or setter methods, so a set takes effect on the Java object at once and no
 * managed copy exists. The public constructor creates a new Java instance, whose fields start at
 * the Java class's defaults.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionTimerCustomization']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomSessionTimerCustomization", DoNotGenerateAcw=true)]
	public sealed partial class ZoomSessionTimerCustomization : global::Java.Lang.Object {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lookup table for the two fields and the constructor below. Field and constructor names
		/// must match the Java class exactly, or access fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomSessionTimerCustomization", typeof (ZoomSessionTimerCustomization));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer says whether this wrapper takes over the
		/// reference or only borrows it.
		/// </summary>
		internal ZoomSessionTimerCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionTimerCustomization']/field[@name='idScanNoInteractionTimeout']"
		[Register ("idScanNoInteractionTimeout")]
		public int IdScanNoInteractionTimeout {
			// The descriptor joins the field name with I, the JNI signature for int. Each get
			// re-reads the Java field. No range check is made here, so any int, including zero or
			// a negative value, is written exactly as given.
			get { return _members.InstanceFields.GetInt32Value ("idScanNoInteractionTimeout.I", this); }
			set { _members.InstanceFields.SetValue ("idScanNoInteractionTimeout.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionTimerCustomization']/field[@name='livenessCheckNoInteractionTimeout']"
		[Register ("livenessCheckNoInteractionTimeout")]
		public int LivenessCheckNoInteractionTimeout {
			// This property works the same way as IdScanNoInteractionTimeout: a direct int field
			// read or write on each access, with no validation or caching.
			get { return _members.InstanceFields.GetInt32Value ("livenessCheckNoInteractionTimeout.I", this); }
			set { _members.InstanceFields.SetValue ("livenessCheckNoInteractionTimeout.I", this, value); }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSessionTimerCustomization']/constructor[@name='ZoomSessionTimerCustomization' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ZoomSessionTimerCustomization () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves the handle zero. It is already nonzero only when this wrapper
			// is being built around an existing Java object, and creating a second Java instance
			// then would leave that object without its wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance and FinishCreateInstance together create the Java object for
				// this runtime type with the no-argument constructor. SetHandle between them takes
				// over the local reference and binds it to this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
