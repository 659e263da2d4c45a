/*
 * Bundles the parts of a dynamically built SQL statement: a list of layout detail values plus text
 * fragments for pivot columns, an insert query, a select, casts and triggers. The class only
 * stores these parts and composes or runs no SQL itself.
 */
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public class ParamSQLDynamic
    {
        #region Attributes

            /// <summary>
            /// Starts null, unlike the string fragments, so ListValues must be checked before it is
            /// iterated.
            /// </summary>
            protected IList<LayoutDetailValue> listValues = null;
            /// <summary>
            /// Each text fragment defaults to an empty string, so its length or content can be read
            /// before it is assigned without a null check.
            /// </summary>
            protected string pivotTableColumns = string.Empty;
            protected string insertQuery = string.Empty;
            protected string select = string.Empty;
            protected string castValues = string.Empty;
            protected string triggers = string.Empty;

        #endregion Attributes

        #region Properties

            public IList<LayoutDetailValue> ListValues
            {
                get { return listValues; }
                set { listValues = value; }
            }
            public string PivotTableColumns
            {
                get { return pivotTableColumns; }
                set { pivotTableColumns = value; }
            }
            public string InsertQuery
            {
                get { return insertQuery; }
                set { insertQuery = value; }
            }
            public string Select
            {
                get { return select; }
                set { select = value; }
            }
            public string CastValues
            {
                get { return castValues; }
                set { castValues = value; }
            }
            public string Triggers
            {
                get { return triggers; }
                set { triggers = value; }
            }

        #endregion Properties
    }
}
