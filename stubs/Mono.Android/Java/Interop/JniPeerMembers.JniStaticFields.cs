// Stand-in for Java.Interop.JniPeerMembers.JniStaticFields: reads a bound class's static fields.
namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                // The field type after the dot is ignored here.
                return new JniObjectReference(JniHandles.NewLocalRef(JavaBridge.GetStaticField(members.Class, Split(encodedMember).Name)));
            }
        }
    }
}
