// Stand-in for Java.Interop.JniPeerMembers.JniStaticMethods: calls a bound class's static methods.
namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, parameters);
            }

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JniHandles.NewLocalRef(Invoke(encodedMember, parameters)));
            }

            unsafe object Invoke(string encodedMember, JniArgumentValue* parameters)
            {
                var (name, signature) = Split(encodedMember);
                return JavaBridge.CallStatic(members.Class, name, signature, parameters);
            }
        }
    }
}
