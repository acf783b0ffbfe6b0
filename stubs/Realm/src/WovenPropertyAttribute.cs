// Stand-in for the Realm .NET package (Realms.WovenPropertyAttribute): marks a woven property.
using System;

namespace Realms
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class WovenPropertyAttribute : Attribute
    {
    }
}
