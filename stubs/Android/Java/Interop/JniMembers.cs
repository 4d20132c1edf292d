// Stands in for Java.Interop's member access the generated bindings use (JniPeerMembers' class, instance methods,
// static methods and fields): the calls go to the stand-in Java VM (JavaVM.cs) by Java name and JNI signature.
using System;
using System.Runtime.InteropServices;
using Jvm;

namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        JniInstanceMethods _instanceMethods;
        JniStaticMethods _staticMethods;
        JniStaticFields _staticFields;

        public JniType JniPeerType => JavaVM.FindClass(JniPeerTypeName);

        public JniInstanceMethods InstanceMethods => _instanceMethods ?? (_instanceMethods = new JniInstanceMethods(this));

        public JniStaticMethods StaticMethods => _staticMethods ?? (_staticMethods = new JniStaticMethods(this));

        public JniStaticFields StaticFields => _staticFields ?? (_staticFields = new JniStaticFields(this));
    }

    /// <summary>A Java class; its reference is a handle the VM keeps for good.</summary>
    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JavaVM.HandleOf(this));
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }

    public readonly struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal readonly int Int32;
        [FieldOffset(0)] internal readonly float Single;
        [FieldOffset(0)] internal readonly IntPtr Reference;

        public JniArgumentValue(int value)
        {
            Int32 = value;
        }

        public JniArgumentValue(float value)
        {
            Single = value;
        }

        public JniArgumentValue(IntPtr value)
        {
            Reference = value;
        }
    }

    /// <summary>The Java-side classes call no method a C# subclass could override, so virtual and nonvirtual calls
    /// run the same Java code.</summary>
    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers _members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            _members = members;
        }

        /// <summary>Makes the Java object of the members' class with the constructor of that signature.</summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            => new JniObjectReference(JavaVM.New(_members.JniPeerTypeName, constructorSignature, parameters));

        /// <summary>StartCreateInstance made the object whole already.</summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            => JavaVM.Call(((Android.Runtime.IJavaObject)self).Handle, encodedMember, parameters);

        public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            => JavaVM.Call(((Android.Runtime.IJavaObject)self).Handle, encodedMember, parameters);

        public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            => (int)JavaVM.Call(((Android.Runtime.IJavaObject)self).Handle, encodedMember, parameters);
    }

    public sealed unsafe class JniStaticMethods
    {
        readonly JniPeerMembers _members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            _members = members;
        }

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            => new JniObjectReference(JavaVM.HandleOf(JavaVM.CallStatic(_members.JniPeerTypeName, encodedMember, parameters)));
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers _members;

        internal JniStaticFields(JniPeerMembers members)
        {
            _members = members;
        }

        public JniObjectReference GetObjectValue(string encodedMember)
            => new JniObjectReference(JavaVM.HandleOf(JavaVM.GetStatic(_members.JniPeerTypeName, encodedMember)));
    }
}
