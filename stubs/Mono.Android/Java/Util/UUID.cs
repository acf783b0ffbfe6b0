// Stand-in (Mono.Android): Java.Util.UUID.
namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        readonly System.Guid value;

        UUID(System.Guid value)
        {
            this.value = value;
        }

        public static UUID RandomUUID()
        {
            return new UUID(System.Guid.NewGuid());
        }

        public override string ToString() => value.ToString("D");
    }
}
