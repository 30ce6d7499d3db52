/*
 * Exposes a Java customization object for face-scan appearance to .NET as a managed peer, together
 * with the Java enum of exit animation styles. Every property and method forwards to Java through
 * one shared table of cached JNI class, method and field lookups, keyed by "name.signature"
 * strings, so no appearance state is held on the managed side. The sub-customization getters wrap
 * the Java object returned by the matching Java getter, the setters pass a wrapper's handle back,
 * and several settings are read or written directly as Java fields. Instances come either from the
 * public constructors, which create the Java object, or from the runtime wrapping a Java reference
 * it already holds.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	/// <summary>
	/// Sealed managed peer of the Java customization class. DoNotGenerateAcw means no Java-side
	/// wrapper class is produced for it, so it only ever wraps Java objects of the registered
	/// class.
	/// </summary>
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomCustomization", DoNotGenerateAcw=true)]
	public sealed class ZoomCustomization : global::Java.Lang.Object {
		/// <summary>
		/// Per-type cache of the JNI class reference and of the method and field IDs named by the
		/// "name.signature" strings below. Every member of the class goes through it, and lookups
		/// happen when a member is first used, so a mistyped signature fails only then, not at
		/// startup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomCustomization", typeof (ZoomCustomization));

		/// <summary>
		/// Raw JNI class handle taken from the shared member table, for other binding code in this
		/// assembly that needs the Java class itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so inherited members resolve
		/// against the right Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// stands for, and the base Java.Lang.Object consults them for its own JNI calls on this
		/// instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps an existing Java reference. The runtime uses it when GetObject turns a handle into
		/// a peer, and transfer says whether the wrapper takes over the given reference or leaves
		/// the caller owning it.
		/// </summary>
		internal ZoomCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Creates a new Java customization object through the no-argument Java constructor. The
		/// base call starts with no handle, so the body can decide whether a Java object still has
		/// to be made.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		public unsafe ZoomCustomization ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the runtime is building this peer for a Java object
			// that already exists, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split into steps. StartCreateInstance obtains a Java instance for this
			// object's runtime type with the "()V" constructor and returns a local reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle must be attached before FinishCreateInstance, which runs the Java
			// constructor against this peer. TransferLocalRef lets the wrapper take over the local
			// reference so it is not leaked.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Same stepwise creation as the default constructor, but through the Java constructor that
		/// takes a java.util.Map of string keys and string values built from featureFlagsMap.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Map;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		public unsafe ZoomCustomization (global::System.Collections.Generic.IDictionary<string, string> featureFlagsMap)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Converts the dictionary into a local JNI reference to a Java map. This constructor
			// owns that reference and must release it once the Java constructor has run.
			IntPtr native_featureFlagsMap = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (featureFlagsMap);
			try {
				// The single argument lives on the stack only for the duration of the call, so
				// nothing has to be freed for it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_featureFlagsMap);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;)V", this, __args);
			} finally {
				// Runs whether creation succeeded or threw, so the map's local reference never
				// outlives this constructor.
				JNIEnv.DeleteLocalRef (native_featureFlagsMap);
				// Keeps featureFlagsMap reachable until this point. If it is itself a Java-backed
				// map, it then cannot be finalized, with its Java object released, while its
				// handle is still in use.
				GC.KeepAlive (featureFlagsMap);
			}
		}

		/// <summary>
		/// Gets and replaces the cancel-button settings held by the Java customization. Both
		/// accessors call the Java methods on every use and cache nothing on the managed side.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomCancelButtonCustomization CancelButtonCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getCancelButtonCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getCancelButtonCustomization", "()Lcom/facetec/zoom/sdk/ZoomCancelButtonCustomization;", "")]
			get {
				const string __id = "getCancelButtonCustomization.()Lcom/facetec/zoom/sdk/ZoomCancelButtonCustomization;";
			
				// Nonvirtual invocation calls exactly this class's Java getter, bypassing any Java
				// override.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject reuses an existing managed peer for the returned Java object or builds
				// one through the internal constructor, taking over the local reference. A null
				// Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomCancelButtonCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setCancelButtonCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomCancelButtonCustomization']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setCancelButtonCustomization", "(Lcom/facetec/zoom/sdk/ZoomCancelButtonCustomization;)V", "")]
			set {
				const string __id = "setCancelButtonCustomization.(Lcom/facetec/zoom/sdk/ZoomCancelButtonCustomization;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a Java null reference instead of reading Handle on a
					// null wrapper.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive until Java has received its handle, so the wrapper's
					// finalizer cannot release the Java reference during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Managed view of the Java getter and setter for the custom success exit animation. The
		/// value is one of the ZoomExitAnimationStyle constants defined at the end of this file.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle ExitAnimationSuccessCustom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getExitAnimationSuccessCustom' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getExitAnimationSuccessCustom", "()Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;", "")]
			get {
				const string __id = "getExitAnimationSuccessCustom.()Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setExitAnimationSuccessCustom' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomExitAnimationStyle']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setExitAnimationSuccessCustom", "(Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;)V", "")]
			set {
				const string __id = "setExitAnimationSuccessCustom.(Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Handle is reached through Java.Lang.Object, the base of Java.Lang.Enum, and
					// null again maps to a Java null reference. The finally below keeps the
					// constant alive in the same way as the other setters.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Mirrors ExitAnimationSuccessCustom for the unsuccessful outcome, with the same null
		/// handling and lifetime rules.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle ExitAnimationUnsuccessCustom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getExitAnimationUnsuccessCustom' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getExitAnimationUnsuccessCustom", "()Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;", "")]
			get {
				const string __id = "getExitAnimationUnsuccessCustom.()Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setExitAnimationUnsuccessCustom' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomExitAnimationStyle']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setExitAnimationUnsuccessCustom", "(Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;)V", "")]
			set {
				const string __id = "setExitAnimationUnsuccessCustom.(Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Feedback bar settings, using the same get-and-wrap and set-by-handle pattern as
		/// CancelButtonCustomization.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomFeedbackCustomization FeedbackCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getFeedbackCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getFeedbackCustomization", "()Lcom/facetec/zoom/sdk/ZoomFeedbackCustomization;", "")]
			get {
				const string __id = "getFeedbackCustomization.()Lcom/facetec/zoom/sdk/ZoomFeedbackCustomization;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomFeedbackCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setFeedbackCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomFeedbackCustomization']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setFeedbackCustomization", "(Lcom/facetec/zoom/sdk/ZoomFeedbackCustomization;)V", "")]
			set {
				const string __id = "setFeedbackCustomization.(Lcom/facetec/zoom/sdk/ZoomFeedbackCustomization;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Frame settings, same pattern. Each read crosses JNI again, so hold the result in a local
		/// instead of reading the property repeatedly in a loop.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomFrameCustomization FrameCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getFrameCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getFrameCustomization", "()Lcom/facetec/zoom/sdk/ZoomFrameCustomization;", "")]
			get {
				const string __id = "getFrameCustomization.()Lcom/facetec/zoom/sdk/ZoomFrameCustomization;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomFrameCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setFrameCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomFrameCustomization']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setFrameCustomization", "(Lcom/facetec/zoom/sdk/ZoomFrameCustomization;)V", "")]
			set {
				const string __id = "setFrameCustomization.(Lcom/facetec/zoom/sdk/ZoomFrameCustomization;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Guidance settings, same getter and setter pattern as the other sub-customizations.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomGuidanceCustomization GuidanceCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getGuidanceCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getGuidanceCustomization", "()Lcom/facetec/zoom/sdk/ZoomGuidanceCustomization;", "")]
			get {
				const string __id = "getGuidanceCustomization.()Lcom/facetec/zoom/sdk/ZoomGuidanceCustomization;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomGuidanceCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setGuidanceCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomGuidanceCustomization']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setGuidanceCustomization", "(Lcom/facetec/zoom/sdk/ZoomGuidanceCustomization;)V", "")]
			set {
				const string __id = "setGuidanceCustomization.(Lcom/facetec/zoom/sdk/ZoomGuidanceCustomization;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Read-only: only the Java getter is bound here. The argument-less SetIdScanCustomization
		/// method further down is the only Java setter named for it, and it takes no settings
		/// object.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomIDScanCustomization IdScanCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getIdScanCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getIdScanCustomization", "()Lcom/facetec/zoom/sdk/ZoomIDScanCustomization;", "")]
			get {
				const string __id = "getIdScanCustomization.()Lcom/facetec/zoom/sdk/ZoomIDScanCustomization;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomIDScanCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Oval settings, same getter and setter pattern as the other sub-customizations.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomOvalCustomization OvalCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getOvalCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getOvalCustomization", "()Lcom/facetec/zoom/sdk/ZoomOvalCustomization;", "")]
			get {
				const string __id = "getOvalCustomization.()Lcom/facetec/zoom/sdk/ZoomOvalCustomization;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomOvalCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setOvalCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomOvalCustomization']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setOvalCustomization", "(Lcom/facetec/zoom/sdk/ZoomOvalCustomization;)V", "")]
			set {
				const string __id = "setOvalCustomization.(Lcom/facetec/zoom/sdk/ZoomOvalCustomization;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Overlay settings, same pattern, with a null value sent to Java as a null reference.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomOverlayCustomization OverlayCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getOverlayCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getOverlayCustomization", "()Lcom/facetec/zoom/sdk/ZoomOverlayCustomization;", "")]
			get {
				const string __id = "getOverlayCustomization.()Lcom/facetec/zoom/sdk/ZoomOverlayCustomization;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomOverlayCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setOverlayCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomOverlayCustomization']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setOverlayCustomization", "(Lcom/facetec/zoom/sdk/ZoomOverlayCustomization;)V", "")]
			set {
				const string __id = "setOverlayCustomization.(Lcom/facetec/zoom/sdk/ZoomOverlayCustomization;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Result screen settings, same pattern. A separate static string field is exposed below as
		/// OverrideResultScreenSuccessMessage.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomResultScreenCustomization ResultScreenCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getResultScreenCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getResultScreenCustomization", "()Lcom/facetec/zoom/sdk/ZoomResultScreenCustomization;", "")]
			get {
				const string __id = "getResultScreenCustomization.()Lcom/facetec/zoom/sdk/ZoomResultScreenCustomization;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomResultScreenCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='setResultScreenCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomResultScreenCustomization']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("setResultScreenCustomization", "(Lcom/facetec/zoom/sdk/ZoomResultScreenCustomization;)V", "")]
			set {
				const string __id = "setResultScreenCustomization.(Lcom/facetec/zoom/sdk/ZoomResultScreenCustomization;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Read-only like IdScanCustomization. Its only setter counterpart is the argument-less
		/// SetSessionTimerCustomization.
		/// </summary>
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomSessionTimerCustomization SessionTimerCustomization {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/method[@name='getSessionTimerCustomization' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getSessionTimerCustomization", "()Lcom/facetec/zoom/sdk/ZoomSessionTimerCustomization;", "")]
			get {
				const string __id = "getSessionTimerCustomization.()Lcom/facetec/zoom/sdk/ZoomSessionTimerCustomization;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSessionTimerCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls the Java method with the "()V" signature. Nothing is passed and nothing is
		/// returned, so any effect happens entirely on the Java side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		[global::Android.Runtime.Register ("setIdScanCustomization", "()V", "")]
		public unsafe void SetIdScanCustomization ()
		{
			const string __id = "setIdScanCustomization.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Same argument-less nonvirtual call as SetIdScanCustomization, aimed at the session timer
		/// setter.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		[global::Android.Runtime.Register ("setSessionTimerCustomization", "()V", "")]
		public unsafe void SetSessionTimerCustomization ()
		{
			const string __id = "setSessionTimerCustomization.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/field[@name='activityThemeId']"
		[Register ("activityThemeId")]
		public static unsafe int ActivityThemeId {
			// A static Java int field read and written by JNI field access instead of through a
			// Java method. The value is shared by every customization object in the process, and
			// no Java-side code runs when it is written.
			get {
				const string __id = "activityThemeId.I";

				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "activityThemeId.I";

				_members.StaticFields.SetValue (__id, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/field[@name='exitAnimationSuccessResourceID']"
		[Register ("exitAnimationSuccessResourceID")]
		public int ExitAnimationSuccessResourceID {
			// Instance int field accessed directly through JNI. Unlike ExitAnimationSuccessCustom,
			// which goes through Java methods, a write here skips any logic those methods contain.
			get {
				const string __id = "exitAnimationSuccessResourceID.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "exitAnimationSuccessResourceID.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/field[@name='exitAnimationUnsuccessResourceID']"
		[Register ("exitAnimationUnsuccessResourceID")]
		public int ExitAnimationUnsuccessResourceID {
			// Counterpart of ExitAnimationSuccessResourceID for the unsuccessful outcome, with the
			// same direct field access.
			get {
				const string __id = "exitAnimationUnsuccessResourceID.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "exitAnimationUnsuccessResourceID.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/field[@name='mainInterfaceEntryTransitionTime']"
		[Obsolete ("deprecated")]
		[Register ("mainInterfaceEntryTransitionTime")]
		public double MainInterfaceEntryTransitionTime {
			// A double instance field, matched by the "D" JNI type code. The Obsolete attribute
			// gives callers a deprecation warning when they build.
			get {
				const string __id = "mainInterfaceEntryTransitionTime.D";

				return _members.InstanceFields.GetDoubleValue (__id, this);
			}
			set {
				const string __id = "mainInterfaceEntryTransitionTime.D";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomCustomization']/field[@name='overrideResultScreenSuccessMessage']"
		[Register ("overrideResultScreenSuccessMessage")]
		public static unsafe string OverrideResultScreenSuccessMessage {
			// Static Java string field. The getter converts the returned local reference into a
			// .NET string and releases it in the same call, so a Java null comes back as null.
			get {
				const string __id = "overrideResultScreenSuccessMessage.Ljava/lang/String;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "overrideResultScreenSuccessMessage.Ljava/lang/String;";

				// The Java string is created as a local reference owned by this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The raw handle is wrapped in a JniObjectReference only to match SetValue's
					// parameter type. Releasing it is still the job of the finally below.
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					// The local reference can be deleted once the field is set, because the Java
					// static field now refers to the string object itself.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}

	/// <summary>
	/// Wrapper for a Java enum of exit animation styles. It has no public constructor, so every
	/// instance comes from Java: through the four constant properties, ValueOf, Values, or the
	/// exit-animation getters above.
	/// </summary>
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomExitAnimationStyle", DoNotGenerateAcw=true)]
	public sealed class ZoomExitAnimationStyle : global::Java.Lang.Enum {
		/// <summary>
		/// This type's own member table, keyed by "name.signature" strings in the same way as the
		/// one in ZoomCustomization.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomExitAnimationStyle", typeof (ZoomExitAnimationStyle));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Reached when the runtime wraps a Java constant's handle. Because it is internal, callers
		/// outside this assembly cannot create new styles.
		/// </summary>
		internal ZoomExitAnimationStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Integer returned by the constant's Java getValue method. The binding passes it through
		/// unchanged and gives it no meaning of its own.
		/// </summary>
		public unsafe int Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomExitAnimationStyle']/method[@name='getValue' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
			[global::Android.Runtime.Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomExitAnimationStyle']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;", "")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle ValueOf (string name)
		{
			// Looks up a constant by its Java name, which is case-sensitive: "RIPPLE_IN" yields
			// RippleIn, while "RippleIn" matches nothing. A Java enum's valueOf throws for an
			// unknown name, and that exception reaches the managed caller.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;";
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Static JNI call on the enum class, so no instance is involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java copy of name whether or not the lookup threw.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomExitAnimationStyle']/method[@name='values' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming off")]
		[global::Android.Runtime.Register ("values", "()[Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;", "")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle[] Values ()
		{
			// Returns every constant in Java declaration order. A Java enum's values builds a
			// fresh array on each call, and GetArray copies it into a new managed array, so
			// callers may change the result without affecting later calls.
			const string __id = "values.()[Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;";
			try {
			
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray wraps each element through the same peer lookup that GetObject uses,
				// and takes over the array's local reference.
				return (global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomExitAnimationStyle']/field[@name='CIRCLE_FADE']"
		[Register ("CIRCLE_FADE")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle CircleFade {
			// Each access reads the Java static field anew and wraps the constant it holds. None,
			// RippleIn and RippleOut below behave the same way.
			get {
				const string __id = "CIRCLE_FADE.Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomExitAnimationStyle']/field[@name='NONE']"
		[Register ("NONE")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle None {
			// Static constant read through JNI on every access, like CircleFade.
			get {
				const string __id = "NONE.Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomExitAnimationStyle']/field[@name='RIPPLE_IN']"
		[Register ("RIPPLE_IN")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle RippleIn {
			// Static constant read through JNI on every access, like CircleFade.
			get {
				const string __id = "RIPPLE_IN.Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomExitAnimationStyle']/field[@name='RIPPLE_OUT']"
		[Register ("RIPPLE_OUT")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle RippleOut {
			// Static constant read through JNI on every access, like CircleFade.
			get {
				const string __id = "RIPPLE_OUT.Lcom/facetec/zoom/sdk/ZoomExitAnimationStyle;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomExitAnimationStyle> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
