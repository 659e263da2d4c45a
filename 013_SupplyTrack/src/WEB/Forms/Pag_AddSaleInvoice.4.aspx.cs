/*
 * Handles the postback events of the sales invoice page: the autogenerate-number switch, the
 * dialog that assigns material classes to non-coded order lines, the authorize and reject buttons,
 * header weights, invoice templates and numbering, deletion of detail lines, invoice copying and
 * the signing request. Several handlers resolve the current invoice id from
 * ViewState["IdInvoice"], then from the query string, then -1. Others read the hdnInvoiceId hidden
 * field or Session["tmpIdSalesInvoice"], so these must name the same invoice. The non-coded flow
 * needs loadGrdNoCoded to seed vsMaterialesNoCoded before grdNoCoded_RowBound restores selections
 * from it and btnApplyNoCoded_Click reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.Web.Classes.Tools;
using WebControlsEx;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using DrameTec.Window;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Web form to save a new or edit sales invoice.
    /// </summary>
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {

        #region AutogenerateInvoiceNumberCheckBox Events

        /// <summary>
        /// When checked, clears and locks the number box and turns off its required validator so
        /// the empty box passes validation. Unchecking re-enables the box and validator and hides
        /// the auto label, but does not restore any text cleared when it was checked.
        /// </summary>
        protected void AutogenerateInvoiceNumber_OnClick(object sender, EventArgs e)
        {
            if (chkAutogenerate.Checked)
            {
                txtInvoiceNumber.Text = string.Empty;
                txtInvoiceNumber.Enabled = false;
                lblInvoiceNumberAuto.Visible = true;
                requiredtxtInvoiceNumber.Enabled = false;
            }
            else
            {
                txtInvoiceNumber.Enabled = true;
                requiredtxtInvoiceNumber.Enabled = true;
                lblInvoiceNumberAuto.Visible = false;
            }
        }

        #endregion AutogenerateInvoiceNumberCheckBox Events

        #region NoCoded Materials

        /// <summary>
        /// The grid is bound only when the company has at least one active non-part material class.
        /// Otherwise the dialog is hidden, since each row's dropdown would have nothing to choose.
        /// </summary>
        protected void loadGrdNoCoded(string idsNoCoded)
        {
            if(getMaterialDefaults().Count > 0)
            {
                IList<OrdenDetalle> NoCoded = getOrdenesMaterialNoCoded(idsNoCoded);
                // Seeds the hidden list with one "0" per line, e.g. three lines give "0,0,0". "0"
                // equals the placeholder value inserted in every row's dropdown, and position i in
                // this list is paired with line i in btnApplyNoCoded_Click.
                vsMaterialesNoCoded.Value = String.Join(",", new int[NoCoded.Count]);
                grdNoCoded.DataSource = getOrdenesMaterialNoCoded(idsNoCoded);
                grdNoCoded.DataBind();
            }
            else { dlgNoCoded.VisibleOnLoad = false; }
        }
        /// <summary>
        /// Splits the comma-separated purchase-order part row ids, dropping empty entries (so
        /// "12,,15," yields 12 and 15), and loads one full order detail per id in input order. A
        /// non-numeric entry makes int.Parse throw FormatException. An empty or comma-only string
        /// returns an empty list.
        /// </summary>
        protected IList<OrdenDetalle> getOrdenesMaterialNoCoded(string idsNoCoded)
        {
            char[] delimiters = { ',' };
            string[] sIds = idsNoCoded.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            List<OrdenDetalle> lista = new List<OrdenDetalle>();
            OrdenDetalleBLL ordenBLL = new OrdenDetalleBLL(getLoginInfo());
            OrdenDetalle ordenDetail = new OrdenDetalle();
            for (int i = 0; i < sIds.Length; i++)
            {
                ordenDetail = ordenBLL.SelectOrdenDetalleFullByIdPartesXOrdenCompra(int.Parse(sIds[i]));
                lista.Add(ordenDetail);
            }
            return lista;
        }
        /// <summary>
        /// Queries active material descriptions that are not part types for the logged-in company.
        /// The result is both the gate in loadGrdNoCoded and the item source of every row's
        /// dropdown, so it is queried once per bound row.
        /// </summary>
        protected IList<MaterialDescription> getMaterialDefaults()
        {
            MaterialDescriptionFinder finder = new MaterialDescriptionFinder();
            finder.Active = true;
            finder.IsPartType = false;
            finder.IdCompany = getLoginInfo().IdCompany;
            MaterialGroupBLL materialGroupBLL = new MaterialGroupBLL(getLoginInfo());
            IList<MaterialDescription> defaultMaterialsSelectedList = materialGroupBLL.SelectMaterialGroupByCompany(finder);
            return defaultMaterialsSelectedList;
        }
        /// <summary>
        /// The dropdown is found by fixed cell index 5, so moving that grid column breaks this
        /// lookup. The "------------" placeholder with value "0" is inserted above the bound
        /// classes.
        /// </summary>
        protected void grdNoCoded_RowBound(object sender, GridRowEventArgs e)
        {
            DropDownList ddlMaterialClass = ((e.Row.Cells[5]).FindControl("ddlMaterialClass") as DropDownList);
            ddlMaterialClass.DataSource = getMaterialDefaults();
            ddlMaterialClass.DataTextField = "Name";
            ddlMaterialClass.DataValueField = "IdDefaultMaterial";
            ddlMaterialClass.DataBind();
            ddlMaterialClass.Items.Insert(0, new ListItem("------------", "0"));
            int idGrid;
            // Rows with a negative RowIndex get no script. Data rows get an index that is absolute
            // across pages, e.g. page size 10, page index 2 and row 3 give 23. This matches the
            // positions in vsMaterialesNoCoded.
            if (e.Row.RowIndex > -1)
            {
                idGrid = grdNoCoded.PageSize * grdNoCoded.CurrentPageIndex + e.Row.RowIndex;
                ddlMaterialClass.Attributes.Add("onchange", "materialClass_change(this, " + idGrid + ")");
            } //Necesario para conservar el seleccionado en el grid despues del postback
            // On postback the selection is restored from the hidden list at the same absolute
            // index. Indexes beyond the list's end keep the placeholder.
            if (((System.Web.UI.Page)this.Page).IsPostBack)
            {
                if (e.Row.RowIndex > -1)
                {
                    idGrid = grdNoCoded.PageSize * grdNoCoded.CurrentPageIndex + e.Row.RowIndex;
                    string[] values = vsMaterialesNoCoded.Value.Split(new char[] { ',' },
                            StringSplitOptions.RemoveEmptyEntries);
                    if (idGrid < values.Length) ddlMaterialClass.SelectedValue = values[idGrid];
                }
            }
        }
        /// <summary>
        /// Pairs each reloaded line with the class id at the same position in the hidden list. For
        /// every chosen part it ensures a part-supplier link exists and updates the invoice detail.
        /// It then hides the dialog, empties the grid and reloads the invoice.
        /// </summary>
        protected void btnApplyNoCoded_Click(object sender, EventArgs e)
        {
            IList<OrdenDetalle> lista = getOrdenesMaterialNoCoded(IdsNoCoded.Value);
            PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(getLoginInfo());
            string[] idsMaterialesNoCoded = vsMaterialesNoCoded.Value.Split(new char[] { ',' },
                    StringSplitOptions.RemoveEmptyEntries);
            int idParte;
            // One PartsXSupplier instance serves every row; its fields are overwritten before each
            // existence check and insert.
            PartsXSupplier partXSupplier = new PartsXSupplier();
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(getLoginInfo());
            MaterialGroupBLL materialGroupBLL = new MaterialGroupBLL(getLoginInfo());
            // The count check is part of the loop condition, so if the line count and the hidden
            // list's length differ, no row is processed at all.
            for (int i = 0; i < lista.Count && lista.Count == idsMaterialesNoCoded.Length; i++)
            {
                if (int.TryParse(idsMaterialesNoCoded[i], out idParte))
                {
                    // Entries of "0" (the placeholder) or non-numeric text are skipped, leaving
                    // those lines unchanged.
                    if (idParte > 0)
                    {
                        partXSupplier.IdParte = idParte;
                        partXSupplier.IdProveedor = lista[i].IdProveedor;
                        partXSupplier.IdUMC = lista[i].IdUMC;
                        // Only the first character of TipoEntidadOrden is stored; an empty string
                        // would throw IndexOutOfRangeException.
                        partXSupplier.TipoEntidad = lista[i].TipoEntidadOrden[0];
                        // The supplier's part number is copied from the chosen part's
                        // NumeroCompania.
                        partXSupplier.NumeroParteProveedor = parteModeloBLL.Select(idParte).NumeroCompania;
                        if (!partsXSupplierBLL.ExistPartXSupplier(partXSupplier))
                        {
                            partsXSupplierBLL.Insert(partXSupplier);
                        }
                        // The detail update runs whether or not the link already existed.
                        // hdnInvoiceId must hold a numeric id or int.Parse throws.
                        materialGroupBLL.UpdateDetalleOrdenDetalleFacturaMaterialNoCoded(
                            ApplicationSettings.ConnectionString, lista[i].IdPartesXOrdenCompra,
                            int.Parse(hdnInvoiceId.Value), idParte);
                    }
                }
            }
            dlgNoCoded.VisibleOnLoad = false;
            grdNoCoded.DataSource = null;
            grdNoCoded.DataBind();
            Fill_Invoice(int.Parse(hdnInvoiceId.Value));
        }

        #endregion

        #region Page_Load & LoadGrCheck & Check Authorize Button

        /// <summary>
        /// ViewState must hold a boxed int for the cast below, and a non-numeric query value makes
        /// int.Parse throw. The resulting -1, meaning no saved invoice, leaves every button as it
        /// is.
        /// </summary>
        protected void showHideCancelAuthorizeButtons()
        {
            object idObject = ViewState["IdInvoice"];
            if (idObject == null)
            {
                idObject = int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
            }
            int _idInvoice = (int)idObject;
            if (_idInvoice != -1)
            {
                FacturaVentaBLL ventaBLL = new FacturaVentaBLL(getLoginInfo());
                SecurityBLL secBLL = new SecurityBLL(getLoginInfo());
                FacturaVentaBLL facVentaBLL = new FacturaVentaBLL(getLoginInfo());
                FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                Factura en = new Factura();
                // The three branches below are chosen by this record's Status and IndicadorEstado.
                en = facturaBLL.SelectTipoStatusIndicadorestadoByIdFactura(_idInvoice);
                // Si ya esta autorizada y es una factura normal
                if (en.Status == '1' && en.IndicadorEstado == "F")
                {
                    // Locks item entry, apply and the city and state checkboxes. It then hides the
                    // authorize/reject group with both display none and zero width.
                    btnAddNewItem.Enabled = false;
                    btnApply.Enabled = false;
                    chkCity.Enabled = false;
                    chkCity2.Enabled = false;
                    chkState.Enabled = false;
                    chkState2.Enabled = false;

                    btnAuthorizeReject.Style.Add("display", "none");
                    btnAuthorizeReject.Style.Add("width", "0px");
                    btnSendNotification.Visible = false;
                    // The reopen button appears only for users in role "1520" and only when
                    // TieneCOVE returns null for this invoice.
                    if (secBLL.IsInRole("1520") && facturaBLL.TieneCOVE(_idInvoice) == null)
                    {
                        btnOpenInvoice.Visible = true;
                    }
                }
                else if (en.Status != '1' && en.IndicadorEstado == "F")
                {
                    btnAuthorizeReject.Style.Add("display", "inline-block");
                    btnAuthorizeReject.Disabled = false;
                    btnAuthorize.Enabled = true;
                    btnReject.Enabled = true;
                    if (!facVentaBLL.CanApprove())
                    {
                        btnAuthorizeReject.Style.Add("display", "none");
                    }
                    btnSendNotification.Visible = false;
                    if (secBLL.IsInRole("1520") && facturaBLL.TieneCOVE(_idInvoice) == null)
                    {
                        btnOpenInvoice.Visible = true;
                    }
                }
                else if (en.IndicadorEstado != "F")
                {
                    btnAuthorizeReject.Style.Add("display", "none");
                }
            }
        }

        #endregion

        #region Insert, Udpate & Select

        /// <summary>
        /// Only IdFactura and the two weight sums of the detail lines are set on a new FacturaVenta
        /// before UpdateWeightHeader. When settings are missing or CalculateWeightBulks is off, the
        /// header weights stay untouched.
        /// </summary>
        private void CalcularPesosEncabezadoFactura(int idFactura)
        {
            FacturaDetalleBLL detalleFacturaBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(getLoginInfo());
            SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
            Settings settings = settingsBLL.SelectCompany(getLoginInfo().IdCompany);
            if (settings != null && settings.CalculateWeightBulks)
            {
                FacturaVenta facturaVenta = new FacturaVenta();
                facturaVenta.IdFactura = idFactura;
                facturaVenta.TotalGrossWeight = detalleFacturaBLL.SelectSumaTotalPesoBruto(idFactura);
                facturaVenta.TotalNetWeight = detalleFacturaBLL.SelectSumaTotalPesoNeto(idFactura);
                facturaVentaBLL.UpdateWeightHeader(facturaVenta);
            }
        }

        /// <summary>
        /// Binds the company's sales templates (Compra false) to both the page dropdown and the
        /// dialog dropdown. It then appends "(---)" with value "-1" at the end of each and selects
        /// it. "-1" is the no-template value tested in btnContinue_Click and
        /// checkInvoiceNumberSecuenceTemplate.
        /// </summary>
        public void Fill_InvoiceTemplateDDL()
        {
            InvoiceTemplateBLL _BLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate finder = new InvoiceTemplate();
            finder.IdCompany = getLoginInfo().IdCompany;
            finder.Compra = false;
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
        /// <summary>
        /// Copies a template's defaults into the header. The customer and carrier are set only when
        /// exactly one match is found. The destination takes the first location returned. A
        /// template id with no record leaves the header and dropdown selection unchanged.
        /// </summary>
        public void FillHeaderFromInvoiceTemplate(int IdInvoiceTemplate)
        {
            InvoiceTemplateBLL invoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate invoiceTemplate = invoiceTemplateBLL.Select(IdInvoiceTemplate);
            if (invoiceTemplate != null)
            {
                #region Fill 1st TAB controls
                
                #region To fill client
                UbicacionBLL locationsBLL = new UbicacionBLL(getLoginInfo());
                IList<Ubicacion> locations = new List<Ubicacion>();
                UbicacionFinder finder = new UbicacionFinder();
                finder.IdUbicacion = invoiceTemplate.IdUbicacionProveedorCliente;
                locations = locationsBLL.Select(finder);
                if (locations.Count == 1)
                {
                    Show_Customer(locations[0]);
                }
                #endregion
                #region To fill forwarder
                TransportistaBLL transportistaBLL = new TransportistaBLL(getLoginInfo());
                IList<Transportista> forwarders = new List<Transportista>();
                EntidadFinder findTrans = new EntidadFinder();
                findTrans.IdEntidad = invoiceTemplate.IdTransportista;
                // Here the company id comes from Session["IdCompania"], which must be set, while
                // other lookups use getLoginInfo().IdCompany.
                findTrans.IdCompania = int.Parse(Session["IdCompania"].ToString());
                forwarders = transportistaBLL.Select(findTrans);
                if (forwarders.Count == 1) Show_Carrier(forwarders[0]);
                #endregion
                #region To fill destination
                IList<Ubicacion> locations2 = new List<Ubicacion>();
                UbicacionFinder finder2 = new UbicacionFinder();
                finder2.IdUbicacion = invoiceTemplate.IdUbicacion;
                locations = locationsBLL.Select(finder2);
                Show_Destination(locations[0]);
                #endregion

                #region To fill dropdowns
                Show_CompanyShipper(invoiceTemplate.IdCompanyShipper);
                Show_DeliverTo(invoiceTemplate.IdDeliverTo);
                cmbCurrency.SelectedValue = invoiceTemplate.IdMoneda.ToString();
                // Setting SelectedValue in code does not raise SelectedIndexChanged, so the
                // currency and payment-terms handlers are called directly to update their
                // dependent fields. They are skipped when the value is "-1".
                if (cmbCurrency.SelectedValue != "-1") cmbCurrency_SelectedIndexChanged(this, new EventArgs());
                cmbPaymentTerms.SelectedValue = invoiceTemplate.IdPaymentTerms.ToString();
                if (cmbPaymentTerms.SelectedValue != "-1") cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
                cmbIncoterm.SelectedValue = invoiceTemplate.IdIncoterm.ToString();
                #endregion

                #endregion
                // The selection must be set first because checkInvoiceNumberSecuenceTemplate reads
                // ddlInvoiceTemplate.SelectedValue.
                ddlInvoiceTemplate.SelectedValue = IdInvoiceTemplate.ToString();
                checkInvoiceNumberSecuenceTemplate();
                
            }
        }
        /// <summary>
        /// New_Invoice runs before the header is filled from the chosen template. For "-1",
        /// FillHeaderFromInvoiceTemplate is still called with -1. Then the page dropdown is set to
        /// "-1" and checkInvoiceNumberSecuence applies the no-template numbering.
        /// </summary>
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            hdnIdInvoiceTemplate.Value = ddlInvoiceTemplatedlg.SelectedValue;
            dlgInvoiceTemplate.VisibleOnLoad = false;
            New_Invoice();
            FillHeaderFromInvoiceTemplate(Convert.ToInt32(hdnIdInvoiceTemplate.Value));
            if (ddlInvoiceTemplatedlg.SelectedValue == "-1")
            {
                ddlInvoiceTemplate.SelectedValue = ddlInvoiceTemplatedlg.SelectedValue;
                checkInvoiceNumberSecuence();
            }
        }
        protected void ddlInvoiceTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int IdInvoiceTemplate = Convert.ToInt32(ddlInvoiceTemplate.SelectedValue);
                hdnIdInvoiceTemplate.Value = ddlInvoiceTemplate.SelectedValue;
                // The header is refilled only while hdnInvoiceId is empty or whitespace. For a
                // saved invoice only the hidden template id changes.
                if (string.IsNullOrWhiteSpace(hdnInvoiceId.Value))//Verifica que apenas se este creando una nueva factura.
                {
                    FillHeaderFromInvoiceTemplate(IdInvoiceTemplate);
                }
            }
            catch (SupplyTrackValidationException val)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(val.Message);
            }
        }
        /// <summary>
        /// Returns an empty string when no template is selected (id 0 or less, including -1).
        /// Otherwise it compares the stored number's leading characters, as many as the prefix
        /// length, with the template prefix. On a match it keeps the stored number; on a mismatch
        /// it takes GetInvoiceNumber. E.g. prefix "FV" and stored "FV0012" keep "FV0012", while
        /// stored "A-77" gets a new number. A null prefix gives length 0 and idEn "", which differs
        /// from null and so gets a new number. An empty prefix matches and keeps it.
        /// </summary>
        public string ChangeInvoiceNumber() {
            string IncoiceNumber = string.Empty;
            int idInvoiceTemplate = Convert.ToInt32(ddlInvoiceTemplate.SelectedValue);
            InvoiceTemplateBLL invoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            if (idInvoiceTemplate > 0)
            {
                InvoiceTemplateBLL invoiceTemplatePrefix = new InvoiceTemplateBLL(getLoginInfo());
                InvoiceTemplate template = new InvoiceTemplate();
                template = invoiceTemplatePrefix.Select(idInvoiceTemplate);

                FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                Factura factura = facturaBLL.Select(IdInvoice);

                var i = !string.IsNullOrEmpty(template.PatternPrefix) ? template.PatternPrefix.Length : 0;

                var idTxt = txtInvoiceNumber.Text != "" ? txtInvoiceNumber.Text.Substring(0, i) : "";
                var idEn = factura.NumeroFactura.Substring(0, i);

                if (txtInvoiceNumber.Text != factura.NumeroFactura)
                {
                    if (idEn != template.PatternPrefix)
                    {
                        IncoiceNumber = invoiceTemplateBLL.GetInvoiceNumber(idInvoiceTemplate);
                    }
                    else
                    {
                        IncoiceNumber = factura.NumeroFactura;
                    }
                }
                else
                {
                    if (idEn != template.PatternPrefix)
                    {
                        IncoiceNumber = invoiceTemplateBLL.GetInvoiceNumber(idInvoiceTemplate);
                    }
                    else
                    {
                        IncoiceNumber = factura.NumeroFactura;
                    }
                }
            }
            return IncoiceNumber;

        }
        private void checkInvoiceNumberSecuenceTemplate()
        {
            InvoiceTemplateBLL invoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
            InvoiceTemplate invoiceTemplate = new InvoiceTemplate();
            invoiceTemplate.IdInvoiceTemplate = int.Parse(ddlInvoiceTemplate.SelectedValue);
            invoiceTemplate.Compra = false;
            invoiceTemplate.IdCompany = int.Parse(Session["IdCompania"].ToString());
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            bool canEdit = securityBLL.IsInRole("1575");
            lblFolioConfiguration.Visible = false;

            if (ddlInvoiceTemplate.SelectedValue != "-1")
            {
                if (invoiceTemplateBLL.ExistInvoiceTemplate(invoiceTemplate))
                {
                    txtInvoiceNumber.Enabled = false;
                    chkAutogenerate.Checked = true;
                    chkAutogenerate.Visible = true;
                    chkAutogenerate.Enabled = true;
                    lblInvoiceNumberAuto.Visible = true;
                    requiredtxtInvoiceNumber.Enabled = false;
                    // The Enabled set above is overridden here. Users without role "1575" cannot
                    // untick autogeneration, and their box is cleared.
                    if (canEdit)
                    {
                        chkAutogenerate.Enabled = true;
                    }
                    else
                    {
                        chkAutogenerate.Enabled = false;
                        txtInvoiceNumber.Text = "";
                    }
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
        }
        #endregion

        #region Delete methods

        /// <summary>
        /// Handles the Click event of the btnDeleteSelectedItems control.
        /// </summary>
        protected void btnDeleteSelectedItems_Click(object sender, EventArgs e)
        {
            // A row is deleted only if all four checks pass: its hidden detail id parses, it is
            // not linked to a pedimento detail, its checkbox is checked and no partial shipment
            // references it. Pedimento-linked rows are skipped silently. Partial-shipment
            // conflicts add "Item / Description" to lblErrorDetail. Afterwards the invoice is
            // recalculated, reloaded and its totals are shown. An empty grid does nothing.
            DetallePedimentoBLL detPedBLL = new DetallePedimentoBLL(getLoginInfo());
            FacturaVentaBLL facVentaBLL = new FacturaVentaBLL(getLoginInfo());
            FacturaVenta factura = null;
            string mensajeError = string.Empty;
            int gridCount = grdPurchaseInvoiceItems.Rows.Count;
            if (gridCount > 0)
            {
                object idObject = ViewState["IdInvoice"];
                if (idObject == null)
                {
                    idObject = int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
                }
                int _idInvoice = (int)idObject;
                factura = facVentaBLL.Select(_idInvoice);
                lblErrorDetail.Visible = false;
                for (int i = 0; i < gridCount; i++)
                {
                    // Cells 4 and 37 are fixed column positions. Reordering the grid columns makes
                    // FindControl return null, and the hidden-field access then throws.
                    HiddenField hdnIdDetallefactura = (HiddenField)((TableRow)grdPurchaseInvoiceItems.Rows[i]).Cells[4].FindControl("hdnIdDetallefactura");
                    int idInvoiceDetail;
                    if (int.TryParse(hdnIdDetallefactura.Value, out idInvoiceDetail))
                    {
                        var en = detPedBLL.ExisteDetFacturaLigadoADetPedimento(idInvoiceDetail);//si no existe entonces no esta asignado a ningún pedimento y se puede eliminar
                        if (en == false)
                        {
                            CheckBox chkSelect = (CheckBox)((TableRow)grdPurchaseInvoiceItems.Rows[i]).Cells[37].FindControl("chkMultiDelete");
                            if (chkSelect != null && chkSelect.Checked)
                            {
                                mensajeError = ExisteDetFacturaLigadoAPartialShipment(idInvoiceDetail);
                                if (mensajeError == string.Empty)
                                {
                                    try
                                    {
                                        DeleteInvoiceDetail(idInvoiceDetail);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure, including the shipping-link message from
                                        // DeleteInvoiceDetail, is rethrown with the same message.
                                        // This ends the loop and skips the recalculation below,
                                        // while rows already deleted stay deleted.
                                        throw new Exception(ex.Message);
                                    }
                                }
                                else
                                {
                                    lblErrorDetail.Text += "<br/>" + mensajeError;
                                    mensajeError = string.Empty;
                                    lblErrorDetail.Visible = true;
                                }
                            }
                        }
                    }
                }
                chkDeleteAll.Checked = false;
                facVentaBLL.CalculateInvoice(_idInvoice);
                Fill_Invoice(_idInvoice);
                FacturaBLL facBLL = new FacturaBLL(getLoginInfo());
                Factura _factura = new Factura();
                _factura = facBLL.SelectValoresFacturas(_idInvoice);
                CargaTotales(_factura);
            }
        }

        /// <summary>
        /// Deletes the invoice detail.
        /// </summary>        
        private void DeleteInvoiceDetail(int idInvoiceDetail)
        {
            // The physical delete uses the invoice id in Session["tmpIdSalesInvoice"], while the
            // weight recalculation uses hdnInvoiceId. Header weights are recomputed after each
            // single line is removed.
            if (new FacturaVentaBLL(getLoginInfo()).VerificaRelacionFacturaShipping(idInvoiceDetail) == false)
            {
                new FacturaVentaBLL(getLoginInfo()).PhysicalDeleteModelsDetails(int.Parse(Session["tmpIdSalesInvoice"].ToString()), idInvoiceDetail);
                CalcularPesosEncabezadoFactura(int.Parse(hdnInvoiceId.Value));
            }
            else
            {
                throw new Exception(Resources.SupplyTrack.DeleteDetalleFacturaVenta);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDeleteAllDetails control.
        /// </summary>        
        protected void btnDeleteAllDetails_Click(object sender, EventArgs e)
        {
            // Iterates the invoice's own Detalles rather than the grid rows, applying the same
            // pedimento and partial-shipment checks with no checkbox. A shipping-linked detail
            // makes DeleteInvoiceDetail throw, which stops the loop before the recalculation.
            DetallePedimentoBLL detPedBLL = new DetallePedimentoBLL(getLoginInfo());
            FacturaVentaBLL facVentaBLL = new FacturaVentaBLL(getLoginInfo());
            FacturaVenta factura = null;
            string mensajeError = string.Empty;
            object idObject = ViewState["IdInvoice"];
            if (idObject == null)
            {
                idObject = int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
            }
            int _idInvoice = (int)idObject;
            factura = facVentaBLL.Select(_idInvoice);
            lblErrorDetail.Visible = false;

            foreach (var facturaDetalle in factura.Detalles)
            {
                var en = detPedBLL.ExisteDetFacturaLigadoADetPedimento(facturaDetalle.IdDetalleFactura);//si no existe entonces no esta asignado a ningún pedimento y se puede eliminar
                if (en == false)
                {
                    mensajeError = ExisteDetFacturaLigadoAPartialShipment(facturaDetalle.IdDetalleFactura);
                    if (mensajeError == string.Empty)
                    {
                        DeleteInvoiceDetail(facturaDetalle.IdDetalleFactura);
                    }
                    else
                    {
                        lblErrorDetail.Text += "<br/>" + mensajeError;
                        mensajeError = string.Empty;
                        lblErrorDetail.Visible = true;
                    }
                }
            }
            facVentaBLL.CalculateInvoice(_idInvoice);
            Fill_Invoice(_idInvoice);
            FacturaBLL facBLL = new FacturaBLL(getLoginInfo());
            Factura _factura = new Factura();
            _factura = facBLL.SelectValoresFacturas(_idInvoice);
            CargaTotales(_factura);
        }

        /// <summary>
        /// Returns "Item / Descripcion" of the first partial shipment detail that references the
        /// invoice line, e.g. item 3 and "Bolt" give "3 / Bolt". A null or empty result returns
        /// string.Empty, which callers treat as permission to delete.
        /// </summary>
        public string ExisteDetFacturaLigadoAPartialShipment(int idDetalleFactura)
        {
            PartialShipmentDetailBLL partialShipmentDetailBLL = new PartialShipmentDetailBLL(getLoginInfo());
            IList<PartialShipmentDetail> lista = new List<PartialShipmentDetail>();

            lista = partialShipmentDetailBLL.DetailsXShipmentByIdDetFactura(idDetalleFactura);
            if (lista != null && lista.Count > 0)
            {
                return lista[0].Item.ToString() + " / " + lista[0].Descripcion;
            }
            else
                return string.Empty;
        }

        #endregion Delete methods

        #region Copiar Factura


        protected void btnCopyInvoice_OnClick(object sender, EventArgs e)
        {
            //Verificando si el usuario esta autorizado para crear una invoice desde el copiado
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            // Users outside role "1656" get no copy and no message.
            if (!securityBLL.IsInRole("1656"))
            {
                return;
            }
            else
            {
                FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                int idInvoice = 0;
                int InvoiceCopy = 0;
                // A copy is made only when hdnInvoiceId holds a positive integer. CopyInvoice
                // receives the source id, the login and creation mode 'M', and returns the new
                // invoice id. That id is kept in IdFacturaCopia while the dialog asks whether to
                // open the copy.
                if (int.TryParse(hdnInvoiceId.Value, out idInvoice))
                {
                    if (idInvoice > 0)
                    {
                        Factura invoiceOrigin = facturaBLL.Select(idInvoice);

                        Factura factura = new Factura();
                        factura.IdFactura = idInvoice;
                        factura.Login = getLoginInfo().Login;
                        factura.ModoCreacion = 'M';

                        InvoiceCopy = facturaBLL.CopyInvoice(factura);

                        IdFacturaCopia = InvoiceCopy;

                        dlgCopyInvoice.VisibleOnLoad = true;
                    }
                }
            }
        }

        protected void btnCancelRedirectInvoiceCopy_OnClick(object sender, EventArgs e)
        {
            // Dismissing the dialog only forgets the id; the copied invoice remains saved.
            IdFacturaCopia = -1;
            dlgCopyInvoice.VisibleOnLoad = false;
        }

        protected void btnContinueRedirectInvoiceCopy_OnClick(object sender, EventArgs e)
        {
            if (IdFacturaCopia > 0)
            {
                // The copy's id goes into the same session key DeleteInvoiceDetail reads. Redirect
                // with endResponse true ends the request, so the reset below runs only when no
                // copy id is set.
                Session["tmpIdSalesInvoice"] = IdFacturaCopia;
                Response.Redirect("~/Web/Forms/Pag_AddSaleInvoice.aspx", true);
            }

            IdFacturaCopia = -1;
            dlgCopyInvoice.VisibleOnLoad = false;
        }

        #endregion

        #region Firmar Factura FC-226

        protected void btnFirmarFactura_OnClick(object sender, EventArgs e)
        {
            // Shows the signing dialog and its two validators. It fills the customs broker list
            // from EntidadDAL with an "all items" entry at "-1", and the FIEL list with the
            // company's valid FIELs under a "(---)" entry at "-1".
            dlgFirmarFactura.VisibleOnLoad = true;
            CompareValidatorCBForRelatedInvoices.Visible = true;
            CompareValidatorRFCFielForRelatedInvoices.Visible = true;
            IList<Entidad> lst = null;
            IList<PatentXEntity> lstPatentES = null;
            IList<FIEL> lstFiel = null;
            EntidadDAL entidadDAL = new EntidadDAL();
            lst = entidadDAL.SelectCustomsBrokerForCOVE(getLoginInfo().IdCompany);
            ddlCustomBrokerForRelatedInvoices.DataSource = lst;
            ddlCustomBrokerForRelatedInvoices.DataValueField = "IdEntidad";
            ddlCustomBrokerForRelatedInvoices.DataTextField = "RazonSocial";
            ddlCustomBrokerForRelatedInvoices.DataBind();
            ddlCustomBrokerForRelatedInvoices.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            FIELFinder finder = new FIELFinder();
            finder.IdCompany = getLoginInfo().IdCompany;
            FielBLL fielBLL = new FielBLL(getLoginInfo());
            lstFiel = fielBLL.SelectValidFIEL(finder);
            ddlRFCFielForRelatedInvoices.DataSource = lstFiel;
            ddlRFCFielForRelatedInvoices.DataTextField = "RFC";
            ddlRFCFielForRelatedInvoices.DataValueField = "IdFIEL";
            ddlRFCFielForRelatedInvoices.DataBind();
            ddlRFCFielForRelatedInvoices.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        protected void btnCancelarFirma_OnClick(object sender, EventArgs e)
        {
            CompareValidatorCBForRelatedInvoices.Visible = false;
            CompareValidatorRFCFielForRelatedInvoices.Visible = false;
            dlgFirmarFactura.VisibleOnLoad = false;
        }

        /// <summary>
        /// The request is sent only when all four hold: a broker and a FIEL are chosen (neither
        /// "-1"), the "Contingencia" setting is true, and the invoice exists with IndicadorEstado
        /// "F". Otherwise nothing is sent and the dialog is not closed here.
        /// </summary>
        protected void btnContinuarFirma_OnClick(object sender, EventArgs e)
        {
            SettingsBLL sBll = new SettingsBLL(getLoginInfo());
            Settings stSettings = new Settings();
            stSettings = sBll.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");
            bool isContingency = stSettings.BoolResult;
            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
            Factura en = facturaBLL.Select(IdInvoice);
            bool isInvoiceApproved = false;
            if (en != null)
            {
                if (en.IndicadorEstado == "F")
                    isInvoiceApproved = true;
            }
            

            if (ddlCustomBrokerForRelatedInvoices.SelectedValue.ToString() != "-1" 
                && ddlRFCFielForRelatedInvoices.SelectedValue.ToString() != "-1" 
                && isContingency
                && isInvoiceApproved)
            {
                Pag_AsignarAgenteAduanal.HeaderInvoiceForCove headerInvoiceForCove = new Pag_AsignarAgenteAduanal.HeaderInvoiceForCove();

                // The header is built with TipoFigura 4 and RequestCoveByDetail false.
                headerInvoiceForCove.TipoFigura = 4;
                headerInvoiceForCove.RequestCoveByDetail = false;

                BLL.EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion enumAccion = SupplyTrack.BLL.EnvelopeCOVEBLL.InvoiceRowForCove.EnumAccion.RequerirCove;
                int idEntidadAgenteAduanalCustomerService = int.Parse(ddlCustomBrokerForRelatedInvoices.SelectedValue.ToString());
                int idFIELSeleccionada = int.Parse(ddlRFCFielForRelatedInvoices.SelectedValue.ToString());
                // A single row is queued for this invoice with the chosen broker, the chosen FIEL,
                // the company and the RequerirCove action. The other positional arguments are
                // literals.
                headerInvoiceForCove.lstInvoiceForActions.Add(new BLL.EnvelopeCOVEBLL.InvoiceRowForCove(0, IdInvoice, -1, true, false, idEntidadAgenteAduanalCustomerService, idFIELSeleccionada, getLoginInfo().IdCompany, enumAccion, 0, ""));
                FacturaBLL facBLL = new FacturaBLL(getLoginInfo());
                facBLL.ObtenerFirmaFactura(headerInvoiceForCove);
                // Reusing the cancel handler hides the dialog and its validators after
                // ObtenerFirmaFactura returns.
                btnCancelarFirma_OnClick(sender, e);
            }
        }

        #endregion
    }
}
