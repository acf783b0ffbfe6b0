// Stand-in for Java.Interop.JniPeerMembers: a bound class's members, called by "name.signature" ids.
using System;

namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        /// <summary>
        /// The class, looked up on first use (an unknown name throws ClassNotFoundException then).
        /// </summary>
        public JniType JniPeerType
        {
            get { return jniPeerType ??= new JniType(JniPeerTypeName); }
        }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniStaticFields StaticFields { get; }

        internal JniClass Class
        {
            get { return JavaBridge.FindClass(JniPeerTypeName); }
        }

        /// <summary>
        /// Splits an id "name.signature" (a field id is "NAME.type").
        /// </summary>
        internal static (string Name, string Signature) Split(string id)
        {
            int dot = id.IndexOf('.');
            return (id.Substring(0, dot), id.Substring(dot + 1));
        }
    }
}
