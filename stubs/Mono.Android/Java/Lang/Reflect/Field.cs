// Stand-in (Mono.Android): Java.Lang.Reflect.Field over a .NET field.
using System.Reflection;

namespace Java.Lang.Reflect
{
    public sealed class Field : Object
    {
        readonly FieldInfo field;

        internal Field(FieldInfo field)
        {
            this.field = field;
        }

        public bool Accessible { get; set; }

        public void SetBoolean(Object obj, bool z)
        {
            if (!Accessible && !field.IsPublic)
            {
                throw new IllegalAccessException(field.Name);
            }
            // A mistyped field throws System.ArgumentException, not Java's
            // IllegalArgumentException.
            field.SetValue(obj, z);
        }
    }
}
