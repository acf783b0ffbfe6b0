using ZalnoFen.Enumerations;
using Newtonsoft.Json;
using System;

namespace ZalnoFen.JsonConverters
{
    /// <summary>
    /// Turns an AssignmentType name in JSON into its int value, so it suits int members, and
    /// writes the int back as its name.
    /// </summary>
    public class AssignmentTypeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return (int)(AssignmentType)Enum.Parse(typeof(AssignmentType), reader.Value.ToString());
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((AssignmentType)(int)value).ToString());
        }
    }
}
