/*
 * Shows the detail rows of one DODA record, picked by the IdDoda query value, in an editable grid
 * where only the NIU text is saved. No rows are kept between requests. Each grid event first sets
 * EditIndex or PageIndex and then calls List_Load, which fetches the rows again through
 * DODADetailBLL and rebinds them, so the grid renders in its new state. Page_Load binds only on
 * the first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Resources;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddNIU : SupplyTrackPage
    {
        protected int IdDoda
        {
            // A missing IdDoda becomes -1, and a non-numeric value makes int.Parse throw.
            get { return int.Parse(Request.QueryString["IdDoda"] ?? "-1"); }
        }

        private void List_Load()
        {

            SupplyTrack.BLL.DODADetailBLL ODamageBLL = new SupplyTrack.BLL.DODADetailBLL(getLoginInfo());
            IList<SupplyTrack.Objects.DODADetail> iListaDODADetail = ODamageBLL.SelectDODADetailsByIdDODA(IdDoda);

            grdNIU.DataSource = iListaDODADetail;
            grdNIU.DataBind();

        }

        protected void grdNIU_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdNIU.EditIndex = e.NewEditIndex;
            List_Load();
        }
        protected void grdNIU_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {


            SupplyTrack.BLL.DODADetailBLL ODamageBLL = new SupplyTrack.BLL.DODADetailBLL(getLoginInfo());
            SupplyTrack.Objects.DODADetail oDODADetail = new SupplyTrack.Objects.DODADetail();

            int RowIndex = e.RowIndex;

            // RowIndex counts only the rows of the current page, which matches Rows. The label in
            // the first cell holds the row's id and the text box in the third cell holds the
            // edited NIU. Only those two properties are set on the object passed to
            // UpdateNIUDODADetail.
            Label lblIdDODADetail = (Label)grdNIU.Rows[RowIndex].Cells[0].FindControl("lblIdDODADetail");
            oDODADetail.IdDODADetail = Convert.ToInt32(lblIdDODADetail.Text);

            TextBox txtNIU = (TextBox)grdNIU.Rows[RowIndex].Cells[2].FindControl("txtNIU");
            oDODADetail.DTANIU = txtNIU.Text;

            ODamageBLL.UpdateNIUDODADetail(oDODADetail);
            grdNIU.EditIndex = -1;
            List_Load();


        }
        protected void grdNIU_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdNIU.EditIndex = -1;
            List_Load();
        }
        protected void grdNIU_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdNIU.EditIndex = -1;
            grdNIU.PageIndex = e.NewPageIndex;
            List_Load();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                List_Load();
            }
        }
    }
}
