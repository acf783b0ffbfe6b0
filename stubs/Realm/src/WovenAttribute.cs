// Stand-in for the Realm .NET package (Realms.WovenAttribute): names a hand-woven model's helper.
using System;

namespace Realms
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WovenAttribute : Attribute
    {
        public Type HelperType { get; }

        public WovenAttribute(Type helperType)
        {
            HelperType = helperType;
        }
    }
}
