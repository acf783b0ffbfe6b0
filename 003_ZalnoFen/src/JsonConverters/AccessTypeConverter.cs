/*
 * Reads a JSON string that names an AccessType member and returns that member's integer value.
 * Writing back to JSON is not supported.
 */
using ZalnoFen.Enumerations;
using Newtonsoft.Json;
using System;

namespace ZalnoFen.JsonConverters
{
    public class AccessTypeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Enum.Parse matches names case-sensitively and also accepts numeric text, so "2"
            // yields 2. An unknown name throws ArgumentException.
            return (int)(AccessType)Enum.Parse(typeof(AccessType), reader.Value.ToString());
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
