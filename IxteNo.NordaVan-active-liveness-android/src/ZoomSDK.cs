/*
 * Wraps a Java SDK class so C# can call its static methods through JNI. Each public method puts
 * its arguments into a stack-allocated JniArgumentValue array, turning strings and objects into
 * JNI handles. It then calls the matching Java method by a name-and-signature key through the
 * shared _members table. Handles made here are freed in finally blocks, and managed arguments are
 * kept alive with GC.KeepAlive until the Java call returns. The class holds no managed state of
 * its own, so every setting made by Initialize, SetCustomization or SetAuditTrailType lives on the
 * Java side. Nested types wrap the Java enum of camera permission states and the initialize
 * callback, whose OnCompletion is called back into managed code from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']"
	[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomSDK", DoNotGenerateAcw=true)]
	public sealed partial class ZoomSDK : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/field[@name='EXTRA_ID_SCAN_RESULTS']"
		[Register ("EXTRA_ID_SCAN_RESULTS")]
		public const string ExtraIdScanResults = "zoomsdk.signup.idScanResult";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/field[@name='EXTRA_SESSION_RESULTS']"
		[Register ("EXTRA_SESSION_RESULTS")]
		public const string ExtraSessionResults = "zoomsdk.signup.sessionResult";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/field[@name='REQUEST_CODE_SESSION']"
		[Register ("REQUEST_CODE_SESSION")]
		public const int RequestCodeSession = 1002;
		/// <summary>
		/// Lookup table for the Java class this type is registered against. Every method and field
		/// access below goes through it, using a "name.signature" string as the key. A key that
		/// does not match the Java class exactly compiles fine and fails only when that call is
		/// made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomSDK", typeof (ZoomSDK));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members. The new modifier hides the
		/// inherited member of the same name, so code inside this type gets this class's handle and
		/// not the base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Overriding this makes the Java.Lang.Object base use this type's table for instance work.
		/// The attributes hide the member from the debugger and the editor, and mark the trimming
		/// warnings as accepted.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the handle of the Java class that belongs to this type.
		/// It comes from the same _members as class_ref, so both always name the same class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass. Both are read from _members, so they cannot
		/// disagree about which class they describe.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference. It is internal and there is no public
		/// constructor, so callers never create instances and use only the static members.
		/// </summary>
		internal ZoomSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='createZoomAPIUserAgentString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createZoomAPIUserAgentString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string CreateZoomAPIUserAgentString (string sessionId)
		{
			// NewString creates a Java string and returns a local reference owned by this method.
			// It is created before the try so that the finally block always has a reference to
			// delete, even if the Java call throws.
			IntPtr native_sessionId = JNIEnv.NewString (sessionId);
			try {
				// One slot per Java parameter, on the stack, so nothing is allocated on the heap
				// and nothing needs freeing. Slot order must follow the parameter order in the
				// signature key below.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sessionId);
				// The key is the Java method name, a dot, then its JNI signature. Here
				// (Ljava/lang/String;) is one String argument and the trailing Ljava/lang/String;
				// is a String result, so InvokeObjectMethod is used.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createZoomAPIUserAgentString.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// TransferLocalRef hands the returned local reference to GetString, which reads
				// the text into a C# string and releases the reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the argument's local reference after each call stops repeated calls
				// from filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_sessionId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='getCameraPermissionStatus' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getCameraPermissionStatus", "(Landroid/content/Context;)Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;", "")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus GetCameraPermissionStatus (global::Android.Content.Context context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context is not rejected here: it goes to Java as a null reference, and
				// whatever the Java method does with null decides the outcome.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCameraPermissionStatus.(Landroid/content/Context;)Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;", __args);
				// GetObject takes ownership of the returned local reference and returns a
				// CameraPermissionStatus wrapper. A null reference from Java comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the raw handle was given to Java, so KeepAlive stops the GC from collecting
				// the managed context, and with it the Java reference it holds, before the call
				// has returned.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='getLockoutEndTime' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getLockoutEndTime", "(Landroid/content/Context;)Ljava/lang/Long;", "")]
		public static unsafe global::Java.Lang.Long GetLockoutEndTime (global::Android.Content.Context context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getLockoutEndTime.(Landroid/content/Context;)Ljava/lang/Long;", __args);
				// The result is a boxed java.lang.Long and not a C# long. A null reference from
				// Java therefore passes through as null, and callers must check for it before
				// reading the number.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='getStatus' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getStatus", "(Landroid/content/Context;)Lcom/facetec/zoom/sdk/ZoomSDKStatus;", "")]
		public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus GetStatus (global::Android.Content.Context context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The signature returns a ZoomSDKStatus object. Its values and their meanings
				// belong to that type, and this method only wraps what Java returns.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getStatus.(Landroid/content/Context;)Lcom/facetec/zoom/sdk/ZoomSDKStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDKStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='initialize' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='com.facetec.zoom.sdk.ZoomSDK.InitializeCallback']]"
		[Obsolete ("deprecated")]
		[Register ("initialize", "(Landroid/content/Context;Ljava/lang/String;ZLcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context context, string licenseKeyIdentifier, bool preloadZoomSDK, global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback callback)
		{
			// The licence key identifier becomes a Java string before the try, so the finally
			// block below can always delete it.
			IntPtr native_licenseKeyIdentifier = JNIEnv.NewString (licenseKeyIdentifier);
			try {
				// Four slots in signature order: Context, String, boolean (the Z in the key) and
				// the callback.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_licenseKeyIdentifier);
				// The bool crosses as a JNI boolean value, so it has no reference to free.
				__args [2] = new JniArgumentValue (preloadZoomSDK);
				// Only the callback's handle reaches Java. If Java later calls onCompletion on
				// that object, n_OnCompletion_Z routes the call back to the managed OnCompletion
				// override.
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/content/Context;Ljava/lang/String;ZLcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKeyIdentifier);
				// Keeps both managed objects reachable until the Java call has returned, because
				// Java was given only their handles.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='initialize' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.facetec.zoom.sdk.ZoomSDK.InitializeCallback']]"
		[Obsolete ("deprecated")]
		[Register ("initialize", "(Landroid/content/Context;Ljava/lang/String;Lcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context context, string licenseKeyIdentifier, global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback callback)
		{
			// Calls the Java overload with no boolean in its signature, so no preload value is
			// sent from this side.
			IntPtr native_licenseKeyIdentifier = JNIEnv.NewString (licenseKeyIdentifier);
			try {
				// Three slots: Context, the licence key identifier as a String, and the callback.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_licenseKeyIdentifier);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/content/Context;Ljava/lang/String;Lcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKeyIdentifier);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='initialize' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='com.facetec.zoom.sdk.ZoomSDK.InitializeCallback']]"
		[Register ("initialize", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;ZLcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context context, string licenseKeyIdentifier, string faceMapEncryptionKey, bool preloadZoomSDK, global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback callback)
		{
			// Two Java strings are created before the try. Both are deleted in the finally,
			// whatever happens in the call.
			IntPtr native_licenseKeyIdentifier = JNIEnv.NewString (licenseKeyIdentifier);
			IntPtr native_faceMapEncryptionKey = JNIEnv.NewString (faceMapEncryptionKey);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_licenseKeyIdentifier);
				// Slot 2 carries the encryption key and slot 1 the licence key identifier. Both
				// are Strings, so swapping them would still match the signature, and neither the
				// compiler nor JNI would catch the mistake.
				__args [2] = new JniArgumentValue (native_faceMapEncryptionKey);
				__args [3] = new JniArgumentValue (preloadZoomSDK);
				__args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Example of slot mapping: (Context, String, String, Z, callback)V lines up with
				// __args[0] to __args[4]. The trailing V means no result, hence InvokeVoidMethod.
				_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;ZLcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKeyIdentifier);
				JNIEnv.DeleteLocalRef (native_faceMapEncryptionKey);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='initialize' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.facetec.zoom.sdk.ZoomSDK.InitializeCallback']]"
		[Register ("initialize", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context context, string licenseKeyIdentifier, string faceMapEncryptionKey, global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback callback)
		{
			IntPtr native_licenseKeyIdentifier = JNIEnv.NewString (licenseKeyIdentifier);
			// As in the five-argument overload, each string gets its own local reference, which
			// the finally below releases.
			IntPtr native_faceMapEncryptionKey = JNIEnv.NewString (faceMapEncryptionKey);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_licenseKeyIdentifier);
				__args [2] = new JniArgumentValue (native_faceMapEncryptionKey);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// This signature has no Z, so this overload sends no preload flag: Context, two
				// Strings and the callback.
				_members.StaticMethods.InvokeVoidMethod ("initialize.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKeyIdentifier);
				JNIEnv.DeleteLocalRef (native_faceMapEncryptionKey);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='initializeWithLicense' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='com.facetec.zoom.sdk.ZoomSDK.InitializeCallback']]"
		[Obsolete ("deprecated")]
		[Register ("initializeWithLicense", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;ZLcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", "")]
		public static unsafe void InitializeWithLicense (global::Android.Content.Context context, string licenseText, string licenseKeyIdentifier, bool preloadZoomSDK, global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback callback)
		{
			// Two local string references, one for the licence text and one for the key
			// identifier, both released in the finally.
			IntPtr native_licenseText = JNIEnv.NewString (licenseText);
			IntPtr native_licenseKeyIdentifier = JNIEnv.NewString (licenseKeyIdentifier);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Slot 1 is the licence text and slot 2 the key identifier. Both are Strings, so
				// only the position tells them apart.
				__args [1] = new JniArgumentValue (native_licenseText);
				__args [2] = new JniArgumentValue (native_licenseKeyIdentifier);
				__args [3] = new JniArgumentValue (preloadZoomSDK);
				__args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Same Java method name as the other InitializeWithLicense overloads. The
				// signature key alone picks which Java overload runs, here the one with two
				// Strings and a boolean.
				_members.StaticMethods.InvokeVoidMethod ("initializeWithLicense.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;ZLcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseText);
				JNIEnv.DeleteLocalRef (native_licenseKeyIdentifier);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='initializeWithLicense' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.facetec.zoom.sdk.ZoomSDK.InitializeCallback']]"
		[Obsolete ("deprecated")]
		[Register ("initializeWithLicense", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", "")]
		public static unsafe void InitializeWithLicense (global::Android.Content.Context context, string licenseText, string licenseKeyIdentifier, global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback callback)
		{
			IntPtr native_licenseText = JNIEnv.NewString (licenseText);
			IntPtr native_licenseKeyIdentifier = JNIEnv.NewString (licenseKeyIdentifier);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_licenseText);
				__args [2] = new JniArgumentValue (native_licenseKeyIdentifier);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Signature without the boolean: Context, licence text, key identifier, callback.
				_members.StaticMethods.InvokeVoidMethod ("initializeWithLicense.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseText);
				JNIEnv.DeleteLocalRef (native_licenseKeyIdentifier);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='initializeWithLicense' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='boolean'] and parameter[6][@type='com.facetec.zoom.sdk.ZoomSDK.InitializeCallback']]"
		[Register ("initializeWithLicense", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", "")]
		public static unsafe void InitializeWithLicense (global::Android.Content.Context context, string licenseText, string licenseKeyIdentifier, string faceMapEncryptionKey, bool preloadZoomSDK, global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback callback)
		{
			// Three local string references are open at once: licence text, key identifier and
			// encryption key. All three are deleted in the finally.
			IntPtr native_licenseText = JNIEnv.NewString (licenseText);
			IntPtr native_licenseKeyIdentifier = JNIEnv.NewString (licenseKeyIdentifier);
			IntPtr native_faceMapEncryptionKey = JNIEnv.NewString (faceMapEncryptionKey);
			try {
				// Six slots: Context, three Strings in the order text, identifier, key, then the
				// boolean and the callback.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_licenseText);
				__args [2] = new JniArgumentValue (native_licenseKeyIdentifier);
				__args [3] = new JniArgumentValue (native_faceMapEncryptionKey);
				__args [4] = new JniArgumentValue (preloadZoomSDK);
				__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Six-parameter signature. The three adjacent Strings must stay in this order,
				// since a swap would still pass the signature check.
				_members.StaticMethods.InvokeVoidMethod ("initializeWithLicense.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseText);
				JNIEnv.DeleteLocalRef (native_licenseKeyIdentifier);
				JNIEnv.DeleteLocalRef (native_faceMapEncryptionKey);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='initializeWithLicense' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.facetec.zoom.sdk.ZoomSDK.InitializeCallback']]"
		[Register ("initializeWithLicense", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", "")]
		public static unsafe void InitializeWithLicense (global::Android.Content.Context context, string licenseText, string licenseKeyIdentifier, string faceMapEncryptionKey, global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback callback)
		{
			IntPtr native_licenseText = JNIEnv.NewString (licenseText);
			IntPtr native_licenseKeyIdentifier = JNIEnv.NewString (licenseKeyIdentifier);
			IntPtr native_faceMapEncryptionKey = JNIEnv.NewString (faceMapEncryptionKey);
			try {
				// Five slots: Context, licence text, key identifier, encryption key and callback,
				// with no preload flag.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_licenseText);
				__args [2] = new JniArgumentValue (native_licenseKeyIdentifier);
				__args [3] = new JniArgumentValue (native_faceMapEncryptionKey);
				__args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initializeWithLicense.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/facetec/zoom/sdk/ZoomSDK$InitializeCallback;)V", __args);
			} finally {
				// Frees the three strings in the order they were made, whether or not the Java
				// call threw.
				JNIEnv.DeleteLocalRef (native_licenseText);
				JNIEnv.DeleteLocalRef (native_licenseKeyIdentifier);
				JNIEnv.DeleteLocalRef (native_faceMapEncryptionKey);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='isLockedOut' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isLockedOut", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsLockedOut (global::Android.Content.Context context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A JNI boolean comes back as a plain bool, so unlike the object-returning calls
				// there is no returned reference to release.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isLockedOut.(Landroid/content/Context;)Z", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='preload' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("preload", "(Landroid/content/Context;)V", "")]
		public static unsafe void Preload (global::Android.Content.Context context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Returns nothing; any effect stays in the Java class's own state.
				_members.StaticMethods.InvokeVoidMethod ("preload.(Landroid/content/Context;)V", __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='setActiveTimeoutInSeconds' and count(parameter)=1 and parameter[1][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("setActiveTimeoutInSeconds", "(I)V", "")]
		public static unsafe void SetActiveTimeoutInSeconds (int activeTimeout)
		{
			// Only a primitive int crosses to Java, so there is no reference to free and no object
			// to keep alive, and no try/finally is needed. No range check happens here: values
			// such as 0 or -5 reach Java unchanged.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new JniArgumentValue (activeTimeout);
			_members.StaticMethods.InvokeVoidMethod ("setActiveTimeoutInSeconds.(I)V", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='setAuditTrailType' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomAuditTrailType']]"
		[Register ("setAuditTrailType", "(Lcom/facetec/zoom/sdk/ZoomAuditTrailType;)V", "")]
		public static unsafe void SetAuditTrailType (global::Com.Facetec.Zoom.Sdk.ZoomAuditTrailType auditTrailType)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null auditTrailType is sent as a Java null and is not rejected on the managed
				// side.
				__args [0] = new JniArgumentValue ((auditTrailType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) auditTrailType).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setAuditTrailType.(Lcom/facetec/zoom/sdk/ZoomAuditTrailType;)V", __args);
			} finally {
				global::System.GC.KeepAlive (auditTrailType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='setCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomCustomization']]"
		[Register ("setCustomization", "(Lcom/facetec/zoom/sdk/ZoomCustomization;)V", "")]
		public static unsafe void SetCustomization (global::Com.Facetec.Zoom.Sdk.ZoomCustomization interfaceCustomization)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The customization goes to Java as its object handle and is not converted.
				// KeepAlive in the finally keeps the wrapper alive until the call returns.
				__args [0] = new JniArgumentValue ((interfaceCustomization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) interfaceCustomization).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setCustomization.(Lcom/facetec/zoom/sdk/ZoomCustomization;)V", __args);
			} finally {
				global::System.GC.KeepAlive (interfaceCustomization);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='setFaceMapEncryptionKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Obsolete ("deprecated")]
		[Register ("setFaceMapEncryptionKey", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool SetFaceMapEncryptionKey (string publicKey)
		{
			// The key is sent as a Java String, and the boolean that Java returns is passed back
			// unchanged.
			IntPtr native_publicKey = JNIEnv.NewString (publicKey);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicKey);
				// Returns a primitive, so only the argument string needs cleaning up in the
				// finally.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("setFaceMapEncryptionKey.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_publicKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='setLowLightCustomization' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomCustomization']]"
		[Register ("setLowLightCustomization", "(Lcom/facetec/zoom/sdk/ZoomCustomization;)V", "")]
		public static unsafe void SetLowLightCustomization (global::Com.Facetec.Zoom.Sdk.ZoomCustomization lowLightCustomization)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Takes the same ZoomCustomization type as SetCustomization but goes to a
				// different Java method, setLowLightCustomization.
				__args [0] = new JniArgumentValue ((lowLightCustomization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lowLightCustomization).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setLowLightCustomization.(Lcom/facetec/zoom/sdk/ZoomCustomization;)V", __args);
			} finally {
				global::System.GC.KeepAlive (lowLightCustomization);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='unload' and count(parameter)=0]"
		[Register ("unload", "()V", "")]
		public static unsafe void Unload ()
		{
			// No parameters, so null is passed in place of an argument array.
			_members.StaticMethods.InvokeVoidMethod ("unload.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK']/method[@name='version' and count(parameter)=0]"
		[Register ("version", "()Ljava/lang/String;", "")]
		public static unsafe string Version ()
		{
			// The signature has no arguments and returns a String; the returned local reference is
			// released by GetString below.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("version.()Ljava/lang/String;", null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.CameraPermissionStatus']"
		[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus", DoNotGenerateAcw=true)]
		public sealed partial class CameraPermissionStatus : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.CameraPermissionStatus']/field[@name='DENIED']"
			[Register ("DENIED")]
			public static global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus Denied {
				get {
					// Field key: the Java field name, a dot, then its type signature. Because of
					// that type signature, only a field of this enum type will match.
					const string __id = "DENIED.Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;";
					// Each read fetches the Java static field anew. It goes through this nested
					// class's own _members, because the inner field of the same name hides
					// ZoomSDK's.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject takes over the local reference from the field read and returns the
					// CameraPermissionStatus wrapper for that constant.
					return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.CameraPermissionStatus']/field[@name='GRANTED']"
			[Register ("GRANTED")]
			public static global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus Granted {
				get {
					const string __id = "GRANTED.Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;";
					// Same pattern as Denied, but for the GRANTED constant.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.CameraPermissionStatus']/field[@name='NOT_YET_REQUESTED']"
			[Register ("NOT_YET_REQUESTED")]
			public static global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus NotYetRequested {
				get {
					const string __id = "NOT_YET_REQUESTED.Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;";
					// Same pattern again, for the NOT_YET_REQUESTED constant.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Keyed to the nested Java enum class. Static field initializers run before any static
			/// member is first used, so the properties above can use it even though it is declared
			/// after them.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus", typeof (CameraPermissionStatus));

			/// <summary>
			/// Handle of the enum's Java class, hiding the inherited class_ref in the same way the
			/// outer type does.
			/// </summary>
			internal static new IntPtr class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points the base Java.Lang.Object at the enum's table, so instance calls such as
				// ToString resolve against the enum class.
				get => _members;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// There is no public constructor. Instances only come from Java values, through the
			/// properties above, ValueOf, Values or GetCameraPermissionStatus.
			/// </summary>
			internal CameraPermissionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.CameraPermissionStatus']/method[@name='toString' and count(parameter)=0]"
			[Register ("toString", "()Ljava/lang/String;", "")]
			public sealed override unsafe string? ToString ()
			{
				// A nonvirtual call, so Java's toString is run for this enum class and not a
				// possible subclass override. The C# override is sealed, so no managed subclass
				// can change what it returns.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("toString.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.CameraPermissionStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;", "")]
			public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus? ValueOf (string name)
			{
				// The name must match a Java constant exactly, such as DENIED, GRANTED or
				// NOT_YET_REQUESTED. Java's enum valueOf raises an exception for any other name,
				// including wrong letter case.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;", __args);
					// The returned local reference is taken over by GetObject, giving the wrapper
					// for the named constant.
					return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.CameraPermissionStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;", "")]
			public static unsafe global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus[] Values ()
			{
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/facetec/zoom/sdk/ZoomSDK$CameraPermissionStatus;", null);
				// GetArray builds a new managed array of wrappers from the Java array and releases
				// the returned reference, so each call gives a separate array that callers may
				// change freely.
				return (global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Facetec.Zoom.Sdk.ZoomSDK.CameraPermissionStatus));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.InitializeCallback']"
		[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomSDK$InitializeCallback", DoNotGenerateAcw=true)]
		public abstract partial class InitializeCallback : global::Java.Lang.Object {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.InitializeCallback']/method[@name='onCompletion' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onCompletion", "(Z)V", "GetOnCompletion_ZHandler")]
			public abstract void OnCompletion (bool p0);

			/// <summary>
			/// Table for the Java callback class. OnCompletion's Register attribute names
			/// GetOnCompletion_ZHandler, which ties the Java method to the managed handler below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomSDK$InitializeCallback", typeof (InitializeCallback));

			internal static new IntPtr class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get => _members;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lets subclasses and InitializeCallbackInvoker wrap an existing Java object instead
			/// of creating a new one.
			/// </summary>
			protected InitializeCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.InitializeCallback']/constructor[@name='ZoomSDK.InitializeCallback' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe InitializeCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java object is already paired with this instance, for
				// example when Java created it first. In that case no second Java object is made.
				if (Handle != IntPtr.Zero)
					return;
				// GetType() is passed rather than InitializeCallback, so the Java object that is
				// created fits the actual managed subclass, and its onCompletion calls come back
				// to that subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the new Java object's local reference and binds it to this
				// managed instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the two-step creation that StartCreateInstance began, using the same
				// ()V constructor signature.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			static Delegate? cb_onCompletion_Z;
#pragma warning disable 0169
			static Delegate GetOnCompletion_ZHandler ()
			{
				// Created on the first request and then reused. Every registration gets the same
				// delegate, and the static field keeps it reachable so the GC never collects a
				// delegate that native code may still call.
				if (cb_onCompletion_Z == null)
					cb_onCompletion_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnCompletion_Z);
				return cb_onCompletion_Z;
			}

			static void n_OnCompletion_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// DoNotTransfer, because native__this belongs to the Java caller and must not be
				// released here. GetObject finds the managed object that is already paired with
				// that Java object.
				global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomSDK.InitializeCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A virtual call, so the managed subclass's override runs with the boolean that
				// Java passed.
				__this.OnCompletion (p0);
			}
#pragma warning restore 0169
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.InitializeCallback']"
		[global::Android.Runtime.Register ("com/facetec/zoom/sdk/ZoomSDK$InitializeCallback", DoNotGenerateAcw=true)]
		internal partial class InitializeCallbackInvoker : InitializeCallback {

			/// <summary>
			/// Wraps a Java InitializeCallback that has no managed subclass, such as one created in
			/// Java, so it can still be used as the abstract C# type.
			/// </summary>
			public InitializeCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Same Java class as InitializeCallback, but its own table is registered for the
			/// invoker type, so lookups made here belong to the invoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomSDK$InitializeCallback", typeof (InitializeCallbackInvoker));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get => _members;
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Requires preserving all props and ctors")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Reports the invoker as the managed type for this peer, taken from the invoker's
				// own _members.
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomSDK.InitializeCallback']/method[@name='onCompletion' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("onCompletion", "(Z)V", "GetOnCompletion_ZHandler")]
			public override unsafe void OnCompletion (bool p0)
			{
				// One slot holding the boolean to pass to Java's onCompletion.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Forwards the call to the Java object's own onCompletion through a virtual JNI
				// call. This runs when managed code calls OnCompletion on a callback that has no
				// managed implementation.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onCompletion.(Z)V", this, __args);
			}

		}
	}
}
