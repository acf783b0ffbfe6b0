/*
 * Carries a device's make, model, platform and version as strings, which Newtonsoft.Json writes
 * and reads under the lowercase keys make, model, platform and version.
 */
using System;
using Newtonsoft.Json;

namespace ZalnoFen.Model.FCMNotifications
{
    public class Device
    {
        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }
        [JsonProperty(PropertyName = "platform")]
        public string Platform { get; set; }
        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }
    }
}
