/*
 * Holds a serializable grid of columns and rows, built from a DataTable or from object properties.
 * It is queried cell by cell, tracked for dirty rows, and turned back into a DataTable or
 * fixed-width text. Columns and Rows create their lists on first access, while ColumnsCount and
 * RowsCount read the fields without creating them. Cells are addressed as column then row. Most
 * readers check only the row index; GetCellFormatted checks both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brimelor.Shared.Tools;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;

namespace SupplyTrack.Tools
{
    [Serializable]
    public class VGrid : ISerializable
    {
        /// <summary>
        /// Null until first touched through Columns or Rows or assigned; the count properties treat
        /// null as zero.
        /// </summary>
        private List<VGridColumn> _columns;
        private List<VGridRow> _rows;

        public List<VGridColumn> Columns
        {
            get
            {
                if (_columns == null)
                {
                    _columns = new List<VGridColumn>();
                }
                return _columns;
            }
            set
            {
                _columns = value;
            }
        }
        public List<VGridRow> Rows
        {
            get
            {
                if (_rows == null)
                {
                    _rows = new List<VGridRow>();
                }
                return _rows;
            }
            set
            {
                _rows = value;
            }
        }

        public int ColumnsCount
        {
            get
            {
                return _columns != null ? _columns.Count : 0;
            }
        }
        public int RowsCount
        {
            get
            {
                return _rows != null ? _rows.Count : 0;
            }
        }

        public VGrid() { }
        /// <summary>
        /// Column keys come from ColumnName, display names from Caption and CharLength from
        /// MaxLength. Each DataRow's ItemArray becomes one row, so values keep column order. A null
        /// table leaves the grid empty.
        /// </summary>
        public VGrid(DataTable table)
        {
            if (table != null)
            {
                foreach (DataColumn col in table.Columns)
                {
                    Columns.Add(new VGridColumn { Key = col.ColumnName, Name = col.Caption, CharLength = col.MaxLength });
                }

                VGridRow row;
                foreach (DataRow rw in table.Rows)
                {
                    row = new VGridRow();
                    row.SetValues(rw.ItemArray);
                    Rows.Add(row);
                }
            }
        }
        /// <summary>
        /// Creates one column per given key, in order. For each item, public readable instance
        /// properties are matched by name to the first column whose IsKey accepts it, and unmatched
        /// properties are ignored. A null items sequence adds no columns at all.
        /// </summary>
        public VGrid(System.Collections.IEnumerable items, params string[] columnKeys)
        {
            if (items != null)
            {
                foreach (string key in columnKeys)
                {
                    AddColumn(new VGridColumn { Key = key, Name = key });
                }

                Type type = null;
                PropertyInfo[] pops = null;
                VGridRow row;
                int colIndex;
                foreach (object item in items)
                {
                    row = AddRow();
                    // Any failure while reading an item, including a null item, is swallowed. Its
                    // row is already added, so it stays partly or fully empty.
                    try
                    {
                        // The property list is re-read only when the item type changes, so a
                        // sequence of one type reflects once.
                        if (type == null || pops == null || type != item.GetType())
                        {
                            type = item.GetType();
                            pops = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                        }

                        foreach (PropertyInfo pop in pops)
                        {
                            if (pop.CanRead)
                            {
                                colIndex = FirstColumnIndexByKey(pop.Name);
                                if (colIndex != -1)
                                {
                                    row.SetValue(colIndex, pop.GetValue(item, null));
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Serialization constructor paired with GetObjectData. Both use the keys "Columns" and
        /// "Rows", so renaming either side breaks existing serialized data.
        /// </summary>
        public VGrid(SerializationInfo info, StreamingContext ctxt)
            : this()
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            Columns = (List<VGridColumn>)info.GetValue("Columns", typeof(List<VGridColumn>));
            Rows = (List<VGridRow>)info.GetValue("Rows", typeof(List<VGridRow>));
        }

        #region ISerializable Members
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            // Reading through the properties stores empty lists, never null.
            info.AddValue("Columns", Columns, typeof(List<VGridColumn>));
            info.AddValue("Rows", Rows, typeof(List<VGridRow>));
        }
        #endregion

        #region Methods
        public int AddColumn(VGridColumn column)
        {
            Columns.Add(column);
            // Returns the first index IndexOf finds. That is the new position unless an equal
            // column is already present earlier.
            return Columns.IndexOf(column);
        }
        public VGridRow AddRow()
        {
            VGridRow row = new VGridRow();
            Rows.Add(row);
            return row;
        }
        public void AddRow(params object[] values)
        {
            VGridRow row = new VGridRow();
            row.SetValues(values);
            Rows.Add(row);
        }
        public VGridColumn FirstColumnByKey(string key)
        {
            List<VGridColumn> cols = new List<VGridColumn>();
            foreach (VGridColumn col in Columns)
            {
                if (col.IsKey(key))
                {
                    return col;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns -1 when no column matches; the IEnumerable constructor relies on this to skip
        /// properties.
        /// </summary>
        public int FirstColumnIndexByKey(string key)
        {
            for (int i = 0; i < ColumnsCount; i++)
            {
                if (Columns[i].IsKey(key))
                {
                    return i;
                }
            }
            return -1;
        }
        public IList<VGridColumn> ListColumnsByKey(string key)
        {
            List<VGridColumn> cols = new List<VGridColumn>();
            foreach (VGridColumn col in Columns)
            {
                if (col.IsKey(key))
                {
                    cols.Add(col);
                }
            }
            return cols;
        }
        public bool HasEditableCells
        {
            get
            {
                // True only with at least one row and one column marked Editable; per-cell flags
                // are not consulted.
                if (RowsCount > 0 && ColumnsCount > 0)
                {
                    for (int i = 0; i < ColumnsCount; i++)
                    {
                        if (Columns[i].Editable)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Uses GetCellText for every row, so null values become "" and appear once. The list is
        /// deduplicated, then sorted: values "b", null, "a", "b" give "", "a", "b".
        /// </summary>
        public IList<string> GetDistinctValues(int col)
        {
            List<string> values = new List<string>();
            string value;
            for (int row = 0; row < RowsCount; row++)
            {
                value = GetCellText(col, row);
                if (!values.Contains(value))
                {
                    values.Add(value);
                }
            }
            values.Sort();
            return values;
        }
        public string GetCellText(int col, int row)
        {
            string value = string.Empty;
            // An out-of-range row gives an empty string instead of throwing.
            if (row >= 0 && row < RowsCount)
            {
                object val = Rows[row].GetValue(col);
                if (val != null)
                {
                    value = val.ToString();
                }
            }
            return value;
        }
        /// <summary>
        /// Null means the row is out of range, which is distinct from a cell that is not editable.
        /// </summary>
        public bool? IsEditableCell(int col, int row)
        {
            bool? value = null;
            if (row >= 0 && row < RowsCount)
            {
                value = Rows[row].Cells[col].Editable;
            }
            return value;
        }
        /// <summary>
        /// Whitespace-only text, a null value and an out-of-range row all count as empty.
        /// </summary>
        public bool IsCellEmpty(int col, int row)
        {
            string value = GetCellText(col, row);
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            else if (value.Trim().Length == 0)
            {
                return true;
            }
            return false;
        }
        public string GetCellFormatted(int col, int row)
        {
            string value = string.Empty;
            object val = null;
            if (row >= 0 && row < RowsCount)
            {
                val = Rows[row].GetValue(col);
            }
            // Inside the column range the column's FormatStyle is applied through CommonFormatter,
            // even when val is null. Outside it, the raw value's ToString is used.
            if (col >= 0 && col < ColumnsCount)
            {
                FormatStyle style = Columns[col].Format;
                value = CommonFormatter.FormatByStyle(val, value, style);
            }
            else if (val != null)
            {
                value = val.ToString();
            }
            return value;
        }
        public string GetCellHtml(int col, int row, bool format = false)
        {
            // Picks formatted or plain text, then passes it through Transform.JavaScriptToHtml.
            return Transform.JavaScriptToHtml(format ? GetCellFormatted(col, row) : GetCellText(col, row));
        }
        /// <summary>
        /// Collects rows whose IsDirty is true, in grid order. UnmarkDirty clears every row, so
        /// call it only after the dirty rows have been handled.
        /// </summary>
        public IList<VGridRow> GetDirtyRows()
        {
            List<VGridRow> dirtyRows = new List<VGridRow>();
            foreach (VGridRow row in Rows)
            {
                if (row.IsDirty())
                {
                    dirtyRows.Add(row);
                }
            }
            return dirtyRows;
        }
        public void UnmarkDirty()
        {
            foreach (VGridRow row in Rows)
            {
                row.UnmarkDirty();
            }
        }
        /// <summary>
        /// Columns get the default type with only key and caption, so format and length settings
        /// are not carried over. Each row's GetValues fills one DataRow and cannot hold more values
        /// than there are columns.
        /// </summary>
        public DataTable ToDataTable(string tableName = null)
        {
            DataTable table = new DataTable();
            DataColumn column;
            foreach (VGridColumn vcol in Columns)
            {
                column = new DataColumn();
                column.ColumnName = vcol.Key;
                column.Caption = vcol.Name;
                table.Columns.Add(column);
            }
            foreach (VGridRow row in Rows)
            {
                table.Rows.Add(row.GetValues());
            }
            if (tableName != null)
            {
                table.TableName = tableName;
            }
            return table;
        }
        /// <summary>
        /// The first pass finds the longest string for each cell position across all rows, growing
        /// sizes as wider rows appear. The second pass left-pads each cell to that width; with
        /// widths 3 and 5, cells "ab" and "cdefg" print "ab cdefg". No separator is added, so
        /// adjacent columns touch when a cell fills its width.
        /// </summary>
        public void Print(StringBuilder output)
        {
            List<int> sizes = new List<int>();
            {
                VGridRow row;
                foreach (VGridRow row2 in Rows)
                {
                    row = row2;
                    while (sizes.Count < row.CellsCount) sizes.Add(0);
                    for (int i = 0; i < row.CellsCount; i++)
                    {
                        string s = row.GetString(i);

                        int len = 0;
                        if (s != null) len = s.Length;

                        if (sizes[i] < len) sizes[i] = len;
                    }
                }
            }
            foreach (VGridRow row in this.Rows)
            {
                for (int i = 0; i < row.CellsCount; i++)
                {
                    output.AppendFormat("{0,-" + sizes[i] + ":G}", row.GetString(i));
                }
                output.AppendLine();
            }
        }
        #endregion
    }
}
