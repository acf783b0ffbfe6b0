// Stand-in (Mono.Android): Java's String.format for the stand-in (%s, %d, %f, %n, %%, with n$ positions).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Android.StandIn
{
    public static class JavaFormat
    {
        static readonly Regex Spec = new Regex(@"%(?:(\d+)\$)?([-#+ 0,(]*)(\d+)?(?:\.(\d+))?([sSdfxXbc%n])");

        public static string Format(string format, params object[] args)
        {
            if (format == null)
            {
                return null;
            }
            int next = 0;
            return Spec.Replace(format, m =>
            {
                char conversion = m.Groups[5].Value[0];
                if (conversion == '%')
                {
                    return "%";
                }
                if (conversion == 'n')
                {
                    return "\n";
                }
                int index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++;
                // A missing argument gives null here, where Java throws
                // MissingFormatArgumentException.
                object arg = args != null && index < args.Length ? args[index] : null;
                string text;
                switch (conversion)
                {
                    case 'f':
                        int digits = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 6;
                        text = System.Convert.ToDouble(arg?.ToString(), CultureInfo.InvariantCulture).ToString("F" + digits, CultureInfo.InvariantCulture);
                        break;
                    case 'x':
                    case 'X':
                        text = long.Parse(arg?.ToString() ?? "0", CultureInfo.InvariantCulture).ToString(conversion.ToString());
                        break;
                    default:
                        // For %b this prints True, False or null; Java prints true or false.
                        text = arg == null ? "null" : arg.ToString();
                        break;
                }
                if (conversion == 'S')
                {
                    text = text.ToUpperInvariant();
                }
                if (m.Groups[3].Success)
                {
                    // Flags other than - and 0 are ignored here; Java honours them.
                    int width = int.Parse(m.Groups[3].Value);
                    bool left = m.Groups[2].Value.Contains("-");
                    char pad = m.Groups[2].Value.Contains("0") && !left ? '0' : ' ';
                    text = left ? text.PadRight(width) : text.PadLeft(width, pad);
                }
                return text;
            });
        }
    }
}
