// Written for the build: List<T>.RemoveAll for values typed IList<T> (src/WEB/WEB/Controls/ShipmentTraficoMerchandise.ascx.cs
// drops from the mandatory attachment types those already attached). List<T> keeps its own RemoveAll (instance methods win).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Tools
{
    public static class IListRemoveAllExtensions
    {
        /// <summary>Removes every item that matches; returns how many were removed.</summary>
        public static int RemoveAll<T>(this IList<T> list, Predicate<T> match)
        {
            if (list == null) throw new ArgumentNullException("list");
            if (match == null) throw new ArgumentNullException("match");

            List<T> asList = list as List<T>;
            if (asList != null)
                return asList.RemoveAll(match);

            int removed = 0;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (match(list[i]))
                {
                    list.RemoveAt(i);
                    removed++;
                }
            }
            return removed;
        }
    }
}
