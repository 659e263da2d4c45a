/*
 * Shows the taxes already assigned to one invoice detail line, read from the session key
 * tmpIdInvoiceDetail. Page_Load first sets the thread cultures from the session culture and loads
 * the resource strings, then localizes the button and three grid headers. Only after that does it
 * call FillGridTax. Without that detail id in session, the grid and panel are hidden and a message
 * is shown instead.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Resources;

using Obout.Grid;
using WebControlsEx;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddServiceTaxes : SupplyTrackPage
    {
        #region Private Members
        protected ResourceManager LocRM;
        #endregion Private Members
        #region Custom Methods
        /// <summary>
        /// Builds the business object from the session keys culture, Login and IdCompania. A
        /// missing key makes ToString throw, and a non-integer IdCompania makes int.Parse throw.
        /// </summary>
        protected void FillGridTax()
        {
            if (Session["tmpIdInvoiceDetail"] != null)
            {
                FacturaCompraBLL _supplierBill = new FacturaCompraBLL(new LoginInfo()
                {
                    Culture = Session["culture"].ToString(),
                    Login = Session["Login"].ToString(),
                    IdCompany = int.Parse(Session["IdCompania"].ToString())
                });
                IList<Tax> listTax;
                try
                {
                    // A SupplyTrackValidationException is thrown again as is, so it leaves
                    // Page_Load unhandled on this page.
                    listTax = _supplierBill.SelectLocationTaxsServiceDetail(int.Parse(Session["tmpIdInvoiceDetail"].ToString()));
                }
                catch (SupplyTrackValidationException ex){throw ex;}
                // A null result leaves the grid unbound, while an empty list is still bound.
                if (listTax != null)
                {
                    FillObjects.FillOboutGrid(grdAddSupplierTaxes, listTax, Session["culture"].ToString());
                }
            }
            else
            {
                grdAddSupplierTaxes.Visible = false;
                pnlAddTaxes.Visible = false;
                // This text is fixed in English and does not come from LocRM.
                lblMsgError.Text = "To see this page You must select an invoice item to assign taxes";

            }
        }
        #endregion
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The UI culture must be set before any LocRM.GetString call so lookups use the
            // session language. CreateSpecificCulture turns a neutral name such as "es" into a
            // specific one such as "es-ES".
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            btnAddTaxesToDetail.Value = LocRM.GetString("AddTaxes");
            ((DataControlField)grdAddSupplierTaxes.Columns.GetColumnByDataField("Name")).HeaderText = LocRM.GetString("Name");
            ((DataControlField)grdAddSupplierTaxes.Columns.GetColumnByDataField("Rate")).HeaderText = LocRM.GetString("Rate");
            ((DataControlField)grdAddSupplierTaxes.Columns.GetColumnByDataField("TaxOverTax")).HeaderText = LocRM.GetString("TaxOverTax");
            // Runs on every request, postbacks included, so the grid is queried and bound again
            // each time.
            FillGridTax();
        }
        #endregion                
    }
}
