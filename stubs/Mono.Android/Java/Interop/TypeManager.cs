// Stand-in for Xamarin's Java.Interop.TypeManager: the Java-to-.NET type tables that bindings register.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packageLookups = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (packageLookups)
            {
                for (int i = 0; i < packages.Length; i++)
                {
                    packageLookups[packages[i]] = lookups[i];
                }
            }
        }

        /// <summary>
        /// Finds "java/Name:Managed.Name" in a table sorted by Java name, ignoring case; gives the managed name.
        /// </summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            int index = Array.BinarySearch(mappings, javaType, Comparer<string>.Create((x, y) => string.Compare(Key(x), Key(y), StringComparison.OrdinalIgnoreCase)));
            return index < 0 ? null : mappings[index].Substring(mappings[index].IndexOf(':') + 1);
        }

        /// <summary>
        /// The type that a registered package maps a Java class to, or null.
        /// </summary>
        internal static Type GetJavaToManagedType(string javaType)
        {
            int slash = javaType.LastIndexOf('/');
            Converter<string, Type> lookup;
            lock (packageLookups)
            {
                if (slash < 0 || !packageLookups.TryGetValue(javaType.Substring(0, slash), out lookup))
                {
                    return null;
                }
            }
            return lookup(javaType);
        }

        static string Key(string entry)
        {
            int colon = entry.IndexOf(':');
            return colon < 0 ? entry : entry.Substring(0, colon);
        }
    }
}
