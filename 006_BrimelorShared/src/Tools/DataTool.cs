/*
 * Pairs equal items of two lists and reports each item to a callback. matched and onlyLeft fire in
 * left-list order during the scan, then onlyRight fires, in right-list order, for right items left
 * unpaired. Any callback may be null.
 */
using System;
using System.Collections.Generic;

namespace Brimelor.Shared.Tools
{
    public static class DataTool
    {
        public static void MergeLists<T>(IList<T> left, IList<T> right, Action<T> matched, Action<T> onlyLeft, Action<T> onlyRight)
        {
            object[] leftItems = new object[left.Count];
            object[] rightItems = new object[right.Count];

            for (int j = 0; j < rightItems.Length; j++)
                rightItems[j] = right[j];

            for (int i = 0; i < leftItems.Length; i++)
            {
                leftItems[i] = left[i];

                for (int j = 0; j < rightItems.Length; j++)
                {
                    // Each right item pairs at most once, so left [a, a] against right [a] yields
                    // one matched and one onlyLeft. Null items never match and are never reported.
                    if (leftItems[i] != null && rightItems[j] != null && leftItems[i].Equals(rightItems[j]))
                    {
                        if (matched != null)
                            matched((T)leftItems[i]);

                        rightItems[j] = null;
                        leftItems[i] = null;
                        break;
                    }
                }

                if (leftItems[i] != null && onlyLeft != null)
                    onlyLeft((T)leftItems[i]);
            }

            if (onlyRight != null)
                for (int j = 0; j < rightItems.Length; j++)
                    if (rightItems[j] != null)
                        onlyRight((T)rightItems[j]);
        }
    }
}
