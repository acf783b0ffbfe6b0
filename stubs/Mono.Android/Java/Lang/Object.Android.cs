// Stand-in (Mono.Android): the conversions Xamarin's Java.Lang.Object gives between .NET values and Java boxes.
namespace Java.Lang
{
    public partial class Object
    {
        /// <summary>Boxes a .NET value the way the conversions below do (a Java.Lang.Object stays itself).</summary>
        public static Object FromValue(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object o:
                    return o;
                case string s:
                    return new String(s);
                case int i:
                    return new Integer(i);
                case long l:
                    return new Long(l);
                case bool b:
                    return new Boolean(b);
                case double d:
                    return new Double(d);
                case float f:
                    return new Float(f);
                default:
                    return new String(value.ToString());
            }
        }

        public static implicit operator Object(string value) => value == null ? null : new String(value);

        public static implicit operator Object(int value) => new Integer(value);

        public static implicit operator Object(long value) => new Long(value);

        public static implicit operator Object(bool value) => new Boolean(value);

        public static implicit operator Object(double value) => new Double(value);

        public static implicit operator Object(float value) => new Float(value);

        public static explicit operator string(Object value) => value?.ToString();

        public static explicit operator int(Object value) => ((Integer)value).Value;

        public static explicit operator long(Object value) => value is Integer i ? i.Value : ((Long)value).Value;

        public static explicit operator bool(Object value) => ((Boolean)value).Value;

        public static explicit operator double(Object value) => ((Double)value).Value;

        public static explicit operator float(Object value) => ((Float)value).Value;
    }
}
