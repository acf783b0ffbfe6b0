// Stand-in for Java.Interop.JniPeerMembers.JniInstanceMethods: creates objects and calls methods on them.
using System;
using Android.Runtime;

namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JavaBridge.NewObject(members.Class, constructorSignature, parameters));
            }

            /// <summary>
            /// The Java constructor already ran in StartCreateInstance.
            /// </summary>
            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, self, parameters);
            }

            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return Convert.ToBoolean(Invoke(encodedMember, self, parameters));
            }

            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return Convert.ToInt32(Invoke(encodedMember, self, parameters));
            }

            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return Convert.ToInt64(Invoke(encodedMember, self, parameters));
            }

            public unsafe double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return Convert.ToDouble(Invoke(encodedMember, self, parameters));
            }

            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JniHandles.NewLocalRef(Invoke(encodedMember, self, parameters)));
            }

            public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                // This runs the method as a virtual call, whereas a nonvirtual JNI call runs the
                // declared class's method even when an override exists.
                return InvokeVirtualInt32Method(encodedMember, self, parameters);
            }

            unsafe object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                var (name, signature) = Split(encodedMember);
                return JavaBridge.Call(((IJavaObject)self).Handle, members.Class, name, signature, parameters);
            }
        }
    }
}
