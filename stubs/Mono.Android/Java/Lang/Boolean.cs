// Stand-in (Mono.Android): Java.Lang.Boolean, the Java box of a bool.
namespace Java.Lang
{
    public sealed class Boolean : Object
    {
        public Boolean(bool value)
        {
            Value = value;
        }

        internal bool Value { get; }

        public override bool Equals(object obj) => obj is Boolean other && other.Value.Equals(Value);

        /// <summary>
        /// Gives 1 or 0, unlike Java's Boolean.hashCode, which gives 1231 or 1237.
        /// </summary>
        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value ? "true" : "false";
    }
}
