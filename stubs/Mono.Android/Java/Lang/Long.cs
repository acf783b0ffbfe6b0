// Stand-in (Mono.Android): Java.Lang.Long, the Java box of a long.
namespace Java.Lang
{
    public sealed class Long : Object
    {
        public Long(long value)
        {
            Value = value;
        }

        internal long Value { get; }

        public override bool Equals(object obj) => obj is Long other && other.Value.Equals(Value);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
