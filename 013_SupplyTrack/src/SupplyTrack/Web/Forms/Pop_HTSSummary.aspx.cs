/*
 * Runs a popup that lists HTS codes, either for a part (IdPart) or for a material group (IdGroup).
 * The ids come from the query string. Both are loaded on the first request, and either FillGrid
 * overload binds the grid. Each overload also saves the list in session so that paging can rebind
 * it. A checkbox in each row sets the blocked flag of a part's HTS code for that row's country.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Xml.Xsl;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using obout_ASPTreeView_2_NET;
using SupplyTrack.Tools;
using SupplyTrack.Common;
using obout;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_HTSSummary : SupplyTrackPage
    {
        protected int IdPart
        {
            get
            {
                // The query string wins over ViewState. A non-numeric value makes Int32.Parse
                // throw, and -1 means "no part".
                if (Request.QueryString["IdPart"] != null)
                {
                    return Int32.Parse(Request.QueryString["IdPart"]);
                }
                else
                {
                    return (int?)ViewState["IdPart"] ?? -1;
                }
            }
            set
            {
                // Zero and negative ids are stored as -1, so IdPart > 0 is the only test callers
                // need.
                ViewState["IdPart"] = value > 0 ? value : -1;
            }
        }

        protected int IdGroup
        {
            get
            {
                if (Request.QueryString["IdGroup"] != null)
                {
                    return Int32.Parse(Request.QueryString["IdGroup"]);
                }
                else
                {
                    return (int)-1;
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // When both ids are given, both loads run and the group list, bound last, is the
                // one shown.
                if (IdPart > 0)
                {
                    GetHTSSummary(IdPart);
                }

                if (IdGroup > 0)
                {
                    GetGroupHTSSummary(IdGroup);
                }
            }
        }

        public void GetHTSSummary(int p_IdPart)
        {
            PartHTSCodeBLL _partHTSCodeBLL = new PartHTSCodeBLL(getLoginInfo());
            IList<PartHTSCode> lstPartHTSCode = _partHTSCodeBLL.GetPartHTSSummary(p_IdPart);

            FillGrid(lstPartHTSCode);
        }

        private void GetGroupHTSSummary(int p_IdGroup)
        {
            GroupHTSCodeBLL _groupHTSCodeBLL = new GroupHTSCodeBLL(getLoginInfo());
            IList<GroupHTSCode> lstPartHTSCode = _groupHTSCodeBLL.SelectListGroupHTSCode(new GroupHTSCode()
                                                                                            {
                                                                                                IdMaterialGroup = p_IdGroup
                                                                                            });

            FillGrid(lstPartHTSCode);

            // The column at index 3 is hidden in group mode, so the grid's column order must stay
            // in step with this index.
            grdHTSSummary.Columns[3].Visible = false;
        }

        public void FillGrid(IList<PartHTSCode> lstPartHTSCode)
        {
            // Both overloads use the same session key. A later summary in the same session
            // therefore replaces the list that paging rebinds.
            Session.Add("lstHTSSummaryToFill", lstPartHTSCode);
            grdHTSSummary.DataSource = lstPartHTSCode;
            grdHTSSummary.DataBind();
        }

        public void FillGrid(IList<GroupHTSCode> lstPartHTSCode)
        {
            Session.Add("lstHTSSummaryToFill", lstPartHTSCode);
            grdHTSSummary.DataSource = lstPartHTSCode;
            grdHTSSummary.DataBind();
        }

        protected void grdHTSSummary_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdHTSSummary.PageIndex = e.NewPageIndex;
            // When the session list is gone, the page index changes but the grid is not rebound.
            if (Session["lstHTSSummaryToFill"] != null)
            {
                grdHTSSummary.DataSource = Session["lstHTSSummaryToFill"];
                grdHTSSummary.DataBind();
            }
        }

        protected void chkBlocked_OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            // The checkbox sits in a cell, and the cell sits in the row, so its grandparent is the
            // GridViewRow.
            GridViewRow currentRow = (GridViewRow)chk.Parent.Parent;

            bool block = chk.Checked;
            int actIdFraccion = 0;
            int actIdCountry = 0;

            // Despite the variable names, cell 4's lblIdFraccion supplies the fraction id and cell
            // 5's lblIdCountry supplies the country id. Both are parsed as integers.
            Label lblCountry = (Label)(grdHTSSummary.Rows[currentRow.RowIndex].Cells[4].FindControl("lblIdFraccion"));
            Label lblFraccion = (Label)(grdHTSSummary.Rows[currentRow.RowIndex].Cells[5].FindControl("lblIdCountry"));
            actIdFraccion = Int32.Parse(lblCountry.Text);
            actIdCountry = Int32.Parse(lblFraccion.Text);

            // The block flag is written only when the page was opened for a part. The update sends
            // the part id, the row's country id and the checked state.
            if (IdPart > 0)
            {
                PartHTSCode partHTSCode = new PartHTSCode();
                PartHTSCodeBLL partHTSCodeBLL = new PartHTSCodeBLL(getLoginInfo());
                partHTSCode.Blocked = block;
                partHTSCode.IdCountry = actIdCountry;
                partHTSCode.IdParte = IdPart;
                partHTSCodeBLL.UpdateBlockHTSCode(partHTSCode);
            }
        }
    }
}
