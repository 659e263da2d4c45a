/*
 * Log messages produced while a layout is applied to data. The abstract base requires ToString for
 * the text and GetMessageType for a one-letter severity taken from the three constants, and each
 * nested subclass is one kind of message. Most subclasses carry their data in public fields that
 * the creator fills before the message is formatted. ExternalError instead takes its exception in
 * the constructor.
 */
using System;
using System.Data;

namespace Brimelor.Shared.Layout3
{
    public abstract class LayoutMessage
    {
        public const char INFORMATION = 'I';
        public const char WARNING = 'W';
        public const char ERROR = 'E';

        public abstract override string ToString();
        public abstract char GetMessageType();

        public class Interruption : LayoutMessage
        {
            public override string ToString()
            {
                return "Interrupted process.";
            }

            public override char GetMessageType()
            {
                return ERROR;
            }
        }

        public class TableIgnored : LayoutMessage
        {
            public LayoutClass Class;
            public DataTable Table;

            public override string ToString()
            {
                // Table and Class are formatted through their own ToString, so a null field prints
                // as empty text.
                return string.Format("Ignored table '{0}' (layout '{1}')", Table, Class);
            }

            public override char GetMessageType()
            {
                return WARNING;
            }
        }

        public class ColumnIgnored : LayoutMessage
        {
            public LayoutMethod Method;
            public DataColumn Column;

            public override string ToString()
            {
                // Method prints through LayoutMethod.ToString, which is its Name, and the text
                // labels it as the table.
                return string.Format("Ignored column '{0}' (table '{1}')", Column, Method);
            }

            public override char GetMessageType()
            {
                return WARNING;
            }
        }

        /// <summary>
        /// ColumnAmbiguous is an error while ColumnIgnored is only a warning, though both carry the
        /// same two fields.
        /// </summary>
        public class ColumnAmbiguous : LayoutMessage
        {
            public LayoutMethod Method;
            public DataColumn Column;

            public override string ToString()
            {
                return string.Format("Ambiguous column '{0}' (table '{1}')", Column, Method);
            }

            public override char GetMessageType()
            {
                return ERROR;
            }
        }

        public class RowValueError : LayoutMessage
        {
            public LayoutMethod Method;
            public string Column;
            public int RowIndex;
            public Exception Error;

            public override string ToString()
            {
                // RowIndex is zero-based, and adding 2 makes index 0 print as Row #2: one step for
                // one-based numbering and one for a header row above the data. Error must be
                // non-null, because its Message is read.
                return string.Format("Row #{0} value error '{1}' (table '{2}', column '{3}')", RowIndex + 2, Error.Message ?? Error.ToString(), Method, Column);
            }

            public override char GetMessageType()
            {
                return ERROR;
            }
        }

        public class RowProcessError : LayoutMessage
        {
            public LayoutMethod Method;
            public int RowIndex;
            public Exception Error;

            public override string ToString()
            {
                return string.Format("Row #{0} processing error '{1}' (table '{2}')", RowIndex + 2, Error.Message ?? Error.ToString(), Method);
            }

            public override char GetMessageType()
            {
                return ERROR;
            }
        }

        /// <summary>
        /// Information-level message. Result is whatever non-null object the invoked method
        /// returned, shown through its ToString.
        /// </summary>
        public class RowResult : LayoutMessage
        {
            public LayoutMethod Method;
            public int RowIndex;
            public object Result;

            public override string ToString()
            {
                return string.Format("Row #{0} result '{1}' (table '{2}')", RowIndex + 2, Result, Method);
            }

            public override char GetMessageType()
            {
                return INFORMATION;
            }
        }

        public class ExternalError : LayoutMessage
        {
            /// <summary>
            /// Exception supplied at construction. Its Message is the whole text of this message.
            /// </summary>
            private readonly Exception ex;

            public ExternalError(Exception ex)
            {
                this.ex = ex;
            }

            public override string ToString()
            {
                return ex.Message ?? ex.ToString();
            }

            public override char GetMessageType()
            {
                return ERROR;
            }
        }
    }
}
