/*
 * Searches EEI records and, for a selected one, shows its HTML view split across three panels
 * along with its related cargo releases. On first load, an IdCargoRelease query string value binds
 * the EEIs linked to that cargo release and hides the search filter table. The search button runs
 * a text search when text is entered, or otherwise selects with a finder holding only the
 * logged-in user's company id. Selecting a result row loads that EEI's view and cargo releases.
 * ClearFields empties and hides the three panels after every search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchEEI : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // int.Parse throws FormatException if the query string value is not an integer.
                if (!string.IsNullOrEmpty(Request.QueryString["IdCargoRelease"]))
                {
                    EEIBLL eeibll = new EEIBLL(getLoginInfo());
                    IList<EEI> lstEEIs = eeibll.SearchEEIsByCargoRelease(int.Parse(Request.QueryString["IdCargoRelease"]));

                    if (lstEEIs.Count > 0)
                    {
                        grdResultEEIs.DataSource = lstEEIs;
                        grdResultEEIs.DataBind();
                    }
                    else
                    {
                        // Binding a null source renders the grid with no rows, so earlier results
                        // do not stay visible.
                        grdResultEEIs.DataSource = null;
                        grdResultEEIs.DataBind();
                    }
                    tblSearchFilter.Visible = false;
                }
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            EEIBLL eeibll = new EEIBLL(getLoginInfo());
            IList<EEI> lstEEIs = new List<EEI>();

            // Non-empty text takes priority, and this branch passes no company id.
            if (!string.IsNullOrEmpty(txtContent.Text))            
                lstEEIs = eeibll.SearchEEIsByText(txtContent.Text);
            else
            {
                EEIFinder eeiFinder = new EEIFinder { IdCompany = getLoginInfo().IdCompany};
                lstEEIs = eeibll.Select(eeiFinder);
            }

            grdResultEEIs.Visible = true;
            if (lstEEIs.Count > 0)
            {
                grdResultEEIs.DataSource = lstEEIs;
                grdResultEEIs.DataBind();
            }
            else
            {
                grdResultEEIs.DataSource = null;
                grdResultEEIs.DataBind();
            }

            // Runs after binding, so detail panels from an earlier selection are hidden once the
            // result list changes.
            ClearFields();
        }

        protected void ClearFilters(object sender, EventArgs e)
        {
            ClearFields();
        }

        protected void grdResultEEIs_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            EEIBLL eeibll = new EEIBLL(getLoginInfo());
            GridViewRow row = grdResultEEIs.Rows[grdResultEEIs.SelectedIndex];
            // The selected row's template carries the EEI id in this hidden field.
            HiddenField hdnEEI = (HiddenField)row.FindControl("hdnIdEEI");

            if (!string.IsNullOrEmpty(hdnEEI.Value))
            {
                int idEEI = int.Parse(hdnEEI.Value);

                string strEEI = string.Empty;
                // Split removes the delimiter and is case-sensitive, so only "<Table" starts a new
                // piece. For example, "<Table a></Table><Table b></Table>" yields " a></Table>"
                // and " b></Table>", and the lines below prepend "<Table" to restore each piece.
                string[] strEEIs = { "<Table" };
                strEEI = eeibll.GetHTMLView(idEEI);
                strEEIs = strEEI.Split(strEEIs, StringSplitOptions.RemoveEmptyEntries);

                try
                {
                    // The first three pieces go to the main, details and parties literals in that
                    // order. Missing pieces give empty text, and any pieces after the third are
                    // not shown.
                    LtlGridEEI.Text = strEEIs.Length > 0 ? "<Table" + strEEIs[0] : "";
                    LtlGridEEIDetails.Text = strEEIs.Length > 1 ? "<Table" + strEEIs[1] : "";
                    LtlGridEEIParties.Text = strEEIs.Length > 2 ? "<Table" + strEEIs[2] : "";

                    Panel1.Visible = true;
                    Panel2.Visible = true;
                    Panel3.Visible = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                IList<CargoRelease> lstCargoReleases = eeibll.SearchCargoReleasesByEEI(idEEI);
                // The related-documents row is shown in both branches; an empty list binds null so
                // the grid shows no rows.
                if (lstCargoReleases.Count > 0)
                {
                    trRelatedDocuments.Visible = true;
                    grdRelatedDocuments.DataSource = lstCargoReleases;
                    grdRelatedDocuments.DataBind();
                }
                else
                {
                    trRelatedDocuments.Visible = true;
                    grdRelatedDocuments.DataSource = null;
                    grdRelatedDocuments.DataBind();
                }
            }
        }

        protected void grdRelatedDocuments_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows contain the template's link and hidden field, so header and footer
            // rows are skipped.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HtmlAnchor hrefLinkCargoRelease = (HtmlAnchor)e.Row.Cells[1].FindControl("hrefLinkCargoRelease");
                HiddenField hdnIdCargoRelease = (HiddenField)e.Row.Cells[1].FindControl("hdnIdCargoRelease");

                if (hrefLinkCargoRelease != null)
                {
                    // Sets the link to open the cargo release page for this row's id in a new
                    // sized window.
                    hrefLinkCargoRelease.HRef = "javascript:window.open('Pag_AddCargoRelease.aspx?IdCargoRelease=" + hdnIdCargoRelease.Value +
                        "','_blank', 'width=860,height=700,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')";
                }
            }
        }

        private void ClearFields()
        {
            LtlGridEEI.Text = string.Empty;
            LtlGridEEIDetails.Text = string.Empty;
            LtlGridEEIParties.Text = string.Empty;

            Panel1.Visible = false;
            Panel2.Visible = false;
            Panel3.Visible = false;
        }
    }
}
