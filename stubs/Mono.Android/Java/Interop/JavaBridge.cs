// Part of the JNI stand-in: the Java VM behind JNIEnv and JniPeerMembers. The Java side is C# (stubs/JavaLibs):
// each Java class is a class marked [JavaClass("jni/Name")], its methods and constructors found by Java name
// (first letter's case aside) and signature, its static fields by name. A .NET object that Java holds (a
// listener) is called through its method whose [Register(name, signature, ...)] matches.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using Android.Runtime;

namespace Java.Interop
{
    internal static class JavaBridge
    {
        static readonly object sync = new object();
        static readonly object peerSync = new object();
        static readonly Dictionary<string, JniClass> classes = new Dictionary<string, JniClass>();
        static readonly Dictionary<string, Type> javaTypes = new Dictionary<string, Type>();
        static readonly Dictionary<string, List<Type>> peerTypes = new Dictionary<string, List<Type>>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static readonly ConcurrentDictionary<Type, bool> bound = new ConcurrentDictionary<Type, bool>();
        static int assemblyCount;

        /// <summary>
        /// The class of a JNI name; ClassNotFoundException when neither the Java side nor .NET has it.
        /// </summary>
        public static JniClass FindClass(string name)
        {
            lock (sync)
            {
                if (classes.TryGetValue(name, out JniClass found))
                {
                    return found;
                }
                Scan();
                javaTypes.TryGetValue(name, out Type javaType);
                Type managedType = PeerTypes(name).FirstOrDefault(t => !t.IsInterface && t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == false);
                if (javaType == null && managedType == null && name != "java/lang/Object" && name != "java/lang/String")
                {
                    throw new Java.Lang.ClassNotFoundException(name.Replace('/', '.'));
                }
                return GetClass(name, javaType, managedType);
            }
        }

        /// <summary>
        /// The class of an object that a handle names.
        /// </summary>
        public static JniClass ClassOf(object target)
        {
            lock (sync)
            {
                if (target is Java.Lang.Object)
                {
                    Type type = target.GetType();
                    return GetClass(type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? "mono/" + type.FullName.Replace('.', '/'), null, type);
                }
                string name = ClassNames(target).First();
                javaTypes.TryGetValue(name, out Type javaType);
                return GetClass(name, javaType, null);
            }
        }

        /// <summary>
        /// Whether a type is (or derives from) a binding of a Java class, whose constructors make the Java object.
        /// </summary>
        public static bool IsBound(Type type)
        {
            return bound.GetOrAdd(type, t =>
            {
                for (; t != typeof(Java.Lang.Object) && t != typeof(Java.Lang.Enum); t = t.BaseType)
                {
                    if (t.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true)
                    {
                        return true;
                    }
                }
                return false;
            });
        }

        public static bool IsInstanceOf(object target, JniClass javaClass)
        {
            // A null object gives false here, whereas JNI's IsInstanceOf treats null as an
            // instance of every class.
            return target != null && (javaClass.Name == "java/lang/Object" || ClassNames(target).Contains(javaClass.Name));
        }

        /// <summary>
        /// Checks that a class has a method (for GetMethodID); NoSuchMethodError if not.
        /// </summary>
        public static void CheckMethod(JniClass javaClass, string name, string signature, bool isStatic)
        {
            bool found = javaClass.JavaType != null
                ? FindJavaMethod(javaClass.JavaType, name, signature, isStatic) != null
                : javaClass.ManagedType != null && (name == "<init>" || FindRegistered(javaClass.ManagedType, name, signature) != null);
            if (!found)
            {
                throw NoSuchMethod(javaClass.Name, name, signature);
            }
        }

        public static unsafe IntPtr NewObject(JniClass javaClass, string signature, JniArgumentValue* args)
        {
            if (javaClass.JavaType == null)
            {
                // With no Java-side type, no constructor runs and only a NewPendingRef handle
                // comes back, unlike a JVM, which builds the object.
                return JniHandles.NewPendingRef();
            }
            return JniHandles.NewLocalRef(Invoke(null, javaClass, "<init>", signature, Read(signature, args)));
        }

        public static unsafe object Call(IntPtr self, JniClass declared, string name, string signature, JniArgumentValue* args)
        {
            object target = JniHandles.GetTarget(self) ?? throw new ArgumentNullException(nameof(self), $"{name} called on a null object.");
            return Invoke(target, declared, name, signature, Read(signature, args));
        }

