/*
 * Holds one row of a grid as a growable list of cells and reads or writes a cell's value and dirty
 * flag by column index. Every writer goes through EnsureCell, which pads the list with new cells
 * until the column exists, so writing past the end grows the row. Readers bounds-check instead and
 * return null, empty or false for columns the row doesn't have. The list is created lazily by the
 * Cells getter, and the row serializes itself as that single list under one key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brimelor.Shared.Tools;
namespace SupplyTrack.Tools
{
    [Serializable]
    public class VGridRow : ISerializable
    {
        /// <summary>
        /// Stays null until something reads Cells, so a row that has only been counted or
        /// constructed allocates nothing.
        /// </summary>
        List<VGridCell> _cells;

        public List<VGridCell> Cells
        {
            get
            {
                // The getter never returns null, even after the setter has been given null, so
                // callers can enumerate Cells without checking.
                if (_cells == null)
                {
                    _cells = new List<VGridCell>();
                }
                return _cells;
            }
            set { _cells = value; }
        }

        public int CellsCount
        {
            // Reads the field rather than Cells so that counting doesn't allocate a list, and
            // reports 0 while none exists.
            get { return _cells != null ? _cells.Count : 0; }
        }

        public VGridRow()
        { }

        public VGridRow(SerializationInfo info, StreamingContext ctxt) : this()
        {
            if (info == null)
                throw new ArgumentNullException("info");
            // The key must match the one written in GetObjectData, or deserialization fails to
            // find the value.
            Cells = (List<VGridCell>)info.GetValue("Cells", typeof(List<VGridCell>));
        }
        #region ISerializable Members

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException("info");
            // Goes through the Cells getter, so a row that was never filled serializes an empty
            // list rather than null.
            info.AddValue("Cells", Cells, typeof(List<VGridCell>));
        }
        #endregion

        public void SetValue(int col, object value)
        {
            // Grows the row when needed: a row with 2 cells given col 4 gains new cells at 2, 3
            // and 4, and only cell 4 receives the value.
            VGridCell cell = EnsureCell(col);
            cell.Value = value;
        }

        public object GetValue(int col)
        {
            // An out-of-range column, negative included, yields null instead of throwing.
            if ((col >= 0) && (col < CellsCount))
                return Cells[col].Value;
            return null;
        }

        public string GetString(int col)
        {
            object o = GetValue(col);
            if (o != null)
            {
                return o.ToString();
            }
            // A missing column and a null value both come back as an empty string, so the two
            // cases can't be told apart here.
            return string.Empty;
        }

        public DateTime? GetDateTime(int col)
        {
            object o = GetValue(col);
            // A column beyond the row reaches the conversion as null, the same as a stored null.
            return Brimelor.Shared.Tools.Transform.ToDateTime(o);
        }

        public decimal? GetDecimal(int col)
        {
            object o = GetValue(col);
            return Brimelor.Shared.Tools.Transform.ToDecimal(o);
        }

        public void SetValues(params object[] values)
        {
            // Builds a whole new list, so the cells this replaces are dropped along with their
            // dirty flags.
            List<VGridCell> cells = new List<VGridCell>();
            // A single null argument arrives as a null array and leaves the row empty.
            if (values != null)
            {
                foreach (object o in values)
                {
                    cells.Add(new VGridCell() { Value = o });
                }
            }
            Cells = cells;
        }

        public object[] GetValues()
        {
            // Sized from CellsCount, so a row without a list gives an empty array.
            object[] values = new object[CellsCount];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = Cells[i].Value;
            }
            return values;
        }

        public void SetDirty(int col, bool dirty)
        {
            VGridCell cell = EnsureCell(col);
            cell.Dirty = dirty;
        }

        public bool IsDirty(int col)
        {
            // Columns outside the row count as clean.
            if ((col >= 0) && (col < CellsCount))
                return Cells[col].Dirty;
            return false;
        }

        public bool IsDirty()
        {
            foreach (VGridCell cell in Cells)
            {
                if (cell.Dirty)
                {
                    return true;
                }
            }
            return false;
        }

        public void UnmarkDirty()
        {
            // Clears the flag in place; the values are kept.
            foreach (VGridCell cell in Cells)
            {
                cell.Dirty = false;
            }
        }

        public VGridCell EnsureCell(int index)
        {
            // A negative index skips this loop, and the indexer below then throws
            // ArgumentOutOfRangeException.
            while (!(index < CellsCount))
            {
                Cells.Add(new VGridCell());
            }

            // Covers null entries that can arrive through the Cells setter or deserialization,
            // which the padding loop can't reach.
            if (Cells[index] == null)
            {
                Cells[index] = new VGridCell();
            }

            return Cells[index];
        }
    }
}
