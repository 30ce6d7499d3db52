// Stand-in for Mono.Android's Java.Lang, Java.IO, Java.Security, Javax.Security.Cert and Org.Json types that the app and its SDK bindings use.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// A managed peer of a Java object. Made in managed code (a managed class), it gets a new
    /// Java object at once; made by a binding, it wraps the handle it is given.
    /// </summary>
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object()
        {
            var type = GetType();
            while (type.GetCustomAttributes(typeof(RegisterAttribute), false).Length == 0)
                type = type.BaseType;
            var cls = ((RegisterAttribute)type.GetCustomAttributes(typeof(RegisterAttribute), false)[0]).Name;
            SetHandle(JavaVM.NewRef(new JavaInstance(cls)), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;

        public JniObjectReference PeerReference => new JniObjectReference(Handle, JniObjectReferenceType.Global);

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>Keeps a reference of its own to the Java value, binds itself as its peer and takes over a local handle if told so.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return;
            Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : JNIEnv.NewGlobalRef(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(value);
            JavaVM.Bind(Handle, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)JavaVM.GetObject(handle, transfer, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        /// <summary>Java's toString: a Java enum constant prints its name.</summary>
        public override string ToString() => Handle == IntPtr.Zero ? base.ToString() : JavaVM.Deref(Handle).ToString();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        public Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Object
    {
        public Long(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    /// <summary>java.lang.Exception; like Mono.Android's Throwable it is a System.Exception.</summary>
    public class Exception : System.Exception
    {
        public Exception(string message = null) : base(message)
        {
        }
    }
}

namespace Java.IO
{
    [Register("java/io/Serializable", "", "")]
    public interface ISerializable : IJavaObject
    {
    }

    /// <summary>A path on the device's storage.</summary>
    public class File
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }
    }

    /// <summary>An open file of the device (the path and the mode it was opened in).</summary>
    public sealed class FileDescriptor
    {
        internal FileDescriptor(string path, string mode)
        {
            Path = path;
            Mode = mode;
        }

        internal string Path { get; }
        internal string Mode { get; }
    }

    public class FileOutputStream
    {
        readonly System.IO.Stream stream;

        public FileOutputStream(FileDescriptor fd)
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fd.Path));
            stream = new System.IO.FileStream(fd.Path, fd.Mode.Contains("a") ? System.IO.FileMode.Append : System.IO.FileMode.Create);
        }

        public void Write(byte[] buffer) => stream.Write(buffer, 0, buffer.Length);

        public void Close() => stream.Dispose();
    }
}

namespace Java.Security
{
    /// <summary>java.security.Key (imported by the SDK binding; none of its members is used).</summary>
    public interface IKey
    {
    }
}

namespace Javax.Security.Cert
{
    /// <summary>javax.security.cert.Certificate (imported by the SDK binding; none of its members is used).</summary>
    public abstract class Certificate
    {
    }
}

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        public JSONObject(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
