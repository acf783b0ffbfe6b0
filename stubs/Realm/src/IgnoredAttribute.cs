// Stand-in for the Realm .NET package (Realms.IgnoredAttribute): marks a property Realm does not store.
using System;

namespace Realms
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IgnoredAttribute : Attribute
    {
    }
}
