/*
 * Wraps a Java settings object for network security. Through it, .NET code can read
 * HasRestrictions, pass a secured-connection flag, set a host name and set a list of pins. The
 * object is reached either through the static Instance or by creating a new one. Calls from .NET
 * go through _members as virtual Java calls. Each virtual member also has a cached delegate and an
 * n_ handler, so Java can call into a managed subclass that overrides it. Strings and arrays are
 * copied into Java local references for each call and released in finally blocks, and SetPins
 * copies element changes back in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.helpers.network']/class[@name='NetworkSecuritySettings']"
	[Register ("com/polygon/nordavan_auth_android_sdk/helpers/network/NetworkSecuritySettings", DoNotGenerateAcw = true)]
	public partial class NetworkSecuritySettings : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/helpers/network/NetworkSecuritySettings", typeof (NetworkSecuritySettings));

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
		/// The runtime calls this to wrap an object Java already created; the transfer flag decides
		/// who owns javaReference.
		/// </summary>
		protected NetworkSecuritySettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.helpers.network']/class[@name='NetworkSecuritySettings']/constructor[@name='NetworkSecuritySettings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NetworkSecuritySettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java itself created this object for a managed subclass, the handle is set
			// before this body runs. Returning early here keeps a second Java object from being
			// made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the runtime type, which may be a managed subclass rather
			// than NetworkSecuritySettings itself.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle has to be stored before FinishCreateInstance runs the Java constructor.
			// That way, any call the constructor makes back into .NET finds this wrapper.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Stays null until first needed; after that it holds the delegate Java uses to reach a
		/// managed HasRestrictions override.
		/// </summary>
		static Delegate? cb_hasRestrictions;
#pragma warning disable 0169
		static Delegate GetHasRestrictionsHandler ()
		{
			if (cb_hasRestrictions == null)
				cb_hasRestrictions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasRestrictions);
			return cb_hasRestrictions;

			static bool n_HasRestrictions (IntPtr jnienv, IntPtr native__this)
			{
				// Java still owns native__this, so it is wrapped with DoNotTransfer.
				global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the managed subclass's answer to Java.
				bool __ret = __this.HasRestrictions;
				return __ret;
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.helpers.network']/class[@name='NetworkSecuritySettings']/method[@name='hasRestrictions' and count(parameter)=0]"
		public virtual unsafe bool HasRestrictions {
			[Register ("hasRestrictions", "()Z", "GetHasRestrictionsHandler")]
			get {
				const string __id = "hasRestrictions.()Z";
				// The value comes from the Java object on every read and is never stored here.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_isConnectionSecured_Z;
#pragma warning disable 0169
		static Delegate GetIsConnectionSecured_ZHandler ()
		{
			if (cb_isConnectionSecured_Z == null)
				cb_isConnectionSecured_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_IsConnectionSecured_Z);
			return cb_isConnectionSecured_Z;

			// Java's boolean argument arrives as a .NET bool and is forwarded unchanged to the
			// managed override.
			static void n_IsConnectionSecured_Z (IntPtr jnienv, IntPtr native__this, bool secureConnection)
			{
				global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.IsConnectionSecured (secureConnection);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.helpers.network']/class[@name='NetworkSecuritySettings']/method[@name='isConnectionSecured' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("isConnectionSecured", "(Z)V", "GetIsConnectionSecured_ZHandler")]
		public virtual unsafe void IsConnectionSecured (bool secureConnection)
		{
			// Despite its name, this method returns nothing. It passes the flag to Java and
			// reports no state back.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (secureConnection);
			const string __id = "isConnectionSecured.(Z)V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.helpers.network']/class[@name='NetworkSecuritySettings']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings Instance {
			[Register ("getInstance", "()Lcom/polygon/nordavan_auth_android_sdk/helpers/network/NetworkSecuritySettings;", "")]
			get {
				// Each read calls Java's static getInstance. Whether the same Java object comes
				// back every time is decided by Java.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/polygon/nordavan_auth_android_sdk/helpers/network/NetworkSecuritySettings;", null);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_setHostname_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHostname_Ljava_lang_String_Handler ()
		{
			if (cb_setHostname_Ljava_lang_String_ == null)
				cb_setHostname_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHostname_Ljava_lang_String_);
			return cb_setHostname_Ljava_lang_String_;

			static void n_SetHostname_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hostname)
			{
				global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer is used because Java still owns the argument string; GetString
				// only copies its characters into a .NET string.
				string? hostname = JNIEnv.GetString (native_hostname, JniHandleOwnership.DoNotTransfer);
				__this.SetHostname (hostname);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.helpers.network']/class[@name='NetworkSecuritySettings']/method[@name='setHostname' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setHostname", "(Ljava/lang/String;)V", "GetSetHostname_Ljava_lang_String_Handler")]
		public virtual unsafe void SetHostname (string? hostname)
		{
			// A null hostname reaches Java as a null string; whether that is accepted depends on
			// Java's setHostname.
			IntPtr native_hostname = JNIEnv.NewString (hostname);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hostname);
				const string __id = "setHostname.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws, so the temporary string reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_hostname);
			}
		}

		static Delegate? cb_setPins_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPins_arrayLjava_lang_String_Handler ()
		{
			if (cb_setPins_arrayLjava_lang_String_ == null)
				cb_setPins_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPins_arrayLjava_lang_String_);
			return cb_setPins_arrayLjava_lang_String_;

			static void n_SetPins_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pins)
			{
				global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Helpers.Network.NetworkSecuritySettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies Java's array into a new managed array. A null Java array stays null, and
				// nothing is copied back below.
				string[]? pins = (string[]?) JNIEnv.GetArray (native_pins, JniHandleOwnership.DoNotTransfer, typeof (string));
				__this.SetPins (pins);
				// After the override runs, its element changes are written back into the Java
				// array so the Java caller sees them.
				if (pins != null)
					JNIEnv.CopyArray (pins, native_pins);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.helpers.network']/class[@name='NetworkSecuritySettings']/method[@name='setPins' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setPins", "([Ljava/lang/String;)V", "GetSetPins_arrayLjava_lang_String_Handler")]
		public virtual unsafe void SetPins (string[]? pins)
		{
			// Builds a Java String[] with the same elements. A null pins gives a zero handle, and
			// the finally block then skips both the copy-back and the delete.
			IntPtr native_pins = JNIEnv.NewArray (pins);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pins);
				const string __id = "setPins.([Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (pins != null) {
					// Copies Java's elements back into the caller's array. For example, if Java
					// replaced pins[0] in a two-element array, the caller's pins[0] now holds that
					// new string, and the length stays two.
					JNIEnv.CopyArray (native_pins, pins);
					JNIEnv.DeleteLocalRef (native_pins);
				}
				// Keeps the managed array reachable until the Java call and the copy-back have
				// both finished.
				GC.KeepAlive (pins);
			}
		}
	}
}
