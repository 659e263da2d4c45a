// Written for the build: members of the purchase-invoice page (SupplyTrack.WEB.Forms.Pag_AddPurchaseInvoice) that its
// fragments or its markup call and no fragment holds. Each one does for the purchase invoice what the sale-invoice page's member of the
// same name does (src/SupplyTrack.WEB/Forms/Pag_AddSaleInvoice.aspx.cs, src/WEB/Forms/Pag_AddSaleInvoice.4.aspx.cs,
// src/Forms/Pag_AddSaleInvoice.aspx.cs) and what the purchase side of Pop_AddEditItemLite does
// (src/Sitio_Web/Formas/Pop_AddEditItemLite.aspx.cs): purchase invoices take operation type '1' and Compra = true.
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice
    {
        /// <summary>Shipment status of an invoice (Factura.EstatusEmbarque): customs documents open once it is pre-approved or authorized.</summary>
        protected enum ShipmentStatus
        {
            PreApproved = 1,
            Authorized = 2
        }

        /// <summary>Set after the HTS codes are updated: the pre-packing dialog opens next (company setting read on load).</summary>
        private static bool ConfigPaking = false;

        /// <summary>Set by the item grid when a row carries a reference number.</summary>
        protected bool showReferenceNumber;

        // Footer totals of the service grid (TradePurchaseInvoices): summed row by row, written and reset on the footer row.
        private decimal quantity;
        private decimal unitaryPrice;
        private decimal amount;
        private decimal taxes;
        private decimal totalG;
        private decimal totalOriginal;
        private decimal totalEstimated;
        private decimal CompraDPrecio;
        private decimal CompraDCantidad;

        /// <summary>True when the invoice was already modulated (its goods released).</summary>
        public bool IsFacturaModulated(int IdFactura)
        {
            FacturaBLL oFacturaBLL = new FacturaBLL(getLoginInfo());
            return oFacturaBLL.IsFacturaModulated(IdFactura);
        }

        /// <summary>Locks the header fields of an invoice whose goods were released.</summary>
        public void BloquearCamposMercanciaLiberada()
        {
            ddlInvoiceTemplate.Enabled = false;
            chkAutogenerate.Enabled = false;
            txtUUID.Enabled(false);
            dteInvoice.Enabled = false;
            txteDocument.Enabled = false;
            CalendarEstimatePayment.Enabled = false;
            ((WebControl)ddlRetention).Enabled = false;
            txtAmountRetention.Enabled = false;
            btnAddRetention.Enabled = false;
            btnOpenInvoice.Enabled = false;
            btnMainx30.Enabled = false;
            txbNumeroAuditoria.Enabled = false;
            txtPedimentoConsolidated.Enabled = false;
            chkActive.Enabled = false;
            btnEditCarrierLocation.Enabled = false;
        }

        /// <summary>Enables the invoice number or the automatic numbering as the company's purchase numbering pattern says.</summary>
        private void checkInvoiceNumberSecuence()
        {
            FacturaBLL invoiceBLL = new FacturaBLL(getLoginInfo());
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            bool editSecuence = securityBLL.IsInRole("1541");
            ShowInvoiceNumbering(invoiceBLL.IsAutomaticInvoiceNumber(-1, '1', int.Parse(Session["IdCompania"].ToString())), editSecuence);
        }

        // automatic numbering: the number box off and "autogenerate" on (editable with the right), else the number typed
        private void ShowInvoiceNumbering(bool automatic, bool canEdit)
        {
            if (automatic)
            {
                txtInvoiceNumber.Enabled = false;
                chkAutogenerate.Checked = true;
                chkAutogenerate.Visible = true;
                lblInvoiceNumberAuto.Visible = true;
                requiredtxtInvoiceNumber.Enabled = false;
                chkAutogenerate.Enabled = canEdit;
                if (!canEdit)
                    txtInvoiceNumber.Text = "";
                lblFolioConfiguration.Visible = false;
            }
            else
            {
                chkAutogenerate.Checked = false;
                chkAutogenerate.Enabled = false;
                txtInvoiceNumber.Enabled = true;
                lblFolioConfiguration.Visible = true;
            }
        }

        /// <summary>Same as checkInvoiceNumberSecuence, for the numbering of the invoice template chosen.</summary>
        private void checkInvoiceNumberSecuenceTemplate()
        {
            InvoiceTemplateBLL invoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate invoiceTemplate = new InvoiceTemplate();
            invoiceTemplate.IdInvoiceTemplate = int.Parse(ddlInvoiceTemplate.SelectedValue);
            invoiceTemplate.Compra = true;
            invoiceTemplate.IdCompany = int.Parse(Session["IdCompania"].ToString());
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            bool canEdit = securityBLL.IsInRole("1575");
            lblFolioConfiguration.Visible = false;

            if (ddlInvoiceTemplate.SelectedValue != "-1")
                ShowInvoiceNumbering(invoiceTemplateBLL.ExistInvoiceTemplate(invoiceTemplate), canEdit);
        }

        /// <summary>Fills both invoice-template lists with the company's purchase templates and "(---)".</summary>
        public void Fill_InvoiceTemplateDDL()
        {
            InvoiceTemplateBLL _BLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate finder = new InvoiceTemplate();
            finder.IdCompany = getLoginInfo().IdCompany;
            finder.Compra = true;
            ddlInvoiceTemplate.DataSource = _BLL.Select(finder);
            ddlInvoiceTemplate.DataBind();
            ddlInvoiceTemplatedlg.DataSource = _BLL.Select(finder);
            ddlInvoiceTemplatedlg.DataBind();
            ListItem li = new ListItem("(---)", "-1");
            ddlInvoiceTemplate.Items.Add(li);
            ddlInvoiceTemplate.SelectedValue = "-1";
            ddlInvoiceTemplatedlg.Items.Add(li);
            ddlInvoiceTemplatedlg.SelectedValue = "-1";
        }

        /// <summary>Fills the header (supplier, carrier, destination, company shipper, deliver to, currency, terms, incoterm) from an invoice template.</summary>
        public void FillHeaderFromInvoiceTemplate(int IdInvoiceTemplate)
        {
            InvoiceTemplateBLL invoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate invoiceTemplate = invoiceTemplateBLL.Select(IdInvoiceTemplate);
            if (invoiceTemplate == null)
                return;

            UbicacionBLL locationsBLL = new UbicacionBLL(getLoginInfo());
            UbicacionFinder finder = new UbicacionFinder();
            finder.IdUbicacion = invoiceTemplate.IdUbicacionProveedorCliente;
            IList<Ubicacion> locations = locationsBLL.Select(finder);
            if (locations.Count == 1)
                Show_Supplier(locations[0]);

            TransportistaBLL transportistaBLL = new TransportistaBLL(getLoginInfo());
            EntidadFinder findTrans = new EntidadFinder();
            findTrans.IdEntidad = invoiceTemplate.IdTransportista;
            findTrans.IdCompania = int.Parse(Session["IdCompania"].ToString());
            IList<Transportista> forwarders = transportistaBLL.Select(findTrans);
            if (forwarders.Count == 1)
                Show_Carrier(forwarders[0]);

            UbicacionFinder finder2 = new UbicacionFinder();
            finder2.IdUbicacion = invoiceTemplate.IdUbicacion;
            locations = locationsBLL.Select(finder2);
            if (locations.Count > 0)
                Show_Destination(locations[0]);

            Show_CompanyShipper(invoiceTemplate.IdCompanyShipper);
            Show_DeliverTo(invoiceTemplate.IdDeliverTo);
            cmbCurrency.SelectedValue = invoiceTemplate.IdMoneda.ToString();
            if (cmbCurrency.SelectedValue != "-1") cmbCurrency_SelectedIndexChanged(this, new EventArgs());
            cmbPaymentTerms.SelectedValue = invoiceTemplate.IdPaymentTerms.ToString();
            if (cmbPaymentTerms.SelectedValue != "-1") cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            cmbIncoterm.SelectedValue = invoiceTemplate.IdIncoterm.ToString();

            ddlInvoiceTemplate.SelectedValue = IdInvoiceTemplate.ToString();
            checkInvoiceNumberSecuenceTemplate();
        }

        /// <summary>The invoice number for the template chosen: the invoice's own number while it has the template's prefix, else the template's next number.</summary>
        public string ChangeInvoiceNumber()
        {
            string invoiceNumber = string.Empty;
            int idInvoiceTemplate = Convert.ToInt32(ddlInvoiceTemplate.SelectedValue);
            if (idInvoiceTemplate > 0)
            {
                InvoiceTemplateBLL invoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
                InvoiceTemplate template = invoiceTemplateBLL.Select(idInvoiceTemplate);
                Factura factura = new FacturaBLL(getLoginInfo()).Select(IdInvoice);

                string prefix = template.PatternPrefix ?? string.Empty;
                string number = factura != null ? factura.NumeroFactura ?? string.Empty : string.Empty;
                string invoicePrefix = number.Length >= prefix.Length ? number.Substring(0, prefix.Length) : number;

                if (invoicePrefix != prefix)
                    invoiceNumber = invoiceTemplateBLL.GetInvoiceNumber(idInvoiceTemplate);
                else
                    invoiceNumber = number;
            }
            return invoiceNumber;
        }

        /// <summary>Shows the order lines whose material is not coded (ids separated by commas) in the no-coded grid.</summary>
        protected void loadGrdNoCoded(string idsNoCoded)
        {
            if (getMaterialDefaults().Count > 0)
            {
                IList<OrdenDetalle> noCoded = getOrdenesMaterialNoCoded(idsNoCoded);
                vsMaterialesNoCoded.Value = String.Join(",", new int[noCoded.Count]);
                grdNoCoded.DataSource = noCoded;
                grdNoCoded.DataBind();
            }
            else
            {
                dlgNoCoded.VisibleOnLoad = false;
            }
        }

        protected IList<OrdenDetalle> getOrdenesMaterialNoCoded(string idsNoCoded)
        {
            string[] sIds = idsNoCoded.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<OrdenDetalle> lista = new List<OrdenDetalle>();
            OrdenDetalleBLL ordenBLL = new OrdenDetalleBLL(getLoginInfo());
            for (int i = 0; i < sIds.Length; i++)
                lista.Add(ordenBLL.SelectOrdenDetalleFullByIdPartesXOrdenCompra(int.Parse(sIds[i])));
            return lista;
        }

        protected IList<MaterialDescription> getMaterialDefaults()
        {
            MaterialDescriptionFinder finder = new MaterialDescriptionFinder();
            finder.Active = true;
            finder.IsPartType = false;
            finder.IdCompany = getLoginInfo().IdCompany;
            return new MaterialGroupBLL(getLoginInfo()).SelectMaterialGroupByCompany(finder);
        }

        /// <summary>True when a line's HTS code (or its UMT) differs from the part catalogue's.</summary>
        private bool verificarUpdateFracciones(int idInvoice)
        {
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
            facturaDetalleFinder.IdFactura = idInvoice;
            ParteBLL parteBLL = new ParteBLL(getLoginInfo());
            ParteUMTBLL parteUMTBLL = new ParteUMTBLL(getLoginInfo());

            foreach (FacturaDetalle facturaDetalle in facturaDetalleBLL.Select(facturaDetalleFinder))
            {
                Parte parte = parteBLL.Select(facturaDetalle.IdParte);
                if (facturaDetalle.IdFraccion > 0 && parte.IdFraccion != facturaDetalle.IdFraccion && parte.IdFraccion > 0)
                    return true;
                if (facturaDetalle.IdFraccion < 0 && parte.IdFraccion > 0)
                    return true;

                ParteUMT parteUMT = new ParteUMT();
                parteUMT.IdParte = facturaDetalle.IdParte;
                parteUMT.IdUMT = -1; // base HTS code
                IList<ParteUMT> lstParteUMT = parteUMTBLL.SelectUMTGeneric(parteUMT);
                if (lstParteUMT.Count > 0)
                {
                    parteUMT = lstParteUMT[0];
                    if (facturaDetalle.IdUMT != null && parteUMT.IdUMT != facturaDetalle.IdUMT)
                        return true;
                    if (facturaDetalle.IdUMT == null && parteUMT.IdUMT > 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>Updates the HTS codes of the lines from the part catalogue; opens the pre-packing dialog when so configured.</summary>
        private void updateFracciones(int idInvoice)
        {
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
            facturaDetalleFinder.IdFactura = idInvoice;
            ParteBLL parteBLL = new ParteBLL(getLoginInfo());
            ParteUMTBLL parteUMTBLL = new ParteUMTBLL(getLoginInfo());

            foreach (FacturaDetalle facturaDetalle in facturaDetalleBLL.Select(facturaDetalleFinder))
            {
                Parte parte = parteBLL.Select(facturaDetalle.IdParte);
                ParteUMT parteUMT = new ParteUMT();
                parteUMT.IdParte = facturaDetalle.IdParte;
                parteUMT.IdUMT = -1;
                IList<ParteUMT> lstParteUMT = parteUMTBLL.SelectUMTGeneric(parteUMT);

                if (parte.IdFraccion != facturaDetalle.IdFraccion && parte.IdFraccion > 0)
                    clsFacturas.ActualizarFraccionDetalles(ApplicationSettings.ConnectionString, facturaDetalle.IdParte);

                if (lstParteUMT.Count > 0)
                {
                    parteUMT = lstParteUMT[0];
                    if (parteUMT.IdUMT != facturaDetalle.IdUMT || facturaDetalle.IdUMT == null)
                        clsFacturas.ActualizarFraccionDetalles(ApplicationSettings.ConnectionString, facturaDetalle.IdParte);
                }
            }

            dlgUpdateInvoicesHTSCode.VisibleOnLoad = false;
            if (ConfigPaking)
                dlgCreatePrePacking.VisibleOnLoad = true;
        }

        /// <summary>True when the exchange rate in force for the invoice date differs from the invoice's.</summary>
        private bool VerificarTipoCambio(Factura factura)
        {
            TipoCambio exchangeRateFact = new TipoCambioBLL(getLoginInfo()).SelectExchangeRate(DateTime.Now);
            Settings settings = new SettingsBLL(getLoginInfo()).SelectCompany(getLoginInfo().IdCompany);

            if (exchangeRateFact != null && factura != null && settings != null
                && settings.IdCurrency == exchangeRateFact.IdMonedaOrigen && settings.ExchangeRateCurrency == exchangeRateFact.IdMonedaDestino
                && exchangeRateFact.IdMonedaOrigen == factura.IdMoneda
                && factura.FechaFactura != null && exchangeRateFact.FechaInicial != null && exchangeRateFact.FechaFinal != null)
            {
                return exchangeRateFact.TipoDeCambio != factura.TipoCambio
                    && DateTime.Compare(factura.FechaFactura.Value, exchangeRateFact.FechaInicial.Value) >= 0
                    && DateTime.Compare(factura.FechaFactura.Value, exchangeRateFact.FechaFinal.Value) <= 0;
            }
            return false;
        }

        /// <summary>Sets the invoice's exchange rate to the one in force for its date.</summary>
        private void UpdateTipoCambio(int idInvoice)
        {
            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
            TipoCambio exchangeRateFact = new TipoCambioBLL(getLoginInfo()).SelectExchangeRate(DateTime.Now);
            Settings settings = new SettingsBLL(getLoginInfo()).SelectCompany(getLoginInfo().IdCompany);

            if (settings != null && exchangeRateFact != null && idInvoice > 0
                && settings.IdCurrency == exchangeRateFact.IdMonedaOrigen && settings.ExchangeRateCurrency == exchangeRateFact.IdMonedaDestino)
            {
                Factura factura = facturaBLL.SelectfacturaById(idInvoice);
                if (factura != null && factura.FechaFactura != null && exchangeRateFact.FechaInicial != null && exchangeRateFact.FechaFinal != null
                    && DateTime.Compare(factura.FechaFactura.Value, exchangeRateFact.FechaInicial.Value) >= 0
                    && DateTime.Compare(factura.FechaFactura.Value, exchangeRateFact.FechaFinal.Value) <= 0)
                {
                    factura.TipoCambio = exchangeRateFact.TipoDeCambio;
                    facturaBLL.UpdateTipoCambio(factura);
                    txtCurrencyChange.Text = factura.TipoCambio.ToString("N4");
                }
            }

            dlgUpdateInvoicesTipoCambio.VisibleOnLoad = false;
        }

        /// <summary>Enables or disables the header's location, company, terms and payment fields.</summary>
        public void DesactivarInformacionHeader(bool desactivar)
        {
            txtSupplierLocation.Enabled = !desactivar;
            btnValidateSupplierLocation.Enabled = !desactivar;
            btnOpenSearchSupplierLocation.Disabled = desactivar;

            txtAutoBehalfCompany.Enabled = !desactivar;

            txtCustomerLocation.Enabled = !desactivar;
            btnValidateCustomerLocation.Enabled = !desactivar;
            btnOpenSearchCustomerLocation.Disabled = desactivar;

            btnEditCarrierLocation.Enabled = !desactivar;

            txtDestinationLocation.Enabled = !desactivar;
            btnValidateDestination.Enabled = !desactivar;
            btnSearchDestinationLocation.Disabled = desactivar;

            txtAutoCompBuyer.Enabled(!desactivar);

            cmbPaymentTerms.Enabled = !desactivar;
            btnOpenSearchPayment.Disabled = desactivar;

            txtEstimatePayment.Enabled = !desactivar;
            CalendarEstimatePayment.Enabled = !desactivar;

            chkActive.Enabled = !desactivar;
        }

        /// <summary>Recomputes the header's gross and net weight from the lines when the company calculates weights.</summary>
        private void CalcularPesosEncabezadoFactura(int idFactura)
        {
            Settings settings = new SettingsBLL(getLoginInfo()).SelectCompany(getLoginInfo().IdCompany);
            if (settings != null && settings.CalculateWeightBulks)
            {
                FacturaDetalleBLL bLLInvoiceDetail = new FacturaDetalleBLL(getLoginInfo());
                FacturaCompra facturaCompra = new FacturaCompra();
                facturaCompra.IdFactura = idFactura;
                facturaCompra.TotalGrossWeight = bLLInvoiceDetail.SelectSumaTotalPesoBruto(idFactura);
                facturaCompra.TotalNetWeight = bLLInvoiceDetail.SelectSumaTotalPesoNeto(idFactura);
                new FacturaCompraBLL(getLoginInfo()).UpdateWeightHeaderPurchaseInvoice(facturaCompra);
            }
        }

        /// <summary>
        /// Deletes a line of the purchase invoice (not when it is cross-docked, in a pre-packing list or in a partial shipment)
        /// and recomputes the header's totals (as adding a line does, FacturaCompraBLL.InsertPartsDetails) and weights. updateItem
        /// goes to FacturaCompraBLL.PhysicalDeletePartsDetails (true for invoices made in the application, false for the ones the
        /// web service sent).
        /// </summary>
        private void DeleteInvoiceDetail(int idInvoice, int idInvoiceDetail, bool updateItem)
        {
            FacturaCompraBLL bllFacturaCompra = new FacturaCompraBLL(getLoginInfo());
            PartialShipmentBLL bLLPartialShipment = new PartialShipmentBLL(getLoginInfo());
            if (bllFacturaCompra.VerificaRelacionFacturaCrossDock(idInvoiceDetail))
                throw new Exception(Resources.SupplyTrack.DeleteDetalleFacturaCompra);
            if (idInvoice <= 0)
                return;
            if (!bllFacturaCompra.PhysicalDeleteRelationPrePackingList(idInvoice, idInvoiceDetail))
                throw new Exception(Resources.SupplyTrack.DeleteDetalleFacturaVentaPartialShipment);
            if (bLLPartialShipment.ExisteRelacionDetalleFacturaPartialShipmentDetail(idInvoiceDetail))
                throw new Exception(Resources.SupplyTrack.CantDeleteItemInPrePackingList);

            bllFacturaCompra.PhysicalDeletePartsDetails(idInvoice, idInvoiceDetail, updateItem);
            bllFacturaCompra.CalculateInvoice(idInvoice);
            CalcularPesosEncabezadoFactura(idInvoice);
        }

        /// <summary>
        /// "Delete selected items": deletes the lines checked in the item grid (chkMultiDelete, column 41; the line's id in column 40),
        /// as the sale invoice's btnDeleteSelectedItems_Click does (src/WEB/Forms/Pag_AddSaleInvoice.4.aspx.cs).
        /// </summary>
        protected void btnDeleteSelectedItems_Click(object sender, EventArgs e)
        {
            List<int> ids = new List<int>();
            if (grdPurchaseInvoiceItems.Rows != null)
                foreach (Obout.Grid.GridRow row in grdPurchaseInvoiceItems.Rows)
                {
                    CheckBox chkSelect = (CheckBox)row.Cells[41].FindControl("chkMultiDelete");
                    int idInvoiceDetail;
                    if (chkSelect != null && chkSelect.Checked && int.TryParse(row.Cells[40].Text, out idInvoiceDetail))
                        ids.Add(idInvoiceDetail);
                }
            DeleteInvoiceDetails(ids);
        }

        /// <summary>"Delete all details": deletes every line of the invoice, as the sale invoice's btnDeleteAllDetails_Click does.</summary>
        protected void btnDeleteAllDetails_Click(object sender, EventArgs e)
        {
            List<int> ids = new List<int>();
            foreach (FacturaDetalleCompra detail in new FacturaCompraBLL(getLoginInfo()).SelectPartsDetails(int.Parse(hdnInvoiceId.Value)))
                ids.Add(detail.IdDetalleFactura);
            DeleteInvoiceDetails(ids);
        }

        /// <summary>
        /// Deletes the invoice's lines given (DeleteInvoiceDetail) and shows the invoice again: a line in a pedimento is kept, as
        /// the sale invoice keeps it; one that can't be deleted (cross dock, pre-packing list, partial shipment) is listed in
        /// lblErrorDetail, as the sale invoice lists its partial shipment's lines.
        /// </summary>
        private void DeleteInvoiceDetails(IList<int> ids)
        {
            int idInvoice = int.Parse(hdnInvoiceId.Value);
            DetallePedimentoBLL detPedBLL = new DetallePedimentoBLL(getLoginInfo());
            lblErrorDetail.Text = string.Empty;
            lblErrorDetail.Visible = false;
            foreach (int idInvoiceDetail in ids)
            {
                if (detPedBLL.ExisteDetFacturaLigadoADetPedimento(idInvoiceDetail))
                    continue;
                try
                {
                    DeleteInvoiceDetail(idInvoice, idInvoiceDetail, false);
                }
                catch (SupplyTrackValidationException ex) { lblErrorDetail.Text += "<br/>" + getSupplyTrackErrorMessage(ex.Message); lblErrorDetail.Visible = true; }
                catch (Exception ex) { lblErrorDetail.Text += "<br/>" + ex.Message; lblErrorDetail.Visible = true; }
            }
            chkDeleteAll.Checked = false;
            Fill_Invoice(idInvoice);
        }

        /// <summary>
        /// Shows the invoice's customer (receptor) as the invoice stores it, with the entity's number and the location chosen
        /// (as the sale-invoice page's Show_Customer(factura, entidad, customer) does); without invoice the location's own customer
        /// (Show_Customer(customer)), without either it clears the fields.
        /// </summary>
        protected void Show_Customer(Factura factura, Entidad entidad, Ubicacion customer)
        {
            if (factura != null)
            {
                CatalogoBLL catalogoBLL = new CatalogoBLL(getLoginInfo());
                Catalogo country = new Catalogo();
                Catalogo state = new Catalogo();
                Catalogo city = new Catalogo();
                if (factura.ReceptorIdPais.HasValue && factura.ReceptorIdPais.Value != 0)
                    country = catalogoBLL.Select(factura.ReceptorIdPais.Value);
                if (factura.ReceptorIdEstado.HasValue && factura.ReceptorIdEstado.Value != 0)
                    state = catalogoBLL.Select(factura.ReceptorIdEstado.Value);
                if (factura.ReceptorIdCiudad.HasValue && factura.ReceptorIdCiudad.Value != 0)
                    city = catalogoBLL.Select(factura.ReceptorIdCiudad.Value);

                string address = factura.ReceptorStreet + " " + factura.ReceptorExtNumber + " " + factura.ReceptorIntNumber + " " + factura.ReceptorNeighborhood;
                string cityName = factura.ReceptorCiudad != null ? factura.ReceptorCiudad : city.Nombre;
                string stateName = factura.ReceptorEstado != null ? factura.ReceptorEstado : state.Nombre;

                lblInfoCustomerEntityNumber.Text = entidad.NumeroEntidad;
                lblInfoCustomerName.Text = factura.ReceptorRazonSocial;
                lblInfoCustomerAdress.Text = address;
                lblInfoCustomerCity.Text = cityName;
                lblInfoCustomerZipCode.Text = factura.ReceptorCodigoPostal;
                lblInfoCustomerState.Text = stateName;
                lblInfoCustomerCountry.Text = country.Nombre;
                lblInfoCustomerTaxId.Text = factura.ReceptorTaxId;

                hdnReceptorRazonSocial.Value = factura.ReceptorRazonSocial;
                hdnReceptorTaxId.Value = factura.ReceptorTaxId;
                hdnReceptorIdPais.Value = (factura.ReceptorIdPais ?? -1).ToString();
                hdnReceptorIdEstado.Value = (factura.ReceptorIdEstado ?? -1).ToString();
                hdnReceptorEstado.Value = factura.ReceptorEstado;
                hdnReceptorIdCiudad.Value = (factura.ReceptorIdCiudad ?? -1).ToString();
                hdnReceptorCiudad.Value = factura.ReceptorCiudad;
                hdnReceptorCodigoPostal.Value = factura.ReceptorCodigoPostal;
                hdnReceptorStreet.Value = factura.ReceptorStreet;
                hdnReceptorExtNumber.Value = factura.ReceptorExtNumber;
                hdnReceptorIntNumber.Value = factura.ReceptorIntNumber;
                hdnReceptorNeighborhood.Value = factura.ReceptorNeighborhood;

                txtCustomerLocation.Text = customer.NumeroUbicacion;
                lblInfoCustomerLocationType.Text = customer.TipoUbicacion;
                lblInfoCustomerLocationAddress.Text = address;
                lblInfoCustomerLocationCity.Text = cityName;
                lblInfoCustomerLocationZipCode.Text = factura.ReceptorCodigoPostal;
                lblInfoCustomerLocationState.Text = stateName;
                lblInfoCustomerLocationCountry.Text = country.Nombre;
                tblBank.Visible = lblBank.Visible = customer.Bank;

                hdnCustomerLocationId.Value = customer.IdUbicacion.ToString();
                hdnCustomerId.Value = customer.IdEntidad.ToString();
                hdnCustomerLocationNumber.Value = txtCustomerLocation.Text;
            }
            else if (customer != null)
                Show_Customer(customer);
            else
            {
                lblInfoCustomerEntityNumber.Text = string.Empty;
                lblInfoCustomerName.Text = string.Empty;
                lblInfoCustomerAdress.Text = string.Empty;
                lblInfoCustomerCity.Text = string.Empty;
                lblInfoCustomerZipCode.Text = string.Empty;
                lblInfoCustomerState.Text = string.Empty;
                lblInfoCustomerCountry.Text = string.Empty;
                lblInfoCustomerTaxId.Text = string.Empty;
                txtCustomerLocation.Text = string.Empty;
                lblInfoCustomerLocationType.Text = string.Empty;
                lblInfoCustomerLocationAddress.Text = string.Empty;
                lblInfoCustomerLocationCity.Text = string.Empty;
                lblInfoCustomerLocationZipCode.Text = string.Empty;
                lblInfoCustomerLocationState.Text = string.Empty;
                lblInfoCustomerLocationCountry.Text = string.Empty;
                hdnCustomerLocationId.Value = string.Empty;
                hdnCustomerId.Value = string.Empty;
            }
            udpGeneral.Update();
        }

        // "Copy invoice" (shown with right 1657): the invoice copied through FacturaBLL.CopyInvoice, as the sale page's
        // btnCopyInvoice_OnClick does, and the dialog asks whether to open the copy
        protected void btnCopyInvoice_OnClick(object sender, EventArgs e)
        {
            int idInvoice;
            if (!new SecurityBLL(getLoginInfo()).IsInRole("1657") || !int.TryParse(hdnInvoiceId.Value, out idInvoice) || idInvoice < 1)
                return;
            Factura factura = new Factura();
            factura.IdFactura = idInvoice;
            factura.Login = getLoginInfo().Login;
            factura.ModoCreacion = 'M';
            IdFacturaCopia = new FacturaBLL(getLoginInfo()).CopyInvoice(factura);
            dlgCopyInvoice.VisibleOnLoad = true;
        }

        protected void btnCancelRedirectInvoiceCopy_OnClick(object sender, EventArgs e)
        {
            IdFacturaCopia = -1;
            dlgCopyInvoice.VisibleOnLoad = false;
        }

        protected void btnContinueRedirectInvoiceCopy_OnClick(object sender, EventArgs e)
        {
            if (IdFacturaCopia > 0)
            {
                Session["tmpIdPurchaseInvoice"] = IdFacturaCopia;
                Response.Redirect("Pag_AddPurchaseInvoice.aspx" + QueryString, true);
            }
            IdFacturaCopia = -1;
            dlgCopyInvoice.VisibleOnLoad = false;
        }
    }
}
