// Stands in for Mono.Android's Java.Lang and Java.Lang.Reflect: peers are plain managed objects, handles are
// numbers handed out by this process, reflection works on the managed fields of the stand-in types.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new JniPeerMembers("java/lang/Object", typeof(Object));
        static readonly Dictionary<IntPtr, WeakReference<Object>> s_peers = new Dictionary<IntPtr, WeakReference<Object>>();
        static long s_lastHandle;

        public Object() : this(NewHandle(), JniHandleOwnership.TransferLocalRef)
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        /// <summary>A fresh handle, as the VM gives a newly created Java object.</summary>
        internal static IntPtr NewHandle() => new IntPtr(Interlocked.Increment(ref s_lastHandle));

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            lock (s_peers)
            {
                if (Handle != IntPtr.Zero)
                    s_peers.Remove(Handle);
                Handle = value;
                if (value != IntPtr.Zero)
                    s_peers[value] = new WeakReference<Object>(this);
            }
        }

        /// <summary>The peer of a handle: the object registered for it, else a new peer made through the
        /// (IntPtr, JniHandleOwnership) constructor of a class T.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (s_peers)
            {
                if (s_peers.TryGetValue(handle, out var weak) && weak.TryGetTarget(out var peer))
                    return peer as T;
            }
            // With no registered peer, an interface or abstract T gives null in this stub, where
            // Mono.Android makes a peer of the type's Invoker class.
            if (typeof(T).IsInterface || typeof(T).IsAbstract)
                return null;
            return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { handle, transfer }, null);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            SetHandle(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        }

        public static implicit operator Object(int value) => new Integer(value);
    }

    public interface ICharSequence : IJavaObject
    {
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string _value;

        public String(string value)
        {
            _value = value;
        }

        public override string ToString() => _value;
    }

    public sealed class Integer : Object
    {
        readonly int _value;

        public Integer(int value)
        {
            _value = value;
        }

        public static Integer ValueOf(int i) => new Integer(i);

        public int IntValue() => _value;

        public override bool Equals(object obj) => obj is Integer i && i._value == _value;

        public override int GetHashCode() => _value;

        public override string ToString() => _value.ToString();
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class Throwable : System.Exception
    {
        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }

        /// <summary>
        /// Prints the managed exception text to standard error, not a Java stack trace as Java's
        /// printStackTrace does.
        /// </summary>
        public void PrintStackTrace() => Console.Error.WriteLine(this);
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }

    public sealed class Class : Object
    {
        readonly Type _type;

        Class(Type type)
        {
            _type = type;
        }

        public static Class FromType(Type type) => new Class(type);

        internal Type Type => _type;

        public Reflect.Field GetDeclaredField(string name)
        {
            var field = _type.GetField(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static
                | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing field throws a plain Java.Lang.Exception whose message names
            // java.lang.NoSuchFieldException, unlike Mono.Android, which throws
            // Java.Lang.NoSuchFieldException itself.
            if (field == null)
                throw new Exception("java.lang.NoSuchFieldException: " + name);
            return new Reflect.Field(field);
        }
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Field : Java.Lang.Object
    {
        readonly FieldInfo _field;

        internal Field(FieldInfo field)
        {
            _field = field;
        }

        public bool Accessible { get; set; }

        public void Set(Java.Lang.Object obj, Java.Lang.Object value)
        {
            // Refused access likewise throws a plain Java.Lang.Exception naming
            // java.lang.IllegalAccessException, rather than that exception type.
            if (!Accessible && !_field.IsPublic)
                throw new Java.Lang.Exception("java.lang.IllegalAccessException: " + _field.Name);
            _field.SetValue(obj, value is Java.Lang.Integer i ? i.IntValue() : (object)value);
        }
    }
}
