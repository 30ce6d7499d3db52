/*
 * Exposes the Java enum Language to C#. In Java each constant can carry its own body and getKey is
 * abstract, so the C# class is abstract too. The runtime wraps each Java constant in the internal
 * LanguageInvoker, whose Key getter calls getKey virtually on the Java object. Static properties,
 * ValueOf and Values go through the shared _members table, as in the other enum wrappers. The
 * GetGetKeyHandler, n_GetKey and cb_getKey trio is the path Java uses to call back into a managed
 * override of Key.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Language']"
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/enums/Language", DoNotGenerateAcw=true)]
	public abstract class Language : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Language']/field[@name='English']"
		[Register ("English")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language English {
			get {
				// Works like the other enum properties: the Java static field is read on each
				// access and wrapped. Because Language is abstract, the object returned is a
				// LanguageInvoker typed as Language.
				const string __id = "English.Lcom/polygon/nordavan_auth_android_sdk/enums/Language;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Language']/field[@name='Portuguese']"
		[Register ("Portuguese")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language Portuguese {
			get {
				const string __id = "Portuguese.Lcom/polygon/nordavan_auth_android_sdk/enums/Language;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Language']/field[@name='Spanish']"
		[Register ("Spanish")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language Spanish {
			get {
				const string __id = "Spanish.Lcom/polygon/nordavan_auth_android_sdk/enums/Language;";
		
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Protected rather than internal because LanguageInvoker must chain to it; transfer says
		/// whether the wrapper takes ownership of the incoming JNI handle.
		/// </summary>
		protected Language (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the native-callback delegate for getKey so it is built only on the first request
		/// and reused afterwards.
		/// </summary>
		static Delegate? cb_getKey;
		
		static Delegate GetGetKeyHandler ()
		{
			// Builds the delegate on first use; JNINativeWrapper wraps n_GetKey so that managed
			// exceptions are handled at the JNI boundary instead of escaping into Java.
			if (cb_getKey == null)
				cb_getKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKey);
			return cb_getKey;
		}

		/// <summary>
		/// Entry point when Java calls getKey on an object backed by a managed subclass. It finds
		/// the existing wrapper for native__this without taking ownership (DoNotTransfer, since the
		/// caller owns that reference), reads the managed Key and returns it as a new Java string.
		/// A null Key becomes a null Java string.
		/// </summary>
		static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Key);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Language']/method[@name='getKey' and count(parameter)=0]"
		public abstract string? Key {
			// The Register attribute names the Java method, its JNI signature and the connector
			// method GetGetKeyHandler, which links a managed override back to Java.
			[Register ("getKey", "()Ljava/lang/String;", "GetGetKeyHandler")] get;
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/Language;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language? ValueOf (string? name)
		{
			// Looks up a constant by its exact Java name, for example ValueOf("Spanish"); an
			// unknown name makes the Java valueOf throw, and the finally block still frees the
			// Java string.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/Language;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.enums']/class[@name='Language']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/Language;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language[] Values ()
		{
			// Returns a fresh managed array each call, filled with invoker-backed wrappers in Java
			// declaration order.
			const string __id = "values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/Language;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language));
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/Language", typeof (Language));
	}

	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/enums/Language", DoNotGenerateAcw=true)]
	internal class LanguageInvoker : Language {

		public LanguageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Uses its own member table, keyed to LanguageInvoker, so instance calls made through
			// the invoker resolve against the Java Language class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string? Key {
			[Register ("getKey", "()Ljava/lang/String;", "GetGetKeyHandler")]
			get {
				const string __id = "getKey.()Ljava/lang/String;";
				// Calls getKey virtually on the Java object, so each constant's own override runs.
				// GetString turns the result into a C# string and frees the local reference; a
				// null Java result gives null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Points to the same Java class as Language._members but records LanguageInvoker as the
		/// managed type that the runtime reports for these wrappers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/Language", typeof (LanguageInvoker));
	}
}
