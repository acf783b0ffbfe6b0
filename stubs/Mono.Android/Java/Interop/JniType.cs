// Stand-in for Java.Interop.JniType: a Java class, held by its class handle.
namespace Java.Interop
{
    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JavaBridge.FindClass(name).Handle);
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }
}
