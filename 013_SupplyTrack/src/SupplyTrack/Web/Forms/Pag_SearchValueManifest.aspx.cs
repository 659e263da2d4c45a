/*
 * Searches value manifest records and shows them in a paged grid. On the first request Page_Load
 * fills the valuation method list, and on every request it redirects users lacking role "1764" to
 * the no-access page. The search handler turns the filter controls into fifteen SQL parameters,
 * passes them to MVMetodoValoracionBLL.SearchMetodoValoracion and binds the first result table.
 * Paging and clearing work on the same controls, and paging reuses the search handler. The hidden
 * supplier, invoice and pedimento fields carry ids alongside the typed text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Web.UI;
using System.Web;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Localization;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchValueManifest : SupplyTrackPage
    {
        #region Properties          

        /// <summary>
        /// Each URL property creates a new WebService object on every read and returns the address
        /// it gives for one WService entry.
        /// </summary>
        public String URLWSGetListInvoiceBySupplier
        {
            get
            {
                String URLWSGetListInvoiceBySupplier = new WebService().URLWS(WService.GetListInvoiceBySupplier);
                return URLWSGetListInvoiceBySupplier;
            }
        }

        public String URLWSGetListCOVEs
        {
            get
            {
                String URLWSGetListCOVEs = new WebService().URLWS(WService.GetListCOVEs);
                return URLWSGetListCOVEs;
            }
        }

        public String URLWSGetListPedimentoByOperationType
        {
            get
            {
                String URLWSGetListPedimentoByOperationType = new WebService().URLWS(WService.GetListPedimentoByOperationType);
                return URLWSGetListPedimentoByOperationType;
            }
        }

        public String URLWSGetListSupplierWithRFC
        {
            get
            {
                String URLWSGetListSupplierWithRFC = new WebService().URLWS(WService.SupplierWithRFC);
                return URLWSGetListSupplierWithRFC;
            }
        }

        /// <summary>
        /// Returns the current login's company id as text; the search reads IdCompany directly as
        /// an int instead.
        /// </summary>
        public String IdCompania 
        {
            get
            {
                String IdCompania = LoginInfo.CurrentLoginInfo.IdCompany.ToString();
                return IdCompania;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// The list is filled only on the first request, so a postback keeps the user's choice in
        /// ddlValorationMethod. The role check runs on every request, and Response.Redirect(string)
        /// ends the response at that point.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            if (!IsPostBack)
            {
                LoadValorationMethod();
            }
            #region Security
            SecurityBLL securityBLL = new SecurityBLL(loginInfo);
            if (!securityBLL.IsInRole("1764"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
            #endregion
        }

        private void LoadValorationMethod()
        {
           LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            ListItem vacio = new ListItem("(---)", "-1");
            ddlValorationMethod.Items.Clear();
            ddlValorationMethod.DataTextField = "Descripcion";
            ddlValorationMethod.DataValueField = "IdMVMetodoValoracion";
            IList<MVMetodoValoracion> LstValorationMethod = new List<MVMetodoValoracion>();
            // Session["culture"] must be set because ToString is called on it, and the list comes
            // back localized by that culture.
            LstValorationMethod = new MVMetodoValoracionBLL(loginInfo).SelectMVMetodoValoracionByCulture(Session["culture"].ToString());
            ddlValorationMethod.DataSource = LstValorationMethod;
            ddlValorationMethod.DataBind();
            // The placeholder is inserted after DataBind because binding rebuilds the items; its
            // value -1 reaches the search unchanged as @IdMVMetodoValoracion.
            ddlValorationMethod.Items.Insert(0, vacio);
        }

        protected void btnNew_OnClick(object sender, EventArgs e)
        {
                Response.Redirect("~/WEB/Forms/Pag_ValueManifest.aspx");
        }

        protected void btnClearFields_OnClick(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;
                txtSupplier.Text = string.Empty;
                hdnIdSupplier.Value = string.Empty;
                // Index 0 selects the first radio option here and the (---) placeholder below; any
                // exception text is shown in lblError.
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
                    // Unbinding the grid first means an empty or failed search leaves no rows from
                    // an earlier search on screen.
                    grdResult.DataSource = null;
                    grdResult.DataBind();
                    LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                    MVMetodoValoracionBLL MVbll = new MVMetodoValoracionBLL(loginInfo);
                    DataSet dsResultSearch = null;

                    // Each parameter is declared by name and SQL type first, and values are
                    // assigned afterwards; the whole array goes to the search call.
                    SqlParameter[] param = new SqlParameter[15];
                    param[0] = new SqlParameter("@Supplier", SqlDbType.Text);
                    param[1] = new SqlParameter("@IdSupplier", SqlDbType.Int);
                    param[2] = new SqlParameter("@OperationType", SqlDbType.Text);
                    param[3] = new SqlParameter("@ExistsVinculation", SqlDbType.Text);
                    param[4] = new SqlParameter("@Invoice", SqlDbType.Text);
                    param[5] = new SqlParameter("@IdFactura", SqlDbType.Int);
                    param[6] = new SqlParameter("@OperationNumber", SqlDbType.Text);
                    param[7] = new SqlParameter("@eDocument", SqlDbType.Text);
                    param[8] = new SqlParameter("@Estatus", SqlDbType.Text);
                    param[9] = new SqlParameter("@Pedimento", SqlDbType.Text);
                    param[10] = new SqlParameter("@IdPedimento", SqlDbType.Int);
                    param[11] = new SqlParameter("@IdMVMetodoValoracion", SqlDbType.Int);
                    param[12] = new SqlParameter("@IdImportadorExportador", SqlDbType.Int);
                    param[13] = new SqlParameter("@COVE", SqlDbType.Text);
                    param[14] = new SqlParameter("@CreatedBy", SqlDbType.Text);

                    // Blank text filters are sent as null, and blank hidden id fields are sent as
                    // -1.
                    param[0].Value = (!string.IsNullOrEmpty(txtSupplier.Text)) ? txtSupplier.Text : null;
                    // For example, an empty hdnIdSupplier sends -1 and "42" sends 42; a
                    // non-numeric value makes int.Parse throw, and the catch shows its message.
                    param[1].Value = (!string.IsNullOrEmpty(hdnIdSupplier.Value)) ? int.Parse(hdnIdSupplier.Value) : -1;
                    // Operation type and CreatedBy are fixed literals and are not read from any
                    // control.
                    param[2].Value = "I";
                    param[3].Value = rblExistVinculation.SelectedValue;
                    param[4].Value = (!string.IsNullOrEmpty(txtFactura.Text)) ? txtFactura.Text : null;
                    param[5].Value = (!string.IsNullOrEmpty(hdnIdFactura.Value)) ? int.Parse(hdnIdFactura.Value) : -1;
                    param[6].Value = (!string.IsNullOrEmpty(txtOperationNumber.Text)) ? txtOperationNumber.Text : null;
                    param[7].Value = (!string.IsNullOrEmpty(txteDocument.Text)) ? txteDocument.Text : null;
                    param[8].Value = (!string.IsNullOrEmpty(txtSATStatus.Text)) ? txtSATStatus.Text : null;
                    param[9].Value = (!string.IsNullOrEmpty(txtPedimento.Text)) ? txtPedimento.Text : null;
                    param[10].Value = (!string.IsNullOrEmpty(hdnIdPedimento.Value)) ? int.Parse(hdnIdPedimento.Value) : -1;
                    // The selected value is parsed without a blank check, so the (---) placeholder
                    // yields -1.
                    param[11].Value = int.Parse(ddlValorationMethod.SelectedValue);
                    // The company filter comes from the login, not from any control, so the user
                    // cannot change it.
                    param[12].Value = loginInfo.IdCompany;
                    param[13].Value = (!string.IsNullOrEmpty(txtCOVE.Text)) ? txtCOVE.Text : null;
                    param[14].Value = "V";

                    dsResultSearch = MVbll.SearchMetodoValoracion(param);

                    // Only the first table of the returned DataSet is checked; if it has zero
                    // rows, the NullSearch resource text is shown instead of binding.
                    if (dsResultSearch.Tables[0].Rows.Count > 0)
                    {
                        grdResult.DataSource = dsResultSearch;
                        grdResult.DataBind();
                    }
                    else
                    {
                        lblError.Text = Resources.SupplyTrack.NullSearch;
                    }
                }
                catch (Exception ex)
                {
                    lblError.Text = ex.Message;
                }
        }

        /// <summary>
        /// Paging runs the whole search again because the grid keeps no data source between
        /// postbacks. PageIndex is set first, so the rebind inside btnSearch_OnClick shows the
        /// requested page.
        /// </summary>
        protected void grdResult_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                //Asigna el número de página al DataGrid
                //para controlar el paginado
                grdResult.PageIndex = e.NewPageIndex;
                // Null sender and event args are passed because the search handler reads neither,
                // and it catches its own exceptions.
                btnSearch_OnClick(null, null);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
        }
        #endregion
    }
}
