// Stand-in for Firebase: the Java object that holds one field's value of a document; serialized to JSON it is that value.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Firebase.Firestore
{
    [JsonConverter(typeof(Converter))]
    sealed class DocumentField : Java.Lang.Object
    {
        internal DocumentField(JToken value)
        {
            Value = value;
        }

        internal JToken Value { get; }

        public override string ToString() => Value.ToString(Formatting.None);

        sealed class Converter : JsonConverter
        {
            public override bool CanConvert(Type objectType) => objectType == typeof(DocumentField);

            public override bool CanRead => false;

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                ((DocumentField)value).Value.WriteTo(writer);
            }
        }
    }
}
