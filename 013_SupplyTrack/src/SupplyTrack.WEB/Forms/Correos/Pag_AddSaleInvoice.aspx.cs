/*
 * Saves a sales invoice from the form: the Apply handler checks the page, rejects a duplicate
 * number for a new invoice, copies every form and hidden field into a FacturaVenta, then inserts
 * or updates it through FacturaVentaBLL. The hidden field hdnInvoiceId decides the path: empty or
 * the negative-one constant means insert, any other value means update of that id. After an insert
 * it holds the new id, so the later steps use it too. After saving, totals are loaded,
 * ChangeStateCity pushes the state and city checkboxes to storage, and session values plus a
 * client script or redirect tell the caller the result. The Authorize handler passes its work to
 * AuthorizeReject and shows any validation error in the same label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Shared.MessageLog;
using SupplyTrack.Shared.Mails;
using System.Globalization;
using System.Threading;
using System.Web.Security;
using System.Data;
using System.Text;
using System.Xml.Xsl;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;
using SupplyTrack.Resources;
using Ionic.Zip;
using SupplyTrack.Shared.Encryption;
using Brimelor.Logic;
using SupplyTrack.Webservice.Client.PurchaseInvoiceWD;
using System.ServiceModel;
using System.Resources;
using Excel = Microsoft.Office.Interop.Excel;
using RestSharp;
using System.IO.Compression;
using com.google.zxing;
using com.google.zxing.web;
using zxing;
using Brimelor.Shared.DataAccess;
using SupplyTrack.Webservice.Client.InvoiceWD;
using TalmeRo.eHub.Adapter.SW;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage 
    {
        #region EVENTS
        #region BUTTONS CLICK EVENTS
        /// <summary>
        /// Runs the whole save in a fixed order: duplicate check, numbering, field mapping,
        /// incrementables and totals, insert or update, linked records, then state and city flags
        /// and the response. Each step reads values an earlier step wrote, above all hdnInvoiceId
        /// and the totals held in objFactura.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            CultureInfo wCulture = System.Globalization.CultureInfo.CreateSpecificCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

            #region Variables and integer validations
            // Login data taken once here feeds the BLL objects built for the duplicate check, the
            // recalculation and the update branch. Other steps fetch it again through the static
            // getLoginInfo.
            LoginInfo wLoginInfo = getLoginInfo();
            #endregion

            #region Validation for existance
            // Only SupplyTrackValidationException is caught here. It covers errors raised during
            // field mapping, totals loading and the state and city update; any other exception
            // type leaves the handler.
            try
            {
                // If the page validators or Correct_Fields fail, this handler does nothing further
                // and sets no message of its own.
                if (IsValid && Correct_Fields())
                {
                    #region Validate Exist Invoice

                    // The duplicate search runs only for a new invoice, that is while hdnInvoiceId
                    // is blank or whitespace. The unique key is folio, company and supplier, with
                    // Compra false so only sale invoices match.
                    FacturaFinder wobjQueryFormatValSearch = new FacturaFinder();

                    if (string.IsNullOrWhiteSpace(hdnInvoiceId.Value))
                    {
                        FacturaBLL wobjBLLValFormatSearch = new FacturaBLL(wLoginInfo);

                        wobjQueryFormatValSearch = new FacturaFinder();
                        wobjQueryFormatValSearch.Folio = txtInvoiceNumber.Text;
                        wobjQueryFormatValSearch.IdCompania = SupplyTrackPage.getLoginInfo().IdCompany;
                        // Convert.ToInt32 gives 0 for a null string but throws on empty or
                        // non-numeric text, so hdnSupplierId must hold a number on this path.
                        wobjQueryFormatValSearch.IdProveedor = Convert.ToInt32(hdnSupplierId.Value);

                        wobjQueryFormatValSearch.Compra = false;

                        Factura wFactura = wobjBLLValFormatSearch.SelectFacturaByUniqueKey(wobjQueryFormatValSearch);

                        // A match with a positive IdFactura stops the save before any data is
                        // written, and the message goes to lblExceptions.
                        if (wFactura != null && wFactura.IdFactura > 0)
                        {
                            lblExceptions.Text = Resources.SupplyTrack.InvoiceAlreadyExists;
                            return;
                        }
                    }
                    #endregion

                    #region Gets/Sets

                    FacturaVenta objFactura = new FacturaVenta();

                    // The company comes from session. If "IdCompania" is missing, ToString throws
                    // before anything is saved.
                    objFactura.IdCompania = Int32.Parse(Session["IdCompania"].ToString());

                    // A SelectedValue of "-1" means no template was chosen. Only when a template
                    // is chosen is IdInvoiceTemplate set on the invoice.
                    if (ddlInvoiceTemplate.SelectedValue != "-1")
                    {
                        int IdInvoiceTemplate = Convert.ToInt32(ddlInvoiceTemplate.SelectedValue);

                        // With autogenerate checked, an existing invoice gets its number from
                        // ChangeInvoiceNumber, while a new one takes the template's number from
                        // InvoiceTemplateBLL. With autogenerate off, the typed number is kept.
                        if (!string.IsNullOrWhiteSpace(hdnInvoiceId.Value) && chkAutogenerate.Checked)
                        {
                            txtInvoiceNumber.Text = ChangeInvoiceNumber();
                        }
                        else if (string.IsNullOrWhiteSpace(hdnInvoiceId.Value) && chkAutogenerate.Checked)
                        {
                            InvoiceTemplateBLL bllInvoiceTemplate = new InvoiceTemplateBLL(SupplyTrackPage.getLoginInfo());

                            txtInvoiceNumber.Text = bllInvoiceTemplate.GetInvoiceNumber(IdInvoiceTemplate);
                        }

                        objFactura.IdInvoiceTemplate = IdInvoiceTemplate;
                    }
                    else
                    {
                        FacturaBLL bllFacturaInvoiceTemplate = new FacturaBLL(SupplyTrackPage.getLoginInfo());

                        // Without a template, a number is generated only when the box is empty and
                        // autogenerate is checked, so a typed number is never replaced here.
                        if (txtInvoiceNumber.Text == "" && chkAutogenerate.Checked)
                        {
                            txtInvoiceNumber.Text = bllFacturaInvoiceTemplate.GetInvoiceNumber(-1,
                                                                                               '2',
                                                                                               Int32.Parse(Session["IdCompania"].ToString()));
                        }
                    }

                    // Int32.Parse throws on an empty or non-numeric hidden value, so the supplier
                    // location must be filled before Apply.
                    objFactura.IdUbicacionCompania = Int32.Parse(hdnSupplierLocationId.Value);

                    // IdFactura is set only when the hidden id is neither empty nor a single
                    // space. A new invoice keeps the default id until Insert returns one.
                    if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                        objFactura.IdFactura = Int32.Parse(hdnInvoiceId.Value);
                    // Only the first character of the selected invoice type is stored, so the
                    // dropdown value must not be empty or indexing throws.
                    objFactura.Tipo = ddlInvoiceType.SelectedValue[0];
                    objFactura.NumeroFactura = txtInvoiceNumber.Text;
                    objFactura.NoControl = txtControlNumber.Text;
                    objFactura.DeliveryNumber = txtDeliveryNumber.Text;
                    objFactura.RefServicioAlmacen = txtRefServicioAlmacen.Text;
                    objFactura.EDocument = txteDocument.Text;
                    // IndicadorEstado follows the eDocument box: "F" when it has text, "O" when it
                    // is empty.
                    objFactura.IndicadorEstado = !String.IsNullOrEmpty(txteDocument.Text) ? "F" : "O";
                    // The masked UUID input returns its blank pattern when nothing was typed. That
                    // exact pattern is stored as an empty string, and any other text is stored as
                    // typed.
                    objFactura.UUID = !String.Equals(txtUUID.Value, "________-____-____-____-____________") ?
                                                     txtUUID.Value : String.Empty;
                    objFactura.NumeroAuditoria = txbNumeroAuditoria.Text;

                    // A temporary invoice stores the same number as its TemporaryNumber.
                    // hdnTemporary is set to "1" so the page keeps that state across postbacks.
                    if (rdbTemporaryInvoice.Checked)
                    {
                        objFactura.TemporaryNumber = txtInvoiceNumber.Text;
                        objFactura.Temporary = true;
                        hdnTemporary.Value = "1";
                    }
                    else
                    {
                        objFactura.TemporaryNumber = null;
                        objFactura.Temporary = false;
                    }

                    // Miscellaneous is stored as true or null, never false.
                    if (rdbMiscelaneous.Checked)
                    {
                        objFactura.TypeMiscelaneous = true;
                    }
                    else
                    {
                        objFactura.TypeMiscelaneous = null;
                    }

                    // A hidden shipper id equal to the negative-one constant leaves
                    // IdCompanyShipper unset. A cleared text box stores 0. Otherwise the hidden id
                    // is parsed, so it must be numeric.
                    if (!hdnIdCompanyShipper.Value.Equals(ConstantsGen.NegativeOneString))
                    {
                        if (string.IsNullOrEmpty(txtAutoBehalfCompany.Text))
                        {
                            objFactura.IdCompanyShipper = 0;
                        }
                        else
                        {
                            objFactura.IdCompanyShipper = Int32.Parse(hdnIdCompanyShipper.Value);
                        }
                    }

                    // Deliver-to uses the same rule as the shipper: the negative-one hidden value
                    // leaves it unset, empty text gives 0, otherwise the hidden id is parsed.
                    if (!hdnDeliverTo.Value.Equals(ConstantsGen.NegativeOneString))
                    {
                        if (string.IsNullOrEmpty(txtDeliverTo.Text))
                        {
                            objFactura.IdDeliverTo = 0;
                        }
                        else
                        {
                            objFactura.IdDeliverTo = Int32.Parse(hdnDeliverTo.Value);
                        }
                    }

                    objFactura.FechaFactura = dteInvoice.SelectedDate;
                    objFactura.IdMoneda = Int32.Parse(cmbCurrency.SelectedValue);
                    // Decimal.Parse uses the current thread culture. The factor text must be
                    // numeric in that culture, for example "1,5" rather than "1.5" under a
                    // comma-decimal culture, or the parse throws.
                    objFactura.FactorMoneda = Decimal.Parse(txtCurrencyFactor.Text);

                    // Exchange rate, bank and contract id are optional. Each is assigned only when
                    // its input is neither empty nor a single space.
                    if (!txtCurrencyChange.Text.Equals(string.Empty) && !txtCurrencyChange.Text.Equals(" "))
                        objFactura.TipoCambio = Decimal.Parse(txtCurrencyChange.Text);
                    objFactura.IdFormaPago = Int32.Parse(cmbPaymentTerms.SelectedValue);

                    if (!cmbBank.SelectedValue.Equals(string.Empty) && !cmbBank.SelectedValue.Equals(" "))
                        objFactura.IdBanco = Int32.Parse(cmbBank.SelectedValue);
                    objFactura.Contrato = txtContract.Text;

                    if (!hdnIdContract.Value.Equals(string.Empty) && !hdnIdContract.Value.Equals(" "))
                        objFactura.IdContrato = Int32.Parse(hdnIdContract.Value);
                    // The seller login is empty when the text box is empty or its valueID is "0"
                    // or empty. Otherwise the valueID is stored as the login.
                    objFactura.Login = (string.IsNullOrEmpty(txtAutoCompSeller.Text) == true ||
                        txtAutoCompSeller.valueID == "0" || string.IsNullOrEmpty(txtAutoCompSeller.valueID) == true) ? string.Empty : txtAutoCompSeller.valueID;

                    objFactura.IdIncoterm = Int32.Parse(cmbIncoterm.SelectedValue);
                    objFactura.Observaciones = txtObservations.Text;
                    objFactura.Activo = chkActive.Checked;
                    objFactura.ModoCreacion = 'F';
                    objFactura.IdCliente = Int32.Parse(hdnCustomerId.Value);
                    
                    // The same hidden customer id and customer location are written to both the
                    // customer and the supplier fields, and the payer is set to the customer.
                    objFactura.IdProveedor = Int32.Parse(hdnCustomerId.Value);
                    objFactura.idPayer = objFactura.IdCliente;
                    objFactura.IdUbicacionCliente = Int32.Parse(hdnCustomerLocationId.Value);
                    objFactura.IdUbicacionProveedor = Int32.Parse(hdnCustomerLocationId.Value);

                    // The carrier id is optional. The destination entity and location below are
                    // parsed without a check, so they must hold numbers.
                    if (!hdnCarrierLocationId.Value.Equals(string.Empty) && !hdnCarrierLocationId.Value.Equals(" "))
                        objFactura.IdTransportista = Int32.Parse(hdnCarrierLocationId.Value);
                    objFactura.IdEntidadDestino = Int32.Parse(hdnDestinationId.Value);
                    objFactura.IdUbicacion = Int32.Parse(hdnDestinationLocationId.Value);
                    //GLOSA Information
                    objFactura.LstRetentions = this.lstRelRetention;
                    // Advances are parsed with decimal.Parse, so an empty box throws here and the
                    // save stops in the outer catch.
                    objFactura.Anticipos = decimal.Parse(txtAdvances.Text);
                    // The author is the session login. A missing "Login" session value throws
                    // before saving.
                    objFactura.Elaboro = Session["Login"].ToString();
                    objFactura.FechaEstimadaPago = CalendarEstimatePayment.SelectedDate;
                    objFactura.EmisorRazonSocial = hdnEmisorRazonSocial.Value.ToString();
                    objFactura.EmisorTaxId = hdnEmisorTaxId.Value.ToString();
                    // For these address ids, the negative-one constant maps to null. The issuer,
                    // shipper and carrier ids check only that constant, so an empty hidden value
                    // would reach Int32.Parse and throw.
                    objFactura.EmisorIdPais = hdnEmisorIdPais.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnEmisorIdPais.Value.ToString()) : (int?)null;
                    objFactura.EmisorIdEstado = hdnEmisorIdEstado.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnEmisorIdEstado.Value.ToString()) : (int?)null;
                    objFactura.EmisorEstado = !String.IsNullOrEmpty(hdnEmisorEstado.Value) ? hdnEmisorEstado.Value : null;
                    objFactura.EmisorIdCiudad = hdnEmisorIdCiudad.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnEmisorIdCiudad.Value.ToString()) : (int?)null;
                    objFactura.EmisorCiudad = !String.IsNullOrEmpty(hdnEmisorCiudad.Value) ? hdnEmisorCiudad.Value : null;
                    objFactura.EmisorCodigoPostal = hdnEmisorCodigoPostal.Value.ToString();
                    objFactura.EmisorStreet = hdnEmisorStreet.Value.ToString();
                    objFactura.EmisorExtNumber = hdnEmisorExtNumber.Value.ToString();
                    objFactura.EmisorIntNumber = hdnEmisorIntNumber.Value.ToString();
                    objFactura.EmisorNeighborhood = hdnEmisorNeighborhood.Value.ToString();
                    objFactura.ReceptorRazonSocial = hdnReceptorRazonSocial.Value.ToString();
                    objFactura.ReceptorTaxId = hdnReceptorTaxId.Value.ToString();
                    // Receptor and some deliver-to ids also treat an empty string as null, so for
                    // example both "-1" and "" give a null ReceptorIdPais.
                    objFactura.ReceptorIdPais = hdnReceptorIdPais.Value.ToString() != ConstantsGen.NegativeOneString &&
                                                 hdnReceptorIdPais.Value.ToString() != string.Empty ? Int32.Parse(hdnReceptorIdPais.Value.ToString()) : (int?)null;
                    objFactura.ReceptorIdEstado = hdnReceptorIdEstado.Value.ToString() != ConstantsGen.NegativeOneString &&
                                                   hdnReceptorIdEstado.Value.ToString() != string.Empty ? Int32.Parse(hdnReceptorIdEstado.Value.ToString()) : (int?)null;
                    objFactura.ReceptorEstado = !String.IsNullOrEmpty(hdnReceptorEstado.Value) ? hdnReceptorEstado.Value : null;
                    objFactura.ReceptorIdCiudad = hdnReceptorIdCiudad.Value.ToString() != ConstantsGen.NegativeOneString &&
                                                   hdnReceptorIdCiudad.Value.ToString() != string.Empty ? Int32.Parse(hdnReceptorIdCiudad.Value.ToString()) : (int?)null;
                    objFactura.ReceptorCiudad = !String.IsNullOrEmpty(hdnReceptorCiudad.Value) ? hdnReceptorCiudad.Value : null;
                    objFactura.ReceptorCodigoPostal = hdnReceptorCodigoPostal.Value.ToString();
                    objFactura.ReceptorStreet = hdnReceptorStreet.Value.ToString();
                    objFactura.ReceptorExtNumber = hdnReceptorExtNumber.Value.ToString();
                    objFactura.ReceptorIntNumber = hdnReceptorIntNumber.Value.ToString();
                    objFactura.ReceptorNeighborhood = hdnReceptorNeighborhood.Value.ToString();
                    objFactura.CompanyShipperRazonSocial = hdnCompanyShipperRazonSocial.Value.ToString();
                    objFactura.CompanyShipperTaxId = hdnCompanyShipperTaxId.Value.ToString();
                    objFactura.CompanyShipperIdPais = hdnCompanyShipperIdPais.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnCompanyShipperIdPais.Value.ToString()) : (int?)null;
                    objFactura.CompanyShipperIdEstado = hdnCompanyShipperIdEstado.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnCompanyShipperIdEstado.Value.ToString()) : (int?)null;
                    objFactura.CompanyShipperEstado = !String.IsNullOrEmpty(hdnCompanyShipperEstado.Value) ? hdnCompanyShipperEstado.Value : null;
                    objFactura.CompanyShipperIdCiudad = hdnCompanyShipperIdCiudad.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnCompanyShipperIdCiudad.Value.ToString()) : (int?)null;
                    objFactura.CompanyShipperCiudad = !String.IsNullOrEmpty(hdnCompanyShipperCiudad.Value) ? hdnCompanyShipperCiudad.Value : null;
                    objFactura.CompanyShipperCodigoPostal = hdnCompanyShipperCodigoPostal.Value.ToString();
                    objFactura.CompanyShipperStreet = hdnCompanyShipperStreet.Value.ToString();
                    objFactura.CompanyShipperExtNumber = hdnCompanyShipperExtNumber.Value.ToString();
                    objFactura.CompanyShipperIntNumber = hdnCompanyShipperIntNumber.Value.ToString();
                    objFactura.CompanyShipperNeighborhood = hdnCompanyShipperNeighborhood.Value.ToString();
                    objFactura.DeliverToRazonSocial = hdnDeliverToRazonSocial.Value.ToString();
                    objFactura.DeliverToTaxId = hdnDeliverToTaxId.Value.ToString();
                    objFactura.DeliverToIdPais = hdnDeliverToIdPais.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnDeliverToIdPais.Value.ToString()) : (int?)null;
                    objFactura.DeliverToIdEstado = hdnDeliverToIdEstado.Value.ToString() != ConstantsGen.NegativeOneString &&
                                                    hdnDeliverToIdEstado.Value.ToString() != string.Empty ? Int32.Parse(hdnDeliverToIdEstado.Value.ToString()) : (int?)null;
                    objFactura.DeliverToEstado = !String.IsNullOrEmpty(hdnDeliverToEstado.Value) ? hdnDeliverToEstado.Value : null;
                    objFactura.DeliverToIdCiudad = hdnDeliverToIdCiudad.Value.ToString() != ConstantsGen.NegativeOneString &&
                                                    hdnDeliverToIdCiudad.Value.ToString() != string.Empty ? Int32.Parse(hdnDeliverToIdCiudad.Value.ToString()) : (int?)null;
                    objFactura.DeliverToCiudad = !String.IsNullOrEmpty(hdnDeliverToCiudad.Value) ? hdnDeliverToCiudad.Value : null;
                    objFactura.DeliverToCodigoPostal = hdnDeliverToCodigoPostal.Value.ToString();
                    objFactura.DeliverToStreet = hdnDeliverToStreet.Value.ToString();
                    objFactura.DeliverToExtNumber = hdnDeliverToExtNumber.Value.ToString();
                    objFactura.DeliverToIntNumber = hdnDeliverToIntNumber.Value.ToString();
                    objFactura.DeliverToNeighborhood = hdnDeliverToNeighborhood.Value.ToString();
                    objFactura.CarrierRazonSocial = hdnCarrierRazonSocial.Value.ToString();
                    objFactura.CarrierTaxId = hdnCarrierTaxId.Value.ToString();
                    objFactura.CarrierDireccion = hdnCarrierDireccion.Value.ToString();
                    objFactura.CarrierPais = hdnCarrierIdPais.Value.ToString() != ConstantsGen.NegativeOneString ? 
                                             Int32.Parse(hdnCarrierIdPais.Value.ToString()) : (int?)null;
                    objFactura.CarrierEstado = hdnCarrierIdEstado.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnCarrierIdEstado.Value.ToString()) : (int?)null;
                    objFactura.CarrierEstadoNombre = !String.IsNullOrEmpty(hdnCarrierEstado.Value) ? hdnCarrierEstado.Value : null;
                    objFactura.CarrierCiudad = hdnCarrierIdCiudad.Value.ToString() != ConstantsGen.NegativeOneString ? Int32.Parse(hdnCarrierIdCiudad.Value.ToString()) : (int?)null;
                    objFactura.CarrierCiudadNombre = !String.IsNullOrEmpty(hdnCarrierCiudad.Value) ? hdnCarrierCiudad.Value : null;
                    objFactura.CarrierCodigoPostal = hdnCarrierCodigoPostal.Value.ToString();

                    // Stored totals are read before the incrementables are compared. The id 0 is
                    // used while the invoice has no id yet.
                    FacturaBLL bllfactura = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    Factura objValoresFactura = new Factura();

                    if (String.IsNullOrEmpty(hdnInvoiceId.Value))
                    {
                        objValoresFactura = bllfactura.SelectValoresFacturas(0);
                    }
                    else
                    {
                        objValoresFactura = bllfactura.SelectValoresFacturas(Int32.Parse(hdnInvoiceId.Value));
                    }

                    // When stored values exist, dollar value, taxes and subtotal are copied from
                    // them but Total is not. When there are none, all four are zeroed, Total
                    // included.
                    if (objValoresFactura != null)
                    {
                        objFactura.ValorDolar = objValoresFactura.ValorDolar;
                        objFactura.Impuestos = objValoresFactura.Impuestos;
                        objFactura.Subtotal = objValoresFactura.Subtotal;
                    }
                    else
                    {
                        objFactura.ValorDolar = (decimal)0;
                        objFactura.Impuestos = (decimal)0;
                        objFactura.Total = (decimal)0;
                        objFactura.Subtotal = (decimal)0;
                    }

                    // The incrementable charges come from text boxes through ConvertToDecimal, and
                    // retentions are the sum of the retention list amounts.
                    objFactura.ValorSeguros = ConvertToDecimal(txtValorSeguros.Text);
                    objFactura.Seguros = ConvertToDecimal(txtSeguros.Text);
                    objFactura.Fletes = ConvertToDecimal(txtFlete.Text);
                    objFactura.Embalajes = ConvertToDecimal(txtEmbalajes.Text);
                    objFactura.OtrosIncrementables = ConvertToDecimal(txtOtros.Text);
                    // An empty retention list sums to 0. Amounts 10.5 and 4.5 give 15.0.
                    objFactura.Retenciones = this.lstRelRetention.Select(x => x.Amount).Sum();

                    // The incrementables are written only when at least one of the six values
                    // differs from what is stored, so an unchanged form causes no write here.
                    if (objValoresFactura != null)
                    {
                        if (objFactura.ValorSeguros != objValoresFactura.ValorSeguros ||
                            objFactura.Seguros != objValoresFactura.Seguros ||
                            objFactura.Fletes != objValoresFactura.Fletes ||
                            objFactura.Embalajes != objValoresFactura.Embalajes ||
                            objFactura.OtrosIncrementables != objValoresFactura.OtrosIncrementables ||
                            objFactura.Retenciones != objValoresFactura.Retenciones)
                        {
                            bllfactura.UpdateObjectFacturaIncrementables(objFactura);
                        }
                    }

                    // TryParse leaves the gross and net weights untouched when the box is empty or
                    // invalid, so no error is raised for them.
                    objFactura.FlexField1 = txtFlexField1.Text;
                    Decimal wDecTotalGrossWeight;
                    if (Decimal.TryParse(txtPesoBrutoTotal.Text, out wDecTotalGrossWeight))
                    {
                        objFactura.TotalGrossWeight = wDecTotalGrossWeight;
                    }
                    Decimal wDecTotalNetWeight;
                    if (Decimal.TryParse(txtPesoNetoTotal.Text, out wDecTotalNetWeight))
                    {
                        objFactura.TotalNetWeight = wDecTotalNetWeight;
                    }
                    // The invoice is recalculated only when IdInvoice is above zero, and the
                    // stored values are then read again. This way the totals in objFactura include
                    // any incrementables just written.
                    FacturaVentaBLL wbllCalculos = new FacturaVentaBLL(wLoginInfo);

                    //Calculate the invoice(Subtotal, Taxes, Total)
                    if(IdInvoice > 0)
                        wbllCalculos.CalculateInvoice(objFactura.IdFactura);

                    // The second read copies Total as well, so after this block all four totals
                    // come from storage or are zero.
                    if (String.IsNullOrEmpty(hdnInvoiceId.Value))
                    {
                        objValoresFactura = bllfactura.SelectValoresFacturas(0);
                    }
                    else
                    {
                        objValoresFactura = bllfactura.SelectValoresFacturas(Int32.Parse(hdnInvoiceId.Value));
                    }

                    if (objValoresFactura != null)
                    {
                        objFactura.ValorDolar = objValoresFactura.ValorDolar;
                        objFactura.Impuestos = objValoresFactura.Impuestos;
                        objFactura.Total = objValoresFactura.Total;
                        objFactura.Subtotal = objValoresFactura.Subtotal;
                    }
                    else
                    {
                        objFactura.ValorDolar = (decimal)0;
                        objFactura.Impuestos = (decimal)0;
                        objFactura.Total = (decimal)0;
                        objFactura.Subtotal = (decimal)0;
                    }
                    // Both controls are checked for null before use, so the page works when they
                    // are not on the form.
                    if (this.chkFungeCertificadoOrigen != null)
                    {
                        objFactura.FungeCertificadoOrigen = this.chkFungeCertificadoOrigen.Checked;
                    }
                    if (this.txtNumeroExportadorAutorizado != null && txtNumeroExportadorAutorizado.Text != null)
                    {
                        objFactura.NumeroExportadorAutorizado = this.txtNumeroExportadorAutorizado.Text.Trim();
                    }
                    #endregion

                    #region Save
                    // An empty hidden id or the negative-one constant means insert. Any other
                    // value goes to the update path below.
                    if (hdnInvoiceId.Value == string.Empty || hdnInvoiceId.Value == ConstantsGen.NegativeOneString)
                    {
                        try
                        {
                            // Insert receives the notification template, the Spanish and English
                            // invoice reports and a temp PDF path. For invoice number "A100" the
                            // PDF is Reportes/Temp/FCA100.pdf.
                            string wStrNotificationXSLTemplate = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaVenta.xslt");
                            string[] tmpStrXsltFiles = { Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"),
                                                         Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt")};

                            string[] wStrFiles = { Server.MapPath("../../Reportes/Temp/FC" + objFactura.NumeroFactura + ".pdf") };

                            int id = new FacturaVentaBLL(getLoginInfo()).Insert(objFactura,
                                                                                wStrNotificationXSLTemplate,
                                                                                wStrFiles, tmpStrXsltFiles);

                            // The new id is written back to the hidden field. The later branches,
                            // the GLOSA session value and the next postback all read it from there
                            // and treat the invoice as existing.
                            hdnInvoiceId.Value = id.ToString();

                            ShowWarningUUID(id);

                            #region Accesos acelerados
                            // When opened from a shipping notice, the new invoice is updated to
                            // carry the notice id. Its detail lines are then copied in, but only
                            // when the notice has any.
                            if (Request.QueryString["IdShippingNotice"] != null)
                            {
                                FacturaVentaBLL wFacturaVentaBLL = new FacturaVentaBLL(SupplyTrackPage.getLoginInfo());
                                ShippingNoticeDetailBLL wShippingNoticeDetailBLL = new ShippingNoticeDetailBLL(SupplyTrackPage.getLoginInfo());

                                int wIdShippingNotice = Int32.Parse(Request.QueryString["IdShippingNotice"].ToString());

                                objFactura.IdFactura = id;
                                objFactura.IdShippingNotice = wIdShippingNotice;
                                wFacturaVentaBLL.Update(objFactura);//Update to insert idshipping notice

                                ShippingNoticeDetail wObjShippingNoticeDetail = new ShippingNoticeDetail
                                { IdShippingNotice = wIdShippingNotice };

                                IList<ShippingNoticeDetail> wLstShippingNoticeDetails =
                                                            wShippingNoticeDetailBLL.Select(wObjShippingNoticeDetail);

                                if (wLstShippingNoticeDetails.Count > 0)
                                {
                                    wFacturaVentaBLL.CreateInvoiceDetailsFromShippingNotice(wLstShippingNoticeDetails, id);
                                }
                            }
                            else if (Request.QueryString["IdCargoRelease"] != null)
                            {
                                // When opened from a cargo release, the saved invoice is reloaded
                                // and detail lines are built for its customer from that release.
                                int wIdCargoRelease = Int32.Parse(Request.QueryString["IdCargoRelease"].ToString());

                                #region references
                                FacturaVentaBLL wFacturaVentaBLL = new FacturaVentaBLL(SupplyTrackPage.getLoginInfo());
                                CargoReleaseBLL wCargoReleaseBLL = new CargoReleaseBLL(SupplyTrackPage.getLoginInfo());
                                #endregion

                                #region invoice detail
                                FacturaVenta wObjInvoiceCrossDocking = wFacturaVentaBLL.Select(id);
                                wObjInvoiceCrossDocking.Detalles = wFacturaVentaBLL.GetInvoiceDetail(wIdCargoRelease,
                                                                                                     wObjInvoiceCrossDocking.IdCliente);
                                #endregion

                                #region save
                                // The lines are written, the release is linked and IdCrossDock is
                                // stored only when the invoice id is positive and at least one
                                // line was found.
                                if (wObjInvoiceCrossDocking.IdFactura > 0 && wObjInvoiceCrossDocking.Detalles.Count > 0)
                                {
                                    var wLstInvoice = new List<FacturaVenta>();

                                    wFacturaVentaBLL.CreateInvoiceDetails(wObjInvoiceCrossDocking.Detalles,
                                                                          wObjInvoiceCrossDocking.IdFactura);

                                    wLstInvoice.Add(wObjInvoiceCrossDocking);

                                    wCargoReleaseBLL.LinkInvoices(wIdCargoRelease, wLstInvoice);

                                    wObjInvoiceCrossDocking.IdCrossDock = wIdCargoRelease;

                                    wFacturaVentaBLL.Update(wObjInvoiceCrossDocking);
                                }
                                #endregion

                                // The grid is filled from a fresh select, so it shows the lines
                                // exactly as stored, using the session culture.
                                FillObjects.FillOboutGrid(grdPurchaseInvoiceItems,
                                                          wFacturaVentaBLL.Select(wObjInvoiceCrossDocking.IdFactura).Detalles,
                                                          Session["culture"].ToString());
                            }
                            #endregion
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            // A validation error from the insert stops the handler. Totals, state
                            // and city flags and session values are not updated.
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            FacturaVentaBLL bll = new FacturaVentaBLL(wLoginInfo);
                            // Every stored sales invoice matching this one is fetched. One match
                            // that is not this invoice is reported below as a duplicate.
                            IList<FacturaVenta> wObjSalesInvoices = bll.SalesInvoiceAlreadyExists(objFactura);

                            if (!String.IsNullOrEmpty(hdnInvoiceId.Value))
                            {
                                int tmpId;
                                // If the current id is among the matches, the list is cut down to
                                // that one entry. For example, matches with ids 5 and 9 while
                                // editing id 9 leave only 9.
                                if (Int32.TryParse(hdnInvoiceId.Value, out tmpId))
                                {
                                    if (wObjSalesInvoices != null && wObjSalesInvoices.Count > 0)
                                    {
                                        foreach (FacturaVenta fac in wObjSalesInvoices)
                                        {
                                            if (fac.IdFactura == tmpId)
                                            {
                                                // The list is changed during the foreach, so the
                                                // loop must stop at once with break or the
                                                // enumerator fails on its next step.
                                                wObjSalesInvoices.Clear();
                                                wObjSalesInvoices.Add(fac);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // The save below runs only when zero or one match remains. With more
                            // than one, this block is skipped and no message is set.
                            if (!(wObjSalesInvoices.Count > 1))
                            {
                                if(wObjSalesInvoices.Count == 1)
                                {
                                    // A single match with a different id means another invoice
                                    // already uses this data, so the update is abandoned with a
                                    // message.
                                    if(wObjSalesInvoices[0].IdFactura != objFactura.IdFactura)
                                    {
                                        lblMessages.Text = Resources.SupplyTrack.InvoiceAlreadyExists;
                                        return;
                                    }
                                }
                                #region FlexField1
                                Factura objFacturaAux = new Factura();
                                FacturaBLL vFacturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                                // The stored invoice is read before the update so its old
                                // eDocument can be compared with the new one afterwards. Moving
                                // this read after the update would lose the old value.
                                objFacturaAux = vFacturaBLL.Select(objFactura.IdFactura);
                                #endregion

                                #region Saving

                                string wStrNotificationXSLTemplate = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaVenta.xslt");
                                string[] tmpStrXsltFiles = { Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"),
                                                         Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt")};
                                // The update path builds its temp PDF name with the prefix FV. For
                                // number "A100" that is FVA100.pdf.
                                string[] wStrFiles = { Server.MapPath("../../Reportes/Temp/FV" + objFactura.NumeroFactura + ".pdf") };

                                new FacturaVentaBLL(getLoginInfo()).Update(objFactura,
                                                                           wStrNotificationXSLTemplate,
                                                                           wStrFiles, tmpStrXsltFiles);

                                // After the update, the carrier is also written to the
                                // FacturaXPedimento record of this invoice.
                                FacturaXPedimento _facturaXPedimento = new FacturaXPedimento();
                                _facturaXPedimento.IdFactura = objFactura.IdFactura;
                                _facturaXPedimento.IdTransportista = objFactura.IdTransportista;

                                FacturaXPedimentoBLL _facturaXPedimentoBLL = new FacturaXPedimentoBLL();
                                _facturaXPedimentoBLL.UpdateTransportista(_facturaXPedimento);

                                ShowWarningUUID(objFactura.IdFactura);

                                #region COVE FIELD

                                // COVE records follow the eDocument change. Clearing it removes
                                // the COVE, filling an empty one adds it, and an unchanged state
                                // leaves storage as it is.
                                if (objFacturaAux != null)
                                {
                                    if (!String.IsNullOrEmpty(objFacturaAux.EDocument) && String.IsNullOrEmpty(objFactura.EDocument))
                                    {
                                        vFacturaBLL.DeleteCOVEFromInvoice(objFactura.IdFactura);
                                    }

                                    if (String.IsNullOrEmpty(objFacturaAux.EDocument) && !String.IsNullOrEmpty(objFactura.EDocument))
                                    {
                                        vFacturaBLL.AddCOVEToInvoice(objFactura.IdFactura);
                                    }
                                }
                                #endregion
                                #endregion
                            }
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            // A validation error from the update stops the handler before totals
                            // and session values are set.
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                            return;
                        }
                    }

                    // Upload total table

                    CargaTotales(objFactura);

                    // Compra is set to false just before the check, so the state and city flags
                    // below run on every save that reaches this point. The returned object
                    // replaces objFactura.
                    objFactura.Compra = false;

                    if (!objFactura.Compra)
                    {
                        objFactura.SentCity  = chkCity.Checked;
                        objFactura.SentState = chkState.Checked;
                        objFactura.SentCity2 = chkCity2.Checked;
                        objFactura.SentState2 = chkState2.Checked;                      
                        objFactura = ChangeStateCity(objFactura);
                    }

                    #endregion

                    #region Supplier Order Reception
                    //Incluyendo el Id de factura en una sesion
                    if (Request.QueryString["GLOSA"] != null)
                    {
                        // For GLOSA, the saved id, a false success flag and the localized saved
                        // message are put in session. The client script ReloadGLOSA is then
                        // registered to run on load.
                        Session["tmpIdSalesInvoice"] = Int32.Parse(hdnInvoiceId.Value);
                        Session["tmpCreateOrderSuccess"] = false;
                        Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");

                        ScriptManager.RegisterStartupScript(this.Page,
                                                        this.GetType(),
                                                        "GLOSAReload",
                                                        "ReloadGLOSA();",
                                                        true);
                    }
                    else if (Request.QueryString["IdCargoRelease"] != null)
                    {
                        // For a cargo release, the same session values are set and the client
                        // refresh receives the invoice id from the hidden field.
                        Session["tmpIdSalesInvoice"] = Int32.Parse(hdnInvoiceId.Value);
                        Session["tmpCreateOrderSuccess"] = false;
                        Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");

                        ScriptManager.RegisterStartupScript(this.Page,
                                                        this.GetType(),
                                                        "CargoReleaseInvoiceRefresh",
                                                        "RefreshCargoReleaseInvoices(" + hdnInvoiceId.Value + ");",
                                                        true);
                    }
                    else if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                    {
                        // Any other caller with a saved id gets the session values and a redirect
                        // to a fresh page. Response.Redirect ends the response, so nothing after
                        // it runs.
                        Session["tmpIdSalesInvoice"] = Int32.Parse(hdnInvoiceId.Value);
                        Session["tmpCreateOrderSuccess"] = false;
                        Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");
                        Response.Redirect("Pag_AddSaleInvoice.aspx");
                    }
                    #endregion
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // This catch handles validation errors thrown outside the inner insert and update
                // blocks, such as from totals loading or the state and city update.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// Writes the state and city data of the invoice through FacturaVentaBLL and returns the
        /// same object it was given, with no copy made.
        /// </summary>
        protected Objects.FacturaVenta ChangeStateCity(FacturaVenta obj)
        {
            FacturaVentaBLL BLL = new FacturaVentaBLL(getLoginInfo());
            FacturaVenta FacVenta = obj;

            // Sale invoices update deliver-to, receptor and the carrier checkbox state in that
            // order. Purchase invoices update only the issuer.
            if (!obj.Compra)
            {
                // Deliver To
                BLL.UpdateFacturaLiteStateCityDeliverTo(FacVenta);
                // Destination
                BLL.UpdateFacturaLiteStateCityReseptor(FacVenta);
                // Transferred to = Carrier
                BLL.UpdateFacturaCityStateCheked(FacVenta);
            }
            else
            {
                // Transferred from
                BLL.UpdateFacturaLiteStateEmisor(FacVenta);
            }
            return FacVenta;
        }
        /// <summary>
        /// Evento que se ejecuta cuando el botón autorizar es presionado
        /// </summary>
        /// <param name="sender">Origen del evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void btnAuthorize_Click(object sender, EventArgs e)
        {
            // Only validation exceptions are caught and shown in lblExceptions; other exception
            // types leave the handler.
            try
            {
                AuthorizeReject(true, false);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
