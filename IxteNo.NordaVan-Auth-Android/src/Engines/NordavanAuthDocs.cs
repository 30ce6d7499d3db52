/*
 * Wraps a Java engine object that turns an image file into bytes, checks a document from front and
 * back image paths, and compares two selfie paths. The two checks take a callback object. The
 * shared instance comes from Java's getInstance; the public constructor makes a separate Java
 * object. Each managed call converts its string arguments to Java strings, invokes the Java method
 * through the _members table, and frees those strings in finally. The n_ methods carry calls the
 * other way: when a managed subclass overrides a method, Java calls land there and are forwarded
 * to the virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Engines {
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/engines/NordavanAuthDocs", DoNotGenerateAcw = true)]
	public class NordavanAuthDocs : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, for other bindings in this assembly. The new modifier
		/// hides the base Object's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdClass, lets the runtime tell whether this is a managed subclass.
		/// For a subclass it calls the Java body non-virtually, so a base call from an override
		/// does not loop back into managed code.
		/// </summary>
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
		/// Used by GetObject to wrap a Java handle it already has. The transfer argument decides
		/// whether this wrapper owns the reference.
		/// </summary>
		protected NordavanAuthDocs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NordavanAuthDocs () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object exists and must not be created a
			// second time.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() rather than typeof is passed, so a managed subclass gets a Java object of
			// its own registered class.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor. Any
			// callback into managed code during construction can then find this peer.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Calls Java's getInstance on every read and wraps the returned object.
		/// </summary>
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthDocs Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/polygon/nordavan_auth_android_sdk/engines/NordavanAuthDocs;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthDocs> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/polygon/nordavan_auth_android_sdk/engines/NordavanAuthDocs;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for Java calls to compressImage, created on the first request and reused
		/// afterward.
		/// </summary>
		static Delegate cb_compressImage_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetCompressImage_Ljava_lang_String_Handler ()
		{
			if (cb_compressImage_Ljava_lang_String_ == null)
				cb_compressImage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CompressImage_Ljava_lang_String_);
			return cb_compressImage_Ljava_lang_String_;
		}

		/// <summary>
		/// Finds the peer and reads path without taking over either reference, because Java still
		/// owns them. It then calls the virtual CompressImage and copies the managed result into a
		/// new Java byte array for the caller.
		/// </summary>
		static IntPtr n_CompressImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthDocs __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthDocs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.CompressImage (path));
		}

		[global::Android.Runtime.Register ("compressImage", "(Ljava/lang/String;)[B", "GetCompressImage_Ljava_lang_String_Handler")]
		public virtual unsafe byte[] CompressImage (string path)
		{
			// The Java string's local reference is freed in finally, even if compressImage throws.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("compressImage.(Ljava/lang/String;)[B", this, __args);
				// Copies the Java byte[] into a new managed array and releases its local
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

#pragma warning disable 0169
		static Delegate cb_validateDocument_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_;
#pragma warning restore 0169

		/// <summary>
		/// Named in the Register attribute on ValidateDocument. The runtime uses it to route Java
		/// calls to a managed override.
		/// </summary>
		static Delegate GetValidateDocument_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_Handler ()
		{
			if (cb_validateDocument_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_ == null)
				cb_validateDocument_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ValidateDocument_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_);
			return cb_validateDocument_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_;
		}

		static void n_ValidateDocument_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frontFilepath, IntPtr native_backFilepath, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthDocs __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthDocs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string frontFilepath = JNIEnv.GetString (native_frontFilepath, JniHandleOwnership.DoNotTransfer);
			string backFilepath = JNIEnv.GetString (native_backFilepath, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java callback object as the managed interface. The reference is not taken
			// over, because Java owns it for this call.
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.ValidateDocument (frontFilepath, backFilepath, context);
		}

		[global::Android.Runtime.Register ("validateDocument", "(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthDocsCallback;)V", "GetValidateDocument_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_Handler")]
		public virtual unsafe void ValidateDocument (string frontFilepath, string backFilepath, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback context)
		{
			// Both strings are created before the try block, and both are freed in finally.
			IntPtr native_frontFilepath = JNIEnv.NewString (frontFilepath);
			IntPtr native_backFilepath = JNIEnv.NewString (backFilepath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_frontFilepath);
				__args [1] = new JniArgumentValue (native_backFilepath);
				// A non-null callback must derive from Java.Lang.Object, or the cast throws
				// InvalidCastException before Java is called. The finally block still frees both
				// strings in that case. A null callback is passed to Java as a null reference.
				__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("validateDocument.(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthDocsCallback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_frontFilepath);
				JNIEnv.DeleteLocalRef (native_backFilepath);
				// Keeps the managed callback reachable until the Java call returns. Without this,
				// it could be collected during the call, and its Java reference released with it.
				GC.KeepAlive (context);
			}
		}

#pragma warning disable 0169
		static Delegate cb_validateEntity_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_;
#pragma warning restore 0169

		/// <summary>
		/// Named in the Register attribute on ValidateEntity. The runtime uses it to route Java
		/// calls to a managed override.
		/// </summary>
		static Delegate GetValidateEntity_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_Handler ()
		{
			if (cb_validateEntity_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_ == null)
				cb_validateEntity_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ValidateEntity_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_);
			return cb_validateEntity_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_;
		}

		/// <summary>
		/// Mirrors the document path: it converts both selfie strings and the callback without
		/// taking over their references, then forwards them to the virtual ValidateEntity.
		/// </summary>
		static void n_ValidateEntity_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_selfie1, IntPtr native_selfie2, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthDocs __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthDocs> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string selfie1 = JNIEnv.GetString (native_selfie1, JniHandleOwnership.DoNotTransfer);
			string selfie2 = JNIEnv.GetString (native_selfie2, JniHandleOwnership.DoNotTransfer);
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.ValidateEntity (selfie1, selfie2, context);
		}

		[global::Android.Runtime.Register ("validateEntity", "(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthDocsCallback;)V", "GetValidateEntity_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthDocsCallback_Handler")]
		public virtual unsafe void ValidateEntity (string selfie1, string selfie2, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallback context)
		{
			// Same pattern as ValidateDocument: two Java strings are freed in finally, and the
			// callback is kept alive until the call returns.
			IntPtr native_selfie1 = JNIEnv.NewString (selfie1);
			IntPtr native_selfie2 = JNIEnv.NewString (selfie2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_selfie1);
				__args [1] = new JniArgumentValue (native_selfie2);
				// A non-null callback must be a Java.Lang.Object. Null reaches Java as a null
				// reference.
				__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("validateEntity.(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthDocsCallback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_selfie1);
				JNIEnv.DeleteLocalRef (native_selfie2);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Shared member table that every call in this class uses. The class name must match the
		/// Java binary name written with slashes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/engines/NordavanAuthDocs", typeof (NordavanAuthDocs));
	}
}
