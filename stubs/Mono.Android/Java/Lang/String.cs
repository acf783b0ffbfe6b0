// Stand-in (Mono.Android): Java.Lang.String, a Java string holding a .NET string.
namespace Java.Lang
{
    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value ?? string.Empty;
        }

        public bool Contains(string s) => value.Contains(s);

        public static string Format(string format, params Object[] args)
        {
            return Android.StandIn.JavaFormat.Format(format, args);
        }

        public override bool Equals(object obj) => obj is String other && other.value == value;

        /// <summary>
        /// Not Java's hashCode formula; .NET string hashes can differ per process.
        /// </summary>
        public override int GetHashCode() => value.GetHashCode();

        public override string ToString() => value;
    }
}
