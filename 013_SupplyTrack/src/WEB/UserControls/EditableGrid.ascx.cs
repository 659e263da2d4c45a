/*
 * Shows a VGrid as editable cells and pages its rows on the client. The grid lives in view state.
 * On each load, posted form fields whose names match the cell ID pattern from CellClientID are
 * written back into the grid rows. Cells whose posted text differs from the previous text are
 * flagged dirty. Rows outside the selected page get a display:none style from GetDataRowStyle. The
 * selected page travels in the currentPage hidden input, and disabling paging sets the page size
 * to zero so every row falls on page 0.
 */
using System;
using System.Text.RegularExpressions;
using System.Text;
using Brimelor.Shared.Tools;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.UserControls
{
    public class EditableGrid : System.Web.UI.UserControl, System.Web.UI.INamingContainer
    {
        protected System.Web.UI.HtmlControls.HtmlInputHidden currentPage;
        protected System.Web.UI.HtmlControls.HtmlInputSubmit btnDisablePaging;

        #region Properties
        public VGrid Grid
        {
            // Returns null when nothing is stored yet or the stored value is not a VGrid.
            get { return this.ViewState["Grid"] as VGrid; }
            set
            {
                this.ViewState["Grid"] = value;
                // Writes to the currentPage input, so a newly assigned grid always opens on its
                // first page.
                PageSelected = 0;
            }
        }

        public bool Advanced
        {
            get { return Transform.ToBoolean(this.ViewState["Advanced"], false); }
            set { this.ViewState["Advanced"] = value; }
        }

        public int PageSize
        {
            get { return Transform.ToInt32(this.ViewState["PageSize"], 0); }
            set { this.ViewState["PageSize"] = value; }
        }

        public int PageSelected
        {
            // Taken from the posted hidden field, so the page the user chose survives postbacks,
            // with 0 as the fallback for a missing or non-numeric value.
            get { return Transform.ToInt32(currentPage.Value, 0); }
            set { currentPage.Value = value.ToString(); }
        }

        public int PageCount
        {
            get 
            {
                // Zero when paging is off, no grid is set or the grid has no rows.
                if ( PageSize > 0 && Grid != null )
                {
                    int count = Grid.RowsCount;
                    if ( count > 0 )
                    {
                        // Decimal division keeps the remainder before rounding up: 25 rows at page
                        // size 10 gives ceiling(2.5) = 3 pages.
                        return (int) (Math.Ceiling((decimal)count / (decimal) PageSize));
                    }
                }
                return 0;
            }
        }

        public bool HighlightEmptyCells
        {
            get { return Transform.ToBoolean(this.ViewState["HighlightEmptyCells"], false); }
            set { this.ViewState["HighlightEmptyCells"] = value; }
        }

        public string Width
        {
            get { return this.ViewState["Width"] as string ?? "100%"; }
            set { this.ViewState["Width"] = value; }
        }
        #endregion


        #region Event handlers
        public int PageOfRow(int rowIndex)
        {
            // Integer division: row 25 at page size 10 lands on page 2; with paging off every row
            // maps to page 0.
            if ( PageSize > 0 )
            {
                return rowIndex / PageSize;
            }
            return 0;
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if ( Request.Form != null && Grid != null )
            {
                // The pattern is built from this control's ClientID, so fields posted by other
                // controls are skipped.
                Regex rx = GenerateCellClientIDRegex();
                foreach ( string key in Request.Form.AllKeys )
                {
                    if ( key != null && rx.IsMatch(key) )
                    {
                        int col,row;
                        // Indexes are checked against the grid so a forged or stale field name
                        // cannot reach outside its columns or rows.
                        if ( ParseCellClientID(key, out col, out row)
                            && col >= 0 && col < Grid.ColumnsCount
                            && row >= 0 && row < Grid.RowsCount )
                        {
                            string data = Request.Form[key];
                            // Read before SetValue so the comparison is against the text the cell
                            // held before this post.
                            string check = Grid.GetCellText(col,row);
                            Grid.Rows[row].SetValue(col, data);
                            // A null on either side counts as a change; the dirty flag is only
                            // ever set here, never cleared.
                            if ( data == null || check == null || !data.Equals(check) )
                            {
                                Grid.Rows[row].SetDirty(col, true);
                            }
                        }
                    }
                }
            }
        }


        protected void disablePaging_Click(object sender, EventArgs e)
        {
            PageSize = 0;
            PageSelected = 0;
        }


        protected string CellClientID(int col, int row)
        {
            // With ClientID "g1" and separator '_', column 3, row 7 gives "g1_cell_3_7".
            return ClientID + ClientIDSeparator.ToString() + "cell" + ClientIDSeparator.ToString() + col + ClientIDSeparator.ToString() + row;
        }


        private Regex GenerateCellClientIDRegex()
        {
            string id = Regex.Escape( ClientID );
            string sep = Regex.Escape( ClientIDSeparator.ToString() );
            return new Regex("^" + id + sep + "cell" + sep + "[0-9]+" + sep + "[0-9]+$", RegexOptions.Compiled);
        }

        private bool ParseCellClientID( string clientID, out int col, out int row )
        {
            if ( clientID != null )
            {
                // Only the last two parts are parsed, so separators inside ClientID itself do not
                // shift the indexes.
                string[] parts = clientID.Split( new char[]{ClientIDSeparator} );
                if ( parts.Length >= 2 )
                {
                    string sCol = parts[parts.Length-2];
                    string sRow = parts[parts.Length-1];
                    if ( int.TryParse(sCol, out col) && int.TryParse(sRow, out row) )
                    {
                        return true;
                    }
                }
            }
            col = 0;
            row = 0;
            return false;
        }
        #endregion


        #region Rendering
        public string GetCellStyle(int col, int row)
        {
            StringBuilder sb = new StringBuilder();
            // An out-of-range column, or an alignment other than the three handled, yields an
            // empty style.
            if ( col >= 0 && col < Grid.ColumnsCount )
            {
                VGridColumn c = Grid.Columns[col];
                if ( c.TextAlign == AlignStyle.Left )
                {
                    sb.Append("text-align:left;");
                }
                else if ( c.TextAlign == AlignStyle.Center )
                {
                    sb.Append("text-align:center;");
                }
                else if ( c.TextAlign == AlignStyle.Right )
                {
                    sb.Append("text-align:right;");
                }
            }

            return sb.ToString();
        }


        public string GetInputTextStyle(int col, int row)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("width:100%;");

            // Requires Grid to be set, as do the other rendering helpers.
            if ( HighlightEmptyCells && Grid.IsCellEmpty(col, row) )
            {
                sb.Append("background-color:#ff9;");
            }
            return sb.ToString();
        }


        public string GetInputTextClass(int col, int row)
        {
            return string.Empty;
        }

        public string GetDataRowStyle(int irow)
        {
            StringBuilder sb = new StringBuilder();
            // The row's markup is still produced; only its visibility depends on whether it falls
            // on the selected page.
            if ( PageOfRow(irow) != PageSelected )
            {
                sb.Append("display:none;");
            }
            return sb.ToString();
        }
        #endregion

    }
}
