// Stand-in (Mono.Android): Android.Content.Res.Resources, read from the app's values XML (Android.StandIn.ResourceTable).
using System;
using System.Globalization;
using System.Linq;
using Android.Graphics.Drawables;
using Android.StandIn;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public virtual DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public virtual Configuration Configuration { get; } = new Configuration();

        public AssetManager Assets { get; } = new AssetManager();

        public string GetString(int id)
        {
            return Text(ResourceTable.ValueOf(id).Value);
        }

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            return JavaFormat.Format(GetString(id), formatArgs);
        }

        public string[] GetStringArray(int id)
        {
            return ResourceTable.ValueOf(id).Elements("item").Select(e => Text(e.Value)).ToArray();
        }

        public Android.Graphics.Color GetColor(int id)
        {
            return Android.Graphics.Color.ParseColor(ResourceTable.Resolve(ResourceTable.ValueOf(id).Value.Trim()));
        }

        public float GetDimension(int id)
        {
            return Dimension(ResourceTable.ValueOf(id).Value, DisplayMetrics);
        }

        public bool GetBoolean(int id)
        {
            return bool.Parse(ResourceTable.Resolve(ResourceTable.ValueOf(id).Value.Trim()));
        }

        public int GetInteger(int id)
        {
            return int.Parse(ResourceTable.Resolve(ResourceTable.ValueOf(id).Value.Trim()), CultureInfo.InvariantCulture);
        }

        public Drawable GetDrawable(int id)
        {
            var (kind, name) = ResourceTable.NameOf(id);
            if (kind == "Color")
            {
                return new Android.Graphics.Drawables.ColorDrawable(GetColor(id));
            }
            // Ids that are not colours give a Drawable that only names its resource, or the id as
            // text; Android loads the real drawable instead.
            return new Drawable(name ?? id.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Pixels of a dimension such as 16dp, 14sp or 2px.</summary>
        internal static float Dimension(string text, DisplayMetrics metrics)
        {
            text = ResourceTable.Resolve(text.Trim());
            string unit = new string(text.Reverse().TakeWhile(char.IsLetter).Reverse().ToArray());
            float number = float.Parse(text.Substring(0, text.Length - unit.Length), CultureInfo.InvariantCulture);
            switch (unit)
            {
                case "dp":
                case "dip":
                    return number * metrics.Density;
                case "sp":
                    return number * metrics.ScaledDensity;
                // Any other unit, pt, in and mm included, is read as plain pixels here; Android
                // scales those three by the screen's dots per inch.
                default:
                    return number;
            }
        }

        static string Text(string raw)
        {
            string text = ResourceTable.Resolve(raw);
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
            {
                return text.Substring(1, text.Length - 2);
            }
            return text.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string name)
                : base(name)
            {
            }
        }
    }
}
