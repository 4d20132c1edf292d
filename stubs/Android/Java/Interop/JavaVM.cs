// Stands in for the Java VM behind Mono.Android's JNI layer. A handle names one Java object: either a Java-side
// object of this stand-in (class a/b/C is the C# type Jvm.a.b.C, a$B is nested type B; members keep their Java
// names) or a Java object made from C# (a Java.Lang.Object), whose calls from Java reach the C# peer through the
// connector of its [Register] method, as Android's callable wrappers do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Jvm
{
    public static class JavaVM
    {
        sealed class Ref
        {
            public object Target;
            public int Count;
        }

        const BindingFlags Wrapless = BindingFlags.DoNotWrapExceptions;
        static readonly Dictionary<IntPtr, Ref> s_refs = new Dictionary<IntPtr, Ref>();
        /// <summary>
        /// Each object keeps one counted handle while referenced, so equal handles mean the same
        /// object. In JNI, every new reference may have its own value, and IsSameObject compares
        /// the objects.
        /// </summary>
        static readonly Dictionary<object, IntPtr> s_handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, JniType> s_classes = new Dictionary<string, JniType>();

        /// <summary>The Java object a handle names: a Java-side object, or the C# peer of a Java object made from C#.</summary>
        public static object JavaObject(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (s_refs)
            {
                if (s_refs.TryGetValue(handle, out var r))
                    return r.Target;
            }
            return Java.Lang.Object.GetObject<IJavaObject>(handle, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>A new reference to a Java object; one object keeps one handle while referenced.</summary>
        internal static IntPtr HandleOf(object target)
        {
            if (target == null)
                return IntPtr.Zero;
            if (target is IJavaObject peer)
                return peer.Handle;
            lock (s_refs)
            {
                if (!s_handles.TryGetValue(target, out var handle))
                {
                    handle = Java.Lang.Object.NewHandle();
                    s_handles[target] = handle;
                    s_refs[handle] = new Ref { Target = target };
                }
                s_refs[handle].Count++;
                return handle;
            }
        }

        internal static IntPtr AddRef(IntPtr handle)
        {
            lock (s_refs)
            {
                if (s_refs.TryGetValue(handle, out var r))
                    r.Count++;
            }
            return handle;
        }

        internal static void Release(IntPtr handle)
        {
            lock (s_refs)
            {
                if (s_refs.TryGetValue(handle, out var r) && --r.Count == 0)
                {
                    s_refs.Remove(handle);
                    s_handles.Remove(r.Target);
                }
            }
        }

        internal static JniType FindClass(string name)
        {
            lock (s_classes)
            {
                if (!s_classes.TryGetValue(name, out var type))
                    s_classes[name] = type = new JniType(name);
                return type;
            }
        }

        static Type JavaClass(string name)
            => typeof(JavaVM).Assembly.GetType("Jvm." + name.Replace('/', '.').Replace('$', '+'))
                ?? throw new Java.Lang.Exception("java.lang.NoClassDefFoundError: " + name);

        /// <summary>The JNI names of an object's class, its superclasses and (with interfaces) the interfaces it implements.</summary>
        internal static IEnumerable<string> ClassNames(object target, bool interfaces)
        {
            var types = new List<Type>();
            for (var t = target.GetType(); t != null; t = t.BaseType)
                types.Add(t);
            if (interfaces)
                types.AddRange(target.GetType().GetInterfaces());
            foreach (var t in types)
            {
                var name = t.Namespace != null && t.Namespace.StartsWith("Jvm.")
                    ? t.FullName.Substring(4).Replace('.', '/').Replace('+', '$')
                    : t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                if (name != null)
                    yield return name;
            }
            yield return "java/lang/Object";
        }

        internal static unsafe object[] Decode(JniArgumentValue* args, string signature)
        {
            var values = new List<object>();
            // Only int (I), float (F) and reference arguments decode here, with arrays counted as
            // references; JNI's other primitive codes (Z, B, C, S, J, D) throw
            // NotSupportedException in this stub. For (ILjava/lang/String;[I)V the three slots
            // give an int, the object of a handle and the object of an array handle.
            for (int i = 1, n = 0; signature[i] != ')'; i++, n++)
            {
                var kind = signature[i];
                for (; signature[i] == '['; i++)
                    kind = 'L';
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                values.Add(kind == 'I' ? args[n].Int32 : kind == 'F' ? args[n].Single
                    : kind == 'L' ? JavaObject(args[n].Reference) : throw new NotSupportedException(signature));
            }
            return values.ToArray();
        }

        internal static unsafe IntPtr New(string className, string signature, JniArgumentValue* args)
        {
            var values = Decode(args, signature);
            var ctor = Find(JavaClass(className).GetConstructors(), ".ctor", values.Length);
            return HandleOf(ctor.Invoke(Wrapless, null, values, null));
        }

        internal static unsafe object Call(IntPtr self, string encodedMember, JniArgumentValue* args)
        {
            var dot = encodedMember.IndexOf('.');
            var signature = encodedMember.Substring(dot + 1);
            return Call(JavaObject(self), encodedMember.Substring(0, dot), signature, Decode(args, signature));
        }

        internal static unsafe object CallStatic(string className, string encodedMember, JniArgumentValue* args)
        {
            var dot = encodedMember.IndexOf('.');
            var values = Decode(args, encodedMember.Substring(dot + 1));
            var method = Find(JavaClass(className).GetMethods(BindingFlags.Public | BindingFlags.Static), encodedMember.Substring(0, dot), values.Length);
            return method.Invoke(null, Wrapless, null, values, null);
        }

        internal static object GetStatic(string className, string encodedMember)
            => JavaClass(className).GetField(encodedMember.Substring(0, encodedMember.IndexOf('.'))).GetValue(null);

        /// <summary>Java calls a method of a Java object.</summary>
        internal static object Call(object target, string name, string signature, params object[] args)
        {
            if (target is Java.Lang.Object peer)
                return CallPeer(peer, name, signature, args);
            var method = Find(target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance), name, args.Length);
            return method.Invoke(target, Wrapless, null, args, null);
        }

        /// <summary>Java calls a Java object made from C#: the connector named by the [Register] of the method
        /// (in its class chain or interfaces) gives the delegate that calls the C# peer.</summary>
        static object CallPeer(Java.Lang.Object peer, string name, string signature, object[] args)
        {
            var type = peer.GetType();
            foreach (var t in new[] { type }.Concat(type.GetInterfaces()))
                for (var d = t; d != null; d = d.BaseType)
                    foreach (var m in d.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        var reg = m.GetCustomAttribute<RegisterAttribute>();
                        if (reg == null || reg.Name != name || reg.Signature != signature || string.IsNullOrEmpty(reg.Connector))
                            continue;
                        var connector = reg.Connector.Split(new[] { ':' }, 2);
                        var owner = connector.Length > 1 ? Type.GetType(connector[1], true) : d;
                        var handler = (Delegate)owner.GetMethod(connector[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                        // JNIEnv goes in as IntPtr.Zero, where Android passes the calling thread's
                        // JNIEnv pointer.
                        var values = new object[] { IntPtr.Zero, peer.Handle }.Concat(args.Select(a => a is ValueType ? a : HandleOf(a))).ToArray();
                        return handler.Method.Invoke(handler.Target, Wrapless, null, values, null);
                    }
            throw new Java.Lang.Exception("java.lang.AbstractMethodError: " + name + signature);
        }

        /// <summary>
        /// Members match by name and parameter count only, unlike JNI's GetMethodID, which matches
        /// the full signature. Of two overloads with equal counts, the first one reflection returns
        /// wins, and a miss throws a plain Java.Lang.Exception carrying the Java error name.
        /// </summary>
        static T Find<T>(IEnumerable<T> methods, string name, int count) where T : MethodBase
            => methods.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count)
                ?? throw new Java.Lang.Exception("java.lang.NoSuchMethodError: " + name);
    }
}
