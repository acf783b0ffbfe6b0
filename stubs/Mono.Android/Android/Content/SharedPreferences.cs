// Stand-in (Mono.Android): the stand-in device's ISharedPreferences, kept for the process.
using System.Collections.Generic;
using Android.StandIn;

namespace Android.Content
{
    /// <summary>A named preference file held by the stand-in device for the life of the process.</summary>
    internal class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        readonly Dictionary<string, object> values;
        readonly Dictionary<string, object> pending = new Dictionary<string, object>();
        bool clear;

        public SharedPreferences(string name)
        {
            lock (Host.Preferences)
            {
                if (!Host.Preferences.TryGetValue(name, out values))
                {
                    values = new Dictionary<string, object>();
                    Host.Preferences[name] = values;
                }
            }
        }

        public ISharedPreferencesEditor Edit()
        {
            // Hands back the preferences object itself, so every editor shares one set of pending
            // changes; Android gives a new editor on each call.
            return this;
        }

        public string GetString(string key, string defValue)
        {
            lock (values)
            {
                return values.TryGetValue(key, out var v) ? (string)v : defValue;
            }
        }

        public int GetInt(string key, int defValue)
        {
            lock (values)
            {
                return values.TryGetValue(key, out var v) ? (int)v : defValue;
            }
        }

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            pending[key] = value;
            return this;
        }

        public ISharedPreferencesEditor PutInt(string key, int value)
        {
            pending[key] = value;
            return this;
        }

        public ISharedPreferencesEditor Clear()
        {
            clear = true;
            // Puts made earlier on this editor are dropped here; Android keeps them and applies
            // the clear first.
            pending.Clear();
            return this;
        }

        public bool Commit()
        {
            lock (values)
            {
                if (clear)
                {
                    values.Clear();
                    clear = false;
                }
                foreach (var entry in pending)
                {
                    if (entry.Value == null)
                    {
                        values.Remove(entry.Key);
                    }
                    else
                    {
                        values[entry.Key] = entry.Value;
                    }
                }
                pending.Clear();
            }
            return true;
        }

        public void Apply()
        {
            Commit();
        }
    }
}
