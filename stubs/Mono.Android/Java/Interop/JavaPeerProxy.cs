// Part of the JNI stand-in: what the Java side holds for a .NET object handed to it as a Java interface
// (a listener). A call on it goes to the .NET method whose [Register] name and signature match.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Java.Interop
{
    public class JavaPeerProxy : DispatchProxy
    {
        static readonly ConditionalWeakTable<Java.Lang.Object, Dictionary<Type, object>> proxies = new ConditionalWeakTable<Java.Lang.Object, Dictionary<Type, object>>();

        internal Java.Lang.Object Peer { get; private set; }

        /// <summary>
        /// The one proxy of a peer for a Java-side interface, so that the Java side can compare and remove it.
        /// </summary>
        internal static object For(Java.Lang.Object peer, Type javaInterface)
        {
            lock (proxies)
            {
                Dictionary<Type, object> byInterface = proxies.GetOrCreateValue(peer);
                if (!byInterface.TryGetValue(javaInterface, out object proxy))
                {
                    proxy = Create(javaInterface, typeof(JavaPeerProxy));
                    ((JavaPeerProxy)proxy).Peer = peer;
                    byInterface[javaInterface] = proxy;
                }
                return proxy;
            }
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            object result = JavaBridge.CallPeer(Peer, targetMethod.Name, JavaBridge.Signature(targetMethod), args);
            return JavaBridge.ToJava(result, targetMethod.ReturnType);
        }
    }
}
