/*
 * Plain data classes with auto-properties and no behaviour describe one analytics event.
 * AnalyticsRootObject is the root: it holds the event's type, timestamp and version, and
 * references Session, Applications, Devices, Attributes and Metrics objects. Devices in turn holds
 * a Locale and a Platform. Nested references stay null until assigned.
 */
namespace ZalnoFen.Model
{
    public class Session
    {
        public string session_id { get; set; }
    }

    public class Applications
    {
        public string version_name { get; set; }
        public string title { get; set; }
    }

    public class Locale
    {
        public string code { get; set; }
        public string country { get; set; }
        public string language { get; set; }
    }

    public class Platform
    {
        public string name { get; set; }
        public string version { get; set; }
    }

    public class Devices
    {
        /// <summary>
        /// Callers must assign locale and platform separately, because creating Devices leaves both
        /// references null.
        /// </summary>
        public Locale locale { get; set; }
        public string make { get; set; }
        public string model { get; set; }
        public Platform platform { get; set; }
    }

    public class Attributes
    {
        /// <summary>
        /// Every identifier here is a free-form string, with no format checks and no constraints
        /// between fields.
        /// </summary>
        public string tenantId { get; set; }
        public string siteId { get; set; }
        public string appUUID { get; set; }
        public string institutionId { get; set; }
        public string institutionType { get; set; }
        public string bookId { get; set; }
        public string productId { get; set; }
        public string productType { get; set; }
        public string type { get; set; }
        public string userId { get; set; }
        public string userType { get; set; }
        public string screenName { get; set; }
        public string ip { get; set; }
        public string proxyIp { get; set; }
        public string actionName { get; set; }
    }

    public class Metrics
    {
        /// <summary>
        /// An int defaulting to 0, so an unset timeSpent cannot be told apart from a real zero.
        /// </summary>
        public int timeSpent { get; set; }
    }

    public class AnalyticsRootObject
    {
        public string event_type { get; set; }
        /// <summary>
        /// A long that defaults to 0 when the timestamp is never set.
        /// </summary>
        public long event_timestamp { get; set; }
        public string event_version { get; set; }
        public Session session { get; set; }
        public Applications application { get; set; }
        public Devices device { get; set; }
        public Attributes attributes { get; set; }
        public Metrics metrics { get; set; }
    }
}
