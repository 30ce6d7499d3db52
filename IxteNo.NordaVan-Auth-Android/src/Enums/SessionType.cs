/*
 * Exposes the four Java SessionType enum constants (Adapt, Enroll, Process, Verify) to C# as
 * static properties. Each property reads the Java class's static field of the same name through
 * JNI and wraps it as a managed peer. All Java access goes through the shared _members table,
 * which finds fields and methods by "name.signature" strings that must match the Java class
 * exactly. The type is abstract because Java declares getName abstract, and SessionTypeInvoker
 * supplies a concrete Name that calls back into Java. ValueOf and Values forward to the Java
 * enum's own static lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Polygon.Nordavan_auth_android_sdk.Enums {
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/enums/SessionType", DoNotGenerateAcw=true)]
	public abstract class SessionType : global::Java.Lang.Enum {
		/// <summary>
		/// Nothing is cached on the managed side, so every read makes a JNI field lookup. The
		/// returned local reference goes to GetObject with TransferLocalRef, so the wrapper takes
		/// it over and no separate delete is needed.
		/// </summary>
		[global::Android.Runtime.Register ("ADAPT")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType Adapt {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (_members.StaticFields.GetObjectValue ("ADAPT.Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		/// <summary>
		/// The text after the dot is the JNI descriptor of the field's type. If it does not match
		/// the Java class, the lookup fails at run time, not at build time.
		/// </summary>
		[global::Android.Runtime.Register ("ENROLL")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType Enroll {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (_members.StaticFields.GetObjectValue ("ENROLL.Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		[global::Android.Runtime.Register ("PROCESS")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType Process {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (_members.StaticFields.GetObjectValue ("PROCESS.Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		[global::Android.Runtime.Register ("VERIFY")]
		public static global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType Verify {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (_members.StaticFields.GetObjectValue ("VERIFY.Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;").Handle, JniHandleOwnership.TransferLocalRef);

			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, for other bindings in this assembly that need it. The
		/// new modifier hides the base Object's own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points base Java.Lang.Object members at this type's table, so their calls resolve
		/// against SessionType rather than java.lang.Enum.
		/// </summary>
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

		/// <summary>
		/// The runtime compares an object's actual managed type with ThresholdType to choose
		/// virtual or non-virtual Java dispatch. This lets a managed subclass that calls a base
		/// member reach the Java body instead of re-entering its own override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer argument says whether the new wrapper
		/// takes ownership of that JNI reference.
		/// </summary>
		protected SessionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once, on the first request, and then reused for every registration of getName.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Name. The runtime calls it when it binds a managed
		/// subclass's getName to Java.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Entry point for calls from Java into managed code. It finds the peer without taking over
		/// native__this, since Java still owns that reference. It then returns a new Java string
		/// built from the managed Name.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType __this = global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// A managed subclass implements this, or SessionTypeInvoker forwards it to Java's getName.
		/// </summary>
		public abstract string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get;
		}

		/// <summary>
		/// The Java string's local reference is freed in finally, whether or not valueOf throws.
		/// Java's Enum.valueOf rejects a name that matches no constant with
		/// IllegalArgumentException, which reaches the caller as an exception.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType ValueOf (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Java's values() returns a new array on each call. GetArray takes over its local
		/// reference and copies the elements into a managed SessionType array.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;", "")]
		public static unsafe global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType[] Values ()
		{
			return (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/polygon/nordavan_auth_android_sdk/enums/SessionType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType));
		}

		/// <summary>
		/// The class name must be the Java binary name written with slashes. The typeof argument
		/// ties the resolved members to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/SessionType", typeof (SessionType));
	}
	
	[global::Android.Runtime.Register ("com/polygon/nordavan_auth_android_sdk/enums/SessionType", DoNotGenerateAcw=true)]
	internal class SessionTypeInvoker : SessionType {

		public SessionTypeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate table keyed to the invoker type, so the threshold checks treat
		/// SessionTypeInvoker as the declaring type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				// Called as an abstract method, so Java dispatches virtually and each constant's
				// own body answers. The string local reference is converted to a managed string
				// and then released.
				const string __id = "getName.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/polygon/nordavan_auth_android_sdk/enums/SessionType", typeof (SessionTypeInvoker));
	}
}
