// Stand-in (Mono.Android): Android.OS.Bundle, a map of named values.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle()
        {
        }

        internal bool IsEmpty => map.Count == 0;

        internal void Put(string key, object value)
        {
            map[key] = value;
        }

        internal void PutAll(Bundle other)
        {
            if (other == null)
            {
                return;
            }
            foreach (var entry in other.map)
            {
                map[entry.Key] = entry.Value;
            }
        }

        public bool ContainsKey(string key) => map.ContainsKey(key);

        public void PutInt(string key, int value) => map[key] = value;

        public void PutString(string key, string value) => map[key] = value;

        public void PutBoolean(string key, bool value) => map[key] = value;

        public int GetInt(string key) => GetInt(key, 0);

        public int GetInt(string key, int defaultValue) => map.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public string GetString(string key) => map.TryGetValue(key, out var v) ? v as string : null;

        public string GetString(string key, string defaultValue) => map.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public bool GetBoolean(string key) => GetBoolean(key, false);

        public bool GetBoolean(string key, bool defaultValue) => map.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;

        public Java.Lang.Object Get(string key) => map.TryGetValue(key, out var v) ? Java.Lang.Object.FromValue(v) : null;
    }
}
