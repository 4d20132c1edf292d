// Stands in for Mono.Android's JNI helpers in Android.Runtime (JNIEnv, JValue, JNINativeWrapper, JavaList<T>,
// XAPeerMembers): they work on the stand-in Java VM (Java/Interop/JavaVM.cs), where a handle names one Java object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;
using Jvm;

namespace Android.Runtime
{
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>Laid out as JniArgumentValue, which the VM reads.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] readonly int _int32;
        [FieldOffset(0)] readonly IntPtr _reference;

        public JValue(int value)
        {
            _int32 = value;
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Java calls the delegate itself; an exception in it goes back to the Java caller as it is.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JavaList<T>
    {
        /// <summary>A new java.util.List holding the items.</summary>
        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : JavaVM.HandleOf(new List<T>(items));
    }

    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => JavaVM.HandleOf(text);

        public static void DeleteLocalRef(IntPtr handle) => JavaVM.Release(handle);

        public static void DeleteGlobalRef(IntPtr handle) => JavaVM.Release(handle);

        public static IntPtr NewGlobalRef(IntPtr handle) => JavaVM.AddRef(handle);

        /// <summary>The Java object of a C# type's callable wrapper: Java's calls on it go to its C# peer.</summary>
        public static IntPtr StartCreateInstance(string jniClassName, string signature) => Java.Lang.Object.NewHandle();

        public static void FinishCreateInstance(IntPtr handle, string signature)
        {
        }

        public static Array GetArray(IntPtr arrayHandle, JniHandleOwnership transfer, Type elementType)
        {
            var items = (object[])JavaVM.JavaObject(arrayHandle);
            var getObject = typeof(Java.Lang.Object).GetMethod(nameof(Java.Lang.Object.GetObject), new[] { typeof(IntPtr), typeof(JniHandleOwnership) })
                .MakeGenericMethod(elementType);
            var array = Array.CreateInstance(elementType, items.Length);
            for (int i = 0; i < items.Length; i++)
                array.SetValue(getObject.Invoke(null, new object[] { JavaVM.HandleOf(items[i]), JniHandleOwnership.TransferLocalRef }), i);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(arrayHandle);
            return array;
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr classHandle)
            => JavaVM.ClassNames(JavaVM.JavaObject(handle), true).Contains(((JniType)JavaVM.JavaObject(classHandle)).Name);

        public static string GetClassNameFromInstance(IntPtr handle)
            => JavaVM.ClassNames(JavaVM.JavaObject(handle), false).First().Replace('/', '.');

        public static IntPtr GetObjectClass(IntPtr handle)
            => JavaVM.AddRef(JavaVM.FindClass(JavaVM.ClassNames(JavaVM.JavaObject(handle), false).First()).PeerReference.Handle);

        /// <summary>A method id names the method and its signature.</summary>
        public static IntPtr GetMethodID(IntPtr classHandle, string name, string signature)
            => JavaVM.HandleOf(new[] { name, signature });

        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr methodId, JValue* args)
        {
            var method = (string[])JavaVM.JavaObject(methodId);
            JavaVM.Call(JavaVM.JavaObject(handle), method[0], method[1], JavaVM.Decode((JniArgumentValue*)args, method[1]));
        }
    }
}
