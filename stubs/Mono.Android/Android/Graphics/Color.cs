// Stand-in (Mono.Android): Android.Graphics.Color, an ARGB value.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(byte r, byte g, byte b)
            : this(unchecked((int)0xFF000000) | (r << 16) | (g << 8) | b)
        {
        }

        public static Color Transparent => new Color(0);

        public static Color Black => new Color(unchecked((int)0xFF000000));

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color Red => new Color(unchecked((int)0xFFFF0000));

        public static Color Green => new Color(unchecked((int)0xFF00FF00));

        public static Color Blue => new Color(unchecked((int)0xFF0000FF));

        public static Color Yellow => new Color(unchecked((int)0xFFFFFF00));

        public static Color Gray => new Color(unchecked((int)0xFF888888));

        public static Color ForestGreen => new Color(unchecked((int)0xFF228B22));

        public int ToArgb() => argb;

        /// <summary>#RRGGBB, #AARRGGBB, #RGB or #ARGB.</summary>
        public static Color ParseColor(string colorString)
        {
            if (string.IsNullOrEmpty(colorString) || colorString[0] != '#')
            {
                // Colour names such as red or blue throw here; Android's ParseColor accepts them.
                throw new Java.Lang.IllegalArgumentException("Unknown color");
            }
            string hex = colorString.Substring(1);
            if (hex.Length == 3 || hex.Length == 4)
            {
                // #RGB and #ARGB are widened here, so #F0A becomes FF00AA and then FFFF00AA;
                // Android's ParseColor rejects these short forms.
                hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), c => new string(c, 2)));
            }
            if (hex.Length == 6)
            {
                hex = "FF" + hex;
            }
            if (hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value))
            {
                throw new Java.Lang.IllegalArgumentException("Unknown color");
            }
            return new Color(unchecked((int)value));
        }

        public static implicit operator int(Color color) => color.argb;

        public override string ToString() => "#" + argb.ToString("X8");
    }
}
