// Stand-in for Mono.Android's Android.Runtime (JNIEnv, JValue, [Register], Java collection wrappers) over the in-process Java side.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef, TransferGlobalRef }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>The jvalue union, laid out as JniArgumentValue.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct JValue
    {
        [System.Runtime.InteropServices.FieldOffset(0)] JniArgumentValue value;

        public JValue(bool value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(int value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(IJavaObject value) : this() { this.value = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle); }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged in this stub, while Mono.Android wraps it so that a
        /// managed exception thrown during a Java callback is caught and passed on rather than
        /// crossing JNI.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => JavaVM.NewRef(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = JavaVM.Deref(value)?.ToString();
            Release(value, transfer);
            return text;
        }

        static void Release(IntPtr value, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.DeleteRef(value);
        }

        public static void DeleteLocalRef(IntPtr handle) => JavaVM.DeleteRef(handle);
        public static void DeleteGlobalRef(IntPtr handle) => JavaVM.DeleteRef(handle);
        public static IntPtr NewGlobalRef(IntPtr handle) => JavaVM.NewRef(JavaVM.Deref(handle));
        public static IntPtr GetObjectClass(IntPtr handle) => JavaVM.NewRef(JavaVM.Deref(JavaVM.ClassRef(JavaVM.ClassOf(JavaVM.Deref(handle)))));
        public static string GetClassNameFromInstance(IntPtr handle) => JavaVM.ClassOf(JavaVM.Deref(handle)).Replace('/', '.');

        /// <summary>True when the object's class is the class, or its managed peer carries the class's [Register] name.</summary>
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            var value = JavaVM.Deref(handle);
            var name = ((JavaClass)JavaVM.Deref(klass)).Name;
            var peer = (value as JavaInstance)?.Peer?.GetType();
            // Matches only the exact class name or a [Register] name on the peer type or its
            // interfaces, while JNI's IsInstanceOf also accepts any subclass or implementing
            // class.
            return JavaVM.ClassOf(value) == name || (peer != null && new[] { peer }.Concat(peer.GetInterfaces()).Any(t =>
                t.GetCustomAttributes(typeof(RegisterAttribute), true).Cast<RegisterAttribute>().Any(r => r.Name == name)));
        }

        /// <summary>
        /// Ignores klass and never checks that the method exists, while JNI's GetMethodID raises
        /// NoSuchMethodError when the class lacks it.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => JavaVM.NewRef(name + "." + signature);

        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args)
        {
            var id = (string)JavaVM.Deref(method);
            int dot = id.IndexOf('.');
            JavaVM.CallMethod(JavaVM.Deref(handle), id.Substring(0, dot), id.Substring(dot + 1), JavaVM.Arguments(id, (JniArgumentValue*)args));
        }

        public static Array GetArray(IntPtr array, JniHandleOwnership transfer, Type elementType)
        {
            var value = JavaVM.Deref(array);
            Release(array, transfer);
            return (Array)JavaVM.ToManaged(value, elementType.MakeArrayType());
        }

        public static IntPtr NewArray<T>(T[] array) => JavaVM.NewRef(JavaVM.ToJava(array));

        public static void CopyArray<T>(IntPtr src, T[] dest) => Array.Copy((Array)JavaVM.ToManaged(JavaVM.Deref(src), typeof(T[])), dest, dest.Length);

        public static void CopyArray<T>(T[] src, IntPtr dest) => Array.Copy((Array)JavaVM.ToJava(src), (Array)JavaVM.Deref(dest), src.Length);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : JavaVM.NewRef(JavaVM.Deref(value.Handle));
    }

    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (IList<T>)JNIEnv.GetArray(handle, transfer, typeof(T));
    }

    public static class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (IList<T>)JNIEnv.GetArray(handle, transfer, typeof(T));
        public static IntPtr ToLocalJniHandle(IList<T> value) => JavaVM.NewRef(JavaVM.ToJava(value));
    }

    public static class JavaDictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> value) => JavaVM.NewRef(value == null ? null : new Dictionary<K, V>(value));
    }
}
