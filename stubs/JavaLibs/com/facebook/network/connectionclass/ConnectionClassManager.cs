// Stand-in for the Java side of com.facebook.network.connectionclass.ConnectionClassManager: bandwidth
// samples feed a running average whose class (Poor, Moderate, Good, Excellent) the registered listeners hear
// of when it changes.
using System.Collections.Generic;
using Java.Interop;

namespace com.facebook.network.connectionclass
{
    [JavaClass("com/facebook/network/connectionclass/ConnectionClassManager")]
    public class ConnectionClassManager
    {
        /// <summary>
        /// Upper bounds in kbit/s of Poor, Moderate and Good; Excellent is above.
        /// </summary>
        const double PoorBelow = 150, ModerateBelow = 550, GoodBelow = 2000;

        /// <summary>
        /// The weight of a new sample in the running (exponential) average.
        /// </summary>
        const double SampleWeight = 0.25;

        static readonly ConnectionClassManager instance = new ConnectionClassManager();

        readonly object sync = new object();
        readonly List<IConnectionClassStateChangeListener> listeners = new List<IConnectionClassStateChangeListener>();
        double average = -1;
        ConnectionQuality current = ConnectionQuality.Unknown;

        [JavaClass("com/facebook/network/connectionclass/ConnectionClassManager$ConnectionClassStateChangeListener")]
        public interface IConnectionClassStateChangeListener
        {
            void OnBandwidthStateChange(ConnectionQuality bandwidthState);
        }

        public static ConnectionClassManager GetInstance()
        {
            return instance;
        }

        public ConnectionQuality GetCurrentBandwidthQuality()
        {
            lock (sync)
            {
                return current;
            }
        }

        /// <summary>
        /// The running average in kbit/s; -1 before any sample.
        /// </summary>
        public double GetDownloadKBitsPerSecond()
        {
            lock (sync)
            {
                return average;
            }
        }

        /// <summary>
        /// One sample: bytes received in a time. A sample without time or bytes says nothing and is left out.
        /// </summary>
        public void AddBandwidth(long bytes, long timeInMs)
        {
            if (bytes <= 0 || timeInMs <= 0)
            {
                return;
            }
            double kbits = bytes * 8.0 / timeInMs;
            ConnectionQuality changed = null;
            List<IConnectionClassStateChangeListener> toTell;
            lock (sync)
            {
                average = average < 0 ? kbits : average + SampleWeight * (kbits - average);
                ConnectionQuality quality = average < PoorBelow ? ConnectionQuality.Poor
                    : average < ModerateBelow ? ConnectionQuality.Moderate
                    : average < GoodBelow ? ConnectionQuality.Good
                    : ConnectionQuality.Excellent;
                if (quality != current)
                {
                    current = changed = quality;
                }
                toTell = new List<IConnectionClassStateChangeListener>(listeners);
            }
            if (changed != null)
            {
                foreach (IConnectionClassStateChangeListener listener in toTell)
                {
                    listener.OnBandwidthStateChange(changed);
                }
            }
        }

        /// <summary>
        /// Adds a listener (once) and gives the class in force now.
        /// </summary>
        public ConnectionQuality Register(IConnectionClassStateChangeListener listener)
        {
            lock (sync)
            {
                if (listener != null && !listeners.Contains(listener))
                {
                    listeners.Add(listener);
                }
                return current;
            }
        }

        public void Remove(IConnectionClassStateChangeListener listener)
        {
            lock (sync)
            {
                listeners.Remove(listener);
            }
        }

        /// <summary>
        /// Forgets the samples: the class is Unknown again until the next one (listeners are not told).
        /// </summary>
        public void Reset()
        {
            lock (sync)
            {
                average = -1;
                current = ConnectionQuality.Unknown;
            }
        }
    }
}
