// Stand-in (Mono.Android): Java.Lang.Integer, the Java box of a int.
namespace Java.Lang
{
    public sealed class Integer : Object
    {
        public Integer(int value)
        {
            Value = value;
        }

        internal int Value { get; }

        public override bool Equals(object obj) => obj is Integer other && other.Value.Equals(Value);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
