// Stand-in for the Realm .NET package (Realms.PrimaryKeyAttribute): marks the property that Find
// and Add(obj, update) match objects by.
using System;

namespace Realms
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PrimaryKeyAttribute : Attribute
    {
    }
}