        public static unsafe object CallStatic(JniClass declared, string name, string signature, JniArgumentValue* args)
        {
            return Invoke(null, declared, name, signature, Read(signature, args));
        }

        public static object GetStaticField(JniClass declared, string name)
        {
            MemberInfo member = FindField(declared.JavaType, name) ?? throw new Java.Lang.NoSuchFieldError($"{declared.Name}.{name}");
            return member is FieldInfo field ? field.GetValue(null) : ((PropertyInfo)member).GetValue(null);
        }

        public static MemberInfo FindField(Type javaType, string name)
        {
            // Fields and properties are found by name alone, ignoring case, whereas JNI's
            // GetStaticFieldID matches the exact name and also needs the field's type signature.
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase;
            return (MemberInfo)javaType?.GetField(name, flags) ?? javaType?.GetProperty(name, flags);
        }

        /// <summary>
        /// Calls a .NET object that Java holds, through its [Register] method; takes and gives Java-side values.
        /// </summary>
        public static object CallPeer(Java.Lang.Object peer, string name, string signature, object[] values)
        {
            MethodInfo method = FindRegistered(peer.GetType(), name, signature) ?? throw NoSuchMethod(ClassOf(peer).Name, name, signature);
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = new object[parameters.Length];
            for (int i = 0; i < args.Length; i++)
            {
                args[i] = ToManaged(values[i], parameters[i].ParameterType);
            }
            return ToJavaSide(Run(() => method.Invoke(peer, args)));
        }

        /// <summary>
        /// The Java-side value for a .NET one: a bound object gives the Java object it stands for.
        /// </summary>
        public static object ToJavaSide(object value)
        {
            return value is IJavaObject javaObject ? JniHandles.GetTarget(javaObject.Handle) : value;
        }

        /// <summary>
        /// A copy of a Java collection's elements as .NET values (null for a null handle).
        /// </summary>
        public static List<T> ReadCollection<T>(IntPtr handle, JniHandleOwnership transfer)
        {
            var items = (System.Collections.IEnumerable)JniHandles.GetTarget(handle);
            List<T> list = items?.Cast<object>().Select(e => (T)ToManaged(e, typeof(T))).ToList();
            if ((transfer & (JniHandleOwnership.TransferLocalRef | JniHandleOwnership.TransferGlobalRef)) != 0)
            {
                JniHandles.DeleteRef(handle);
            }
            return list;
        }

        /// <summary>
        /// The .NET peer of a handle: the one already made, else a new one of the most derived bound type.
        /// </summary>
        public static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (peerSync)
            {
                Java.Lang.Object peer = JniHandles.GetPeer(handle);
                if (peer != null)
                {
                    if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
                    {
                        JniHandles.DeleteRef(handle);
                    }
                    return peer;
                }
                Type peerType = PeerType(JniHandles.GetTarget(handle), type);
                ConstructorInfo constructor = peerType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                    ?? throw new NotSupportedException($"{peerType} has no (IntPtr, JniHandleOwnership) constructor.");
                return Run(() => constructor.Invoke(new object[] { handle, transfer }));
            }
        }

