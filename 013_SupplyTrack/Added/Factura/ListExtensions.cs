// Written for the build: FacturaVentaBLL.Update looks a retention up with LstRetentions.Find(delegate ...), the List<T>
// method; LstRetentions is held as an IList<RelRetentionInvoice> (its callers assign IList values to it).
using System;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    internal static class FacturaListExtensions
    {
        /// <summary>First element that matches the predicate, or the default value (as List&lt;T&gt;.Find).</summary>
        internal static T Find<T>(this IList<T> list, Predicate<T> match)
        {
            if (list == null) throw new ArgumentNullException("list");
            foreach (T item in list)
                if (match(item)) return item;
            return default(T);
        }
    }
}
