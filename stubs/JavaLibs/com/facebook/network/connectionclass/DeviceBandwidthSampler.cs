// Stand-in for the Java side of com.facebook.network.connectionclass.DeviceBandwidthSampler: while sampling is
// on, each second (and at the stop) the bytes received since the last look go to ConnectionClassManager as a
// sample. The count read is the bytes received over the device's link (TrafficStats on Android), whose speed the
// stand-in device sets.
using System.Diagnostics;
using System.Threading;
using Android.StandIn;
using Java.Interop;

namespace com.facebook.network.connectionclass
{
    [JavaClass("com/facebook/network/connectionclass/DeviceBandwidthSampler")]
    public class DeviceBandwidthSampler
    {
        const int IntervalMs = 1000;

        static readonly DeviceBandwidthSampler instance = new DeviceBandwidthSampler();

        readonly object sync = new object();
        readonly Stopwatch clock = new Stopwatch();
        Timer timer;
        long lastBytes;

        public static DeviceBandwidthSampler GetInstance()
        {
            return instance;
        }

        public bool IsSampling()
        {
            lock (sync)
            {
                return timer != null;
            }
        }

        public void StartSampling()
        {
            lock (sync)
            {
                if (timer != null)
                {
                    return;
                }
                lastBytes = BytesReceived();
                clock.Restart();
                timer = new Timer(_ => Sample(), null, IntervalMs, IntervalMs);
            }
        }

        public void StopSampling()
        {
            lock (sync)
            {
                if (timer == null)
                {
                    return;
                }
                timer.Dispose();
                timer = null;
            }
            Sample();
        }

        void Sample()
        {
            long bytes, ms;
            lock (sync)
            {
                long now = BytesReceived();
                bytes = now - lastBytes;
                ms = clock.ElapsedMilliseconds;
                lastBytes = now;
                clock.Restart();
            }
            ConnectionClassManager.GetInstance().AddBandwidth(bytes, ms);
        }

        static long BytesReceived()
        {
            return Host.LinkBytesReceived;
        }
    }
}
