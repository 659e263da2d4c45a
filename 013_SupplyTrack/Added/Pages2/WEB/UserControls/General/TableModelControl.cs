// Written for the build: the user control that TableTreeControl (src/WEB/UserControls/General/TableTreeControl.ascx.cs) repeats
// once per table of the tree (item control "tmc"): it shows a TableModel (title, column headers, rows of cells with their style,
// PageSize rows a page) and, when the user selects a row, stores that row's key in Table.SelectedRowKey and raises
// SelectedRowChanged, which TableTreeControl handles to ask its page for the child table. No first-commit file holds it.
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Builds all of its child controls from the TableModel in view state rather than from markup;
    /// INamingContainer prefixes the IDs sel{i} and page{p}, so several instances on one page keep
    /// distinct UniqueIDs for their postback events.
    /// </summary>
    public class TableModelControl : UserControl, INamingContainer
    {
        /// <summary>
        /// Raised only from Select_Command, after the new key is stored and the rows are marked for
        /// rebuilding; handlers read the key from Table.SelectedRowKey.
        /// </summary>
        public event EventHandler SelectedRowChanged;

        /// <summary>The table shown (kept in the ViewState between postbacks).</summary>
        public TableModel Table
        {
            get { return (TableModel)ViewState["Table"]; }
            // Storing a table sends the user back to its first page and clears
            // ChildControlsCreated, so the next EnsureChildControls rebuilds the grid; because the
            // object lives in view state, TableModel has to be serializable.
            set
            {
                ViewState["Table"] = value;
                PageIndex = 0;
                ChildControlsCreated = false;
            }
        }

        protected int PageIndex
        {
            // With nothing stored yet this reads 0, the first page.
            get { return ViewState["PageIndex"] == null ? 0 : (int)ViewState["PageIndex"]; }
            set { ViewState["PageIndex"] = value; }
        }

        protected override void CreateChildControls()
        {
            // Clearing first matters because the control is rebuilt after each select or page
            // command; without it the old grid would stay beside the new one.
            Controls.Clear();
            TableModel table = Table;
            if (table == null)
                return;

            if (!string.IsNullOrEmpty(table.Title))
                Controls.Add(new LiteralControl("<div class=\"TableModelTitle\">" + HttpUtility.HtmlEncode(table.Title) + "</div>"));

            System.Web.UI.WebControls.Table grid = new System.Web.UI.WebControls.Table();
            grid.CssClass = "grid";
            grid.Width = Unit.Percentage(100);

            TableHeaderRow header = new TableHeaderRow();
            // An empty header cell sits above the column of select links, so each column header
            // lines up with its data cells.
            header.Cells.Add(new TableHeaderCell());
            foreach (string column in table.Columns)
                header.Cells.Add(new TableHeaderCell { Text = HttpUtility.HtmlEncode(column) });
            grid.Rows.Add(header);

            // A PageSize of 0 or less puts every row on one page. For 25 rows, PageSize 10 and
            // PageIndex 2, first is 20 and rows 20 to 24 are shown.
            int pageSize = table.PageSize > 0 ? table.PageSize : table.Rows.Count;
            int first = PageIndex * pageSize;
            for (int i = first; i < table.Rows.Count && i < first + pageSize; i++)
            {
                TableModelRow row = table.Rows[i];
                TableRow tr = new TableRow();
                if (table.SelectedRowKey != null && table.SelectedRowKey.Equals(row.Key))
                    tr.CssClass = "selectedRow";

                TableCell selectCell = new TableCell();
                // The link ID and CommandArgument use the absolute row index, so on postback the
                // rebuilt rows must be the same and in the same order for the command to reach
                // this link and select the intended row.
                LinkButton select = new LinkButton { ID = "sel" + i, Text = "&raquo;", CommandArgument = i.ToString(), CausesValidation = false };
                select.Command += Select_Command;
                selectCell.Controls.Add(select);
                tr.Cells.Add(selectCell);

                foreach (TableModelCell cell in row.Cells)
                {
                    // Cell text goes out as given, without the HtmlEncode used for the title and
                    // headers.
                    TableCell td = new TableCell { Text = cell.Text };
                    if (!string.IsNullOrEmpty(cell.Style))
                        td.Attributes["style"] = cell.Style;
                    tr.Cells.Add(td);
                }
                grid.Rows.Add(tr);
            }
            Controls.Add(grid);

            // Page links appear only when the rows overflow one page; pageSize > 0 also keeps the
            // division below from running when an empty table gave pageSize 0. For 25 rows of 10,
            // pages is (25 + 9) / 10 = 3.
            if (pageSize > 0 && table.Rows.Count > pageSize)
            {
                int pages = (table.Rows.Count + pageSize - 1) / pageSize;
                for (int p = 0; p < pages; p++)
                {
                    // The current page is written as plain text, not as a link.
                    if (p == PageIndex)
                    {
                        Controls.Add(new LiteralControl(" " + (p + 1) + " "));
                        continue;
                    }
                    LinkButton page = new LinkButton { ID = "page" + p, Text = (p + 1).ToString(), CommandArgument = p.ToString(), CausesValidation = false };
                    page.Command += Page_Command;
                    Controls.Add(new LiteralControl(" "));
                    Controls.Add(page);
                }
            }
        }

        /// <summary>
        /// Maps the clicked link's row index back to its key and writes the table straight into
        /// view state, not through the Table setter, which would reset PageIndex to 0; it then
        /// rebuilds so the highlight moves before listeners run.
        /// </summary>
        private void Select_Command(object sender, CommandEventArgs e)
        {
            TableModel table = Table;
            int index = int.Parse(e.CommandArgument.ToString());
            table.SelectedRowKey = table.Rows[index].Key;
            ViewState["Table"] = table;
            ChildControlsCreated = false;

            if (SelectedRowChanged != null)
                SelectedRowChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only the page changes; the selected key stays in the table, and the rebuild shows the
        /// new slice of rows.
        /// </summary>
        private void Page_Command(object sender, CommandEventArgs e)
        {
            PageIndex = int.Parse(e.CommandArgument.ToString());
            ChildControlsCreated = false;
        }
    }
}
