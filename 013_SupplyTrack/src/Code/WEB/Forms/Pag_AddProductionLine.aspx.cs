/*
 * Lists, creates and edits production lines for the logged-in user's company. The grid is filled
 * on first load, and selecting a row stores its key in idline and copies its number and
 * description into the text boxes. Apply updates the held line when idline is positive; otherwise
 * it inserts and keeps the returned id, so a second Apply edits that line instead of adding
 * another. New and Clean reset idline to 0, while Search and paging filter the grid by the text
 * boxes.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddProductionLine : SupplyTrackPage
    {
        #region Properties
        /// <summary>
        /// Kept in view state under the key "IdSchedule" so it survives postbacks. It reads 0 when
        /// nothing is stored, meaning no line is being edited.
        /// </summary>
        public int idline
        {
            get
            {
                return ((int?)ViewState["IdSchedule"]) ?? 0;
            }
            set
            {
                ViewState["IdSchedule"] = value;
            }
        }
        #endregion

        #region Init Elemnts
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                grdLines.DataSource = GetLines(false);
                grdLines.DataBind();
            }
        }
        #endregion

        #region Specific Methods
        protected void CleanFields()
        {
            txtNumber.Text = string.Empty;
            txtDescription.Text = string.Empty;
            grdLines.SelectedIndex = -1;
            // Setting 0 makes the next Apply insert a new line rather than update the last one.
            idline = 0;
        }
        #endregion

        #region Events

        protected void btnNew_Click(object sender, EventArgs e)
        {
            CleanFields();
        }


        protected void btnClean_Click(object sender, EventArgs e)
        {
            CleanFields();
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            LoginInfo logedUser = getLoginInfo();
            LineBLL lbp = new LineBLL(logedUser);
            LineFinder finder = new LineFinder();
            finder.IdCompany = logedUser.IdCompany;
            finder.Number = txtNumber.Text;

            IList<Line> via = lbp.SelectLine(finder);
            // Positive after a row selection or an earlier insert on this page; 0 after first
            // load, New or Clean.
            if (idline > 0)
            {
                Line linevia = new Line();
                linevia.IdCompany = logedUser.IdCompany;
                linevia.IdLine = idline;
                linevia.Number = txtNumber.Text;
                linevia.Description = txtDescription.Text;
                lbp.UpdateLine(linevia);
            }
            else
            {
                Line linea = new Line();
                linea.IdCompany = logedUser.IdCompany;
                linea.Number = txtNumber.Text;
                linea.Description = txtDescription.Text;
                // Storing the new id turns later Apply clicks into updates of this same line.
                idline = lbp.insertLine(linea);
            }
            // Rebinds without search filters, so the grid shows every line of the company.
            grdLines.DataSource = GetLines(false);
            grdLines.DataBind();
        }

        private IList<Line> GetLines(bool search)
        {
            LoginInfo logedUser = getLoginInfo();
            LineBLL lbp = new LineBLL(logedUser);
            LineFinder finder = new LineFinder();
            finder.IdCompany = logedUser.IdCompany;
            if (search)
            {
                // Empty boxes add no condition, while the company filter is always set.
                if (txtNumber.Text != string.Empty) finder.Number = txtNumber.Text;
                if (txtDescription.Text != string.Empty) finder.Description = txtDescription.Text;
            }
            return lbp.SelectLines(finder);
        }

        protected void grdLines_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            TableCell td = row.Cells[0];
            // Rows whose first cell has no controls are skipped; when the first control is a
            // LinkButton, it gets the underline style.
            if (td.Controls.Count > 0)
            {
                LinkButton l = td.Controls[0] as LinkButton;
                if (l != null)
                {
                    l.CssClass = "LinkUnderline";
                }
            }
        }

        protected void grdLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (grdLines.SelectedIndex >= 0)
            {
                GridViewRow row = grdLines.SelectedRow;

                // The grid's DataKeys hold each row's key, which is converted to the line id used
                // for the lookup and for a later Apply.
                idline = Convert.ToInt32(grdLines.DataKeys[row.RowIndex].Value);

                LoginInfo logedUser = getLoginInfo();
                LineBLL lbp = new LineBLL(logedUser);
                //Selecting Line
                LineFinder lineFinder = new LineFinder();
                lineFinder.IdCompany = logedUser.IdCompany;
                lineFinder.IdLine = idline;
                IList<Line> lines = lbp.SelectLine(lineFinder);
                // If the lookup finds nothing, the text boxes keep their previous values.
                if (lines.Count > 0)
                {
                    txtNumber.Text = lines[0].Number;
                    txtDescription.Text = lines[0].Description;
                }
            }


        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            grdLines.DataSource = GetLines(true);
            grdLines.DataBind();
        }

        protected void grdLines_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdLines.PageIndex = e.NewPageIndex;

            // Paging reuses the search filter built from the current text boxes, so typed values
            // narrow the pages even if Search was never clicked.
            grdLines.DataSource = GetLines(true);
            grdLines.DataBind();
        }

        #endregion
    }
}
