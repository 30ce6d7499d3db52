// Stand-in for Java.Interop (Mono.Android's JNI member access), routed to the in-process Java side (JavaVM).
using System;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniPeerMembers JniPeerMembers { get; }
        JniObjectReference PeerReference { get; }
    }

    public enum JniObjectReferenceType { Invalid, Local, Global, WeakGlobal }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
            Type = type;
        }

        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>One JNI argument (the jvalue union); the Java side reads it by the method signature.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [System.Runtime.InteropServices.FieldOffset(0)] internal bool z;
        [System.Runtime.InteropServices.FieldOffset(0)] internal int i;
        [System.Runtime.InteropServices.FieldOffset(0)] internal long j;
        [System.Runtime.InteropServices.FieldOffset(0)] internal float f;
        [System.Runtime.InteropServices.FieldOffset(0)] internal double d;
        [System.Runtime.InteropServices.FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }
    }

    /// <summary>
    /// The argument block of a call: the bindings pass a JniArgumentValue* or null, also outside
    /// an unsafe context, so the parameter is this class with a conversion from the pointer.
    /// </summary>
    public sealed unsafe class JniArgs
    {
        internal readonly JniArgumentValue* Values;

        JniArgs(JniArgumentValue* values)
        {
            Values = values;
        }

        public static implicit operator JniArgs(JniArgumentValue* values) => values == null ? null : new JniArgs(values);
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public JniObjectReference PeerReference => new JniObjectReference(JavaVM.ClassRef(Name), JniObjectReferenceType.Global);
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(jniPeerTypeName);
            StaticMethods = new JniStaticMethods(jniPeerTypeName);
            // Unlike the other member sets, this one takes no class name, since instance fields
            // are looked up on the object behind the handle.
            InstanceFields = new JniInstanceFields();
            StaticFields = new JniStaticFields(jniPeerTypeName);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }
    }

    /// <summary>Calls from managed code on a Java object: the Java side's implementation of the class runs.</summary>
    public sealed class JniInstanceMethods
    {
        readonly string cls;

        internal JniInstanceMethods(string cls)
        {
            this.cls = cls;
        }

        object Call(string id, IJavaPeerable self, JniArgs args) => JavaVM.Call(cls, id, JavaVM.Deref(self.PeerReference.Handle), args);

        /// <summary>
        /// Ignores the signature, type and arguments and only allocates an instance of cls, so the
        /// constructor runs solely through FinishCreateInstance; Java.Interop can already construct
        /// the object here when the declaring type is the bound class.
        /// </summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgs args) =>
            new JniObjectReference(JavaVM.NewRef(new JavaInstance(cls)), JniObjectReferenceType.Local);

        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgs args) => Call(constructorSignature, self, args);

        public void InvokeVirtualVoidMethod(string id, IJavaPeerable self, JniArgs args) => Call(id, self, args);
        public void InvokeNonvirtualVoidMethod(string id, IJavaPeerable self, JniArgs args) => Call(id, self, args);
        public void InvokeAbstractVoidMethod(string id, IJavaPeerable self, JniArgs args) => Call(id, self, args);
        public JniObjectReference InvokeVirtualObjectMethod(string id, IJavaPeerable self, JniArgs args) => JavaVM.Local(Call(id, self, args));
        public JniObjectReference InvokeNonvirtualObjectMethod(string id, IJavaPeerable self, JniArgs args) => JavaVM.Local(Call(id, self, args));
        public JniObjectReference InvokeAbstractObjectMethod(string id, IJavaPeerable self, JniArgs args) => JavaVM.Local(Call(id, self, args));
        /// <summary>
        /// Any result other than true reads as false here, and in the Int32 calls below anything
        /// not an int reads as 0, so a wrong return type gives a default value rather than an
        /// error.
        /// </summary>
        public bool InvokeVirtualBooleanMethod(string id, IJavaPeerable self, JniArgs args) => Call(id, self, args) is true;
        public int InvokeVirtualInt32Method(string id, IJavaPeerable self, JniArgs args) => Call(id, self, args) is int i ? i : 0;
        public int InvokeNonvirtualInt32Method(string id, IJavaPeerable self, JniArgs args) => Call(id, self, args) is int i ? i : 0;
    }

    public sealed class JniStaticMethods
    {
        readonly string cls;

        internal JniStaticMethods(string cls)
        {
            this.cls = cls;
        }

        public JniObjectReference InvokeObjectMethod(string id, JniArgs args) => JavaVM.Local(JavaVM.Call(cls, id, null, args));
        public void InvokeVoidMethod(string id, JniArgs args) => JavaVM.Call(cls, id, null, args);
        public bool InvokeBooleanMethod(string id, JniArgs args) => JavaVM.Call(cls, id, null, args) is true;
    }

    /// <summary>Instance fields, stored per Java object ("name.type" keys, the part before the dot names the field).</summary>
    public sealed class JniInstanceFields
    {
        static object Get(string field, IJavaPeerable self) => JavaVM.Field((JavaInstance)JavaVM.Deref(self.PeerReference.Handle), field);
        static void Set(string field, IJavaPeerable self, object value) => JavaVM.SetField((JavaInstance)JavaVM.Deref(self.PeerReference.Handle), field, value);

        public int GetInt32Value(string field, IJavaPeerable self) => Get(field, self) is int v ? v : 0;
        public float GetSingleValue(string field, IJavaPeerable self) => Get(field, self) is float v ? v : 0;
        public double GetDoubleValue(string field, IJavaPeerable self) => Get(field, self) is double v ? v : 0;
        public bool GetBooleanValue(string field, IJavaPeerable self) => Get(field, self) is true;
        public JniObjectReference GetObjectValue(string field, IJavaPeerable self) => JavaVM.Local(Get(field, self));
        public void SetValue(string field, IJavaPeerable self, int value) => Set(field, self, value);
        public void SetValue(string field, IJavaPeerable self, float value) => Set(field, self, value);
        public void SetValue(string field, IJavaPeerable self, double value) => Set(field, self, value);
        public void SetValue(string field, IJavaPeerable self, bool value) => Set(field, self, value);
        public void SetValue(string field, IJavaPeerable self, JniObjectReference value) => Set(field, self, JavaVM.Deref(value.Handle));
    }

    /// <summary>Static fields of one class; a field whose type is the class itself is a Java enum constant.</summary>
    public sealed class JniStaticFields
    {
        readonly string cls;

        internal JniStaticFields(string cls)
        {
            this.cls = cls;
        }

        public JniObjectReference GetObjectValue(string field) => JavaVM.Local(JavaVM.StaticField(cls, field));
        public int GetInt32Value(string field) => JavaVM.StaticField(cls, field) is int v ? v : 0;
        public void SetValue(string field, int value) => JavaVM.SetStaticField(cls, field, value);
        public void SetValue(string field, JniObjectReference value) => JavaVM.SetStaticField(cls, field, JavaVM.Deref(value.Handle));
    }
}
