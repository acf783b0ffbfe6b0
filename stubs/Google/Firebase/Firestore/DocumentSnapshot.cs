// Stand-in for Firebase (Firebase.Firestore.DocumentSnapshot): a document's fields, or null Data when it does not exist.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Firebase.Firestore
{
    public sealed class DocumentSnapshot : Java.Lang.Object
    {
        internal DocumentSnapshot(string json)
        {
            if (json != null)
            {
                Data = new Dictionary<string, Java.Lang.Object>();
                foreach (var field in JObject.Parse(json).Properties())
                {
                    Data[field.Name] = new DocumentField(field.Value);
                }
            }
        }

        public IDictionary<string, Java.Lang.Object> Data { get; }
    }
}
