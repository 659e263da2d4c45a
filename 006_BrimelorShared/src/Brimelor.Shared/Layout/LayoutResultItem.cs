/*
 * A plain data holder for one layout result, filled by LayoutException's constructors.
 */
using System;

namespace Brimelor.Shared.Layout
{
    public class LayoutResultItem
    {
        public LayoutResultType ResultType;
        public LayoutDataType? ExpectedType;
        public LayoutPosition Position;
        public Exception Cause;
        public object RealValue;

        public LayoutResultItem()
        {
        }
    }

}
