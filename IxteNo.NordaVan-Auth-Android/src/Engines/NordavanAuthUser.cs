/*
 * Exposes a Java class to managed code through JNI, so C# calls reach the Java methods and Java
 * calls reach managed overrides. Each operation is a public virtual method with the same steps:
 * turn string arguments into JNI local references, pack every handle into a stack-allocated
 * argument block, call the Java method virtually through the shared _members table, then free the
 * local references and keep the managed arguments alive. Each operation also has a static n_ entry
 * point and a lazily cached delegate, found by the handler name in its Register attribute, that
 * routes Java-side calls back into the C# virtual. No operation returns a value; results come back
 * only through the IAuthUserCallback the caller passes in.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Engines {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']"
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/engines/NordavanAuthUser", DoNotGenerateAcw=true)]
	public class NordavanAuthUser : global::Java.Lang.Object {
		/// <summary>
		/// The one lookup table for this Java class, shared by every instance. Each call below
		/// finds its Java method by a "name.signature" string, and that string must match the Java
		/// declaration exactly or the lookup fails when the call is made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/engines/NordavanAuthUser", typeof (NordavanAuthUser));

		/// <summary>
		/// Raw JNI class handle taken from the same peer type that ThresholdClass returns. It is a
		/// static, internal way to reach the class without an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this class's lookup table, so constructor and
		/// method calls resolve against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Required to satisfy the API Surface Area Analyzer")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the JNI handle of the Java class this wrapper is bound to, read
		/// from the same peer type as class_ref.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Required to satisfy the API Surface Area Analyzer")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members. The base class can compare an instance's runtime type
		/// against it to tell this exact type from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "Required to satisfy the API Surface Area Analyzer")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The runtime uses this constructor when
		/// GetObject has to build a wrapper for a reference that came from Java, and transfer says
		/// whether the new wrapper takes ownership of that reference.
		/// </summary>
		protected NordavanAuthUser (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/constructor[@name='NordavanAuthUser' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NordavanAuthUser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already non-zero when the runtime is attaching this managed object to
			// a Java object that already exists. Going on would create a second Java object and
			// leave the first one without a managed peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Zero-length argument block, matching the "()V" signature of the no-argument Java
			// constructor.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
			// Begins construction for the runtime type, which may be a managed subclass and not
			// this class, and returns a local reference to the new Java object.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), __args);
			// TransferLocalRef hands the local reference to this wrapper, so the wrapper holds the
			// Java object for its own lifetime instead of only until this thread returns to Java.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction after the handle is set. Any managed override the Java
			// constructor reaches can therefore already find this peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser Instance {
			// Calls the static Java getInstance on every read; nothing is cached on the managed
			// side.
			[global::Android.Runtime.Register ("getInstance", "()Lcom/polygon/nordavan_auth_android_sdk/engines/NordavanAuthUser;", "")]
			get {
				// Lookup key in the "name.signature" form that _members expects; the same form is
				// used for every call below.
				const string __id = "getInstance.()Lcom/polygon/nordavan_auth_android_sdk/engines/NordavanAuthUser;";
		
				// A static call with no arguments, so null is passed in place of an argument
				// block.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef gives the returned reference to the wrapper. GetObject hands
				// back the wrapper already registered for that Java object if there is one, and a
				// null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate for the two-argument createUser. It stays null until a managed
		/// subclass that overrides CreateUser first needs a native registration.
		/// </summary>
		static Delegate? cb_createUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CreateUser names this method. The runtime calls it when it
		/// binds the Java method to managed code, and only the first call builds the delegate;
		/// later calls reuse the cached one.
		/// </summary>
		static Delegate GetCreateUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			if (cb_createUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_createUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_createUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Entry point when Java calls createUser(String, AuthUserCallback) on an object whose
		/// managed type overrides CreateUser. It turns each raw handle into a managed value and
		/// then dispatches virtually.
		/// </summary>
		static void n_CreateUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reference_id, IntPtr native_context)
		{
			// DoNotTransfer is used because the JNI caller owns the argument references for the
			// length of the call. The ! only silences nullability warnings, so a null Java
			// argument still arrives as null.
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? reference_id = Android.Runtime.JNIEnv.GetString (native_reference_id, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch, so the managed override runs with the converted arguments.
			__this.CreateUser (reference_id, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='createUser' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("createUser", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetCreateUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void CreateUser (string? reference_id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// Creates a JNI local reference holding a Java copy of the string; a null string gives
			// a zero handle, which Java receives as null.
			IntPtr native_reference_id = JNIEnv.NewString (reference_id);

			// The finally block frees the string reference and keeps context alive even when the
			// Java method throws and its exception comes back as a managed one.
			try {
				// Stack memory for the two JNI arguments. It is only valid in this frame, which is
				// enough because the Java call is synchronous.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_reference_id);
				// A null context is sent as a null Java reference; how the Java method treats a
				// missing callback is left to the Java side.
				__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A virtual call, so a Java subclass override runs. It returns as soon as the Java
				// method returns, and results may reach the callback later.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createUser.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Local references pile up until the thread returns to Java. Freeing each one here
				// keeps repeated calls from a managed loop from filling the local reference table.
				JNIEnv.DeleteLocalRef (native_reference_id);
				// Only the raw handle of context went into the argument block. Without this line
				// the garbage collector could reclaim the wrapper, and release its Java reference,
				// before the call had used it.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for the three-argument createUser overload, which also carries an app
		/// token; it follows the same lazy pattern as the two-argument form.
		/// </summary>
		static Delegate? cb_createUser_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the three-argument CreateUser. The runtime looks this
		/// handler up separately from the two-argument one because the two Java signatures differ.
		/// </summary>
		static Delegate GetCreateUser_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			// The cast type _JniMarshal_PPLLL_V has three reference arguments, one for each Java
			// parameter: reference id, app token and callback.
			if (cb_createUser_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_createUser_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_CreateUser_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_createUser_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for createUser(String, String, AuthUserCallback). The two strings are
		/// converted in declaration order and must be passed on in that same order.
		/// </summary>
		static void n_CreateUser_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reference_id, IntPtr native_app_token, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? reference_id = Android.Runtime.JNIEnv.GetString (native_reference_id, JniHandleOwnership.DoNotTransfer)!;
			string? app_token = Android.Runtime.JNIEnv.GetString (native_app_token, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// Overload resolution picks the three-argument CreateUser because of the extra string;
			// swapping reference_id and app_token would compile and silently pass them to the
			// wrong parameters.
			__this.CreateUser (reference_id, app_token, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='createUser' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("createUser", "(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetCreateUser_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void CreateUser (string? reference_id, string? app_token, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// Both strings become separate local references. Each one is freed on its own in the
			// finally block, so adding another string argument needs a matching DeleteLocalRef
			// there.
			IntPtr native_reference_id = JNIEnv.NewString (reference_id);
			IntPtr native_app_token = JNIEnv.NewString (app_token);

			try {
				// Three slots, in the same order as the Java parameters: reference id, app token,
				// callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_reference_id);
				__args [1] = new JniArgumentValue (native_app_token);
				__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The signature string differs from the two-argument overload only in the extra
				// String type, and that difference is what picks the Java overload.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createUser.(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Both string references are freed even when only one of them was non-zero;
				// deleting a zero handle is passed to JNI as a null reference.
				JNIEnv.DeleteLocalRef (native_reference_id);
				JNIEnv.DeleteLocalRef (native_app_token);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for the four-argument deleteEngineEnroll, which takes an id, an Engine, a
		/// Language and a callback.
		/// </summary>
		static Delegate? cb_deleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the four-argument DeleteEngineEnroll, and built once
		/// on first request.
		/// </summary>
		static Delegate GetDeleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			if (cb_deleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_deleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_DeleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_deleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for the four-argument deleteEngineEnroll. The enum values arrive as object
		/// references and are wrapped with GetObject, not read as numbers.
		/// </summary>
		static void n_DeleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_engine, IntPtr native_language, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns the managed wrapper for this Java Engine value, reusing one that
			// is already registered when there is one.
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine? engine = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (native_engine, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language? language = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language> (native_language, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// Passes the language through, which selects the four-argument managed overload.
			__this.DeleteEngineEnroll (id, engine, language, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='deleteEngineEnroll' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.Engine'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Language'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("deleteEngineEnroll", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lcom/polygon/nordavan_auth_android_sdk/enums/Language;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetDeleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_enums_Language_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void DeleteEngineEnroll (string? id, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine? engine, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Language? language, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// Only id needs a new local reference. Engine, language and context already have
			// handles owned by their wrappers.
			IntPtr native_id = JNIEnv.NewString (id);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_id);
				// A null engine or language is sent as a null Java reference, just like a null
				// callback.
				__args [1] = new JniArgumentValue (engine == null ? IntPtr.Zero : ((global::Java.Lang.Object) engine).Handle);
				__args [2] = new JniArgumentValue (language == null ? IntPtr.Zero : ((global::Java.Lang.Object) language).Handle);
				__args [3] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The signature lists Engine before Language, matching the argument slots filled
				// above; reordering the slots without changing the signature would send the wrong
				// object types.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteEngineEnroll.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lcom/polygon/nordavan_auth_android_sdk/enums/Language;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Only id's reference was created here, so it is the only one deleted. The other
				// handles belong to their wrappers and must not be freed here.
				JNIEnv.DeleteLocalRef (native_id);
				// Each wrapper whose raw handle went into the argument block is kept alive until
				// the Java call has finished.
				GC.KeepAlive (engine);
				GC.KeepAlive (language);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for the three-argument deleteEngineEnroll overload, which has no Language
		/// parameter.
		/// </summary>
		static Delegate? cb_deleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the three-argument DeleteEngineEnroll, and kept apart
		/// from the four-argument handler because the Java signatures differ.
		/// </summary>
		static Delegate GetDeleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			// PPLLL_V: three reference arguments for id, engine and callback.
			if (cb_deleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_deleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DeleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_deleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for deleteEngineEnroll(String, Engine, AuthUserCallback); it converts the
		/// three handles and dispatches to the three-argument override.
		/// </summary>
		static void n_DeleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_engine, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine? engine = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine> (native_engine, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			// Three arguments, so the overload without a language is chosen.
			__this.DeleteEngineEnroll (id, engine, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='deleteEngineEnroll' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.Engine'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("deleteEngineEnroll", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetDeleteEngineEnroll_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void DeleteEngineEnroll (string? id, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine? engine, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// The same pattern as the four-argument form, minus the language slot and its
			// KeepAlive.
			IntPtr native_id = JNIEnv.NewString (id);

			try {
				// Three slots: id, engine, callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (engine == null ? IntPtr.Zero : ((global::Java.Lang.Object) engine).Handle);
				__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// This signature has no Language type, and that is what picks this Java overload.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteEngineEnroll.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Frees the id string reference and keeps the engine and callback wrappers alive
				// until the call has returned.
				JNIEnv.DeleteLocalRef (native_id);
				GC.KeepAlive (engine);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for deleteUser, which takes only an id and a callback.
		/// </summary>
		static Delegate? cb_deleteUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in DeleteUser's Register attribute, built on first request.
		/// </summary>
		static Delegate GetDeleteUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			if (cb_deleteUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_deleteUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DeleteUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_deleteUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for deleteUser(String, AuthUserCallback). It converts the id and callback
		/// without taking ownership, then dispatches to the managed override.
		/// </summary>
		static void n_DeleteUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteUser (id, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='deleteUser' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("deleteUser", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetDeleteUser_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void DeleteUser (string? id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// Same two-argument shape as the other single-id calls; only the Java method name in
			// the signature string changes.
			IntPtr native_id = JNIEnv.NewString (id);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Deletion is requested through the Java method, and its outcome arrives only
				// through context.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteUser.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Frees the id reference and keeps the callback wrapper alive until the Java call
				// has returned.
				JNIEnv.DeleteLocalRef (native_id);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for getAuthenticationFlow.
		/// </summary>
		static Delegate? cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetAuthenticationFlow's Register attribute. The doubled "GetGet" prefix
		/// is part of that name and must stay identical to the attribute string.
		/// </summary>
		static Delegate GetGetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			if (cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_getAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for getAuthenticationFlow(String, AuthUserCallback), converting both
		/// arguments without taking ownership.
		/// </summary>
		static void n_GetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.GetAuthenticationFlow (id, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='getAuthenticationFlow' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("getAuthenticationFlow", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetGetAuthenticationFlow_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void GetAuthenticationFlow (string? id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// Although the name starts with Get, this returns void; the flow is delivered through
			// context.
			IntPtr native_id = JNIEnv.NewString (id);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Calls the Java method by name and signature; a mistyped string here fails only
				// when the call runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getAuthenticationFlow.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Frees the id reference and keeps the callback wrapper alive until the call has
				// returned.
				JNIEnv.DeleteLocalRef (native_id);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for getAvailableLanguages.
		/// </summary>
		static Delegate? cb_getAvailableLanguages_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetAvailableLanguages' Register attribute, with the same "GetGet"
		/// prefix rule.
		/// </summary>
		static Delegate GetGetAvailableLanguages_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			if (cb_getAvailableLanguages_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_getAvailableLanguages_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetAvailableLanguages_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_getAvailableLanguages_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for getAvailableLanguages(String, AuthUserCallback).
		/// </summary>
		static void n_GetAvailableLanguages_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.GetAvailableLanguages (id, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='getAvailableLanguages' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("getAvailableLanguages", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetGetAvailableLanguages_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void GetAvailableLanguages (string? id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// Takes an id like the other lookups. The language list comes back through context,
			// not as a return value.
			IntPtr native_id = JNIEnv.NewString (id);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A virtual void call; the languages reach the callback on whatever thread the
				// Java side uses.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getAvailableLanguages.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Frees the id reference and keeps the callback wrapper alive until the call has
				// returned.
				JNIEnv.DeleteLocalRef (native_id);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for getUserStatus.
		/// </summary>
		static Delegate? cb_getUserStatus_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetUserStatus' Register attribute, built on first request.
		/// </summary>
		static Delegate GetGetUserStatus_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			if (cb_getUserStatus_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_getUserStatus_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetUserStatus_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_getUserStatus_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for getUserStatus(String, AuthUserCallback).
		/// </summary>
		static void n_GetUserStatus_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.GetUserStatus (id, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='getUserStatus' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("getUserStatus", "(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetGetUserStatus_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void GetUserStatus (string? id, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// The status is not returned; it is handed to context by the Java method.
			IntPtr native_id = JNIEnv.NewString (id);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Same argument layout as DeleteUser and the other single-id calls: id, then
				// callback.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getUserStatus.(Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Frees the id reference and keeps the callback wrapper alive until the call has
				// returned.
				JNIEnv.DeleteLocalRef (native_id);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for refreshAppToken, which takes an id, an app token and a callback.
		/// </summary>
		static Delegate? cb_refreshAppToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in RefreshAppToken's Register attribute.
		/// </summary>
		static Delegate GetRefreshAppToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			if (cb_refreshAppToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_refreshAppToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_RefreshAppToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_refreshAppToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for refreshAppToken(String, String, AuthUserCallback). Both strings are
		/// copied into managed strings before dispatch.
		/// </summary>
		static void n_RefreshAppToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_app_token, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			string? app_token = Android.Runtime.JNIEnv.GetString (native_app_token, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshAppToken (id, app_token, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='refreshAppToken' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("refreshAppToken", "(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetRefreshAppToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void RefreshAppToken (string? id, string? app_token, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// Two local references, id first and then app token, both freed in the finally block.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_app_token = JNIEnv.NewString (app_token);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_app_token);
				__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The argument layout is identical to refreshToken, so the Java method name in
				// this string is the only thing telling the two calls apart.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("refreshAppToken.(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Both string references are released; context is kept alive until the call has
				// returned.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_app_token);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate cache for refreshToken, which has the same parameter types as refreshAppToken.
		/// </summary>
		static Delegate? cb_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in RefreshToken's Register attribute. Its name differs from the
		/// refreshAppToken handler only by the method name, so the two must not be mixed up.
		/// </summary>
		static Delegate GetRefreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler ()
		{
			if (cb_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ == null)
				cb_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_RefreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_);
			return cb_refreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_;
		}

		/// <summary>
		/// Java entry for refreshToken(String, String, AuthUserCallback). Its second parameter is
		/// also named app_token here.
		/// </summary>
		static void n_RefreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_app_token, IntPtr native_context)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser? __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Engines.NordavanAuthUser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? id = Android.Runtime.JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer)!;
			string? app_token = Android.Runtime.JNIEnv.GetString (native_app_token, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback> (native_context, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshToken (id, app_token, context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.engines']/class[@name='NordavanAuthUser']/method[@name='refreshToken' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.interfaces.AuthUserCallback']]"
		[global::Android.Runtime.Register ("refreshToken", "(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", "GetRefreshToken_Ljava_lang_String_Ljava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_interfaces_AuthUserCallback_Handler")]
		public virtual unsafe void RefreshToken (string? id, string? app_token, global::Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallback? context)
		{
			// The same two-string marshaling as RefreshAppToken, in the same order.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_app_token = JNIEnv.NewString (app_token);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_app_token);
				__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The only difference from RefreshAppToken is the Java method name in this string;
				// sending the call to the wrong one would still compile and run.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("refreshToken.(Ljava/lang/String;Ljava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback;)V", this, __args);
			} finally {
				// Frees both string references and keeps the callback wrapper alive until the Java
				// call has returned.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_app_token);
				GC.KeepAlive (context);
			}
		}

	}
}