        /// <summary>
        /// A Java-side value as a parameter of the Java side wants it: a .NET listener becomes a proxy of the interface.
        /// </summary>
        public static object ToJava(object value, Type type)
        {
            if (value == null || type == typeof(void) || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is Java.Lang.Object peer && type.IsInterface)
            {
                return JavaPeerProxy.For(peer, type);
            }
            if (value is Array array && type.IsArray)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(ToJava(array.GetValue(i), type.GetElementType()), i);
                }
                return copy;
            }
            return type == typeof(string) ? value.ToString() : Convert.ChangeType(value, type);
        }

        /// <summary>
        /// A Java-side value as .NET code wants it: bound objects become their peers.
        /// </summary>
        public static object ToManaged(object value, Type type)
        {
            if (value is JavaPeerProxy proxy)
            {
                value = proxy.Peer;
            }
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (typeof(IJavaObject).IsAssignableFrom(type))
            {
                return GetObject(JniHandles.NewLocalRef(value), JniHandleOwnership.TransferLocalRef, type);
            }
            if (value is Array array && type.IsArray)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(ToManaged(array.GetValue(i), type.GetElementType()), i);
                }
                return copy;
            }
            return type == typeof(string) ? value.ToString() : Convert.ChangeType(value, type);
        }

        public static string Signature(MethodInfo method)
        {
            return "(" + string.Concat(method.GetParameters().Select(p => Descriptor(p.ParameterType))) + ")" + Descriptor(method.ReturnType);
        }

        static object Invoke(object target, JniClass declared, string name, string signature, object[] values)
        {
            if (target is Java.Lang.Object peer)
            {
                return CallPeer(peer, name, signature, values);
            }
            Type type = target?.GetType() ?? declared.JavaType;
            MethodBase method = (type == null ? null : FindJavaMethod(type, name, signature, target == null && name != "<init>"))
                ?? throw NoSuchMethod(declared.Name, name, signature);
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = ToJava(values[i], parameters[i].ParameterType);
            }
            return Run(() => method is ConstructorInfo constructor ? constructor.Invoke(values) : method.Invoke(target, values));
        }

        static unsafe object[] Read(string signature, JniArgumentValue* args)
        {
            List<string> descriptors = Parameters(signature);
            object[] values = new object[descriptors.Count];
            for (int i = 0; i < values.Length; i++)
            {
                char kind = descriptors[i][0];
                values[i] = args[i].Read(kind);
                if (kind == 'L' || kind == '[')
                {
                    values[i] = JniHandles.GetTarget((IntPtr)values[i]);
                }
            }
            return values;
        }

        static MethodBase FindJavaMethod(Type type, string name, string signature, bool isStatic)
        {
            List<string> descriptors = Parameters(signature);
            IEnumerable<MethodBase> candidates = name == "<init>"
                ? type.GetConstructors()
                : type.GetMethods(BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance))
                    .Concat(type.IsInterface ? type.GetInterfaces().SelectMany(i => i.GetMethods()) : Enumerable.Empty<MethodInfo>())
                    .Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
            List<MethodBase> sameCount = candidates.Where(m => m.GetParameters().Length == descriptors.Count).ToList();
            // Exact parameter descriptors are tried first; only if none match can any reference
            // type stand for any other, so (Ljava/lang/Object;) can find a String parameter, which
            // JNI's exact signature match would reject.
            return sameCount.FirstOrDefault(m => Matches(m.GetParameters().Select(p => Descriptor(p.ParameterType)).ToList(), descriptors, true))
                ?? sameCount.FirstOrDefault(m => Matches(m.GetParameters().Select(p => Descriptor(p.ParameterType)).ToList(), descriptors, false));
        }

        static MethodInfo FindRegistered(Type type, string name, string signature)
        {
            IEnumerable<Type> types = type.GetInterfaces();
            for (Type t = type; t != null; t = t.BaseType)
            {
                types = types.Prepend(t);
            }
            foreach (Type t in types)
            {
                foreach (MethodInfo method in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    RegisterAttribute register = method.GetCustomAttribute<RegisterAttribute>(false);
                    if (register?.Signature != null && string.Equals(register.Name, name, StringComparison.OrdinalIgnoreCase)
                        && Matches(Parameters(register.Signature), Parameters(signature), false))
                    {
                        return method;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Parameter types agree: the same letters, and (unless exact) any reference type for any other.
        /// </summary>
        static bool Matches(List<string> actual, List<string> wanted, bool exact)
        {
            return actual.Count == wanted.Count && actual.Zip(wanted).All(p => p.First == p.Second || (!exact && IsReference(p.First) && IsReference(p.Second)));
        }

        static bool IsReference(string descriptor)
        {
            return descriptor[0] == 'L' || descriptor[0] == '[';
        }

        static List<string> Parameters(string signature)
        {
            var descriptors = new List<string>();
            int i = signature.IndexOf('(') + 1;
            while (signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[')
                {
                    i++;
                }
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                descriptors.Add(signature.Substring(start, i - start));
            }
            return descriptors;
        }

        static string Descriptor(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return "Z";
                case TypeCode.SByte: return "B";
                case TypeCode.Char: return "C";
                case TypeCode.Int16: return "S";
                case TypeCode.Int32: return "I";
                case TypeCode.Int64: return "J";
                case TypeCode.Single: return "F";
                case TypeCode.Double: return "D";
                case TypeCode.String: return "Ljava/lang/String;";
            }
            if (type == typeof(void))
            {
                return "V";
            }
            if (type.IsArray)
            {
                return "[" + Descriptor(type.GetElementType());
            }
            return "L" + (NameOf(type) ?? "java/lang/Object") + ";";
        }

        static string NameOf(Type type)
        {
            return type.GetCustomAttribute<JavaClassAttribute>(false)?.Name ?? type.GetCustomAttribute<RegisterAttribute>(false)?.Name;
        }

        /// <summary>
        /// The JNI names an object is an instance of: its classes, most derived first, then its interfaces.
        /// </summary>
        static IEnumerable<string> ClassNames(object target)
        {
            if (target is string)
            {
                yield return "java/lang/String";
            }
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                string name = NameOf(type);
                if (name != null)
                {
                    yield return name;
                }
            }
            foreach (Type type in target.GetType().GetInterfaces())
            {
                string name = NameOf(type);
                if (name != null)
                {
                    yield return name;
                }
            }
            yield return "java/lang/Object";
        }

        static Type PeerType(object target, Type requested)
        {
            lock (sync)
            {
                Scan();
                foreach (string name in ClassNames(target))
                {
                    foreach (Type type in PeerTypes(name))
                    {
                        Type concrete = type.IsInterface || type.IsAbstract ? InvokerOf(type) : type;
                        if (concrete != null && requested.IsAssignableFrom(concrete))
                        {
                            return concrete;
                        }
                    }
                }
            }
            return !requested.IsInterface && !requested.IsAbstract ? requested
                : InvokerOf(requested) ?? throw new InvalidCastException($"No bound type stands for {requested}.");
        }

        static Type InvokerOf(Type type)
        {
            string connector = type.GetCustomAttribute<RegisterAttribute>(false)?.Connector;
            Type invoker = string.IsNullOrEmpty(connector) ? null : type.Assembly.GetType(connector.Split(',')[0].Trim().Replace('/', '+'));
            return invoker ?? type.Assembly.GetType(type.FullName + "Invoker");
        }

        static IEnumerable<Type> PeerTypes(string name)
        {
            Type registered = TypeManager.GetJavaToManagedType(name);
            if (registered != null)
            {
                yield return registered;
            }
            if (peerTypes.TryGetValue(name, out List<Type> types))
            {
                foreach (Type type in types)
                {
                    yield return type;
                }
            }
        }

        static JniClass GetClass(string name, Type javaType, Type managedType)
        {
            if (!classes.TryGetValue(name, out JniClass javaClass))
            {
                javaClass = new JniClass(name, javaType, managedType);
                javaClass.Handle = JniHandles.NewClassRef(javaClass);
                classes[name] = javaClass;
            }
            return javaClass;
        }

        /// <summary>
        /// Reads the Java-side classes and the bound types of assemblies loaded since the last look (loading
        /// JavaLibs first), and runs their type registrations.
        /// </summary>
        static void Scan()
        {
            if (assemblyCount == 0)
            {
                try
                {
                    Assembly.Load(new AssemblyName("JavaLibs"));
                }
                catch (System.IO.IOException)
                {
                }
            }
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (assemblies.Length == assemblyCount)
            {
                return;
            }
            assemblyCount = assemblies.Length;
            Assembly self = typeof(JavaBridge).Assembly;
            foreach (Assembly assembly in assemblies)
            {
                if (assembly.IsDynamic || !scanned.Add(assembly)
                    || (assembly != self && !assembly.GetReferencedAssemblies().Any(a => a.Name == self.GetName().Name)))
                {
                    continue;
                }
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (Type type in types)
                {
                    string javaName = type.GetCustomAttribute<JavaClassAttribute>(false)?.Name;
                    if (javaName != null)
                    {
                        javaTypes[javaName] = type;
                    }
                    string peerName = type.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                    if (peerName != null)
                    {
                        if (!peerTypes.TryGetValue(peerName, out List<Type> list))
                        {
                            peerTypes[peerName] = list = new List<Type>();
                        }
                        list.Add(type);
                    }
                }
                assembly.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(null, null);
            }
        }

        static Java.Lang.NoSuchMethodError NoSuchMethod(string className, string name, string signature)
        {
            return new Java.Lang.NoSuchMethodError($"{className.Replace('/', '.')}.{name}{signature}");
        }

        /// <summary>
        /// Rethrows what the call threw, with its original stack, straight to the caller, unlike
        /// JNI, where a Java exception stays pending until checked.
        /// </summary>
        static object Run(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
