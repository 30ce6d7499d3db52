// Stand-in for the Java VM behind JNI: an in-process "Java side" holding Java objects, strings and arrays behind handles.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>A Java object: its class, its fields, its constant name when it is a Java enum constant, and its managed peer.</summary>
    internal sealed class JavaInstance
    {
        public readonly string Class;
        public readonly string EnumName;
        public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
        public object Peer;

        public JavaInstance(string cls, string enumName = null)
        {
            Class = cls;
            EnumName = enumName;
        }

        public override string ToString() => EnumName ?? Class.Replace('/', '.') + "@" + GetHashCode().ToString("x");
    }

    /// <summary>A Java method body: the receiver (null for static methods) and the arguments as Java values.</summary>
    internal delegate object JavaMethod(JavaInstance self, object[] args);

    /// <summary>
    /// Handles name Java values: JavaInstance objects, strings, arrays (element values are Java
    /// values too), boxed primitives and lists. A method answers its default (null, false, 0)
    /// unless the Java side implements it (see NordavanSdk).
    /// </summary>
    internal static class JavaVM
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, IntPtr> classRefs = new Dictionary<string, IntPtr>();
        static readonly Dictionary<string, object> statics = new Dictionary<string, object>();
        static readonly Dictionary<string, JavaMethod> methods = new Dictionary<string, JavaMethod>();
        static long next;

        static JavaVM()
        {
            NordavanSdk.Load();
        }

        public static IntPtr NewRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate)
            {
                var handle = new IntPtr(++next);
                refs[handle] = value;
                return handle;
            }
        }

        public static JniObjectReference Local(object value) => new JniObjectReference(NewRef(value), JniObjectReferenceType.Local);

        public static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                if (refs.TryGetValue(handle, out var value))
                    return value;
            }
            throw new ArgumentException("Invalid JNI reference 0x" + handle.ToString("x"));
        }

        public static void DeleteRef(IntPtr handle)
        {
            lock (gate)
                refs.Remove(handle);
        }

        public static IntPtr ClassRef(string cls)
        {
            lock (gate)
            {
                if (!classRefs.TryGetValue(cls, out var handle))
                    classRefs[cls] = handle = NewRef(new JavaClass(cls));
                return handle;
            }
        }

        public static string ClassOf(object value) => value switch
        {
            JavaInstance o => o.Class,
            JavaClass _ => "java/lang/Class",
            string _ => "java/lang/String",
            Array _ => "[Ljava/lang/Object;",
            _ => "java/lang/Object",
        };

        public static void Implement(string cls, string id, JavaMethod body) => methods[cls + "." + id] = body;

        public static object Field(JavaInstance self, string field)
        {
            lock (gate)
                return self.Fields.TryGetValue(Name(field), out var value) ? value : null;
        }

        public static void SetField(JavaInstance self, string field, object value)
        {
            lock (gate)
                self.Fields[Name(field)] = value;
        }

        /// <summary>A static field; an object field typed as its own class is a Java enum constant, made once.</summary>
        public static object StaticField(string cls, string field)
        {
            lock (gate)
            {
                string key = cls + "." + Name(field);
                if (!statics.TryGetValue(key, out var value) && field.EndsWith(".L" + cls + ";"))
                    statics[key] = value = new JavaInstance(cls, Name(field));
                return value;
            }
        }

        public static void SetStaticField(string cls, string field, object value)
        {
            lock (gate)
                statics[cls + "." + Name(field)] = value;
        }

        static string Name(string member) => member.Substring(0, member.IndexOf('.') < 0 ? member.Length : member.IndexOf('.'));

        /// <summary>Runs the Java side of a call from managed code ("name.(params)ret", or "(params)V" for a constructor).</summary>
        public static unsafe object Call(string cls, string id, object self, JniArgs args)
        {
            JavaMethod body;
            lock (gate)
                methods.TryGetValue(cls + "." + id, out body);
            if (body == null)
            {
                if (self == null && id.StartsWith("valueOf.(Ljava/lang/String;)L" + cls + ";"))
                    return StaticField(cls, Arguments(id, args)[0] + ".L" + cls + ";");
                return null;
            }
            return body(self as JavaInstance, Arguments(id, args));
        }

        public static unsafe object[] Arguments(string id, JniArgs args)
        {
            var types = Parameters(id);
            var values = new object[types.Count];
            for (int n = 0; n < values.Length; n++)
            {
                var a = args.Values[n];
                values[n] = types[n][0] switch
                {
                    'Z' => a.z,
                    'I' => a.i,
                    'J' => a.j,
                    'F' => a.f,
                    'D' => a.d,
                    _ => Deref(a.l),
                };
            }
            return values;
        }

        /// <summary>The parameter descriptors in a signature, e.g. "Z", "Ljava/lang/String;", "[B".</summary>
        static List<string> Parameters(string signature)
        {
            var list = new List<string>();
            int i = signature.IndexOf('(') + 1, end = signature.IndexOf(')');
            while (i < end)
            {
                int start = i;
                while (signature[i] == '[')
                    i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                list.Add(signature.Substring(start, i - start));
            }
            return list;
        }

        /// <summary>
        /// A call from the Java side on a Java object. An object made in managed code (a managed
        /// class, not a binding) answers through the connector named in the [Register] of the
        /// member it implements, as the runtime's registered native methods do; any other object
        /// runs its class's Java implementation.
        /// </summary>
        public static void CallMethod(object target, string name, string signature, params object[] args)
        {
            var peer = (target as JavaInstance)?.Peer;
            if (peer == null || peer.GetType().GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true)
            {
                JavaMethod body;
                lock (gate)
                    methods.TryGetValue(ClassOf(target) + "." + name + "." + signature, out body);
                body?.Invoke(target as JavaInstance, args);
                return;
            }
            var types = Parameters(signature);
            var native = new object[args.Length + 2];
            native[1] = NewRef(target);
            for (int n = 0; n < args.Length; n++)
                native[n + 2] = "ZIJFD".IndexOf(types[n][0]) >= 0 ? args[n] : NewRef(args[n]);
            try
            {
                Handler(peer.GetType(), name, signature).DynamicInvoke(native);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            finally
            {
                foreach (var h in native.OfType<IntPtr>())
                    DeleteRef(h);
            }
        }

        static Delegate Handler(Type type, string name, string signature)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            var declaring = new List<Type>();
            for (var t = type; t != null; t = t.BaseType)
                declaring.Add(t);
            foreach (var t in declaring.Concat(type.GetInterfaces()))
            {
                var members = t.GetMethods(flags).Cast<MemberInfo>().Concat(t.GetProperties(flags).SelectMany(p => p.GetAccessors(true)));
                foreach (var m in members)
                {
                    var r = m.GetCustomAttribute<RegisterAttribute>();
                    if (r == null || r.Name != name || r.Signature != signature)
                        continue;
                    var parts = r.Connector.Split(new[] { ':' }, 2);
                    var owner = parts.Length > 1 ? Type.GetType(parts[1], true) : t;
                    var getter = owner.GetMethod(parts[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                    return (Delegate)getter.Invoke(null, null);
                }
            }
            throw new MissingMethodException(type.FullName, name + signature);
        }

        /// <summary>The managed peer of a Java value, or a new wrapper made with the type's (IntPtr, JniHandleOwnership) constructor.</summary>
        public static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var value = Deref(handle);
            object peer;
            lock (gate)
                peer = (value as JavaInstance)?.Peer;
            if (peer != null)
            {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    DeleteRef(handle);
                return peer;
            }
            if (type.IsInterface || type.IsAbstract)
                type = type.Assembly.GetType(type.FullName + "Invoker") ?? throw new InvalidCastException("No invoker for " + type.FullName);
            var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            return ctor.Invoke(new object[] { handle, transfer });
        }

        /// <summary>Binds a Java value to its managed peer; the first peer made for a Java object stays its peer.</summary>
        public static void Bind(IntPtr handle, object peer)
        {
            lock (gate)
            {
                if (Deref(handle) is JavaInstance o && o.Peer == null)
                    o.Peer = peer;
            }
        }

        /// <summary>A managed value as a Java value (arrays and lists element by element).</summary>
        public static object ToJava(object value) => value switch
        {
            IJavaObject o => Deref(o.Handle),
            string s => s,
            Array a when a.GetType().GetElementType().IsPrimitive => a.Clone(),
            System.Collections.IEnumerable e => e.Cast<object>().Select(ToJava).ToArray(),
            _ => value,
        };

        /// <summary>A Java value as a managed value of the given type.</summary>
        public static object ToManaged(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value is Array a ? a.Clone() : value;
            if (typeof(IJavaObject).IsAssignableFrom(type))
                return GetObject(NewRef(value), JniHandleOwnership.TransferLocalRef, type);
            var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments().FirstOrDefault() ?? typeof(object);
            var items = ((System.Collections.IEnumerable)value).Cast<object>().Select(v => ToManaged(v, element)).ToArray();
            var result = Array.CreateInstance(element, items.Length);
            Array.Copy(items, result, items.Length);
            return type.IsArray ? result : Activator.CreateInstance(typeof(List<>).MakeGenericType(element), result);
        }
    }

    /// <summary>A Java class, named by a class reference.</summary>
    internal sealed class JavaClass
    {
        public readonly string Name;

        public JavaClass(string name)
        {
            Name = name;
        }

        public override string ToString() => "class " + Name.Replace('/', '.');
    }
}
