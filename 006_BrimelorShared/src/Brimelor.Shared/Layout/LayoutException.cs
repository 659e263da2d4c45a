/*
 * An exception that carries a LayoutResultItem describing what went wrong and where, optionally
 * with the expected data type, the value actually found and an underlying cause. Each constructor
 * fills a new Item, and no message is passed to the base Exception. Causes are unwrapped so that
 * Item.Cause never holds another LayoutException.
 */
using System;

namespace Brimelor.Shared.Layout
{
    public class LayoutException : Exception
    {

        public readonly LayoutResultItem Item;

        public LayoutException(LayoutResultType resultType, LayoutPosition position)
        {
            this.Item = new LayoutResultItem();
            this.Item.ResultType = resultType;
            this.Item.Position = position;
        }

        public LayoutException(LayoutResultType resultType, LayoutPosition position, Exception cause)
        {
            this.Item = new LayoutResultItem();
            this.Item.ResultType = resultType;
            this.Item.Position = position;
            // Stores the first non-layout exception in the cause chain rather than the cause
            // passed in.
            this.Item.Cause = real_cause(cause);
        }

        public LayoutException(LayoutResultType resultType, LayoutPosition position, LayoutDataType expectedType, object realValue)
        {
            this.Item = new LayoutResultItem();
            this.Item.ResultType = resultType;
            this.Item.Position = position;
            this.Item.ExpectedType = expectedType;
            this.Item.RealValue = realValue;
        }

        public LayoutException(LayoutResultType resultType, LayoutPosition position, LayoutDataType expectedType, object realValue, Exception cause)
        {
            this.Item = new LayoutResultItem();
            this.Item.ResultType = resultType;
            this.Item.Position = position;
            this.Item.ExpectedType = expectedType;
            this.Item.RealValue = realValue;
            this.Item.Cause = real_cause(cause);
        }

        /// <summary>
        /// Follows Item.Cause through nested LayoutExceptions; wrapping a LayoutException that was
        /// built without a cause therefore yields null, not the wrapped exception.
        /// </summary>
        Exception real_cause(Exception cause)
        {
            Exception ex = cause;
            while (ex is LayoutException) ex = (ex as LayoutException).Item.Cause;
            return ex;
        }

    }
}
