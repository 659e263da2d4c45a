/*
 * Shows and edits the service lines of one invoice in a pop-up page, running against either the
 * purchase-invoice or the sales-invoice business layer depending on whether the "Sale"
 * query-string key is present. On first load it fetches the invoice whose id is in session and
 * copies its ids and date into hidden fields, which carry them across later postbacks. It then
 * fills the method-type combo and binds the service grid. Deleting a service line reduces the
 * linked order quantity, removes the line and recalculates the invoice. The taxes grid works on
 * the single service line whose id the client puts in hdnIdInvoiceServiceDetail.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obout.Grid;
using System.Collections.Generic;
using System.Resources;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_InvoiceServiceDetails : SupplyTrackPage
    {
		

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                SupplyTrack.WEB.Scripts.Script objScriptUtilities = new SupplyTrack.WEB.Scripts.Script();
                // Setup runs only on the first request; on postbacks the hidden fields already
                // hold the invoice data, so neither session nor the business layer is read again.
                if (!this.IsPostBack)
                {
                    this.Page.Title = Resources.SupplyTrack.ServiceDetail;

                    // With no "Sale" key the page treats the invoice as a purchase invoice; any
                    // value of "Sale", even an empty one, selects the sales branch.
                    if (Request.QueryString["Sale"] == null)
                    {
                        FacturaCompraBLL objBLL = new FacturaCompraBLL(getLoginInfo());
                        // Session["tmpIdPurchaseInvoice"] must already hold a numeric invoice id
                        // when the page opens; a missing or non-numeric value throws here.
                        FacturaCompra Factura = objBLL.Select(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));
                        hdnIdInvoice.Value = Factura.IdFactura.ToString();
                        hdnIdLocationSupplier.Value = Factura.IdUbicacionProveedor.ToString();
                        hdnIdLocationCustomer.Value = Factura.IdUbicacionCliente.ToString();
                        hdnIdSupplier.Value = Factura.IdProveedor.ToString();
                        hdnIdCustomer.Value = Factura.IdCliente.ToString();
                        hdnInvoiceDate.Value = Factura.FechaFactura.ToString();
                        // ExtraCharges decides which method types the combo offers; see LoadCombo.
                        LoadCombo(Factura.ExtraCharges);
                    }
                    else
                    {
                        FacturaVentaBLL objBLL = new FacturaVentaBLL(getLoginInfo());
                        FacturaVenta Factura = objBLL.Select(int.Parse(Session["tmpIdSalesInvoice"].ToString()));
                        hdnIdInvoice.Value = Factura.IdFactura.ToString();
                        hdnIdLocationSupplier.Value = Factura.IdUbicacionProveedor.ToString();
                        hdnIdLocationCustomer.Value = Factura.IdUbicacionCliente.ToString();
                        hdnIdSupplier.Value = Factura.IdProveedor.ToString();
                        hdnIdCustomer.Value = Factura.IdCliente.ToString();
                        hdnInvoiceDate.Value = Factura.FechaFactura.ToString();
                        LoadCombo(Factura.ExtraCharges);
                    }
                    
                    // loadServices reads the invoice id from hdnIdInvoice, so the hidden field
                    // must be set before this call.
                    loadServices();
                    // The tax grid starts empty and is filled only once a service line is chosen
                    // through btnEditTaxes or a grid update.
                    grdTaxes.DataSource = new List<Tax>();
                    grdTaxes.DataBind();
                }

                // Defines the client-side OpenContract function, an 800 by 600 pop-up opener,
                // which the contract buttons wired in grdServiceItems_OnRowDataBound call.
                if (!this.ClientScript.IsClientScriptBlockRegistered("OpenContract"))
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenPart", objScriptUtilities.OpenPopUpWindowUnknowUrl("OpenContract", 800, 600), true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Turns an exception message into display text. Messages starting with "BLL" are looked up
        /// in the Errors resources. Otherwise the thread culture is first set from
        /// Session["culture"]. Messages starting with "1BLL" are then looked up in the resource set
        /// named by the "AppStrings" app setting, and any other message gets a generic support
        /// notice.
        /// </summary>
        private string handleError(Exception ex)
        {
            if (ex.Message.StartsWith("BLL"))
                return Resources.Errors.ResourceManager.GetString(ex.Message);
            else
            {
                // The culture must be set before the lookup below, because
                // ResourceManager.GetString with no culture argument uses the current UI culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                ResourceManager rmGlobalResources = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
              
                return ex.Message.StartsWith("1BLL") ?
                    rmGlobalResources.GetString(ex.Message) : "An exception happened. Contact Support";
            }
        }
        
        /// <summary>
        /// Binds the service grid to every service detail of the invoice in hdnIdInvoice, with
        /// descriptions in the user's culture. An empty or non-numeric field leaves the id at 0.
        /// </summary>
        private void loadServices()
        {
            LoginInfo loginInfo = getLoginInfo();
            int iInvoice = 0;
            int.TryParse(hdnIdInvoice.Value, out iInvoice);

            InvoiceServiceDetailBLL objBLL = new InvoiceServiceDetailBLL(loginInfo);
            InvoiceServiceDetailFinder objFinder = new InvoiceServiceDetailFinder();

            objFinder.Culture = loginInfo.Culture;
            objFinder.IdInvoice = iInvoice;

            try
            {
                grdServiceItems.DataSource = objBLL.Select(objFinder);
                grdServiceItems.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Only rebinds the grid from stored data, so the rows reflect whatever the business layer
        /// now holds.
        /// </summary>
        protected void grdServiceItems_update(object sender, GridRecordEventArgs e)
        {
            loadServices();
        }

        /// <summary>
        /// Removes one service line. The order is fixed: the linked order quantity is reduced, the
        /// detail is deleted, the grid is reloaded, and the invoice totals are recalculated from a
        /// fresh select of the invoice.
        /// </summary>
        protected void grdServiceItems_delete(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            try
            {
                int iInvoice;
                int.TryParse(hdnIdInvoice.Value, out iInvoice);
                
                int idInvoiceServiceDetail = 0;
                // Unparsable ids or quantities become 0. A quantity of 0 leaves the order quantity
                // unchanged in UpdateOrderDetail.
                int.TryParse(e.Record["IdInvoiceServiceDetail"].ToString(), out idInvoiceServiceDetail);

                decimal Cantidad = 0;
                decimal.TryParse(e.Record["Quantity"].ToString(), out Cantidad);

                InvoiceServiceDetailBLL objBLL = new InvoiceServiceDetailBLL(loginInfo);
                // Runs before PhysicalDelete, so the link lookup by detail id takes place while
                // the detail is still stored.
                UpdateOrderDetail(idInvoiceServiceDetail, Cantidad);
                objBLL.PhysicalDelete(iInvoice, idInvoiceServiceDetail);
                loadServices();
                // Purchase invoices recalculate through CalculateInvoice and sales invoices
                // through PublicCalculateInvoice, each given the invoice as reloaded after the
                // delete.
                if (Request.QueryString["Sale"] == null)
                {
                    FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(loginInfo);
                    objFacturaCompraBLL.CalculateInvoice(objFacturaCompraBLL.Select(iInvoice));
                }
                else
                {
                    FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL(loginInfo);
                    objFacturaVentaBLL.PublicCalculateInvoice(objFacturaVentaBLL.Select(iInvoice));
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// For each data row linked to a contract, points the row's contract button at the contract
        /// form. Header, footer and other row types are skipped by the switch.
        /// </summary>
        protected void grdServiceItems_OnRowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            try
            {
                switch (e.Row.RowType)
                {
                    case Obout.Grid.GridRowType.DataRow:
                        string strIdContract = string.Empty;
                        string strIdEntityByContract = string.Empty;

                        strIdContract = ((DataRowView)e.Row.DataItem).Row["IdContract"].ToString();

                        // A contract id of "0" marks a row with no contract, so its button gets no
                        // click handler.
                        if (strIdContract != "0")
                        {
                            strIdEntityByContract = ((DataRowView)e.Row.DataItem).Row["IdEntityByContract"].ToString();
                            // For example, contract 12 with entity 5 gives
                            // "../../Formas/Contratos.aspx?IdContrato=12&IdEntidad=5". The button
                            // is found in the cell of the ContractDescription column and calls
                            // OpenContract with this URL.
                            string backURLContract = "../../Formas/Contratos.aspx?IdContrato=" + strIdContract + "&IdEntidad=" + strIdEntityByContract;

                            ((HtmlInputButton)((TableRow)e.Row).Cells[grdServiceItems.Columns.GetColumnIndexByDataField("ContractDescription")].FindControl("lnkContract")).Attributes.Add("onclick", "OpenContract('" + backURLContract + "')");
                        }
                        break;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Serves two kinds of callback from the tax grid. A record with no "action" is an edited
        /// tax row: it is saved against the service line in hdnIdInvoiceServiceDetail, and the grid
        /// is refilled. A record whose action is "update" only reloads the taxes of the service
        /// line it names, and only when that id is positive.
        /// </summary>
        protected void grdTaxes_update(object sender, GridRecordEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            try
            {
                if (e.Record["action"] == null)
                {
                    Tax objTax = new Tax();
                    // Id, rate and TaxOverTax are parsed strictly, so the edited record must carry
                    // valid values for all three.
                    objTax.IdTax = int.Parse(e.Record["IdTax"].ToString());
                    objTax.Name = e.Record["Name"].ToString();
                    objTax.Rate = decimal.Parse(e.Record["Rate"].ToString());
                    objTax.TaxOverTax = bool.Parse(e.Record["TaxOverTax"].ToString());

                    if (Request.QueryString["Sale"] == null)
                        new FacturaCompraBLL(loginInfo).UpdateServicesDetailTax(objTax, int.Parse(hdnIdInvoiceServiceDetail.Value));
                    else
                        new FacturaVentaBLL(loginInfo).UpdateServicesDetailTax(objTax, int.Parse(hdnIdInvoiceServiceDetail.Value));

                    fillTaxes(int.Parse(hdnIdInvoiceServiceDetail.Value));
                }

                else if (e.Record["action"].ToString() == "update")
                {
                    int idInvoiceServiceDetail = 0;
                    int.TryParse(e.Record["idInvoiceServiceDetail"].ToString(), out idInvoiceServiceDetail);
                    if (idInvoiceServiceDetail > 0)
                        fillTaxes(idInvoiceServiceDetail);
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the taxes of a single service detail into the tax grid. The finder is filtered by
        /// detail id, and the Taxes list of the first returned detail is bound.
        /// </summary>
        private void fillTaxes(int idService)
        {
            LoginInfo loginInfo = getLoginInfo();

            InvoiceServiceDetailBLL objBLL = new InvoiceServiceDetailBLL(loginInfo);
            InvoiceServiceDetailFinder objFinder = new InvoiceServiceDetailFinder();

            objFinder.Culture = loginInfo.Culture;
            objFinder.IdInvoiceServiceDetail = idService;

            grdTaxes.DataSource = objBLL.Select(objFinder)[0].Taxes;
            grdTaxes.DataBind();
        }

        /// <summary>
        /// Removes one tax from the selected service line, refills the tax grid and recalculates
        /// the invoice totals, as the service delete does. Purchase or sale is chosen the same way.
        /// </summary>
        protected void grdTaxes_delete(object sender, GridRecordEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            try
            {
                if (Request.QueryString["Sale"] == null)
                    new FacturaCompraBLL(loginInfo).PhysicalDeleteRelationTax(int.Parse(hdnIdInvoiceServiceDetail.Value), int.Parse(e.Record["IdTax"].ToString()), 1);
                else
                    new FacturaVentaBLL(loginInfo).PhysicalDeleteRelationTax(int.Parse(hdnIdInvoiceServiceDetail.Value), int.Parse(e.Record["IdTax"].ToString()), 1);

                fillTaxes(int.Parse(hdnIdInvoiceServiceDetail.Value));

                int iInvoice;
                int.TryParse(hdnIdInvoice.Value, out iInvoice);
                if (Request.QueryString["Sale"] == null)
                {
                    FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(loginInfo);
                    objFacturaCompraBLL.CalculateInvoice(objFacturaCompraBLL.Select(iInvoice));
                }
                else
                {
                    FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL(loginInfo);
                    objFacturaVentaBLL.PublicCalculateInvoice(objFacturaVentaBLL.Select(iInvoice));
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }



        /// <summary>
        /// Fills the method-type combo with values "1" to "13". When the invoice has extra charges,
        /// options 4, 6, 11 and 13 are left out. With ExtraCharges true the combo therefore offers
        /// nine options (1, 2, 3, 5, 7, 8, 9, 10, 12); with false it offers all thirteen.
        /// </summary>
        private void LoadCombo(bool extraChargesSCMInvoice)
        {
            cmbMethodType.AddOption("1", Resources.SupplyTrack.Manually);
            cmbMethodType.AddOption("2", Resources.SupplyTrack.Insurances, "../Images/icons/ST-icon-insurances.png");
            cmbMethodType.AddOption("3", Resources.SupplyTrack.TPSInvoice, "../Images/icons/ST-icon-tp.png");
            if (!extraChargesSCMInvoice)
                cmbMethodType.AddOption("4", Resources.SupplyTrack.BLSurcharges, "../Images/icons/ST-icon-BL.png");
            cmbMethodType.AddOption("5", Resources.SupplyTrack.ExtraChargesBL, "../Images/icons/ST-icon-BL.png");
            if (!extraChargesSCMInvoice)
                cmbMethodType.AddOption("6", Resources.SupplyTrack.ImportExportTaxes, "../Images/icons/ST-icon-import.png");
            cmbMethodType.AddOption("7", Resources.SupplyTrack.ExtraChargesPedimento, "../Images/icons/ST-icon-import.png");
            cmbMethodType.AddOption("8", Resources.SupplyTrack.OtherChargesInvoice, "../Images/icons/ST-icon-invoice.png");
            cmbMethodType.AddOption("9", Resources.SupplyTrack.InvoiceDetails, "../Images/icons/ST-icon-invoice.png");
            cmbMethodType.AddOption("10", Resources.SupplyTrack.OtherChargesStorage, "../Images/icons/ST-icon-warehouse.png");
            if (!extraChargesSCMInvoice)
                cmbMethodType.AddOption("11", Resources.SupplyTrack.StorageDetails, "../Images/icons/ST-icon-warehouse.png");
            cmbMethodType.AddOption("12", Resources.SupplyTrack.OtherChargesCargoRelease, "../Images/icons/ST-icon-cargo.png");
            if (!extraChargesSCMInvoice)
                cmbMethodType.AddOption("13", Resources.SupplyTrack.CargoReleaseDetails, "../Images/icons/ST-icon-cargo.png");
        }

        /// <summary>
        /// Opens the tax window for the service line whose id the client stored in
        /// hdnIdInvoiceServiceDetail. The taxes are loaded only when that id parses to a positive
        /// number, but the window opens in every case.
        /// </summary>
        protected void btnEditTaxes_Click(object sender, EventArgs e)
        {
            try
            {
                int IdInvoiceServiceDetail = -1;
                int.TryParse(hdnIdInvoiceServiceDetail.Value, out IdInvoiceServiceDetail);
                if (IdInvoiceServiceDetail > 0)
                    fillTaxes(IdInvoiceServiceDetail);
                // Using the current time as the script key gives each postback a new key, so the
                // open call is registered again and not skipped as a duplicate.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "wdwTaxes.Open();", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lowers an order line's quantity by the quantity of a removed service detail. It looks up
        /// the invoice-detail-to-order-detail links for the service detail, and only the order
        /// detail of the last link in the list is kept and adjusted.
        /// </summary>
        protected void UpdateOrderDetail(int IdInvoiceServiceDetail, decimal Cantidad)
        {
            LoginInfo loginInfo = getLoginInfo();
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(loginInfo);
            IList<FacturaDetalleOrdenDetalle> ListFacturaDetalleOrdenDetalle = objFacturaCompraBLL.GetFacturaDetalleOrdenDetalle(IdInvoiceServiceDetail);
            OrdenDetalle Orden = new OrdenDetalle();
            foreach (FacturaDetalleOrdenDetalle d in ListFacturaDetalleOrdenDetalle)
            {
                Orden = objFacturaCompraBLL.SelectOrderDetail(d.IdPartesXOrdenCompra);
            }
            // For example, an order quantity of 10 with a removed quantity of 4 is saved as 6.
            Orden.CantidadOrden = Orden.CantidadOrden - Cantidad;
            objFacturaCompraBLL.UpdateOrderDetail(Orden);
        }

        

      

    }
}
