using System.Collections.Generic;
using Com.Facebook.Network.Connectionclass;

namespace Bindings.Tests
{
    /// <summary>
    /// A listener as the app writes one (a Java.Lang.Object with the binding's interface): keeps what it hears.
    /// </summary>
    public class QualityListener : Java.Lang.Object, ConnectionClassManager.IConnectionClassStateChangeListener
    {
        public List<ConnectionQuality> Heard { get; } = new List<ConnectionQuality>();

        public void OnBandwidthStateChange(ConnectionQuality bandwidthState)
        {
            Heard.Add(bandwidthState);
        }
    }
}
