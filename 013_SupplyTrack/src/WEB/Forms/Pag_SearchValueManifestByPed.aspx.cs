/*
 * Searches value manifest records and shows them in a paged grid. On the first request, Page_Load
 * fills the valuation method dropdown. On every request it checks role "1764". btnSearch_OnClick
 * turns the form filters into fifteen SqlParameters and passes them to
 * MVMetodoValoracionBLL.SearchMetodoValoracion. The first table of the returned DataSet is bound
 * to grdResult. Paging sets the new page index and then reruns the same search, so the current
 * filters decide every page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchValueManifestByPed : SupplyTrackPage
    {

        /// <summary>
        /// Each read creates a new WebService and resolves the address for one WService entry, and
        /// no address is cached between reads.
        /// </summary>
        public string URLWSGetListInvoiceBySupplier
        {
            get { string URL = new WebService().URLWS(WService.GetListInvoiceBySupplier); return URL; }
        }

        public string URLWSGetListCOVEs
        {
            get { string URL = new WebService().URLWS(WService.GetListCOVEs); return URL; }
        }

        public string URLWSGetListPedimentoByOperationType
        {
            get { string URL = new WebService().URLWS(WService.GetListPedimentoByOperationType); return URL; }
        }

        public string URLWSGetListSupplierWithRFC
        {
            get { string URL = new WebService().URLWS(WService.SupplierWithRFC); return URL; }
        }

        /// <summary>
        /// Gives the current login's company id as text, while the search reads login.IdCompany
        /// directly.
        /// </summary>
        public string IdCompania
        {
            get { string IdCompany = LoginInfo.CurrentLoginInfo.IdCompany.ToString(); return IdCompany; }
        }
        
        /// <summary>
        /// The dropdown is filled only on the first request, because view state keeps its items
        /// across postbacks. The role check runs on every request, postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;

            if (!IsPostBack)
            {
                LoadValorationMethod();
            }

            SecurityBLL securityBLL = new SecurityBLL(login);

            if (!securityBLL.IsInRole("1764"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            
        }

        /// <summary>
        /// Loads the valuation methods for the language in Session["culture"]. ToString throws if
        /// that session entry is missing.
        /// </summary>
        private void LoadValorationMethod()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ListItem firstItem = new ListItem("(---)", "-1");

            ddlValorationMethod.Items.Clear();
            ddlValorationMethod.DataTextField = "Descripcion";
            ddlValorationMethod.DataValueField = "IdMVMetodoValoracion";
            IList<MVMetodoValoracion> lstMVMetodoValoracion = new List<MVMetodoValoracion>();
            lstMVMetodoValoracion = new MVMetodoValoracionBLL(login).SelectMVMetodoValoracionByCulture(Session["culture"].ToString());

            ddlValorationMethod.DataSource = lstMVMetodoValoracion;
            ddlValorationMethod.DataBind();
            // The placeholder is inserted after DataBind so that binding does not drop it. Index 0
            // with value "-1" then means that no method is chosen, which both the clear button and
            // the search rely on.
            ddlValorationMethod.Items.Insert(0, firstItem);
        }

        protected void btnNew_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/WEB/Forms/Pag_ValueManifestByPed.aspx");
        }

        protected void btnClearFields_OnClick(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;
                txtSupplier.Text = string.Empty;
                hdnIdSupplier.Value = string.Empty;
                 // Index 0 selects the first item of each list, and for the dropdown that item is
                 // the "(---)" placeholder.
                 rblExistVinculation.SelectedIndex = 0;
                 txtFactura.Text = string.Empty;
                txtCOVE.Text = string.Empty;
                hdnIdFactura.Value = string.Empty;
                txtOperationNumber.Text = string.Empty;
                txteDocument.Text = string.Empty;
                txtSATStatus.Text = string.Empty;
                txtPedimento.Text = string.Empty;
                ddlValorationMethod.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        protected void btnSearch_OnClick(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;
                // The grid is emptied first, so an empty or failed search leaves no earlier rows
                // on screen.
                grdResult.DataSource = null;
                grdResult.DataBind();
                LoginInfo login = LoginInfo.CurrentLoginInfo;

                MVMetodoValoracionBLL mVMetodoValoracionBLL = new MVMetodoValoracionBLL(login);

                DataSet dsResult = null;

              
               

                // Every one of the fifteen parameters is sent on each search. Empty text filters
                // are left null and empty hidden ids become -1. For example, a blank supplier box
                // with an empty hidden id gives @Supplier null and @IdSupplier -1.
                SqlParameter[] prm = new SqlParameter[15];
                prm[0] = new SqlParameter("@Supplier", SqlDbType.Text);
                prm[1] = new SqlParameter("@IdSupplier", SqlDbType.Int);
                prm[2] = new SqlParameter("@OperationType", SqlDbType.Text);
                prm[3] = new SqlParameter("@ExistsVinculation", SqlDbType.Text);
                prm[4] = new SqlParameter("@Invoice", SqlDbType.Text);
                prm[5] = new SqlParameter("@IdFactura", SqlDbType.Int);
                prm[6] = new SqlParameter("@OperationNumber", SqlDbType.Text);
                prm[7] = new SqlParameter("@eDocument", SqlDbType.Text);
                prm[8] = new SqlParameter("@Estatus", SqlDbType.Text);
                prm[9] = new SqlParameter("@Pedimento", SqlDbType.Text);
                prm[10] = new SqlParameter("@IdPedimento", SqlDbType.Int);
                prm[11] = new SqlParameter("@IdMVMetodoValoracion", SqlDbType.Int);
                prm[12] = new SqlParameter("@IdImportadorExportador", SqlDbType.Int);
                prm[13] = new SqlParameter("@COVE", SqlDbType.Text);
                prm[14] = new SqlParameter("@CreatedBy", SqlDbType.Text);

                prm[0].Value = string.IsNullOrEmpty(txtSupplier.Text) ? null : txtSupplier.Text;
                // int.Parse throws FormatException on a non-numeric hidden value, and the catch
                // below shows that message in lblError.
                prm[1].Value = string.IsNullOrEmpty(hdnIdSupplier.Value) ? -1 : int.Parse(hdnIdSupplier.Value);
                // This page always sends operation type "I", and @CreatedBy is always "P".
                prm[2].Value = "I";
                prm[3].Value = rblExistVinculation.SelectedValue;
                prm[4].Value = string.IsNullOrEmpty(txtFactura.Text) ? null : txtFactura.Text;
                prm[5].Value = string.IsNullOrEmpty(hdnIdFactura.Value) ? -1 : int.Parse(hdnIdFactura.Value);
                prm[6].Value = string.IsNullOrEmpty(txtOperationNumber.Text) ? null : txtOperationNumber.Text;
                prm[7].Value = string.IsNullOrEmpty(txteDocument.Text) ? null : txteDocument.Text;
                prm[8].Value = string.IsNullOrEmpty(txtSATStatus.Text) ? null : txtSATStatus.Text;
                prm[9].Value = string.IsNullOrEmpty(txtPedimento.Text) ? null : txtPedimento.Text;
                prm[10].Value = string.IsNullOrEmpty(hdnIdPedimento.Value) ? -1 : int.Parse(hdnIdPedimento.Value);
                // When the placeholder is selected this parses "-1", so no valuation method filter
                // is applied.
                prm[11].Value = int.Parse(ddlValorationMethod.SelectedValue);
                // Results are limited to the company of the logged-in user.
                prm[12].Value = login.IdCompany;
                prm[13].Value = string.IsNullOrEmpty(txtCOVE.Text) ? null : txtCOVE.Text;
                prm[14].Value = "P";

                dsResult = mVMetodoValoracionBLL.SearchMetodoValoracion(prm);

                // Only the first table is inspected, and reading Tables[0] requires the DataSet to
                // hold at least one table.
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    
                    grdResult.DataSource = dsResult;
                    grdResult.DataBind();
                }
                else
                {
                    // When no rows come back, the grid stays empty and the localized no-results
                    // message is shown instead.
                    lblError.Text = Resources.SupplyTrack.NullSearch;
                }
            }
            catch (Exception ex)
            {
                
                lblError.Text = ex.Message;
            }

        }

        

        /// <summary>
        /// The new PageIndex is set before the search reruns, so the rebind with fresh results
        /// shows the requested page. btnSearch_OnClick does not read the sender or arguments, which
        /// is why null is passed for both.
        /// </summary>
        protected void grdResult_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdResult.PageIndex = e.NewPageIndex;
                btnSearch_OnClick(null, null);
            }
            catch (SupplyTrackValidationException baex)
            {
                lblError.Visible = true;
                lblError.Text = baex.Message;
            }
        }


    }
}
