/*
 * Merges two lists into a new one, keeping list1's items before list2's, with a null list treated
 * as empty. Unless repeatItems is true, items are dropped when List.Contains finds them already
 * present, and this applies within the same list too. Example: [1,2,2] and [2,3] gives [1,2,3], or
 * [1,2,2,2,3] with repeatItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SupplyTrack.Tools
{
    public static class ArrayTool
    {
        public static IList<T> Join<T>(IList<T> list1, IList<T> list2, Boolean repeatItems = false)
        {
            List<T> lstRet = new List<T>();

            T itemAdd;

            if (list1 != null)
            {
                foreach (T item in list1)
                {
                    itemAdd = item;
                    if (repeatItems || !lstRet.Contains(itemAdd))
                    {
                        lstRet.Add(itemAdd);
                    }
                }
            }
            
            if (list2 != null)
            {
                foreach (T item in list2)
                {
                    itemAdd = item;
                    if (repeatItems || !lstRet.Contains(itemAdd))
                    {
                        lstRet.Add(itemAdd);
                    }
                }
            }

            return lstRet;
        }
    }
}
