/*
 * Checks three behaviours of the JNI layer that the bindings depend on. Lookups of an unknown
 * class or method surface as specific Java exception types. A zero handle maps to a null wrapper.
 * Repeated requests for the same Java object give back the same managed wrapper instance.
 */
using System;
using Android.Runtime;
using Com.Facebook.Network.Connectionclass;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// The JNI stand-in's rules that the bindings rest on.
    /// </summary>
    public class JniBridgeTests
    {
        [Fact]
        public void AnUnknownClassOrMethodFailsWithAJavaException()
        {
            Assert.Throws<Java.Lang.ClassNotFoundException>(() => JNIEnv.FindClass("com/facebook/network/connectionclass/NoSuchClass"));
            IntPtr manager = JNIEnv.FindClass("com/facebook/network/connectionclass/ConnectionClassManager");
            // The class lookup above succeeds, so this failure comes from the method alone: no
            // addBandwidth taking one int and returning void is found.
            Assert.Throws<Java.Lang.NoSuchMethodError>(() => JNIEnv.GetMethodID(manager, "addBandwidth", "(I)V"));
        }

        [Fact]
        public void AZeroHandleGivesNull()
        {
            Assert.Null(Java.Lang.Object.GetObject<ConnectionQuality>(IntPtr.Zero, JniHandleOwnership.TransferLocalRef));
        }

        [Fact]
        public void OneJavaObjectHasOneWrapper()
        {
            Assert.Same(ConnectionQuality.Poor, ConnectionQuality.Poor);
            Assert.Same(ConnectionClassManager.Instance, ConnectionClassManager.Instance);
            var listener = new QualityListener();
            // Asking for a wrapper on the listener's own handle returns that same managed
            // listener, not a new object around the handle.
            Assert.Same(listener, Java.Lang.Object.GetObject<ConnectionClassManager.IConnectionClassStateChangeListener>(listener.Handle, JniHandleOwnership.DoNotTransfer));
        }
    }
}
