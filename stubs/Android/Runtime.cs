// Stand-in for Xamarin.Android's runtime (Android.Runtime, Java.Interop) and the Java VM behind it: JNIEnv keeps
// handles to plain .NET objects, and the Java methods that the app's bindings call are looked up in JavaVm.Methods.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public struct JValue
    {
        internal IntPtr l;
        internal int i;
        public JValue(IntPtr value) { l = value; i = 0; }
        public JValue(int value) { l = IntPtr.Zero; i = value; }
        public JValue(IJavaObject value) { l = value == null ? IntPtr.Zero : value.Handle; i = 0; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; }
        public string Name { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate comes back unwrapped; Xamarin.Android's version wraps it so that a managed
        /// exception is passed on to Java rather than crossing the JNI boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            // This is a plain .NET cast, which throws InvalidCastException unless the object
            // already is a TResult; Xamarin.Android checks the Java instance's class and can make
            // a new peer of TResult.
            return (TResult)instance;
        }
    }

    /// <summary>The Java side: a class, a method or field id, a Java object that has no .NET peer.</summary>
    internal sealed class JavaRef
    {
        public string Class, Member, Signature;
        public object Value;
        public override string ToString() { return Member ?? Class; }
    }

    /// <summary>The Java VM stand-in: handles and the Java methods and fields the bindings reach.</summary>
    internal static class JavaVm
    {
        static readonly Dictionary<IntPtr, object> _objects = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> _handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, IntPtr> _classes = new Dictionary<string, IntPtr>();
        static long _next = 0x1000;

        /// <summary>"class.member" (class in JNI form, e.g. "com/alien/rfid/RFID.open") → the Java side of it.</summary>
        public static readonly Dictionary<string, Func<object, object[], object>> Methods = new Dictionary<string, Func<object, object[], object>>();

        static JavaVm()
        {
            Android.Host.Devices.RegisterJava(Methods);
        }

        internal static IntPtr Add(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (_objects)
            {
                IntPtr h;
                if (_handles.TryGetValue(value, out h))
                    return h;
                h = new IntPtr(_next++);
                _objects[h] = value;
                _handles[value] = h;
                return h;
            }
        }

        internal static void Bind(IntPtr handle, object peer)
        {
            lock (_objects)
            {
                object java;
                if (_objects.TryGetValue(handle, out java) && !(java is Java.Lang.Object) && !(java is Java.Lang.Throwable))
                    _javaSide[peer] = java;
                _objects[handle] = peer;
                _handles[peer] = handle;
            }
        }

        static readonly Dictionary<object, object> _javaSide = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);

        internal static object Get(IntPtr handle)
        {
            lock (_objects)
            {
                object o;
                return _objects.TryGetValue(handle, out o) ? o : null;
            }
        }

        /// <summary>The Java value behind a .NET peer (e.g. an enum constant's name), for ToString.</summary>
        internal static object JavaSide(object peer)
        {
            lock (_objects)
            {
                object o;
                return _javaSide.TryGetValue(peer, out o) ? o : null;
            }
        }

        internal static IntPtr FindClass(string name)
        {
            lock (_objects)
            {
                IntPtr h;
                if (!_classes.TryGetValue(name, out h))
                    _classes[name] = h = Add(new JavaRef { Class = name });
                return h;
            }
        }

        internal static IntPtr Member(IntPtr cls, string name, string sig)
        {
            return Add(new JavaRef { Class = ((JavaRef)Get(cls)).Class, Member = name, Signature = sig });
        }

        /// <summary>How many arguments a JNI method signature such as "(Ljava/lang/String;I)V" takes.</summary>
        internal static int ArgCount(string sig)
        {
            int n = 0;
            for (int i = 1; i < sig.Length && sig[i] != ')'; i++)
            {
                while (sig[i] == '[')
                    i++;
                if (sig[i] == 'L')
                    i = sig.IndexOf(';', i);
                n++;
            }
            return n;
        }

        internal static object Value(IntPtr handle)
        {
            object o = Get(handle);
            JavaRef r = o as JavaRef;
            return r != null && r.Value != null ? r.Value : o;
        }

        internal static IntPtr Call(IntPtr target, IntPtr member, object[] args)
        {
            JavaRef m = (JavaRef)Get(member);
            Func<object, object[], object> f;
            if (!Methods.TryGetValue(m.Class + "." + m.Member, out f))
                throw new NotSupportedException("Java method has no stand-in: " + m.Class + "." + m.Member);
            return Add(f(Get(target), args));
        }

        internal static T GetObject<T>(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return default(T);
            object o = Get(handle);
            if (o is T)
                return (T)o;
            ConstructorInfo c = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (c == null)
                throw new InvalidCastException("no .NET peer for " + o + " as " + typeof(T));
            return (T)c.Invoke(new object[] { handle, JniHandleOwnership.DoNotTransfer });
        }
    }

    public static class JNIEnv
    {
        static unsafe object[] Args(JValue* args, int n)
        {
            object[] r = new object[n];
            for (int i = 0; i < n; i++)
                r[i] = args[i].l != IntPtr.Zero ? JavaVm.Value(args[i].l) : (object)args[i].i;
            return r;
        }

        static unsafe object[] Args(IntPtr member, JValue* args)
        {
            if (args == null)
                return new object[0];
            return Args(args, JavaVm.ArgCount(((JavaRef)JavaVm.Get(member)).Signature));
        }

        public static IntPtr FindClass(string classname) { return JavaVm.FindClass(classname); }
        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = JavaVm.FindClass(className);
            return cachedJniClassHandle;
        }
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) { return JavaVm.Member(kls, name, signature); }
        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) { return JavaVm.Member(jclass, name, sig); }
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) { return JavaVm.Member(jclass, name, sig); }
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) { return JavaVm.Call(jclass, jfieldID, new object[0]); }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { return JavaVm.Call(jclass, jmethod, Args(jmethod, parms)); }
        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) { return JavaVm.Call(jclass, jmethod, new object[0]); }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) { return JavaVm.Call(jobject, jmethod, new object[0]); }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { JavaVm.Call(jobject, jmethod, Args(jmethod, parms)); }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) { return (int)JavaVm.Value(JavaVm.Call(jobject, jmethod, new object[0])); }
        /// <summary>
        /// The class argument is ignored, so this is the same as the virtual call; JNI's nonvirtual
        /// call runs the method as the given class defines it.
        /// </summary>
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return CallObjectMethod(jobject, jmethod); }
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return CallIntMethod(jobject, jmethod); }
        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { CallVoidMethod(jobject, jmethod, parms); }

        // A Java object made from .NET (e.g. a Java exception): the Java side is a plain record of its class and arguments.
        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            return JavaVm.Add(new JavaRef { Class = type.FullName, Value = null });
        }
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return JavaVm.Add(new JavaRef { Class = type.FullName });
        }
        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return JavaVm.Add(new JavaRef { Class = ((JavaRef)JavaVm.Get(jclass)).Class });
        }
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            return JavaVm.Add(new JavaRef { Class = ((JavaRef)JavaVm.Get(jclass)).Class });
        }
        /// <summary>
        /// Finishing does nothing here; in Xamarin.Android this step runs the Java constructor with
        /// the given arguments, so in this stub no constructor arguments reach the Java side.
        /// </summary>
        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }

        public static IntPtr NewString(string text) { return JavaVm.Add(new JavaRef { Class = "java/lang/String", Value = text }); }
        public static string GetString(IntPtr value, JniHandleOwnership transfer) { return JavaVm.Value(value) as string; }
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static void DeleteGlobalRef(IntPtr jobject) { }
        /// <summary>
        /// This gives back the same handle, and DeleteLocalRef and DeleteGlobalRef are no-ops;
        /// JNI's NewGlobalRef returns a separate reference that must be deleted on its own.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) { return jobject; }
        public static IntPtr ToLocalJniHandle(IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }
        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            object o = JavaVm.Get(jobject);
            JavaRef r = o as JavaRef;
            return JavaVm.FindClass(r != null ? r.Class : o.GetType().FullName);
        }
        /// <summary>
        /// Any non-zero handle counts as an instance of any class here; JNI's IsInstanceOf checks
        /// the object's class against the given one.
        /// </summary>
        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass) { return jobject != IntPtr.Zero; }
        public static string GetClassNameFromInstance(IntPtr jobject) { return ((JavaRef)JavaVm.Get(GetObjectClass(jobject))).Class; }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            object[] items = (object[])JavaVm.Value(array_ptr);
            Array r = Array.CreateInstance(element_type, items.Length);
            MethodInfo get = typeof(JavaVm).GetMethod("GetObject", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(element_type);
            for (int i = 0; i < items.Length; i++)
                r.SetValue(get.Invoke(null, new object[] { JavaVm.Add(items[i]) }), i);
            return r;
        }
    }
}

namespace Java.Interop
{
    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }
        public static string LookupTypeMapping(string[] mappings, string javaType) { return null; }
    }
}
