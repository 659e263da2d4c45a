using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Forms
{

    /// <summary>
    /// Página que busca facturas de compra pendientes de relacionar con servicio.
    /// </summary>
    public partial class Pag_SearchNotRelatedSCMInvoice :
        SupplyTrackPage
    {
        #region Propiedades
        protected Objects.FacturaFinder CurrentFinder
        {
            get
            {
                object l_o_Finder = ViewState["CurrentFinder"];
                if (l_o_Finder == null)
                {
                    ViewState["CurrentFinder"] = l_o_Finder = new Objects.FacturaFinder();
                }
                return l_o_Finder as Objects.FacturaFinder;
            }
            set
            {
                ViewState["CurrentFinder"] = value ?? new Objects.FacturaFinder();
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Manejador del evento Load de la página.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                checkUserPermissions();

                lblMessage.Text = string.Empty;
                
                if (!IsPostBack)
                {
                    CurrentFinder = getCurrentFinder();
                    loadInvoices();
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Manejador del evento Click del botón "Limpiar campos".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                clearFields();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Manejador del evento Click del botón de Búsqueda.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                CurrentFinder = getCurrentFinder();
                grdSCMInvoces.PageIndex = 0;
                loadInvoices();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Manejador del evento PageIndexChanging de la grid de Facturas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSCMInvoices_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdSCMInvoces.PageIndex = e.NewPageIndex;
                loadInvoices();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Manejador del evento RowDataBound de la grid de Facturas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdSCMInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Objects.FacturaCompra invoices = e.Row.DataItem as Objects.FacturaCompra;
                    LinkButton lkbcioInvoice = e.Row.FindControl("lkbInvoice") as LinkButton;
                    lkbcioInvoice.OnClientClick = Scripts.Script.InvoicePopUpLink(invoices.IdFactura);
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Manejador del evento Validated del control de proveedores.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void seSupplier_Validated(object sender, UserControls.SupplyTrackSearchControlEventArgs<Objects.Entidad> e)
        {
            if (e.Exception != null)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
            }
            else if (e.ObjectFound == false)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(Resources.Errors.SupplierNotFound);
            }
        }
        /// <summary>
        /// Verifica que el usuario actual tenga los permisos necesarios para acceder a la página.
        /// </summary>
        private void checkUserPermissions()
        {
            BLL.SecurityBLL l_o_Security = new BLL.SecurityBLL(getLoginInfo());
            if (l_o_Security.IsInRole("1180") == false)
            {
                Response.Redirect("~/Formas/noacceso.aspx", true);
            }
        }
        /// <summary>
        /// Carga las facturas a mostrar en la grid.
        /// </summary>
        private void loadInvoices()
        {
            List<Objects.FacturaCompra> l_lst_Invoices = null;
            BLL.FacturaCompraBLL l_o_InvoiceBLL = new BLL.FacturaCompraBLL(getLoginInfo());
            try
            {
                l_lst_Invoices = (List<Objects.FacturaCompra>)l_o_InvoiceBLL.Select(CurrentFinder);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            finally
            {
                // Se realiza el llenado de la grid.
                grdSCMInvoces.DataSource = l_lst_Invoices ?? new List<Objects.FacturaCompra>();
                grdSCMInvoces.DataBind();
            }
        }
        /// <summary>
        /// Limpia los campos de búsqueda de la página.
        /// </summary>
        private void clearFields()
        {
            txtSCMInvoice.Text = string.Empty;
            seSupplier.Clear();
            calInitialDate.SelectedDate = DateTime.MinValue;
            calFinalDate.SelectedDate = DateTime.MinValue;
            txtInitialDate.Text = string.Empty;
            txtFinalDate.Text = string.Empty;
        }
        /// <summary>
        /// Recupera el finder actual con base a los datos de la página.
        /// </summary>
        /// <returns></returns>
        private Objects.FacturaFinder getCurrentFinder()
        {
            Objects.LoginInfo l_o_LoginInfo = getLoginInfo();
            Objects.FacturaFinder l_o_Finder = new Objects.FacturaFinder();
            l_o_Finder.Tipo = 'S';
            l_o_Finder.SelectInvoiceOnly = true;
            l_o_Finder.Culture = l_o_LoginInfo.Culture;
            l_o_Finder.FechaInicial = calInitialDate.SelectedDate;
            l_o_Finder.FechaFinal = calFinalDate.SelectedDate;
            l_o_Finder.IdProveedor = seSupplier.ObjectId;
            l_o_Finder.Folio = txtSCMInvoice.Text.Trim();
            l_o_Finder.IdCompania = l_o_LoginInfo.IdCompany;
            l_o_Finder.ExactNumber = false;
            l_o_Finder.WithPendingToRelateServiceDetailsOnly = rblSearchType.SelectedValue == "N";
            l_o_Finder.LstStatus = "'O', 'F'";
            if(rblInvoiceType.SelectedValue != "A")
                l_o_Finder.ExtraCharges = rblInvoiceType.SelectedValue == "E";
            return l_o_Finder;
        }
        #endregion
    }
}
