// Stand-in for the Realm .NET package (Realms.Schema.RealmSchema): keeps the model types that the
// app registers; the in-memory store takes any RealmObject.
using System;
using System.Collections.Generic;

namespace Realms.Schema
{
    public class RealmSchema
    {
        private static readonly HashSet<Type> DefaultTypes = new HashSet<Type>();

        public static void AddDefaultTypes(IEnumerable<Type> types)
        {
            lock (DefaultTypes)
            {
                DefaultTypes.UnionWith(types);
            }
        }
    }
}
