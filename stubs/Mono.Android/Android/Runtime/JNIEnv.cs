// Stand-in for Xamarin's Android.Runtime.JNIEnv: the JNI functions the bindings call, served by the Java side
// written in C# (Java.Interop.JavaBridge) through the handle table (Java.Interop.JniHandles).
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        static readonly List<(JniClass Class, string Name, string Signature)> members = new List<(JniClass, string, string)>();
        static readonly Dictionary<(IntPtr, string, string, bool), IntPtr> memberIds = new Dictionary<(IntPtr, string, string, bool), IntPtr>();

        public static IntPtr FindClass(string classname)
        {
            return JavaBridge.FindClass(classname).Handle;
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
            {
                cachedJniClassHandle = FindClass(className);
            }
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            return MemberId(kls, name, signature, false);
        }

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string signature)
        {
            return MemberId(jclass, name, signature, true);
        }

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string signature)
        {
            return MemberId(jclass, name, signature, true);
        }

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
        {
            var field = Member(jfieldID);
            return JniHandles.NewLocalRef(JavaBridge.GetStaticField(field.Class, field.Name));
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, parms);
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod)
        {
            Call(jobject, jmethod, null);
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToBoolean(Call(jobject, jmethod, parms));
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod)
        {
            return Convert.ToBoolean(Call(jobject, jmethod, null));
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToInt32(Call(jobject, jmethod, parms));
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            return Convert.ToInt32(Call(jobject, jmethod, null));
        }

        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToInt64(Call(jobject, jmethod, parms));
        }

        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod)
        {
            return Convert.ToInt64(Call(jobject, jmethod, null));
        }

        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToDouble(Call(jobject, jmethod, parms));
        }

        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod)
        {
            return Convert.ToDouble(Call(jobject, jmethod, null));
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return JniHandles.NewLocalRef(Call(jobject, jmethod, parms));
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            return JniHandles.NewLocalRef(Call(jobject, jmethod, null));
        }

        /// <summary>
        /// The class argument is ignored and the call dispatches as a virtual one, so an override
        /// in a subclass runs; JNI's nonvirtual calls run the implementation of the given class.
        /// </summary>
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, parms);
        }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            Call(jobject, jmethod, null);
        }

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToBoolean(Call(jobject, jmethod, parms));
        }

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return Convert.ToBoolean(Call(jobject, jmethod, null));
        }

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToInt32(Call(jobject, jmethod, parms));
        }

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return Convert.ToInt32(Call(jobject, jmethod, null));
        }

        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToInt64(Call(jobject, jmethod, parms));
        }

        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return Convert.ToInt64(Call(jobject, jmethod, null));
        }

        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToDouble(Call(jobject, jmethod, parms));
        }

        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return Convert.ToDouble(Call(jobject, jmethod, null));
        }

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return JniHandles.NewLocalRef(Call(jobject, jmethod, parms));
        }

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return JniHandles.NewLocalRef(Call(jobject, jmethod, null));
        }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            CallStatic(jmethod, parms);
        }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod)
        {
            CallStatic(jmethod, null);
        }

        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToBoolean(CallStatic(jmethod, parms));
        }

        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod)
        {
            return Convert.ToBoolean(CallStatic(jmethod, null));
        }

        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Convert.ToInt32(CallStatic(jmethod, parms));
        }

        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod)
        {
            return Convert.ToInt32(CallStatic(jmethod, null));
        }

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return JniHandles.NewLocalRef(CallStatic(jmethod, parms));
        }

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod)
        {
            return JniHandles.NewLocalRef(CallStatic(jmethod, null));
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            JniClass javaClass = null;
            for (Type t = type; javaClass == null; t = t.BaseType)
            {
                string name = t.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().FirstOrDefault()?.Name;
                javaClass = name == null ? null : JavaBridge.FindClass(name);
            }
            return JavaBridge.NewObject(javaClass, jniCtorSignature, (JniArgumentValue*)constructorParameters);
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* parms = constructorParameters)
            {
                return StartCreateInstance(type, jniCtorSignature, parms);
            }
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            var constructor = Member(constructorId);
            return JavaBridge.NewObject(constructor.Class, constructor.Signature, (JniArgumentValue*)constructorParameters);
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            fixed (JValue* parms = constructorParameters)
            {
                return StartCreateInstance(jclass, constructorId, parms);
            }
        }

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* parms = constructorParameters)
            {
                return JavaBridge.NewObject(JavaBridge.FindClass(jniClassName), jniCtorSignature, (JniArgumentValue*)parms);
            }
        }

        /// <summary>
        /// The Java constructor already ran in StartCreateInstance.
        /// </summary>
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
        }

        public static IntPtr NewString(string text)
        {
            return JniHandles.NewLocalRef(text);
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            string text = JniHandles.GetTarget(value)?.ToString();
            Release(value, transfer);
            return text;
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            // Local and global references are not told apart here: both are deleted through the
            // same call.
            JniHandles.DeleteRef(jobject);
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
            JniHandles.DeleteRef(jobject);
        }

        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return JniHandles.NewRef(jobject);
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return JavaBridge.ClassOf(JniHandles.GetTarget(jobject)).Handle;
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            return JavaBridge.IsInstanceOf(JniHandles.GetTarget(obj), (JniClass)JniHandles.GetTarget(clazz));
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return JavaBridge.ClassOf(JniHandles.GetTarget(jobject)).Name.Replace('/', '.');
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : JniHandles.NewRef(value.Handle);
        }

        /// <summary>
        /// A copy of a Java array as a .NET array of the element type (bound objects as their peers).
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            object array = JniHandles.GetTarget(array_ptr);
            Array result = array == null ? null : (Array)((Array)JavaBridge.ToManaged(array, element_type.MakeArrayType())).Clone();
            Release(array_ptr, transfer);
            return result;
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
            {
                return IntPtr.Zero;
            }
            Array copy = typeof(IJavaObject).IsAssignableFrom(typeof(T))
                ? array.Select(e => e == null ? null : JniHandles.GetTarget(((IJavaObject)e).Handle)).ToArray()
                : (Array)array.Clone();
            return JniHandles.NewLocalRef(copy);
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            Array array = (Array)JniHandles.GetTarget(src);
            for (int i = 0; i < dest.Length; i++)
            {
                dest[i] = (T)JavaBridge.ToManaged(array.GetValue(i), typeof(T));
            }
        }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var method = Member(jmethod);
            return JavaBridge.Call(jobject, method.Class, method.Name, method.Signature, (JniArgumentValue*)parms);
        }

        static object CallStatic(IntPtr jmethod, JValue* parms)
        {
            var method = Member(jmethod);
            return JavaBridge.CallStatic(method.Class, method.Name, method.Signature, (JniArgumentValue*)parms);
        }

        static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if ((transfer & (JniHandleOwnership.TransferLocalRef | JniHandleOwnership.TransferGlobalRef)) != 0)
            {
                JniHandles.DeleteRef(handle);
            }
        }

        /// <summary>
        /// A method or field id: checked against the class when asked for (NoSuchMethodError, NoSuchFieldError).
        /// </summary>
        static IntPtr MemberId(IntPtr jclass, string name, string signature, bool isStatic)
        {
            JniClass javaClass = (JniClass)JniHandles.GetTarget(jclass);
            lock (members)
            {
                if (memberIds.TryGetValue((jclass, name, signature, isStatic), out IntPtr id))
                {
                    return id;
                }
                if (signature.StartsWith("("))
                {
                    JavaBridge.CheckMethod(javaClass, name, signature, isStatic);
                }
                else if (JavaBridge.FindField(javaClass.JavaType, name) == null)
                {
                    throw new Java.Lang.NoSuchFieldError($"{javaClass.Name.Replace('/', '.')}.{name}");
                }
                members.Add((javaClass, name, signature));
                id = new IntPtr(members.Count);
                memberIds[(jclass, name, signature, isStatic)] = id;
                return id;
            }
        }

        static (JniClass Class, string Name, string Signature) Member(IntPtr id)
        {
            lock (members)
            {
                return members[(int)id - 1];
            }
        }
    }
}
