/*
 * Identifies a cell in layout data by table name, row index, column index and value name; the row
 * form leaves the column fields null, and the value form fills all four.
 */
namespace Brimelor.Shared.Layout
{
    public class LayoutPosition
    {
        public string TableName;
        public string ValueName;
        public int? ColumnIndex;
        public int? RowIndex;

        public LayoutPosition() 
        {
        }

        public LayoutPosition(LayoutDataRow row)
        {
            this.TableName = row.Table.TableName;
            this.RowIndex = row.RowIndex;
            this.ValueName = null;
            this.ColumnIndex = null;
        }

        public LayoutPosition(LayoutDataValue value)
        {
            this.TableName = value.Row.Table.TableName;
            // Prefers the column name, then the definition's display name, then its plain name.
            this.ValueName = value.ColumnName ?? value.Definition.DisplayName ?? value.Definition.Name;
            this.ColumnIndex = value.ColumnIndex;
            this.RowIndex = value.Row.RowIndex;
        }

    }

}
