/*
 * Maps JSON shaped as a userDeviceInstance object holding userId, instanceId and device, with
 * Newtonsoft attributes binding each property to its JSON key.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model.FCMNotifications
{
    public class FCMUserDeviceInstance
    {
        /// <summary>
        /// The C# name DeviceInstance differs from its JSON key.
        /// </summary>
        [JsonProperty(PropertyName = "userDeviceInstance")]
        public UserDeviceInstance DeviceInstance { get; set; }
    }

    public class UserDeviceInstance
    {
        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }

        [JsonProperty(PropertyName = "instanceId")]
        public string InstanceId { get; set; }

        [JsonProperty(PropertyName = "device")]
        public Device Device { get; set; }       
    }
}
