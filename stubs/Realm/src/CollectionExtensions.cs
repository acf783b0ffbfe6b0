// Stand-in for the Realm .NET package (Realms.CollectionExtensions): list copying for woven helpers.
using System.Collections.Generic;

namespace Realms
{
    public static class CollectionExtensions
    {
        /// <summary>Adds the items of the source list to the target list.</summary>
        public static void PopulateCollection<T>(this ICollection<T> source, ICollection<T> target, bool update, bool skipDefaults)
        {
            if (source == null || ReferenceEquals(source, target))
            {
                return;
            }
            foreach (var item in source)
            {
                target.Add(item);
            }
        }
    }
}
