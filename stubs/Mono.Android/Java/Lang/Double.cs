// Stand-in (Mono.Android): Java.Lang.Double, the Java box of a double.
namespace Java.Lang
{
    public sealed class Double : Object
    {
        public Double(double value)
        {
            Value = value;
        }

        internal double Value { get; }

        public override bool Equals(object obj) => obj is Double other && other.Value.Equals(Value);

        public override int GetHashCode() => Value.GetHashCode();

        /// <summary>
        /// Whole values print "1", not Java's "1.0".
        /// </summary>
        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
