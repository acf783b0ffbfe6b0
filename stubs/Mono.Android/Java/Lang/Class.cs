// Stand-in (Mono.Android): Java.Lang.Class, the class of a stand-in object (its .NET type).
using System.Reflection;

namespace Java.Lang
{
    public sealed class Class : Object
    {
        readonly System.Type type;

        internal Class(System.Type type)
        {
            this.type = type;
        }

        /// <summary>A field the class declares; the stand-in classes declare no hidden Java fields.</summary>
        public Reflect.Field GetDeclaredField(string name)
        {
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (field == null)
            {
                throw new NoSuchFieldException(name);
            }
            return new Reflect.Field(field);
        }

        public override string ToString() => "class " + type.FullName;
    }
}
