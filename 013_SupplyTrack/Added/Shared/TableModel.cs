// Written for the build: no first-commit file holds TableModel; its members are the ones its callers use
// (Pag_SATPedimentoAudit builds them, TableTreeControl shows them): a titled table of text cells whose rows carry a key.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TableModel
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public int PageSize { get; set; }
        public List<string> Columns { get; } = new List<string>();
        public List<TableModelRow> Rows { get; } = new List<TableModelRow>();
        /// <summary>The key of the row the user picked (null when none).</summary>
        public object SelectedRowKey { get; set; }

        public void AddColumn(string header)
        {
            Columns.Add(header);
        }

        public TableModelRow AddRow(object key)
        {
            TableModelRow row = new TableModelRow(key);
            Rows.Add(row);
            return row;
        }
    }

    [Serializable]
    public class TableModelRow
    {
        public TableModelRow(object key) { Key = key; }

        public object Key { get; private set; }
        public List<string> Cells { get; } = new List<string>();

        public void AddCell(string text)
        {
            Cells.Add(text);
        }
    }
}
