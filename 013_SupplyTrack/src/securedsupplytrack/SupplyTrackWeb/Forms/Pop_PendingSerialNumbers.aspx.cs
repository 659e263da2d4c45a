/*
 * Code-behind for a popup page that lists the invoice detail lines still needing serial numbers
 * and lets the user enter them one line at a time. Each request reads the invoice id from the
 * query string and rebinds the pending grid; when that query finds nothing, the page closes its
 * own window. A postback whose source is "EditSerialNumbers" switches to the edit panel. That
 * panel stores the invoice's ids in hidden fields and loads the chosen detail line through
 * loadItem. The add, delete, delete-all and update handlers then change the stored serial numbers
 * for the detail id kept in hdnIdInvoiceDetail and rebind grdSerialNumbers from the database. The
 * static page methods look up parts, models and state catalogs for client script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obout.Grid;
using IBatisNet.DataMapper.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PendingSerialNumbers : SupplyTrackPage
    {

        /// <summary>
        /// Invoice id taken from the "IdFactura" query string on every request; EditSerialNumbers
        /// reads it when it loads the invoice header.
        /// </summary>
        protected int idFactura;

        protected void Page_Load(object sender, EventArgs e)
        {
            // int.Parse throws when the query string value is missing or not numeric, so the page
            // cannot load without a valid invoice id.
            idFactura = int.Parse(Request.QueryString["IdFactura"]);
            // Runs on every request, before any postback event handler. Once the last pending line
            // has its serial numbers, the next request finds an empty list and the window closes.
            FillPendingSerialNumbers(idFactura);

            // Page_Load runs before button click handlers, so messages those handlers set survive.
            // A message set inside EditSerialNumbers or loadItem is overwritten by the clearing
            // line that follows.
            if (Request.Params[postEventSourceID] == "EditSerialNumbers")
                EditSerialNumbers(Request.Params[postEventArgumentID]);

            lblMessage.Text = string.Empty;
        }

        /// <summary>
        /// Opens the edit panel for one detail line. The hidden invoice fields must be filled
        /// before loadItem runs, because loadItem reads hdnIdSupplier to fill the state list for
        /// vehicles.
        /// </summary>
        protected void EditSerialNumbers(string param)
        {
            // The event argument is a comma-separated list, and only its first value, the invoice
            // detail id, is used. For example, "57,3" gives idInvoiceDetail 57.
            string[] arguments = param.Split(',');
            int idInvoiceDetail = int.Parse(arguments[0]);

            divPendingSerialNumbers.Visible = false;
            divEditSerialNumbers.Visible = true;

            FacturaCompraBLL billInvoice = new FacturaCompraBLL(getLoginInfo());
            FacturaCompra pInvoice = billInvoice.Select(idFactura);

            hdnIdInvoice.Value = pInvoice.IdFactura.ToString();
            hdnIdLocationSupplier.Value = pInvoice.IdUbicacionProveedor.ToString();
            hdnIdLocationCustomer.Value = pInvoice.IdUbicacionCliente.ToString();
            hdnIdSupplier.Value = pInvoice.IdProveedor.ToString();
            hdnIdCustomer.Value = pInvoice.IdCliente.ToString();

            // Serialize an empty list and save the string in the corresponding hidden fields.
            System.Web.Script.Serialization.JavaScriptSerializer oSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            // Resets the three hidden JSON lists to "[]" so nothing from a previous edit carries
            // over. loadItem then overwrites the current list with the detail's own serial
            // numbers.
            hdnCurrentSerialNumbersLst.Value = oSerializer.Serialize(new List<SupplyTrack.Objects.PartModelSerialNumber>());
            hdnDeletedOriginalSerialNumbersLst.Value = oSerializer.Serialize(new List<SupplyTrack.Objects.PartModelSerialNumber>());
            hdnNewSerialNumbersLst.Value = oSerializer.Serialize(new List<SupplyTrack.Objects.PartModelSerialNumber>()); ;

            btnUpdate.Text = Resources.SupplyTrack.Update;
            lblMessage.Text = string.Empty;
            loadItem(idInvoiceDetail);
        }
        #region FillData

        protected void FillPendingSerialNumbers(int idFactura)
        {
            LoginInfo oLoginInfoBeingUsed = getLoginInfo();

            FacturaDetalleCompraBLL oBSPartDetail = new FacturaDetalleCompraBLL(oLoginInfoBeingUsed);
            FacturaDetalleCompra oDPartDetail = new FacturaDetalleCompra();

            oDPartDetail.IdFactura = idFactura;
            // Asks for the detail lines of this invoice that still have pending serial numbers,
            // using a detail object with only IdFactura set as the filter.
            IList<FacturaDetalleCompra> lst = oBSPartDetail.SelectPendingSN(oDPartDetail);

            if (lst.Count > 0)
            {
                this.grdPendingSerialNumbers.DataSource = lst;
                this.grdPendingSerialNumbers.DataBind();
            }
            else
            {
                // No pending lines remain, so the popup closes itself on the client instead of
                // showing an empty grid.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "CloseWindow", "window.close();", true);
            }
        }
        #endregion 

        protected void btnValidatePartServer_Click(Object sender, EventArgs e)
        {
            try
            {
                // Registering the script with the UpdatePanel makes it run after the partial
                // postback. The trimmed event argument is inserted directly as the argument list
                // of the client function ValidatePart.
                System.Web.UI.ScriptManager.RegisterStartupScript(this.udpButtons, this.GetType(), "PartValitationPopUp",  "ValidatePart(" + Request.Params[postEventArgumentID].Trim() + ");", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException exception)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exception.Message);
            }
        }

        protected void btnValidateModelServer_Click(Object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the part button: the trimmed event argument becomes the
                // arguments of the client function ValidateModel.
                System.Web.UI.ScriptManager.RegisterStartupScript(this.udpButtons, this.GetType(), "ModelValitationPopUp", "ValidateModel(" + Request.Params[postEventArgumentID].Trim() + ");", true);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException exception)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Page method that client script can call. A negative idPart means the user typed a
        /// number, so the search uses the typed text; otherwise it searches by id. The search is
        /// limited to the logged-in company and the given supplier.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static Parte validatePart(string txtPartModel, int idPart, int idSupplier)
        {
            LoginInfo oLoginInfoBeingUsed = getLoginInfo();
            ParteBLL billPart = new ParteBLL(oLoginInfoBeingUsed);
            ParteModeloFinder finderPart = new ParteModeloFinder();
            finderPart.IdCompania = oLoginInfoBeingUsed.IdCompany;
            finderPart.IdProveedor = idSupplier;
            finderPart.WithCustomerSupplier = true;

            if (idPart < 0)
                finderPart.NumeroCompania = txtPartModel;
            else
                finderPart.IdParteModelo = idPart;

            IList<Parte> lstParts = null;

            try
            {
                lstParts = billPart.Select(finderPart);

                // Returns only the first match, or null when nothing matches, so the client must
                // handle a null result.
                return lstParts.Count > 0 ? lstParts[0] : null;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException exception)
            {
                // Validation errors are rethrown with the message resolved by
                // getSupplyTrackErrorMessageWebMethod, so the client receives readable text.
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(exception.Message));
            }
        }

        /// <summary>
        /// Model counterpart of validatePart. A negative idModel searches by the typed text, and
        /// the search is filtered by customer rather than by supplier.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static Modelo validateModel(string txtPartModel, int idModel, int idCustomer)
        {
            LoginInfo loginInfoBeingUsed = getLoginInfo();
            ModeloBLL billModel = new ModeloBLL(loginInfoBeingUsed);
            ParteModeloFinder finderModel = new ParteModeloFinder();
            finderModel.IdCompania = loginInfoBeingUsed.IdCompany;
            finderModel.IdCliente = idCustomer;
            finderModel.WithCustomerSupplier = true;

            if (idModel < 0)
                finderModel.NumeroCompania = txtPartModel;
            else
                finderModel.IdParteModelo = idModel;

            IList<Modelo> lstModels = null;

            try
            {
                lstModels = billModel.Select(finderModel);

                return lstModels.Count > 0 ? lstModels[0] : null;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException exception)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(exception.Message));
            }
        }

        /// <summary>
        /// Returns the state catalog for the entity id passed in. Client script calls it, and
        /// loadItem also calls it on the server with the supplier id.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static IList<CatState> stateOptions(int idSupplier)
        {
            LoginInfo loginInfo = getLoginInfo();
            CatStateBLL billCatState = new CatStateBLL(loginInfo);
            CatalogFinder finder = new CatalogFinder();
            finder.IdEntity = idSupplier;

            try
            {
                return billCatState.Select(finder);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException exception)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(exception.Message));
            }
        }

        /// <summary>
        /// Fills the edit panel for one detail line. A "Sale" query string key of any value selects
        /// the sales-invoice model detail; without it the purchase-invoice part detail is used.
        /// </summary>
        private void loadItem(int idInvoiceDetail)
        {
            LoginInfo oLoginInfoBeingUsed = getLoginInfo();
            FacturaCompraBLL bSPurchaseInvoice = new FacturaCompraBLL(oLoginInfoBeingUsed);
            FacturaVentaBLL bSSalesInvoice = new FacturaVentaBLL(oLoginInfoBeingUsed);
            FacturaDetalleCompra oDPartDetail = null;
            FacturaDetalleVenta oDModelDetail = null;
            PartModelSerialNumberBLL bSPMSN = new PartModelSerialNumberBLL(oLoginInfoBeingUsed);
            PartModelSerialNumberFinder pFinder = new PartModelSerialNumberFinder();
            pFinder.IdInvoiceDetail = idInvoiceDetail;

            try
            {
                if (Request.QueryString["Sale"] == null)
                    oDPartDetail = bSPurchaseInvoice.SelectPartDetail(idInvoiceDetail);
                else
                    oDModelDetail = bSSalesInvoice.SelectModelDetail(idInvoiceDetail);
            }
            catch (SupplyTrackValidationException exception)
            {
                // A validation error is shown, and the detail variable stays null, so neither
                // branch below fills any field.
                lblMessage.Text = getSupplyTrackErrorMessage(exception.Message);
            }
            if (Request.QueryString["Sale"] == null)
            {
                if (oDPartDetail != null)
                {
                    hdnIdInvoiceDetail.Value = oDPartDetail.IdDetalleFactura.ToString();
                    // Keeps the detail id in session as well as in the hidden field.
                    Session["tmpIdInvoiceDetail"] = oDPartDetail.IdDetalleFactura.ToString();
                    txtItem.Text = oDPartDetail.Item.ToString();
                    txtPartModel.Text = oDPartDetail.NumeroParteCompania;
                    hdnIdPartModel.Value = oDPartDetail.IdParte.ToString();
                    txtPartModel.ReadOnly = true;
                    lblPartModelDescription.Text = oDPartDetail.Descripcion;
                    lblCMU.Text = oDPartDetail.UMC;
                    txtCMUQuantity.Text = oDPartDetail.CantidadUMC.ToString();
                    txtCMUQuantity.ReadOnly = true;
                    lblPMU.Text = oDPartDetail.UMP;
                    txtPMUQuantity.Text = oDPartDetail.CantidadUMP.ToString();
                    txtPMUQuantity.ReadOnly = true;
                    // Formats to three decimals and removes group separators. For example, 1234.5
                    // becomes "1,234.500" and then "1234.500" under a culture that uses commas for
                    // grouping.
                    txtUnitaryPrice.Text = oDPartDetail.PrecioUnitario.ToString("N3").Replace(",", "");
                    txtUnitaryPrice.ReadOnly = true;

                    // Vehicle lines show the PIN, title and title-state inputs, which otherwise
                    // stay as declared in the markup.
                    if (oDPartDetail.Vehiculo)
                    {
                        txtPIN.Visible = true;
                        txtTitle.Visible = true;
                        ddlState.Visible = true;

                        txtPIN.Text = oDPartDetail.PIN;
                        txtTitle.Text = oDPartDetail.NumeroDeTitulo;
                        ddlState.DataSource = stateOptions(int.Parse(hdnIdSupplier.Value));
                        ddlState.DataBind();
                        ListItem item = ddlState.Items.FindByValue(oDPartDetail.IdEstadoTitulo.ToString());

                        // The saved state is selected only when it appears in the bound list,
                        // because setting SelectedValue to a value that is not in the list throws.
                        if (item != null)
                            ddlState.SelectedValue = oDPartDetail.IdEstadoTitulo.ToString();
                    }

                    System.Web.Script.Serialization.JavaScriptSerializer oSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                    // The detail's current serial numbers are kept as JSON on the client. The grid
                    // below is bound from a separate query by detail id.
                    hdnCurrentSerialNumbersLst.Value = oSerializer.Serialize((oDPartDetail.NumerosSerie));

                    IList<PartModelSerialNumber> lst = bSPMSN.Select(pFinder);

                    grdSerialNumbers.DataSource = lst;
                    grdSerialNumbers.DataBind();
                }
            }
            else
            {
                if (oDModelDetail != null)
                {
                    hdnIdInvoiceDetail.Value = oDModelDetail.IdDetalleFactura.ToString();
                    Session["tmpIdInvoiceDetail"] = oDModelDetail.IdDetalleFactura.ToString();
                    txtItem.Text = oDModelDetail.Item.ToString();
                    // The sales branch also makes txtItem read-only; the purchase branch leaves it
                    // editable.
                    txtItem.ReadOnly = true;
                    txtPartModel.Text = oDModelDetail.NumeroParteCompania;
                    hdnIdPartModel.Value = oDModelDetail.IdParte.ToString();
                    txtPartModel.ReadOnly = true;
                    lblPartModelDescription.Text = oDModelDetail.Descripcion;
                    lblCMU.Text = oDModelDetail.UMC;
                    txtCMUQuantity.Text = oDModelDetail.CantidadUMC.ToString();
                    txtCMUQuantity.ReadOnly = true;
                    lblPMU.Text = oDModelDetail.UMP;
                    txtPMUQuantity.Text = oDModelDetail.CantidadUMP.ToString();
                    txtPMUQuantity.ReadOnly = true;
                    txtUnitaryPrice.Text = oDModelDetail.PrecioUnitario.ToString("N3").Replace(",", "");
                    txtUnitaryPrice.ReadOnly = true;

                    if (oDModelDetail.Vehiculo)
                    {
                        txtPIN.Visible = true;
                        txtTitle.Visible = true;
                        ddlState.Visible = true;

                        txtPIN.Text = oDModelDetail.PIN;
                        txtTitle.Text = oDModelDetail.NumeroDeTitulo;
                        ddlState.DataSource = stateOptions(int.Parse(hdnIdSupplier.Value));
                        ddlState.DataBind();
                        ListItem item = ddlState.Items.FindByValue(oDModelDetail.IdEstadoTitulo.ToString());

                        if (item != null)
                            ddlState.SelectedValue = oDModelDetail.IdEstadoTitulo.ToString();
                    }

                    System.Web.Script.Serialization.JavaScriptSerializer oSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                    hdnCurrentSerialNumbersLst.Value = oSerializer.Serialize((oDModelDetail.NumerosSerie));

                    IList<PartModelSerialNumber> lst = bSPMSN.Select(pFinder);

                    grdSerialNumbers.DataSource = lst;
                    grdSerialNumbers.DataBind();
                }
            }
        }

        /// <summary>
        /// Obout grid delete event. It removes one serial number, matched by detail id and the
        /// record's SerialNumber, then rebinds the grid from the database.
        /// </summary>
        protected void grdSerialNumbers_delete(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                PartModelSerialNumberBLL bSPMSN = new PartModelSerialNumberBLL(getLoginInfo());
                PartModelSerialNumberFinder pFinder = new PartModelSerialNumberFinder();
                PartModelSerialNumber pPMSN = new PartModelSerialNumber();

                pFinder.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);

                pPMSN.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                pPMSN.SerialNumber = e.Record["SerialNumber"].ToString();

                bSPMSN.PhysicalDelete(pPMSN);

                grdSerialNumbers.DataSource = bSPMSN.Select(pFinder);
                grdSerialNumbers.DataBind();
            }
            catch (SupplyTrackValidationException exception)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(exception.Message));
            }
        }

        /// <summary>
        /// Appends the entries typed in TxtSeries to the caller's list and returns false when none
        /// are found. Tabs and newlines become '\r', then the text is split on commas and '\r'. For
        /// example, "A1\r\nB2, C3\t" gives the pieces "A1", "", "B2", " C3", "", which end up as
        /// A1, B2 and C3.
        /// </summary>
        private bool parserSerie(IList<string> lst)
        {
            string sSerie = TxtSeries.Text;
            sSerie = sSerie.Replace('\t', '\r');
            sSerie = sSerie.Replace('\n', '\r');

            string[] serie = sSerie.Split(new char[] { ',', '\r' });

            string sNewSerie;
            for (int i = 0; i < serie.Length; i++)
            {
                // Blank pieces come from adjacent separators such as "\r\n" and are skipped.
                if (serie[i].Trim().Length > 0)
                {
                    sNewSerie = serie[i].Trim();
                    lst.Add(sNewSerie);
                }
            }

            if (lst.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the parsed serial numbers for the current detail line, within the limit set by the
        /// line's quantity, and skips any number already stored for that detail.
        /// </summary>
        private void SerialNumbers_insert()
        {
            IList<string> lst = new List<string>(); ;

            if (!parserSerie(lst))
                return;

            System.Web.Script.Serialization.JavaScriptSerializer oSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();

            IList<string> newDeleteLstSerial = new List<string>();
            SupplyTrack.Objects.PartModelSerialNumber oPMSN;
            PartModelSerialNumberBLL bSPMSN = new PartModelSerialNumberBLL(getLoginInfo());
            PartModelSerialNumberFinder pFinder = new PartModelSerialNumberFinder();
            PartModelSerialNumberFinder pFinder1 = new PartModelSerialNumberFinder();
            pFinder.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);

            try
            {
                // Deserialize the string lists and keep them as temporal lists.
                IList<SupplyTrack.Objects.PartModelSerialNumber> lstNewPMSN = oSerializer.Deserialize<List<SupplyTrack.Objects.PartModelSerialNumber>>(hdnNewSerialNumbersLst.Value);
                IList<SupplyTrack.Objects.PartModelSerialNumber> lstOriginalPMSN = oSerializer.Deserialize<List<SupplyTrack.Objects.PartModelSerialNumber>>(hdnCurrentSerialNumbersLst.Value);

                // check for allowed quantity of serial numbers
                FacturaDetalleCompraBLL billFacturaDetalleCompra = new FacturaDetalleCompraBLL(getLoginInfo());
                // Number of serial numbers already stored for this detail. Together with the
                // quantity it sets how many more can be added.
                int iCountBefore = billFacturaDetalleCompra.SelectSerialNumberQuantityByDetail(int.Parse(hdnIdInvoiceDetail.Value));
                // The quantity text is parsed as a double and truncated, so "10.000" gives 10.
                int iQuantity = (int)double.Parse(txtCMUQuantity.Text);

                // Rejects the whole batch when it does not fit. With quantity 10 and 8 stored,
                // entering 3 numbers fails because 2 < 3. Every parsed entry counts, including
                // ones that the loop later skips as existing. TxtSeries keeps its text on
                // rejection because it is cleared only after this check.
                if (iQuantity - iCountBefore < lst.Count)
                {
                    lblMessage.Text = Resources.SupplyTrack.CantAddMoreSerialNumbers;
                    return;
                }

                TxtSeries.Text = string.Empty;

                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i] != string.Empty)
                    {
                        oPMSN = new SupplyTrack.Objects.PartModelSerialNumber();

                        // pFinder1 is reused for each entry, and its detail id and serial number
                        // are overwritten each time to match the object about to be inserted.
                        pFinder1.IdInvoiceDetail = oPMSN.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                        pFinder1.SerialNumber = oPMSN.SerialNumber = lst[i];
                        oPMSN.IdPart = int.Parse(hdnIdPartModel.Value);

                        IList<PartModelSerialNumber> existingSerial = bSPMSN.Select(pFinder1);
                        // Inserts only when this serial number is not already stored for the
                        // detail, so resubmitting the same numbers adds nothing.
                        if (existingSerial.Count == 0)
                        {
                            bSPMSN.Insert(oPMSN);                        
                        }
                    }
                }

                IList<SupplyTrack.Objects.PartModelSerialNumber> lst2;

                   // Rebinds from the database so the grid shows the stored state, including
                   // numbers added in earlier requests.
                   lst2 = bSPMSN.Select(pFinder);
      
                grdSerialNumbers.DataSource = lst2;
                grdSerialNumbers.DataBind();
                
            }
            catch (SupplyTrackValidationException exception)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(exception.Message));
            }
        }

        protected void ButtonAddSerie_Click(object sender, System.EventArgs e)
        {
            SerialNumbers_insert();
        }

        /// <summary>
        /// Does nothing when the grid has no rows. Otherwise it deletes with a record that has only
        /// the detail id set, unlike the single-row delete, which also sets SerialNumber.
        /// </summary>
        protected void ButtonDeleteAllSerie_Click(object sender, System.EventArgs e)
        {
            int iRow = grdSerialNumbers.Rows.Count;

            if (iRow > 0)
            {
                PartModelSerialNumber pPMSN = new PartModelSerialNumber();
                PartModelSerialNumberBLL bSPMSN = new PartModelSerialNumberBLL(getLoginInfo());
                PartModelSerialNumberFinder pFinder = new PartModelSerialNumberFinder();

                pFinder.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);

                pPMSN.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);

                bSPMSN.PhysicalDelete(pPMSN);

                grdSerialNumbers.DataSource = bSPMSN.Select(pFinder);
                grdSerialNumbers.DataBind();
            }
        }

        /// <summary>
        /// Ends editing of the current line. It rebinds the stored serial numbers and, when the
        /// part model requires them, stays in the edit panel until their count equals the quantity.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            LoginInfo oLoginInfoBeingUsed = getLoginInfo();

            PartModelSerialNumberBLL bSPMSN = new PartModelSerialNumberBLL(getLoginInfo());
            PartModelSerialNumberFinder pFinder = new PartModelSerialNumberFinder();

            pFinder.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);

            IList<SupplyTrack.Objects.PartModelSerialNumber> lst = bSPMSN.Select(pFinder);

            grdSerialNumbers.DataSource = lst;
            grdSerialNumbers.DataBind();

            // Check if the serial numbers are required
            ParteModeloFinder finderPart = new ParteModeloFinder();
            finderPart.IdParteModelo = int.Parse(hdnIdPartModel.Value.Trim());

            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(oLoginInfoBeingUsed);

            // Reads the first result directly, so this relies on the hidden part-model id matching
            // a record.
            IList<ParteModelo> partModels = parteModeloBLL.Select(finderPart);

            if (partModels[0].NumerosSerieObligatorio)
            {
                int quantity = (int)double.Parse(this.txtCMUQuantity.Text);

                // A required-serial line must match exactly: quantity 5 with 4 stored shows the
                // error and keeps the edit panel open.
                if (quantity != lst.Count)
                {
                    this.lblMessage.Text = getSupplyTrackErrorMessageWebMethod(Resources.Errors.SerialNumberRequired);
                    return;
                }
            }

            // Returns to the pending list. That grid was already rebound in Page_Load during this
            // same request.
            divPendingSerialNumbers.Visible = true;
            divEditSerialNumbers.Visible = false;
        }
    }
}
