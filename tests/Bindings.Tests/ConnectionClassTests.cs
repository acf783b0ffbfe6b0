using System.Threading;
using Com.Facebook.Network.Connectionclass;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// The connection class through 004's binding, as the app's NetworkStatusMonitor uses it.
    /// </summary>
    public class ConnectionClassTests
    {
        [Fact]
        public void SamplesThatChangeTheClassCallTheListenerUntilRemoved()
        {
            ConnectionClassManager manager = ConnectionClassManager.Instance;
            manager.Reset();
            var listener = new QualityListener();
            Assert.True(manager.Register(listener) == ConnectionQuality.Unknown);

            manager.AddBandwidth(5000, 1000);
            manager.AddBandwidth(5000, 1000);
            manager.AddBandwidth(1000000, 1000);

            Assert.Equal(2, listener.Heard.Count);
            Assert.True(listener.Heard[0] == ConnectionQuality.Poor);
            Assert.True(listener.Heard[1] == ConnectionQuality.Excellent);

            manager.Remove(listener);
            manager.AddBandwidth(1000, 1000);

            Assert.Equal(2, listener.Heard.Count);
            Assert.True(manager.CurrentBandwidthQuality == ConnectionQuality.Good);
        }

        [Fact]
        public void SamplingMeasuresTheBytesReceivedWhileOn()
        {
            ConnectionClassManager.Instance.Reset();
            DeviceBandwidthSampler sampler = DeviceBandwidthSampler.Instance;
            Android.StandIn.Host.SetLinkSpeed(125000, 1000);

            sampler.StartSampling();
            Assert.True(sampler.IsSampling);
            Thread.Sleep(300);
            sampler.StopSampling();

            Assert.False(sampler.IsSampling);
            Assert.InRange(ConnectionClassManager.Instance.DownloadKBitsPerSecond, 950, 1050);
        }
    }
}
