// Stands in for Java.Interop (Mono.Android's JNI layer): the peer-member types Java.Lang.Object needs.
using System;

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniPeerMembers JniPeerMembers { get; }
    }

    public partial class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }
    }
}
