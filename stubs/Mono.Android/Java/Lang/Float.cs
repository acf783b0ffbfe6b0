// Stand-in (Mono.Android): Java.Lang.Float, the Java box of a float.
namespace Java.Lang
{
    public sealed class Float : Object
    {
        public Float(float value)
        {
            Value = value;
        }

        internal float Value { get; }

        public override bool Equals(object obj) => obj is Float other && other.Value.Equals(Value);

        public override int GetHashCode() => Value.GetHashCode();

        /// <summary>
        /// Whole values print "1", not Java's "1.0".
        /// </summary>
        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
