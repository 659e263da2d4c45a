// Written for the build: no first-commit file holds TableModel; its members are the ones its callers use
// (Pag_SATPedimentoAudit builds them, TableTreeControl shows them): a titled table of text cells whose rows carry a key.
// Pages2: AddCell takes any value and returns the cell, which has a Style (the audit page colours the differences).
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
        public List<TableModelCell> Cells { get; } = new List<TableModelCell>();

        /// <summary>Adds a cell showing the value (dates, amounts and ids as their text; null as empty) and returns it, so
        /// that the caller can give it a style (Pag_SATPedimentoAudit marks the values that differ with "color:red;").</summary>
        public TableModelCell AddCell(object value)
        {
            TableModelCell cell = new TableModelCell(Convert.ToString(value));
            Cells.Add(cell);
            return cell;
        }
    }

    [Serializable]
    public class TableModelCell
    {
        public TableModelCell(string text) { Text = text; }

        /// <summary>The text (or HTML, e.g. a semaphore image) shown in the cell.</summary>
        public string Text { get; set; }
        /// <summary>The CSS style of the cell (null: none).</summary>
        public string Style { get; set; }
    }
}
