/*
 * Handles the server-side events of a sale invoice page. It imports sale order detail lines into
 * an invoice, refreshes the item grid and weight totals, loads payment terms and exchange rates,
 * and copies data from the user's last invoice. It also closes, notifies and cancels the invoice,
 * and keeps an in-memory list of retentions. Most handlers take the invoice id from hdnInvoiceId,
 * and some fall back to Session["tmpIdSalesInvoice"] or the query string. Almost every handler
 * catches SupplyTrackValidationException and shows the translated message in lblExceptions or
 * lblMessages. Retention edits change lstRelRetention, rebind grdRetentions, and then recompute
 * invoice totals through SelectValoresFacturas, calculateInvoiceItemsTotals and CargaTotales.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Resources;
using System.Data.SqlClient;
using System.Text;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;

using Obout.Grid;
using System.Xml.Xsl;

using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using ShippingNoticesServices;
using System.Xml.Serialization;
using System.IO.Compression;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
	public partial class Pag_AddSaleInvoice : SupplyTrackPage
	{
        #region "Grid DataBinding"

        #region Items

        /// <summary>
        /// Runs when the item grid saves a record. When ItemType is "Rel", each order line in
        /// LstOrderItems is turned into an invoice detail and inserted. After that, the details of
        /// the invoice in hdnInvoiceId are reloaded into the grid, the item totals and header
        /// weights are recalculated, and the error-field state is cleared. If ItemType is null or
        /// not "Rel", nothing is inserted, but the grid and totals are still refreshed.
        /// </summary>
        protected void grdPurchaseInvoiceItems_Update(object sender, GridRecordEventArgs e)
        {
            try
            {
                // One login is read and shared by all the BLL objects below. ofinder is reused on
                // each pass, and only its IdPartesXOrdenCompra is changed.
                LoginInfo log = getLoginInfo();
                FacturaVentaBLL bll = new FacturaVentaBLL(log);

                // Holds the ids of non-coded materials found during this call only, because it
                // starts empty on each update.
                string lstNoCoded = string.Empty;

                OrdenDetalleBLL oorderDetailBLl = new OrdenDetalleBLL(log);
                OrdenDetalle odet;
                ParteModeloBLL pmBll = new ParteModeloBLL(log);
                OrdenDetalleFinder ofinder = new OrdenDetalleFinder();

                if (e.Record["ItemType"] != null)
                {
                    if (e.Record["ItemType"].ToString() == "Rel")
                    {
                        char[] delimiter = { '|' };
                        // LstOrderItems is a flat pipe-separated list. Empty fields are removed,
                        // so every field must be non-empty for the groups of eight fields to stay
                        // aligned.
                        string[] items = e.Record["LstOrderItems"].ToString().Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                        if (items.Length > 0)
                        {
                            // Each group holds eight fields. Offset 0 is the order detail id, 1
                            // the quantity, 2 the unit price, 3 the max-min event id, 4 the
                            // release number and 6 the cost center. Offsets 5 and 7 are not read
                            // here. For example, "15|3|10.5|0|¬|x|CC1|y" gives id 15, quantity 3,
                            // price 10.5, event 0, an empty release number and cost center CC1.
                            for (int i = 0; i < items.Length; i += 8)//Item Sep
                            {
                                if (items[i].ToString().Trim() != string.Empty)
                                {
                                    // Commas are stripped from the id before parsing, so "1,234"
                                    // is read as 1234. The supplier is looked up separately
                                    // through the finder and copied onto the order detail.
                                    odet = oorderDetailBLl.Select(int.Parse(items[i].ToString().Replace(",", "").Trim()));
                                    ofinder.IdPartesXOrdenCompra = int.Parse(items[i].ToString().Replace(",", "").Trim());
                                    odet.IdProveedor = oorderDetailBLl.getOnlyIdSupplier(ofinder);
                                    // The non-coded check runs only for a real part (IdParte > 0).
                                    // For each match, "0," is appended to vsMaterialesNoCoded and
                                    // the id is added to the session list. This also makes
                                    // dlgNoCoded open when the page renders.
                                    if (odet.IdParte > 0)
                                    {
                                        //si el material no es codificado lo concatenare en la variable 
                                        if (pmBll.IsMaterialNoCodded(odet.IdParte))
                                        {
                                            vsMaterialesNoCoded.Value += "0,";
                                            lstNoCoded += items[i].ToString().Replace(",", "").Trim() + ",";
                                            Session["NoCoded"] = true;
                                            Session["IdsNoCoded"] = lstNoCoded;
                                            dlgNoCoded.VisibleOnLoad = true;
                                        }
                                    }
                                    FacturaDetalleVenta fdetail = new FacturaDetalleVenta();
                                    FacturaDetalleOrdenDetalle fddselect = new FacturaDetalleOrdenDetalle();
                                    // The decimal.Parse and int.Parse calls below use the current
                                    // culture. A non-numeric field throws a format exception,
                                    // which the SupplyTrackValidationException handlers do not
                                    // catch.
                                    fdetail.PrecioUnitario = decimal.Parse(items[i + 2].ToString());
                                    // The "¬" marker in the release field stands for no release
                                    // number.
                                    fdetail.ReleaseNumber = items[i + 4].ToString() == "¬" ? string.Empty : items[i + 4].ToString(); 
                                    fdetail.IdProveedor = odet.IdProveedor;
                                    fddselect.IdPartesXOrdenCompra = int.Parse(items[i].ToString().Replace(",", "").Trim());
                                    fddselect.Cantidad = decimal.Parse(items[i + 1].ToString());
                                    fddselect.IdMaxMinEvent = int.Parse(items[i + 3].ToString());
                                    //Busco el peso del material

                                    ParteBLL parteinfobll = new ParteBLL(log);
                                    Parte parteinfo = new Parte();
                                    parteinfo = parteinfobll.Select(odet.IdParte);
                                    // Gross weight is the unit weight of the part times the
                                    // quantity. For example, Peso 2.5 and Cantidad 4 give 10.
                                    fdetail.TotalWeight = (parteinfo.Peso * fddselect.Cantidad);


                                    //TOTAL NET WEIGHT
                                    decimal kilosPieza = parteinfobll.SelectPartByIdp(odet.IdParte);
                                    // Both values go through ToString and are parsed back, and an
                                    // empty string counts as 0. If both are positive, net weight
                                    // is gross weight minus the package percentage. For example,
                                    // 10 with 20 percent gives 10 - 2 = 8. Otherwise, net weight
                                    // is kilosPieza times the quantity. For example, 0.75 × 4 = 3.
                                    decimal PackagePercentWeight = string.IsNullOrEmpty(fdetail.PackagePercentWeight.ToString()) ? 0 : decimal.Parse(fdetail.PackagePercentWeight.ToString());
                                    decimal TotalWeight = (string.IsNullOrEmpty(fdetail.TotalWeight.ToString()) ? 0 : decimal.Parse(fdetail.TotalWeight.ToString()));
                                    if (TotalWeight > 0 && PackagePercentWeight > 0)
                                    {
                                        fdetail.NetWeight = TotalWeight - (TotalWeight * (PackagePercentWeight / 100));
                                    }
                                    else
                                    {
                                        fdetail.NetWeight = (kilosPieza * fddselect.Cantidad);
                                    }

                                    //busco el centro de costos para la orden importada
                                    string centroCostos = string.Empty;
                                    // The cost center comes from offset 6 of the group and stays
                                    // empty when that field is empty.
                                    if(items[i + 6]!=string.Empty)
                                    {
                                        centroCostos = items[i + 6];
                                    }


                                    // The invoice id comes from the record's IdFactura when it is
                                    // non-blank. Otherwise it comes from
                                    // Session["tmpIdSalesInvoice"], so that session value must
                                    // exist when the record has no id.
                                    try
                                    {
                                        string idInvoice = "-1";
                                        if (e.Record["IdFactura"] != null && e.Record["IdFactura"].ToString().Trim() != "")
                                            idInvoice = e.Record["IdFactura"].ToString().Trim();
                                        else
                                            idInvoice = Session["tmpIdSalesInvoice"].ToString();
                                        bll.InsertModelDetailFromSaleOrderDetail(fdetail, fddselect, int.Parse(idInvoice), centroCostos);
                                    }
                                    catch (SupplyTrackValidationException ex)
                                    {
                                        throw ex;
                                    }

                                   
                                } //material vacio
                            }
                        }
                    }                    
                }

                // The detail list is reloaded for hdnInvoiceId, not for the id used in the insert
                // above. If loading fails, the list stays empty and the error is shown.
                IList<FacturaDetalleVenta> lstFacturaDetail = new List<FacturaDetalleVenta>();
                try
                {
                    lstFacturaDetail = bll.SelectModelsDetails(int.Parse(hdnInvoiceId.Value));
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // The grid is filled with the culture in the session. Item totals and the header
                // weights of the invoice are then recalculated from the same list.
                if (lstFacturaDetail != null)
                {
                    FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, lstFacturaDetail, Session["culture"].ToString());
                    calculateInvoiceItemsTotals(lstFacturaDetail);
                    CalcularPesosEncabezadoFactura(int.Parse(hdnInvoiceId.Value));
                }
                // The error-field state is reset only when the whole update succeeds. On failure,
                // the catch below keeps the message in Session["ErrorField"].
                Session["ErrorField"] = null;
                lblErrorField.Text = "";
                lblErrorField.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                // The translated message is written both to the label and to
                // Session["ErrorField"], where other code of the page can read it.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                Session["ErrorField"] = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Deletes one invoice detail, identified by the IdDetalleFactura column of the grid
        /// record, through DeleteInvoiceDetail.
        /// </summary>
        protected void grdPurchaseInvoiceItems_Delete(object sender, GridRecordEventArgs e)
        {
            try
            {
                DeleteInvoiceDetail(int.Parse(e.Record["IdDetalleFactura"].ToString()));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Services

        /// <summary>
        /// Loads the service details of the invoice in hdnInvoiceId. A validation failure from the
        /// BLL is shown in lblExceptions.
        /// </summary>
        protected void grdPurchaseInvoiceServiceItems_Update(object sender, GridRecordEventArgs e)
        {
            try
            {
                IList<FacturaDetalleServicio> listServices = null;

                try
                {
                    listServices = (new FacturaVentaBLL(getLoginInfo())).SelectServiceDetails(int.Parse(hdnInvoiceId.Value));
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Calls Show_Supplier with null when the delete-supplier button is clicked.
        /// </summary>
        protected void btnDeletesupplier_Click(object sender, EventArgs e)
        {
            try
            {
                Show_Supplier(null);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #endregion

        #region Controls Events

        /// <summary>
        /// Looks up the selected payment condition for the session culture. Only when exactly one
        /// match comes back, the description label shows the required quantity and the period, such
        /// as "30" followed by the period text. The estimated payment and payment date columns are
        /// shown in every case that does not throw.
        /// </summary>
        protected void cmbPaymentTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CatalogFinder finder = new CatalogFinder();
                finder.Culture = Session["culture"].ToString();
                finder.IdCatalog = int.Parse(cmbPaymentTerms.SelectedValue);

                IList<CatPaymentCondition> lstPaymentCondition = new List<CatPaymentCondition>();
                try
                {
                    // If this lookup fails, the list stays empty and the description label keeps
                    // its previous text.
                    lstPaymentCondition = (new CatPaymentConditionBLL(getLoginInfo())).Select(finder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                if (lstPaymentCondition != null && lstPaymentCondition.Count == 1)
                {
                    this.lblPaymentTermsDescription.Text = lstPaymentCondition[0].RequiredQuantity + " " + lstPaymentCondition[0].PeriodDescription;
                }
                columnEstimatePayment.Visible = true;
                columnPaymentDate.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Stores the typed invoice date in the session, parsed with the current culture. The
        /// exchange rate box is then filled with the rate for DateTime.Now, formatted with four
        /// decimals (for example 17.1234).
        /// </summary>
        protected void dteInvoice_DateChanged1(object sender, EventArgs e)
        {
            Session["tmpInvoiceDate"] = DateTime.Parse(txtInvoiceDate.Text);
            try
            {
                txtCurrencyChange.Text = (new TipoCambioBLL(getLoginInfo())).SelectExchangeRate(DateTime.Now).TipoDeCambio.ToString("N4");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the currency, incoterm, bank and payment-term lists and then the invoice itself.
        /// It does this only when hdnInvoiceId holds a value.
        /// </summary>
        protected void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // Se carga la informacion del catalogo
                if (hdnInvoiceId.Value != string.Empty)
                {
                    Fill_Currencies();
                    Fill_Incoterms();
                    Fill_Banks();
                    Fill_PaymentTerms();
                    Fill_Invoice(int.Parse(hdnInvoiceId.Value));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the whole invoice from hdnInvoiceId when the item grid asks for a rebind.
        /// </summary>
        protected void grdPurchaseInvoiceItems_rebind(object sender, EventArgs e)
        {
            try
            {

                Fill_Invoice(int.Parse(hdnInvoiceId.Value));
                var total = lblTotalMaterialesValor.Text;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills the destination, customer and carrier of the page from the user's last invoice of
        /// type 'S'. It then hides the notification, add-item, add-from-order and same-invoice
        /// buttons and sets ViewState["New"] to false. Each lookup has its own try block, so a
        /// failure in one still lets the later ones run.
        /// </summary>
        protected void ButtonLastInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                FacturaVenta factura = new FacturaVenta();

                try
                {
                    // If this query fails, factura stays a new empty FacturaVenta, so the location
                    // and carrier lookups below run with its default ids.
                    factura = (new FacturaVentaBLL(loginInfo)).SelectLastInvoice(Session["Login"].ToString(), 'S');
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                UbicacionFinder locationfinder = new UbicacionFinder();
                locationfinder.IdUbicacion = factura.IdUbicacion;

                try
                {
                    IList<Ubicacion> locationList = (new UbicacionBLL(loginInfo)).Select(locationfinder);
                    // A location is shown only when exactly one record matches. The same finder is
                    // then reused with the customer location id.
                    if (locationList.Count == 1)
                        Show_Destination(locationList[0]);

                    locationfinder.IdUbicacion = factura.IdUbicacionCliente;
                    IList<Ubicacion> locationClientList = (new UbicacionBLL(loginInfo)).Select(locationfinder);
                    if (locationClientList.Count == 1)
                        Show_Customer(locationClientList[0]);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                try
                {
                    // The carrier is shown only when Select returns a non-null record.
                    Transportista carrier = (new TransportistaBLL(loginInfo)).Select(factura.IdTransportista);
                    if (carrier != null)
                        Show_Carrier(carrier);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                btnSendNotification.Visible = false;
                btnAddNewItem.Visible = false;
                btnAddDetailsFromOrderDetails.Visible = false;
                btnSameInvoiceNew.Visible = false;


                ViewState["New"] = false;
                
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds the retention chosen in ddlRetention with the typed amount to lstRelRetention and
        /// rebinds the retention grid. It returns at once when page validation fails, which
        /// includes the repeated-retention check. The input fields are then reset and the invoice
        /// totals are recomputed with the new retention sum.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (!IsValid)
                return;

            LoginInfo loginInfo = getLoginInfo();
            RelRetentionInvoice reretinv = new RelRetentionInvoice();
            CatRetentionBLL retBLL = new CatRetentionBLL(loginInfo);
            reretinv.IdInvoice = IdInvoice;
            reretinv.IdRetention = int.Parse(ddlRetention.SelectedValue);
            reretinv.RetentionName = ddlRetention.Items.FindByValue(ddlRetention.SelectedValue).Text;
            reretinv.Amount = decimal.Parse(txtAmountRetention.Text);
            lstRelRetention.Add(reretinv);
            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();
            // The retention total is shown with three decimals. For example, retentions of 10 and
            // 2.5 show as 12.500, with separators that follow the current culture.
            lblRetencionesTotales.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");
            ddlRetention.SelectedIndex = -1;
            txtAmountRetention.Text = Convert.ToDecimal(0).ToString("N3");

            FacturaBLL invoiceBLL = new FacturaBLL(getLoginInfo());
            Factura factura = new Factura();


            // The stored invoice values are loaded, and Retenciones is replaced with the in-memory
            // sum, so CargaTotales uses retentions that are not yet saved. Item totals are
            // recalculated from the details of hdnInvoiceId first.
            factura = invoiceBLL.SelectValoresFacturas(this.IdInvoice);

            factura.Retenciones = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention);
            IList<FacturaDetalleVenta> lstFacturaDetail = new List<FacturaDetalleVenta>();
            FacturaVentaBLL bll = new FacturaVentaBLL(getLoginInfo());

            lstFacturaDetail = bll.SelectModelsDetails(int.Parse(hdnInvoiceId.Value));
            calculateInvoiceItemsTotals(lstFacturaDetail);
            CargaTotales(factura);
        }

        /// <summary>
        /// A static page method that client script can call. It returns the status indicator of the
        /// invoice, or an empty string when Select returns null. idInvoice must be numeric, or
        /// Convert.ToInt32 throws.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string checkStatusIndicator(string idInvoice)
        {
            try
            {
                FacturaVenta facturaVenta = (new FacturaVentaBLL(getLoginInfo())).Select(Convert.ToInt32(idInvoice));
                return facturaVenta != null ? facturaVenta.IndicadorEstado : string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
            
        }

        /// <summary>
        /// If CheckUMTNull reports that the invoice has details without a unit of measure, the
        /// confirmation dialog is shown instead of closing. Otherwise, the invoice is closed and
        /// the cancel and authorize buttons are updated. The two delete buttons are hidden in both
        /// cases.
        /// </summary>
        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            FacturaVentaBLL ventabll = new FacturaVentaBLL(getLoginInfo());
            int IdFactura = int.Parse(hdnInvoiceId.Value);
            if (ventabll.CheckUMTNull(IdFactura))
            {
                dlgCloseInvoiceWithoutUMT.VisibleOnLoad = true;
            }
            else {
                CloseInvoice(IdFactura);
                this.showHideCancelAuthorizeButtons();
            }
            btnDeleteSelectedItems.Visible = false;
            btnDeleteAllDetails.Visible = false;
        }

        #region BTN CLOSE INVOICE
        /// <summary>
        /// Sends a "Generar" notification when the invoice status is "O", and a "Solicitud"
        /// notification otherwise. Only for status "O" does it also mark the page as closed, set
        /// the stored status to "F", link a global insurance and update the sale orders of the
        /// invoice. After that, whatever the status, it queues a pending discharge when the company
        /// settings enable it.
        /// </summary>
        private void CloseInvoice(int IdFactura)
        {
            try
            {
                FacturaVenta fv = null;
                FacturaVentaBLL bll = new FacturaVentaBLL(getLoginInfo());
                if (hdnInvoiceId.Value != string.Empty) fv = bll.Select(IdFactura);

                if (fv.IndicadorEstado == "O") 
                    SendNotification("Generar");
                else                    
                    SendNotification("Solicitud");

                // Si esta Generado se pongo Cerrado
                if (fv != null && fv.IndicadorEstado == "O")
                {
                    labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceClosedMessage;
                    StatusIndicator = InvoiceStatusIndicator.Closed;
                    
                    // The customs document buttons appear only for a shipment status of 1 or 2.
                    if (fv.EstatusEmbarque == 1 || fv.EstatusEmbarque == 2) // se agrega validacion para habilitar documentos aduanales 
                    {
                        btnCarrierDocumentExist.Visible = true;
                        btnCarrierDocumentNew.Visible = true;
                    }

                    btnSendNotification.Text = LocRM.GetString("SendNotification");

                    // Se cambia el estatus de usado de la factura.
                    FacturaBLL ivBLL = new FacturaBLL(getLoginInfo());
                    try
                    {
                        // Session["tmpIdSalesInvoice"] gives the id used for the status change. An
                        // IdInvoice query-string value replaces it when one is present, and it
                        // must be numeric.
                        int IdInvoice = Convert.ToInt32(Session["tmpIdSalesInvoice"]);


                        if (Request.QueryString["IdInvoice"] != null)
                        {
                            IdInvoice = Convert.ToInt32(Request.QueryString["IdInvoice"]);
                        }
                        ivBLL.ChangeStatusIndicator(IdInvoice, "F", false);//F = Facturada
                        btnCreateOrder.Visible = true;
                        flyCreateOrder.AttachTo = btnCreateOrder.ID;
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    // Se agrega la relacion del seguro con la factura globalizada
                    try
                    {
                        // The related global insurance is computed from the invoice. It is saved
                        // only when the returned id is positive.
                        fv.IdInsurance = ivBLL.idGlobalInsuranceToRelate(fv);
                        if (fv.IdInsurance > 0)
                            ivBLL.UpdateFacturaInsurance(fv.IdFactura, fv.IdInsurance);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                                        
                    //actualiza el orden de cierre factura_detalle_orden_detalle de la cada detalle
                    bll.UpdateSaleOrderFromInvoice(fv.IdFactura);
                }
                 
                //insertamos registro en pending discharge
                //Recupero el configurador
                SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
                // Reads the settings of the company. Only the first record is checked, and nothing
                // is queued when there are none.
                IList<Settings> lstSettings = settingsBLL.Select(new Settings() { IdCompany = getLoginInfo().IdCompany });
                //si existe el registro
                if (lstSettings.Count > 0)
                    //si se aayita la descaraga inmediata de material
                    if (lstSettings[0].EnableDischargeOnline)
                    {
                        // Queues the invoice for discharge with process status type 1 and origin
                        // "F", stamped with the current time and the user's login.
                        PendingDischarge insertDischarge = new PendingDischarge();
                        PendingDischargeBLL pendingDischargeBLL = new PendingDischargeBLL();
                        insertDischarge.IdInvoice = IdFactura;
                        insertDischarge.IdCompany = getLoginInfo().IdCompany;
                        insertDischarge.CreateDate = DateTime.Now;
                        insertDischarge.UpdateUser = getLoginInfo().Login;
                        insertDischarge.IdProcessStatusType = 1;
                        insertDischarge.Origin = "F";
                        pendingDischargeBLL.InsertPendingDischarge(insertDischarge);
                    }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

        #region SEND NOTIFICATION

        /// <summary>
        /// Sends the invoice notification for the given action and returns the invoice loaded from
        /// hdnInvoiceId. It returns null when no invoice is selected or when a validation error
        /// occurs.
        /// </summary>
        private FacturaVenta SendNotification(string action)
        {
            try
            {
                int idFactura = -1;
                
                // A value that is empty or a single space counts as no invoice selected. In that
                // case a localized message is shown and nothing is sent.
                if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                    idFactura = int.Parse(hdnInvoiceId.Value);
                else
                {
                    lblMessages.Text = LocRM.GetString("MustSelectInvoice");
                    return null;
                }

                FacturaVentaBLL facturaventaBLL = new FacturaVentaBLL(getLoginInfo());
                // Before sending, the code builds the path of the XSLT mail template, the Spanish
                // and English report paths, and a PDF path under Reportes/Temp. In that path,
                // every backslash and slash in the invoice number becomes an underscore. For
                // example, invoice "A/12\3" gives FVA_12_3.pdf.
                FacturaVenta factura = facturaventaBLL.Select(idFactura);

                // Obtenemos la ruta de la plantilla (XSLT)
                string filePath = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaVenta.xslt"); 
                // Declaramos los recursos que contendrán la plantilla y sus referencias.
                string[] reportPaths = new string[2] { Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"), 
                                                       Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") };
                
                // Obtenemos la ruta del archivo pdf donde se guardara el la factura 
                string[] attch = new string[1] {Server.MapPath("../../Reportes/Temp/FV" + factura.NumeroFactura.Replace('\\', '_').Replace('/', '_') + ".pdf")};
                
                // Mandamos la notificacion.
                if (facturaventaBLL.SendNotification(idFactura, filePath, attch, reportPaths,action))
                {
                    // When the send succeeds, a BLL message takes priority, with any mail-address
                    // message appended. Only when the BLL message is empty does the browser get an
                    // alert saying the notification was sent.
                    if (facturaventaBLL.MessageExeption != string.Empty)
                    {
                        if (facturaventaBLL.CorreosExeption == string.Empty)
                            lblMessages.Text =  facturaventaBLL.MessageExeption;
                        else
                            lblMessages.Text =  facturaventaBLL.MessageExeption +  facturaventaBLL.CorreosExeption;
                    }
                    else
                        ScriptManager.RegisterStartupScript(this.btnSendNotification, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                }

                return factura;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                return null;
            }
        }
        #endregion 

        #region New InvoceButton BTN CANCEL
        /// <summary>
        /// Cancels the invoice inside a mapper transaction. Cancellation is refused when the
        /// invoice is tied to an import/export form. Otherwise the status is set to "C", a
        /// "Cancelar" notification is sent, and any linked cross-dock or shipping-notice records
        /// are cancelled. A validation error rolls the transaction back when a session was started.
        /// </summary>
        protected void ButtonCancelInvoice_Click(object sender, EventArgs e)
        {
            FacturaVentaBLL bll = new FacturaVentaBLL(getLoginInfo());
            ISqlMapper mapper = bll.Mapper;
            
            try
            {
                int idFactura = 0;
                // A missing or unreadable hidden value gives 0, and then the id comes from
                // Session["tmpIdSalesInvoice"]. If that is also missing, the id stays 0 and the
                // cross-dock step below is skipped.
                int.TryParse(hdnInvoiceId.Value, out idFactura);

                if (idFactura < 1)
                {
                    idFactura = Convert.ToInt32(Session["tmpIdSalesInvoice"]);
                }

                mapper.BeginTransaction();
        
                // If the invoice is related to an import/export form, the transaction is still
                // committed, but nothing is changed. The #PedimentoNumbers# token in the localized
                // message is replaced with the form's NumeroPedimento.
                if (bll.ImportExportFormRelatedInvoice(Convert.ToInt32(Session["tmpIdSalesInvoice"])) == true)
                {                    
                    string pedimentoNumbers = bll.ImportExportFormRelated(idFactura).NumeroPedimento;
                    lblExceptions.Text = Resources.SupplyTrack.InvoiceRelatedImpExpForm.Replace("#PedimentoNumbers#", pedimentoNumbers);
                }
                else
                {
                    FacturaBLL invoicebll = new FacturaBLL(getLoginInfo());
                    
                    invoicebll.ChangeStatusIndicator(idFactura, "C", false);//C = cancelada
                    labelInvoiceState.InnerText = Resources.SupplyTrack.InvoiceCanceledMessage;
                    StatusIndicator = InvoiceStatusIndicator.Canceled;
                    SendNotification("Cancelar");

                    //Cross Dock: si es factura de Cross Dock, la cancelo
                    if (idFactura > 0)
                    {
                        // A fresh BLL loads the cancelled invoice again to read its cross-dock and
                        // shipping-notice links.
                        bll = new FacturaVentaBLL(getLoginInfo());
                        FacturaVenta ventaFactura = bll.Select(idFactura);
                        if (ventaFactura.IdCrossDock > 0)
                        {
                            bll.CancelCargoReleaseInvoice(idFactura);
                            // Registers client script that calls RefreshCargoReleaseInvoices with
                            // the invoice id after the page loads.
                            ScriptManager.RegisterStartupScript(Page, GetType(), "CargoReleaseInvoiceRefresh", "RefreshCargoReleaseInvoices(" + idFactura.ToString() + ");", true);
                        }

                        //Planeación de cargas: si es factura de Planeación, la cancelo
                        if (ventaFactura.IdShippingNotice > 0)
                        {
                            bll.CancelShippingNoticeInvoice(idFactura);
                        }
                    }
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackValidationException ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Manual New Invoice BTN GENERATE INVOICE FROM CANCELED

        /// <summary>
        /// Moves the current invoice id from Session["tmpIdSalesInvoice"] to
        /// Session["IdCanceledInvoice"]. It removes the old key and redirects to the same page with
        /// no query string.
        /// </summary>
        protected void ButtonGenerateInvoiceFromCanceled_Click(object sender, EventArgs e)
        {

            try
            {
                Session["IdCanceledInvoice"] = Session["tmpIdSalesInvoice"];
                Session.Remove("tmpIdSalesInvoice");
                Response.Redirect("Pag_AddSaleInvoice.aspx");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Validators
        /// <summary>
        /// The retention validator outside the grid passes -1 as the row. A validator inside a grid
        /// row passes that row's index. The selected retention is then checked against
        /// lstRelRetention.
        /// </summary>
        protected void cuvRepeatedRetention_ServerValidate(object source, ServerValidateEventArgs args)
        {
            int rowId = (source as CustomValidator) == cuvRepeatedRetention ? -1 : (((source as CustomValidator).NamingContainer as GridViewRow).RowIndex);

            int idRetention = int.Parse(args.Value);
            args.IsValid = !RelRetentionInvoiceBLL.isRetentionRepeated(lstRelRetention, idRetention, rowId);
        }

        #endregion
        #region Retentions
        /// <summary>
        /// Puts the chosen row in edit mode and rebinds the grid from lstRelRetention, so grid rows
        /// and list positions keep the same order.
        /// </summary>
        protected void grdRetentions_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                grdRetentions.EditIndex = e.NewEditIndex;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Leaves edit mode by setting EditIndex to -1 and rebinding the same list.
        /// </summary>
        protected void grdRetentions_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copies the retention and amount of the edited row into lstRelRetention at the same
        /// index. This relies on the grid being bound straight to the list. The retention total is
        /// then updated.
        /// </summary>
        protected void grdRetentions_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();

            int rowIndex = e.RowIndex;
            try
            {
                GridViewRow row = grdRetentions.Rows[rowIndex];
                DropDownList ddList = row.FindControl("ddlGrdRetention") as DropDownList;

                lstRelRetention[rowIndex].IdRetention = int.Parse(ddList.SelectedValue);
                lstRelRetention[rowIndex].RetentionName = ddList.Items.FindByValue(ddList.SelectedValue).Text;
                lstRelRetention[rowIndex].Amount = decimal.Parse(((TextBox)row.FindControl("txtGrdAmountRetention")).Text);
                lblRetencionesTotales.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");

                FacturaBLL invoiceBLL = new FacturaBLL(getLoginInfo());
                Factura factura = new Factura();

                // Invoice totals are recomputed only when an invoice id is present. The edit row
                // is then closed, and the grid is rebound.
                if (!string.IsNullOrEmpty(hdnInvoiceId.Value))
                {
                    factura = invoiceBLL.SelectValoresFacturas(this.IdInvoice);

                    factura.Retenciones = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention);
                    IList<FacturaDetalleVenta> lstFacturaDetail = new List<FacturaDetalleVenta>();
                    FacturaVentaBLL bll = new FacturaVentaBLL(getLoginInfo());

                    lstFacturaDetail = bll.SelectModelsDetails(int.Parse(hdnInvoiceId.Value));
                    calculateInvoiceItemsTotals(lstFacturaDetail);
                    CargaTotales(factura);
                }
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                // On a validation error, the update is cancelled and the row stays in edit mode.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Removes the retention at the deleted row index from lstRelRetention and rebinds the
        /// grid. The retention total, and the invoice totals when an invoice id exists, are then
        /// recomputed as in the update handler.
        /// </summary>
        protected void grdRetentions_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                lstRelRetention.RemoveAt(e.RowIndex);
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();

                string dolar = lblValorDolar.Text;
                lblRetencionesTotales.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");

                FacturaBLL invoiceBLL = new FacturaBLL(getLoginInfo());
                Factura factura = new Factura();

                if (!string.IsNullOrEmpty(hdnInvoiceId.Value))
                {
                    factura = invoiceBLL.SelectValoresFacturas(this.IdInvoice);

                    factura.Retenciones = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention);
                    IList<FacturaDetalleVenta> lstFacturaDetail = new List<FacturaDetalleVenta>();
                    FacturaVentaBLL bll = new FacturaVentaBLL(getLoginInfo());

                    lstFacturaDetail = bll.SelectModelsDetails(int.Parse(hdnInvoiceId.Value));
                    calculateInvoiceItemsTotals(lstFacturaDetail);
                    CargaTotales(factura);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #endregion
        
	}
}
