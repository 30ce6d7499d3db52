/*
 * Wraps the Java enum of recognition engines, whose Java class is abstract. Its three constants
 * therefore come back as EngineInvoker instances, and reading their Name forwards to Java's
 * getName. Engine holds the statics (constant lookups, ValueOf, Values) and the connector that
 * lets Java call getName on a managed subclass. EngineInvoker supplies the concrete Name through a
 * virtual Java call. Each class keeps its own _members for the same Java class name, so method
 * descriptors must stay in step across the two.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Engine']"
	[Register ("com/polygon/nordavan_auth_android_sdk/enums/Engine", DoNotGenerateAcw = true)]
	public abstract partial class Engine : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/Engine", typeof (Engine));
		[global::Android.Runtime.Register ("Document")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine Document {
			// Each read fetches the Java static field again; no constant is cached in this class.
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (_members.StaticFields.GetObjectValue ("Document.Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("Face")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine Face {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (_members.StaticFields.GetObjectValue ("Face.Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("Voice")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine Voice {
			get => global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (_members.StaticFields.GetObjectValue ("Voice.Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor is protected because the class is abstract. Only EngineInvoker or a
		/// managed subclass calls it, passing a Java handle and its ownership.
		/// </summary>
		protected Engine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Stays null until the handler below first runs; after that it holds the one delegate
		/// reused for every getName call coming from Java.
		/// </summary>
		static Delegate? cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// The Register connector on Name names this method, which is how the runtime finds the
		/// handler when Java calls getName on a managed subclass.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;

			// native__this is Java's own reference to the calling object. It is wrapped with
			// DoNotTransfer and left for Java to free. The returned string is a new local
			// reference that becomes Java's return value.
			static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = JNIEnv.NewString (__this.Name);
				return __ret;
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Engine']/method[@name='getName' and count(parameter)=0]"
		public abstract string? Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get;
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine ValueOf (string? name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;", __args);
				// TransferLocalRef hands the result reference to the wrapper, so no local
				// reference stays behind after the lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine[] Values ()
		{
			const string __id = "values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine));
		}
	}

	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/enums/Engine", DoNotGenerateAcw=true)]
	internal partial class EngineInvoker : Engine {

		/// <summary>
		/// The runtime calls this when Java hands back an Engine, since the abstract Engine itself
		/// cannot be created.
		/// </summary>
		public EngineInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// This table is separate from Engine's because its managed type is EngineInvoker, which
		/// ThresholdType reports below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/Engine", typeof (EngineInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string? Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				// This is always a virtual Java call, because getName is abstract and only the
				// Java constant's own implementation can answer. TransferLocalRef frees the
				// returned Java string once GetString has converted it.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
	}
}
