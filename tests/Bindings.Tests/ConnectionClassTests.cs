using System.Net;
using System.Net.Sockets;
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

            sampler.StartSampling();
            Assert.True(sampler.IsSampling);
            ReceiveOverLoopback(1 << 20);
            sampler.StopSampling();

            Assert.False(sampler.IsSampling);
            Assert.True(ConnectionClassManager.Instance.DownloadKBitsPerSecond > 0);
        }

        static void ReceiveOverLoopback(int count)
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            using var client = new TcpClient();
            client.Connect(IPAddress.Loopback, ((IPEndPoint)server.LocalEndpoint).Port);
            using (Socket sender = server.AcceptSocket())
            {
                sender.Send(new byte[count]);
            }
            var buffer = new byte[65536];
            while (client.GetStream().Read(buffer, 0, buffer.Length) > 0)
            {
            }
            server.Stop();
        }
    }
}
