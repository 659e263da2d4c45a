// Written for the build: Pop_LandedCost (src/WEB/Forms/Pop_LandedCost.aspx.cs) joins the rows of a grid column whose cells hold a
// control (a template column with the LinkButton lkbDocument) with MergeRowsCtl(grid, "0", "lkbDocument"), beside MergeRows for
// the plain-text columns; no first-commit file holds it. It works as MergeRows (Added/SupplyTrackPage.cs) but compares the text
// of the control with the given ID in each cell instead of the cell text.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack
{
    public partial class SupplyTrackPage
    {
        public static void MergeRowsCtl(GridView grid, string columns, string controlId)
        {
            foreach (string part in columns.Split(','))
            {
                int column = int.Parse(part.Trim());
                for (int i = grid.Rows.Count - 2; i >= 0; i--)
                {
                    TableCell cell = grid.Rows[i].Cells[column];
                    TableCell next = grid.Rows[i + 1].Cells[column];
                    string text = ControlText(cell.FindControl(controlId));
                    if (text != null && text == ControlText(next.FindControl(controlId)))
                    {
                        cell.RowSpan = next.RowSpan < 2 ? 2 : next.RowSpan + 1;
                        next.Visible = false;
                    }
                }
            }
        }

        private static string ControlText(Control control)
        {
            if (control is ITextControl) return ((ITextControl)control).Text;
            if (control is IButtonControl) return ((IButtonControl)control).Text;
            if (control is HyperLink) return ((HyperLink)control).Text;
            return null;
        }
    }
}
