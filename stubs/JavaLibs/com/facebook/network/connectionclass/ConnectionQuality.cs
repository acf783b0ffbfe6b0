// Stand-in for the Java side of com.facebook.network.connectionclass.ConnectionQuality: the classes of
// connection speed, as the Java enum's constants.
using Java.Interop;

namespace com.facebook.network.connectionclass
{
    [JavaClass("com/facebook/network/connectionclass/ConnectionQuality")]
    public sealed class ConnectionQuality
    {
        /// <summary>
        /// Unlike the library's Java enum: no ordinal, values() or valueOf(); ToString alone gives
        /// the name.
        /// </summary>
        public static readonly ConnectionQuality Poor = new ConnectionQuality("POOR");
        public static readonly ConnectionQuality Moderate = new ConnectionQuality("MODERATE");
        public static readonly ConnectionQuality Good = new ConnectionQuality("GOOD");
        public static readonly ConnectionQuality Excellent = new ConnectionQuality("EXCELLENT");
        public static readonly ConnectionQuality Unknown = new ConnectionQuality("UNKNOWN");

        readonly string name;

        ConnectionQuality(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
