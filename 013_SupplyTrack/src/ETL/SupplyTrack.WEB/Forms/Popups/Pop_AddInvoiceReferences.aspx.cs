/*
 * Loads the purchase invoices open for reconciliation for the supplier held in session into a
 * popup grid, with the button text and column headers taken from localized resources. Every
 * request sets the thread culture from the session and builds the resource manager. Only the first
 * load localizes the controls, builds the login info from session values, queries the business
 * layer and binds the grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddInvoiceReferences : SupplyTrackPage     
    {
        /// <summary>
        /// Resource manager over the base name in the AppStrings setting; it stays null until
        /// Page_Load builds it again on each request.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The session must hold a culture name; CreateSpecificCulture turns a neutral name
            // into a specific culture, so dates and numbers can be formatted.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
            this.LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
            System.Reflection.Assembly.GetExecutingAssembly());

            // Headers, the query and the grid binding run only on the first load; postbacks skip
            // all of them.
            if (!this.Page.IsPostBack)
            {
                //Boton para agregar numeros de factura al grid          
                
                btnAddInvoiceNumbersToGrid.Value = this.LocRM.GetString("AddReferences");

                //Encabezados del grid
                ((DataControlField)grdInvoiceDoc.Columns.GetColumnByDataField("NumeroFactura")).HeaderText = this.LocRM.GetString("InvoiceNumber");
                ((DataControlField)this.grdInvoiceDoc.Columns.GetColumnByDataField("DProveedor")).HeaderText = this.LocRM.GetString("Supplier");
                ((DataControlField)this.grdInvoiceDoc.Columns.GetColumnByDataField("DUbicacionProveedor")).HeaderText = this.LocRM.GetString("Location");
                ((DataControlField)this.grdInvoiceDoc.Columns.GetColumnByDataField("DUbicacionCliente")).HeaderText = this.LocRM.GetString("Customer");
                ((DataControlField)this.grdInvoiceDoc.Columns.GetColumnByDataField("FechaFactura")).HeaderText = this.LocRM.GetString("Date");
                ((DataControlField)this.grdInvoiceDoc.Columns.GetColumnByDataField("DIncoterm")).HeaderText = this.LocRM.GetString("Incoterm");
                ((DataControlField)this.grdInvoiceDoc.Columns.GetColumnByDataField("Total")).HeaderText = this.LocRM.GetString("Total");
                ((DataControlField)this.grdInvoiceDoc.Columns.GetColumnByDataField("DMoneda")).HeaderText = this.LocRM.GetString("Currency");

                //Obtenemos las Facturas de Compra

                LoginInfo LoggedInfo = new LoginInfo();
                // The Culture, Login and IdCompania session keys must exist: ToString on a missing
                // key throws, and int.Parse throws on a non-numeric company id.
                LoggedInfo.Culture = Session["culture"].ToString();
                LoggedInfo.Login = Session["Login"].ToString();
                LoggedInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL tmpFacturaBLL = new FacturaCompraBLL(LoggedInfo);
                IList<FacturaCompra> tmpFacturas;

                //Se manda a llamar el metodo de la capa de negocios, si hay algun error mostrarlo.
                try
                {
                    // The supplier id is read from the tmpIdSupplier session key and must parse as
                    // an integer.
                    tmpFacturas = tmpFacturaBLL.SelectPurchaseInvoiceForReconcile(int.Parse(Session["tmpIdSupplier"].ToString()));
                }
                catch (SupplyTrackValidationException ex)
                {
                    // Validation errors are not handled here; they propagate out of Page_Load.
                    throw ex;
                }

                //Se cargan los datos en el grid
                //Si el resultado no es null mostrar los datos en el grid
                if(tmpFacturas != null)
                {
                    // A null result leaves the grid unbound; the session culture is passed along
                    // for formatting.
                    FillObjects.FillOboutGrid(grdInvoiceDoc, tmpFacturas, Session["culture"].ToString());
                }
            }
        }
    }
}
