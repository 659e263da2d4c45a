/*
 * Builds a purchase invoice from the page's controls, hidden fields and session values, then
 * inserts or updates it through the business layer. saveInvoice first settles the invoice number
 * (from a template, by regeneration, or from the company sequence). It then copies header, charge,
 * party-address and status data onto a FacturaCompra and writes changed incrementable charges to
 * the database right away. For fiscal invoices of a national supplier it checks the number and
 * series against the entity's CFD folio ranges, and only a valid folio reaches the duplicate check
 * and the insert or update. After saving, hdnInvoiceId holds the invoice id and the totals are
 * reloaded; depending on the query string, the page then runs a client script or redirects to
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using RestSharp.Serialization.Xml;
using SupplyTrack.BLL;
using SupplyTrack.Data.Catalogs;
using SupplyTrack.Objects;
using SupplyTrack.Services.PagToPag;
using SupplyTrack.Objects.Others;
using Brimelor.Shared.Utilities;
using Brimelor.Shared.Constants;
using Brimelor.Shared.Enums;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        #region Metodos Privados
        /// <summary>
        /// Saves the invoice shown on the page: an empty or -1 hdnInvoiceId leads to an insert, and
        /// any other value leads to an update of that id. The whole body sits in a try that turns
        /// SupplyTrackValidationException into a message in lblExceptions. Other exceptions leave
        /// the method, such as a FormatException from the unguarded int.Parse and decimal.Parse
        /// calls on hidden fields and text boxes.
        /// </summary>
        private void saveInvoice(bool exceedsLimitDate)
        {
            try
            {
            LoginInfo loginInfo = getLoginInfo();
            CultureInfo CurrentCultureInfo = CultureInfo.CreateSpecificCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            FacturaCompra _FacturaCompra = new FacturaCompra();
            // facturaBLL is shared by the duplicate checks, Insert, Update and the
            // CalculateInvoice call made when IdInvoice is positive.
            SupplyTrack.BLL.FacturaCompraBLL facturaBLL = new SupplyTrack.BLL.FacturaCompraBLL(loginInfo);
            FacturaFinder filtroFactura = new FacturaFinder();
            // Fecha 17 Nov 2015
            // Se agrega el campo IdCompania de la tablea Factura
            _FacturaCompra.IdCompania = int.Parse(Session["IdCompania"].ToString());
            #region Invoice template
            // Fecha 25 de marzo 2016.
            // Si el valor del ddl de templates es diferente
            // a -1 se actualiza el campo IdInvoiceTemplate de la tabla factura
            // de lo contrario el campo se inserta como NULL
            if (ddlInvoiceTemplate.SelectedValue != "-1")
            {
                // With a template chosen and autogenerate checked, an existing invoice gets a
                // regenerated number from ChangeInvoiceNumber, and a new one takes the next number
                // from the template. With autogenerate unchecked, the typed number is kept. In
                // every case the template id is stored on the invoice.
                int IdInvoiceTemplate = Convert.ToInt32(ddlInvoiceTemplate.SelectedValue);
                if (!string.IsNullOrWhiteSpace(hdnInvoiceId.Value) && chkAutogenerate.Checked)
                {
                    txtInvoiceNumber.Text = this.ChangeInvoiceNumber();
                }
                else if (string.IsNullOrWhiteSpace(hdnInvoiceId.Value) && chkAutogenerate.Checked)
                {
                    InvoiceTemplateBLL invoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
                    txtInvoiceNumber.Text = invoiceTemplateBLL.GetInvoiceNumber(IdInvoiceTemplate);
                }

                _FacturaCompra.IdInvoiceTemplate = IdInvoiceTemplate;
            }
            else
            {
                // Without a template, a company-level number is requested only when the number box
                // is empty and autogenerate is checked, so a number already typed is never
                // replaced on this path.
                SupplyTrack.BLL.FacturaBLL facturaBLL2 = new SupplyTrack.BLL.FacturaBLL(loginInfo);
                if (txtInvoiceNumber.Text == "" && chkAutogenerate.Checked)
                {
                    txtInvoiceNumber.Text = facturaBLL2.GetInvoiceNumber(-1, '1', int.Parse(Session["IdCompania"].ToString()));
                }
            }
            #endregion
            // IdFactura stays at its default when the hidden id is empty or a single space; a
            // value of -1 is parsed and assigned as -1, and the insert branch below still treats
            // it as new.
            if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                _FacturaCompra.IdFactura = int.Parse(hdnInvoiceId.Value);
            // Looks up the supplier by the entity number shown in the info label and keeps the
            // first match's entity id in Session["Proveedor"]; when no supplier matches, the
            // session entry is left as it was.
            EntidadFinder oEntidadFiltro = new EntidadFinder();
            oEntidadFiltro.NumeroEntidad = lblInfoSupplierEntityNumber.Text;
            SupplyTrack.BLL.ProveedorBLL _DalProveedor = new SupplyTrack.BLL.ProveedorBLL(loginInfo);
            IList<Proveedor> _ProveedorFound = _DalProveedor.SelectSupplierByNumber(oEntidadFiltro);
            // The national flag decides later whether folio ranges are enforced and whether folio
            // errors are shown to the user.
            bool oIsNational = National();
            if (_ProveedorFound.Count > 0)
            {
                Session["Proveedor"] = _ProveedorFound[0].IdEntidad;
            }

            // SCM invoices are always typed 'S'; otherwise the first character of the selected
            // type value is used, so that value must not be empty.
            if (SCM)
                _FacturaCompra.Tipo = 'S';
            else
                _FacturaCompra.Tipo = ddlInvoiceType.SelectedValue[0];

            _FacturaCompra.NumeroFactura = txtInvoiceNumber.Text;
            // A temporary invoice stores the typed number as both its number and its temporary
            // number and sets Temporary; otherwise the temporary number shown in the label is
            // carried over and Temporary keeps its default.
            if (rdbTemporaryInvoice.Checked)
            {
                _FacturaCompra.TemporaryNumber = txtInvoiceNumber.Text;
                _FacturaCompra.Temporary = true;
            }
            else
            {
                _FacturaCompra.TemporaryNumber = lblTemporaryNumber.Text;
            }
            _FacturaCompra.Serie = txtSerie.Text;
            _FacturaCompra.NoControl = txtControlNumber.Text;
            _FacturaCompra.DeliveryNumber = txtDeliveryNumber.Text;
            _FacturaCompra.RefServicioAlmacen = txtRefServicioAlmacen.Text;
            //modificado 23/12/2015
            _FacturaCompra.UUID = !string.Equals(txtUUID.Value, "________-____-____-____-____________") ? txtUUID.Value : string.Empty;
            _FacturaCompra.FechaFactura = dteInvoice.SelectedDate;
            _FacturaCompra.IdMoneda = int.Parse(cmbCurrency.SelectedValue);
            // decimal.Parse uses the current thread culture, so the currency factor must be
            // written in that culture's number format and must not be empty.
            _FacturaCompra.FactorMoneda = decimal.Parse(txtCurrencyFactor.Text);
            // Exchange rate, bank, carrier and contract are optional: an empty or single-space
            // value leaves the property at its default instead of being parsed.
            if (!txtCurrencyChange.Text.Equals(string.Empty) && !txtCurrencyChange.Text.Equals(" "))
                _FacturaCompra.TipoCambio = decimal.Parse(txtCurrencyChange.Text);
            _FacturaCompra.IdFormaPago = int.Parse(cmbPaymentTerms.SelectedValue);
            if (!cmbBank.SelectedValue.Equals(string.Empty) && !cmbBank.SelectedValue.Equals(" "))
                _FacturaCompra.IdBanco = int.Parse(cmbBank.SelectedValue);
            _FacturaCompra.Contrato = txtContract.Text;
            // The buyer login comes from the autocomplete's valueID only when the text and the id
            // are both filled and the id is not "0"; otherwise an empty string is stored.
            _FacturaCompra.Login = !(string.IsNullOrEmpty(txtAutoCompBuyer.Text) || txtAutoCompBuyer.valueID == "0" || (string.IsNullOrEmpty(txtAutoCompBuyer.valueID))) ? txtAutoCompBuyer.valueID : string.Empty;
            _FacturaCompra.IdIncoterm = int.Parse(cmbIncoterm.SelectedValue);
            _FacturaCompra.Observaciones = txtObservations.Text;
            _FacturaCompra.Activo = chkActive.Checked;
            _FacturaCompra.ModoCreacion = 'F';
            _FacturaCompra.ExtraCharges = SCMExtraCharges;
            // These customer, supplier and destination ids are parsed without a guard, so each
            // hidden field must hold an integer before saving.
            _FacturaCompra.IdCliente = int.Parse(hdnCustomerId.Value);
            _FacturaCompra.IdUbicacionCliente = int.Parse(hdnCustomerLocationId.Value);
            _FacturaCompra.IdProveedor = int.Parse(hdnSupplierId.Value);
            _FacturaCompra.IdUbicacionProveedor = int.Parse(hdnSupplierLocationId.Value);
            if (!hdnCarrierLocationId.Value.Equals(string.Empty) && !hdnCarrierLocationId.Value.Equals(" "))
                _FacturaCompra.IdTransportista = int.Parse(hdnCarrierLocationId.Value);
            _FacturaCompra.IdEntidadDestino = int.Parse(hdnDestinationId.Value);
            _FacturaCompra.IdUbicacion = int.Parse(hdnDestinationLocationId.Value);

            // Calcular el monto en dolares
            SupplyTrack.BLL.FacturaBLL facturaBLLCL = new SupplyTrack.BLL.FacturaBLL(getLoginInfo());
            // Reads the stored money values of the invoice, using id 0 for a new one. ValorDolar,
            // Impuestos, Total and Subtotal are copied from it, or set to zero when no record
            // comes back, and its incrementables serve as the baseline for the change check below.
            Factura InvoiceValues = new Factura();


            if (string.IsNullOrEmpty(hdnInvoiceId.Value))
            {
                InvoiceValues = facturaBLLCL.SelectValoresFacturas(0);
            }
            else
            {
                InvoiceValues = facturaBLLCL.SelectValoresFacturas(int.Parse(hdnInvoiceId.Value));
            }

            // verificar si exite registro
            if (InvoiceValues != null)
            {
                // Si existe registro se le hace asigna el valor
                _FacturaCompra.ValorDolar = InvoiceValues.ValorDolar;
                _FacturaCompra.Impuestos = InvoiceValues.Impuestos;
                _FacturaCompra.Total = InvoiceValues.Total;
                _FacturaCompra.Subtotal = InvoiceValues.Subtotal;
            }
            else
            {
                //Si no existe registro el valor automaticamente se asigna Cero.
                _FacturaCompra.ValorDolar = 0;
                _FacturaCompra.Impuestos = 0;
                _FacturaCompra.Total = 0;
                _FacturaCompra.Subtotal = 0;
            }
            
            // ConvertToDecimal turns the charge boxes into the incrementables that are compared
            // against the stored values.
            _FacturaCompra.ValorSeguros = ConvertToDecimal(txtValorSeguros.Text);
            _FacturaCompra.Seguros = ConvertToDecimal(txtSeguros.Text);
            _FacturaCompra.Fletes = ConvertToDecimal(txtFlete.Text);
            _FacturaCompra.Embalajes = ConvertToDecimal(txtEmbalajes.Text);
            _FacturaCompra.OtrosIncrementables = ConvertToDecimal(txtOtros.Text);

            // Agregar el campo de retciones para poder actualizar solos los incrementos sin importar si exiten o no detalles. 
            _FacturaCompra.Retenciones = lstRelRetention.Select(x => x.Amount).Sum();

            //el if validad si los campos cambian se ejecuta y si se queda el campo igual no se ejecuta.
            if (InvoiceValues != null)
            {
                // Incrementables and retentions are written at once through
                // UpdateObjectFacturaIncrementables whenever any of the six values differs from
                // the stored record, before folio and duplicate checks run. Example: stored Fletes
                // 100 and typed 120 triggers this write even if the save later stops on an invalid
                // folio. With no stored record, nothing is written here.
                if ((_FacturaCompra.ValorSeguros != InvoiceValues.ValorSeguros ||
                  _FacturaCompra.Seguros != InvoiceValues.Seguros ||
                  _FacturaCompra.Fletes != InvoiceValues.Fletes ||
                  _FacturaCompra.Embalajes != InvoiceValues.Embalajes ||
                  _FacturaCompra.OtrosIncrementables != InvoiceValues.OtrosIncrementables) ||
                  _FacturaCompra.Retenciones != InvoiceValues.Retenciones)
                {
                    facturaBLLCL.UpdateObjectFacturaIncrementables(_FacturaCompra);
                }
            }
            decimal pbtValue;
            // Weights are set only when the text parses; empty or unparsable text leaves them at
            // their defaults.
            if (decimal.TryParse(txtPesoBrutoTotal.Text, out pbtValue))
            {
                _FacturaCompra.TotalGrossWeight = pbtValue;
            }
            decimal pntValue;
            if (decimal.TryParse(txtPesoNetoTotal.Text, out pntValue))
            {
                _FacturaCompra.TotalNetWeight = pntValue;
            }
            _FacturaCompra.LstRetentions = lstRelRetention;
            _FacturaCompra.EDocument = txteDocument.Text;
            // An eDocument value marks the invoice closed ("F") and its absence marks it open
            // ("O"); the StatusIndicator switch further down can override this.
            _FacturaCompra.IndicadorEstado = !string.IsNullOrEmpty(txteDocument.Text) ? "F" : "O";

            // Fecha: 13 Feb 2015
            // Emisor
            _FacturaCompra.EmisorRazonSocial = hdnEmisorRazonSocial.Value.ToString();
            _FacturaCompra.EmisorTaxId = hdnEmisorTaxId.Value.ToString();
            _FacturaCompra.EmisorStreet = hdnEmisorStreet.Value.ToString();
            _FacturaCompra.EmisorExtNumber = hdnEmisorExtNumber.Value.ToString();
            _FacturaCompra.EmisorIntNumber = hdnEmisorIntNumber.Value.ToString();
            _FacturaCompra.EmisorNeighborhood = hdnEmisorNeighborhood.Value.ToString();
            // Address ids use -1 to mean none and become null. The Emisor state and city ids and
            // all three CompanyShipper ids also treat an empty string as none. The other country,
            // state and city ids are parsed whenever they are not -1, so those hidden fields must
            // hold -1 or an integer.
            _FacturaCompra.EmisorIdPais = hdnEmisorIdPais.Value.ToString() != "-1" ? int.Parse(hdnEmisorIdPais.Value.ToString()) : (int?)null;
            _FacturaCompra.EmisorIdEstado = hdnEmisorIdEstado.Value.ToString() != "-1" && (hdnEmisorIdEstado.Value.ToString() != string.Empty) ? int.Parse(hdnEmisorIdEstado.Value.ToString()) : (int?)null;
            // Name fields map an empty value to null rather than to an empty string, unlike the
            // street, tax id and postal code fields, which are copied as they are.
            _FacturaCompra.EmisorEstado = !string.IsNullOrEmpty(hdnEmisorEstado.Value) ? hdnEmisorEstado.Value : null;
            _FacturaCompra.EmisorIdCiudad = hdnEmisorIdCiudad.Value.ToString() != "-1" && (hdnEmisorIdCiudad.Value.ToString() != string.Empty) ? int.Parse(hdnEmisorIdCiudad.Value.ToString()) : (int?)null;
            _FacturaCompra.EmisorCiudad = !string.IsNullOrEmpty(hdnEmisorCiudad.Value) ? hdnEmisorCiudad.Value : null;
            _FacturaCompra.EmisorCodigoPostal = hdnEmisorCodigoPostal.Value.ToString();
            // Receptor
            _FacturaCompra.ReceptorRazonSocial = hdnReceptorRazonSocial.Value.ToString();
            _FacturaCompra.ReceptorTaxId = hdnReceptorTaxId.Value.ToString();
            _FacturaCompra.ReceptorStreet = hdnReceptorStreet.Value.ToString();
            _FacturaCompra.ReceptorExtNumber = hdnReceptorExtNumber.Value.ToString();
            _FacturaCompra.ReceptorIntNumber = hdnReceptorIntNumber.Value.ToString();
            _FacturaCompra.ReceptorNeighborhood = hdnReceptorNeighborhood.Value.ToString();
            _FacturaCompra.ReceptorIdPais = hdnReceptorIdPais.Value.ToString() != "-1" ? int.Parse(hdnReceptorIdPais.Value.ToString()) : (int?)null;
            _FacturaCompra.ReceptorIdEstado = hdnReceptorIdEstado.Value.ToString() != "-1" ? int.Parse(hdnReceptorIdEstado.Value.ToString()) : (int?)null;
            _FacturaCompra.ReceptorEstado = !string.IsNullOrEmpty(hdnReceptorEstado.Value) ? hdnReceptorEstado.Value : null;
            _FacturaCompra.ReceptorIdCiudad = hdnReceptorIdCiudad.Value.ToString() != "-1" ? int.Parse(hdnReceptorIdCiudad.Value.ToString()) : (int?)null;
            _FacturaCompra.ReceptorCiudad = !string.IsNullOrEmpty(hdnReceptorCiudad.Value) ? hdnReceptorCiudad.Value : null;
            _FacturaCompra.ReceptorCodigoPostal = hdnReceptorCodigoPostal.Value.ToString();
            // Company shipper
            _FacturaCompra.CompanyShipperRazonSocial = hdnCompanyShipperRazonSocial.Value.ToString();
            _FacturaCompra.CompanyShipperTaxId = hdnCompanyShipperTaxId.Value.ToString();
            _FacturaCompra.CompanyShipperStreet = hdnCompanyShipperStreet.Value.ToString();
            _FacturaCompra.CompanyShipperExtNumber = hdnCompanyShipperExtNumber.Value.ToString();
            _FacturaCompra.CompanyShipperIntNumber = hdnCompanyShipperIntNumber.Value.ToString();
            _FacturaCompra.CompanyShipperNeighborhood = hdnCompanyShipperNeighborhood.Value.ToString();
            _FacturaCompra.CompanyShipperIdPais = hdnCompanyShipperIdPais.Value.ToString() != "-1" && (hdnCompanyShipperIdPais.Value.ToString() != string.Empty) ? int.Parse(hdnCompanyShipperIdPais.Value.ToString()) : (int?)null;
            _FacturaCompra.CompanyShipperIdEstado = hdnCompanyShipperIdEstado.Value.ToString() != "-1" && (hdnCompanyShipperIdEstado.Value.ToString() != string.Empty) ? int.Parse(hdnCompanyShipperIdEstado.Value.ToString()) : (int?)null;
            _FacturaCompra.CompanyShipperEstado = !string.IsNullOrEmpty(hdnCompanyShipperEstado.Value) ? hdnCompanyShipperEstado.Value : null;
            _FacturaCompra.CompanyShipperIdCiudad = hdnCompanyShipperIdCiudad.Value.ToString() != "-1" && (hdnCompanyShipperIdCiudad.Value.ToString() != string.Empty) ? int.Parse(hdnCompanyShipperIdCiudad.Value.ToString()) : (int?)null;
            _FacturaCompra.CompanyShipperCiudad = !string.IsNullOrEmpty(hdnCompanyShipperCiudad.Value) ? hdnCompanyShipperCiudad.Value : null;
            _FacturaCompra.CompanyShipperCodigoPostal = hdnCompanyShipperCodigoPostal.Value.ToString();
            // Deliver to
            _FacturaCompra.DeliverToRazonSocial = hdnDeliverToRazonSocial.Value.ToString();
            _FacturaCompra.DeliverToTaxId = hdnDeliverToTaxId.Value.ToString();
            _FacturaCompra.DeliverToStreet = hdnDeliverToStreet.Value.ToString();
            _FacturaCompra.DeliverToExtNumber = hdnDeliverToExtNumber.Value.ToString();
            _FacturaCompra.DeliverToIntNumber = hdnDeliverToIntNumber.Value.ToString();
            _FacturaCompra.DeliverToNeighborhood = hdnDeliverToNeighborhood.Value.ToString();
            _FacturaCompra.DeliverToIdPais = hdnDeliverToIdPais.Value.ToString() != "-1" ? int.Parse(hdnDeliverToIdPais.Value.ToString()) : (int?)null;
            _FacturaCompra.DeliverToIdEstado = hdnDeliverToIdEstado.Value.ToString() != "-1" ? int.Parse(hdnDeliverToIdEstado.Value.ToString()) : (int?)null;
            _FacturaCompra.DeliverToEstado = !string.IsNullOrEmpty(hdnDeliverToEstado.Value) ? hdnDeliverToEstado.Value : null;
            _FacturaCompra.DeliverToIdCiudad = hdnDeliverToIdCiudad.Value.ToString() != "-1" ? int.Parse(hdnDeliverToIdCiudad.Value.ToString()) : (int?)null;
            _FacturaCompra.DeliverToCiudad = !string.IsNullOrEmpty(hdnDeliverToCiudad.Value) ? hdnDeliverToCiudad.Value : null;
            _FacturaCompra.DeliverToCodigoPostal = hdnDeliverToCodigoPostal.Value.ToString();
            // Carrier
            _FacturaCompra.CarrierRazonSocial = hdnCarrierRazonSocial.Value.ToString();
            _FacturaCompra.CarrierTaxId = hdnCarrierTaxId.Value.ToString();
            // The carrier keeps a single address line in CarrierDireccion, and its country, state
            // and city ids go into CarrierPais, CarrierEstado and CarrierCiudad with the same -1
            // rule.
            _FacturaCompra.CarrierDireccion = hdnCarrierDireccion.Value.ToString();
            _FacturaCompra.CarrierPais = hdnCarrierIdPais.Value.ToString() != "-1" ? int.Parse(hdnCarrierIdPais.Value.ToString()) : (int?)null;
            _FacturaCompra.CarrierEstado = hdnCarrierIdEstado.Value.ToString() != "-1" ? int.Parse(hdnCarrierIdEstado.Value.ToString()) : (int?)null;
            _FacturaCompra.CarrierEstadoNombre = !string.IsNullOrEmpty(hdnCarrierEstado.Value) ? hdnCarrierEstado.Value : null;
            _FacturaCompra.CarrierCiudad = hdnCarrierIdCiudad.Value.ToString() != "-1" ? int.Parse(hdnCarrierIdCiudad.Value.ToString()) : (int?)null;
            _FacturaCompra.CarrierCiudadNombre = !string.IsNullOrEmpty(hdnCarrierCiudad.Value) ? hdnCarrierCiudad.Value : null;
            _FacturaCompra.CarrierCodigoPostal = hdnCarrierCodigoPostal.Value.ToString();



            // Totals are calculated here only when IdInvoice is positive; the update path calls
            // CalculateInvoice again right before writing.
            if (IdInvoice > 0)
                facturaBLL.CalculateInvoice(_FacturaCompra);

            #region Transit/Miscelaneous Invoices
            // The transit and miscellaneous flags are true when their radio is checked and null,
            // not false, otherwise.
            if (rbdTransitType.Checked)
                _FacturaCompra.TransitType = true;
            else
                _FacturaCompra.TransitType = null;

            if (rdbMiscelaneous.Checked)
            {
                _FacturaCompra.TypeMiscelaneous = true;
            }
            else
            {
                _FacturaCompra.TypeMiscelaneous = null;
            }
            #endregion
            // For the behalf company and deliver-to party, a hidden id of -1 leaves the property
            // untouched, an empty autocomplete text stores 0, and any other case parses the hidden
            // id.
            if (!hdnIdCompanyShipper.Value.Equals("-1"))
            {
                if (string.IsNullOrEmpty(txtAutoBehalfCompany.Text))
                {
                    _FacturaCompra.IdCompanyShipper = 0;
                }
                else
                {
                    _FacturaCompra.IdCompanyShipper = int.Parse(hdnIdCompanyShipper.Value);
                }
            }
            if (!hdnDeliverTo.Value.Equals("-1"))
            {
                if (string.IsNullOrEmpty(txtAutoDeliverTo.Text))
                {
                    _FacturaCompra.IdDeliverTo = 0;
                }
                else
                {
                    _FacturaCompra.IdDeliverTo = int.Parse(hdnDeliverTo.Value);
                }
            }
            // A zero advance is replaced by the hidden advance-payment value before it is stored,
            // so a typed 0 takes that value; txtAdvances must parse as a decimal in the current
            // culture.
            if (decimal.Parse(txtAdvances.Text) == 0)
                txtAdvances.Text = hdnAdvancedPayment.Value;
            _FacturaCompra.Anticipos = decimal.Parse(txtAdvances.Text);
            // Elaboro records the session login; Session["Login"] must be set, since ToString is
            // called on it directly.
            _FacturaCompra.Elaboro = Session["Login"].ToString();
            if (!hdnIdContract.Value.Equals(string.Empty) && !hdnIdContract.Value.Equals(" "))
                _FacturaCompra.IdContrato = int.Parse(hdnIdContract.Value);
            if (Request.QueryString["NewFromProforma"] != null)
            {
                _FacturaCompra.LstRetentions = lstRelRetention;
                if (decimal.Parse(txtAdvances.Text) == 0)
                    txtAdvances.Text = hdnAdvancedPayment.Value;
            }
            #region Invoice status

            // StatusIndicator overrides the eDocument-based status set earlier; a value other than
            // these three keeps the earlier "F" or "O".
            switch (StatusIndicator)
            {
                case InvoiceStatusIndicator.Open: _FacturaCompra.IndicadorEstado = "O";
                    break;
                case InvoiceStatusIndicator.Closed: _FacturaCompra.IndicadorEstado = "F";
                    break;
                case InvoiceStatusIndicator.Canceled: _FacturaCompra.IndicadorEstado = "C";
                    break;
            }
            #endregion
            _FacturaCompra.NumeroAuditoria = txbNumeroAuditoria.Text;
            _FacturaCompra.FlexField1 = txtFlexField1.Text;

            // Fecha: 10 de Enero del 2016.
            // Se verifica que el objeto checkbox no sea nulo
            if (chkFungeCertificadoOrigen != null)
            {
                _FacturaCompra.FungeCertificadoOrigen = chkFungeCertificadoOrigen.Checked;
            }
            // Fecha: 10 de Enero del 2016.
            // Se verifica que el objeto textbox no sea nulo para asignar
            // el indicador si funge o no como certificado
            if (txtNumeroExportadorAutorizado != null && txtNumeroExportadorAutorizado.Text != null)
            {
                _FacturaCompra.NumeroExportadorAutorizado = txtNumeroExportadorAutorizado.Text.Trim();
            }

            // Loads the CFD folio ranges registered for the session entity; they are consulted
            // only for a fiscal invoice of a national supplier when hdnLoadFolios is "true".
            FoliosCFD oFoliosCFD = new FoliosCFD();
            oFoliosCFD.IdEntidad = Convert.ToInt32(Session["IdEntidad"]);
            FoliosCFDBLL _FoliosCFDBLL = new FoliosCFDBLL();
            IList<FoliosCFD> _FoliosCFDFound = _FoliosCFDBLL.SelectFoliosCFD(oFoliosCFD);
            // TipoError codes: 1 means the number is outside a range, 2 means the series does not
            // match, and 3 means the invoice date is after the range's Vigencia; 0 raises no
            // alert.
            int TipoError = 0;
            bool ValidFolio = false;
            SupplyTrack.BLL.FacturaCompraBLL FacturaCompraBLL = new SupplyTrack.BLL.FacturaCompraBLL(loginInfo);
            // ValidFolio becomes true for non-fiscal invoices, when folios are not loaded, and for
            // foreign suppliers, so only the national fiscal path can block the save.
            if (rdbFiscalInvoice.Checked)
            {
                if (hdnLoadFolios.Value == "true")
                {

                    if (!oIsNational)
                        ValidFolio = true;
                    else
                    {
                        if (_FoliosCFDFound.Count > 0)
                        {
                            int IntegerFolio = -1;
                            // A non-numeric invoice number skips range checking and is accepted as
                            // valid.
                            if (Int32.TryParse(_FacturaCompra.NumeroFactura, out IntegerFolio))
                            {
                                // Each range is tried in turn: TipoError keeps the code of the
                                // last range that failed, and a match ends the loop by pushing i
                                // past the count. Example: number 150 with series "A" and ranges A
                                // 1-100 then A 101-200, both still in force. The first range sets
                                // TipoError 1, the second matches, and ValidFolio becomes true.
                                for (int i = 0; i < _FoliosCFDFound.Count; i++)
                                {
                                    if (_FacturaCompra.FechaFactura <= _FoliosCFDFound[i].Vigencia)
                                    {

                                        string Series = _FoliosCFDFound[i].Serie;
                                        // Only the part of the range's Serie before the first
                                        // space is compared with the typed series; for a stored
                                        // Serie of "A B", only "A" must match.
                                        string[] Delimiters = Series.Split(' ');
                                        if (_FacturaCompra.Serie == Delimiters[0])
                                        {
                                            // Both bounds of the folio range are inclusive.
                                            if (Convert.ToInt32(_FacturaCompra.NumeroFactura) >= _FoliosCFDFound[i].InitialFolio && Convert.ToInt32(_FacturaCompra.NumeroFactura) <= _FoliosCFDFound[i].FinalFolio)
                                            {
                                                ValidFolio = true;
                                                i = _FoliosCFDFound.Count + 1;
                                            }
                                            else
                                                TipoError = 1;
                                        }
                                        else
                                            TipoError = 2;
                                    }
                                    else
                                        TipoError = 3;
                                }
                            }
                            else
                                ValidFolio = true;
                        }
                        else
                        {
                            // With no folios registered, the company setting ShowDialogFolios
                            // decides: either a client dialog is shown and the save is blocked
                            // with no further alert, or the number is accepted.
                            int idCompany = getLoginInfo().IdCompany;
                            SettingsBLL _SettingsBLL = new SettingsBLL(getLoginInfo());

                            if (_SettingsBLL.SelectCompany(idCompany).ShowDialogFolios)
                            {
                                string sMsg = Resources.SupplyTrack.NoFolios;
                                // The same localized message fills the dialog div and is passed to
                                // showDialogFolios on the client.
                                divDialogFolios.InnerText = sMsg;
                                //declaramos y ejecutamos el java script ********************
                                System.Web.UI.ScriptManager.RegisterStartupScript((System.Web.UI.Page)this.Page, this.Page.ClientScript.GetType(), "MessageAlert", "javascript:showDialogFolios('" + sMsg + "');", true);
                                TipoError = 0;
                            }
                            else
                                ValidFolio = true;
                        }
                    }
                }
                else
                {
                    ValidFolio = true;
                }
            }
            else
                ValidFolio = true;


            // Only a valid folio reaches the save; otherwise the error code chooses a client alert
            // in the else branch at the end.
            if (ValidFolio)
            {
                // The duplicate filter matches folio, series, supplier, temporary flag, typed
                // number and company.
                filtroFactura = new FacturaFinder();
                filtroFactura.Folio = _FacturaCompra.NumeroFactura;
                filtroFactura.Serie = _FacturaCompra.Serie;
                filtroFactura.IdProveedor = _FacturaCompra.IdProveedor;
                filtroFactura.Temporary = _FacturaCompra.Temporary;
                filtroFactura.TemporaryNumber = txtInvoiceNumber.Text;
                filtroFactura.IdCompania = _FacturaCompra.IdCompania;
                // Insert path: it runs only when the filter finds no matching invoice.
                if (hdnInvoiceId.Value == string.Empty || hdnInvoiceId.Value == "-1")
                {
                    try
                    {
                        if (facturaBLL.InvoiceAlreadyExists(filtroFactura).Count == 0)
                        {
                            // Insert receives the notification template, the Spanish and English
                            // report paths, and a PDF output path named after the invoice number,
                            // and it returns the new invoice id.
                            string xsltTemplatePath = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                            // Asigna la ruta absoluta del reporte en base al Id del Idioma del usuario en sesión.
                            string[] reportPath = new String[2];
                            reportPath[0] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt");
                            reportPath[1] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt");

                            // Lista de rutas absolutas donde se guardará el reporte en Pdf.
                            string[] pdfPath = new String[1];
                            pdfPath[0] = Server.MapPath("../../Reportes/Temp/FC" + _FacturaCompra.NumeroFactura + ".pdf");
                            int Result = facturaBLL.Insert(_FacturaCompra, xsltTemplatePath, pdfPath, reportPath);
                            // CargaTotales refreshes the totals shown on the page from the saved
                            // invoice.
                            CargaTotales(_FacturaCompra);
                            ShowWarningUUID(Result);


                            //PROFORMA
                            if (Request.QueryString["NewFromProforma"] != null)
                            {
                                // Proforma source: the detail lines left in Session["detalles"]
                                // are attached to the new id with IdEstadoTitulo -1 and removed
                                // from the session. That session entry must be present, or the
                                // loop over the details throws.
                                SupplyTrack.BLL.FacturaDetalleCompraBLL _BLL = new SupplyTrack.BLL.FacturaDetalleCompraBLL(loginInfo);
                                _FacturaCompra.Detalles = (IList<SupplyTrack.Objects.FacturaDetalleCompra>)Session["detalles"];
                                Session.Remove("detalles");
                                foreach (SupplyTrack.Objects.FacturaDetalleCompra det in _FacturaCompra.Detalles)
                                {
                                    det.IdFactura = Result;
                                    det.IdEstadoTitulo = -1;
                                }
                                _BLL.InsertList(_FacturaCompra.Detalles);
                                //"Quemar" fiscales
                                string[] ids = Request.QueryString["NewFromProforma"].Split(
                                    new[] { ',' }, 
                                    StringSplitOptions.RemoveEmptyEntries
                                    );
                                // Each comma-separated id in NewFromProforma, with empty entries
                                // dropped, is linked to the new invoice through UpdateIdFiscal; a
                                // non-numeric id throws FormatException.
                                SupplyTrack.DAL.FacturaCompraDAL _DAL = new SupplyTrack.DAL.FacturaCompraDAL();
                                foreach (string id in ids)
                                {
                                    int idFiscal = Convert.ToInt32(id);
                                    //Guardar en cada fiscal el id de factura actual
                                    _DAL.UpdateIdFiscal(Result, idFiscal);
                                }
                                // After the insert, any detail with a zero unit price sets a
                                // warning in lblMessages unless the company allows zero prices;
                                // the invoice and its details are already saved at this point.
                                SettingsBLL settingBLL = new SettingsBLL(getLoginInfo());
                                Settings creckForUnitPrice = new Settings();
                                creckForUnitPrice = settingBLL.SelectCompany(getLoginInfo().IdCompany);
                                for (int i = 0; i < _FacturaCompra.Detalles.Count; i++)
                                {
                                    if (_FacturaCompra.Detalles[i].PrecioUnitario == 0 && !creckForUnitPrice.AllowZeroUnitaryPrice)
                                    {
                                        lblMessages.Text = Resources.SupplyTrack.MessageProformaUnitPrice;
                                    }
                                }
                            }
                            else if (Request.QueryString["IdCargoRelease"] != null)
                            {
                                // Cargo release source: details are built from the release for
                                // this supplier, created under the new invoice and linked to the
                                // release, and the invoice is updated with IdCrossDock set to the
                                // release id. Nothing is linked when the invoice id is not
                                // positive or the detail list is empty.
                                int idCargoRelease = int.Parse(Request.QueryString["IdCargoRelease"].ToString());
                                SupplyTrack.BLL.FacturaCompraBLL FacturaCompraBll = new SupplyTrack.BLL.FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                                SupplyTrack.BLL.CargoReleaseBLL CargoReleaseBll = new SupplyTrack.BLL.CargoReleaseBLL(SupplyTrackPage.getLoginInfo());

                                FacturaCompra Invoice = FacturaCompraBll.Select(Result);
                                Invoice.Detalles = FacturaCompraBll.GetInvoiceDetail(idCargoRelease, Invoice.IdProveedor);

                                if (Invoice.IdFactura > 0 && Invoice.Detalles.Count > 0)
                                {
                                    IList<FacturaCompra> Invoices = new List<FacturaCompra>();

                                    FacturaCompraBll.CreateInvoiceDetails(Invoice.Detalles, Invoice.IdFactura);

                                    Invoices.Add(Invoice);

                                    CargoReleaseBll.LinkInvoices(idCargoRelease, Invoices);

                                    Invoice.IdCrossDock = idCargoRelease;

                                    FacturaCompraBll.Update(Invoice);
                                }

                                SupplyTrack.BLL.FacturaBLL facturaBll = new SupplyTrack.BLL.FacturaBLL(SupplyTrackPage.getLoginInfo());

                                // The items grid is refilled from a fresh read of the invoice, so
                                // it shows the details just created.
                                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, FacturaCompraBll.Select(Invoice.IdFactura).Detalles, Session["culture"].ToString());
                            }

                            // From here on, hdnInvoiceId holds the new id, so the next save of
                            // this page takes the update path.
                            hdnInvoiceId.Value = Result.ToString();
                            //Se forza el tipo de documento, ya que creo que afecta al ENVIO DE MENSAJE 
                            switch (_FacturaCompra.Tipo)
                            {
                                // hdnInvoiceType follows the invoice type: 'S' maps to the SCM
                                // purchase invoice type and any other type maps to the plain
                                // purchase invoice type.
                                case 'S':
                                    hdnInvoiceType.Value = DocumentGeneralType.PurchaseInvoiceSCM.ToString();
                                    break;
                                default:
                                    hdnInvoiceType.Value = DocumentGeneralType.PurchaseInvoice.ToString();
                                    break;
                            }
                            //Session Created for Re-send Mail In Insert
                            Session.Add("InvoiceInserted", "true");
                            
                        }
                        else
                        {
                            // A duplicate stops the insert with a message, before anything is
                            // written.
                            lblMessages.Text = Resources.SupplyTrack.InvoiceAlreadyExists;
                            return;
                        }
                        // Stores the city and state sent flags for the saved invoice from the page
                        // checkboxes, with both second flags forced to true; the update path ends
                        // with the same call.
                        FacturaVenta invoiceTempCC = new FacturaVenta();
                        invoiceTempCC.IdFactura = int.Parse(hdnInvoiceId.Value);
                        invoiceTempCC.SentCity = chkCity.Checked;
                        invoiceTempCC.SentState = chkState.Checked;
                        invoiceTempCC.SentCity2 = true;
                        invoiceTempCC.SentState2 = true;
                        invoiceTempCC.Compra = true;
                        Factura returnTemp = ChangeStateCity(invoiceTempCC);
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException validation)
                    {
                        // A business validation error shows a localized message and stops the
                        // save; anything already inserted stays in place.
                        lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(validation.Message);
                        return;
                    }
                }
                else
                {
                    try
                    {

                        // Update path: the duplicate filter may return the invoice being edited
                        // along with others.
                        IList<Factura> Facturas = facturaBLL.InvoiceAlreadyExists(filtroFactura);
                        int IdInvoiceActual;
                        if (!string.IsNullOrEmpty(hdnInvoiceId.Value))
                        {
                            if (Int32.TryParse(hdnInvoiceId.Value, out IdInvoiceActual))
                            {
                                if (Facturas != null && Facturas.Count > 0)
                                {
                                    // If the edited invoice is among the matches, the list is cut
                                    // down to just that invoice, so matches with other ids are no
                                    // longer counted. Example: matches with ids 7 and 9 while
                                    // editing 9 leave only 9, and the update goes on.
                                    foreach (Factura Invoice in Facturas)
                                    {
                                        if (Invoice.IdFactura == IdInvoiceActual)
                                        {
                                            Facturas.Clear();
                                            Facturas.Add(Invoice);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // More than one match, or a single match with a different id, is reported
                        // as a duplicate and stops the update before anything is written.
                        if (Facturas.Count <= 1)
                        {
                            if (Facturas.Count == 1)
                            {
                                if (Facturas[0].IdFactura != _FacturaCompra.IdFactura)
                                {
                                    lblMessages.Text = Resources.SupplyTrack.InvoiceAlreadyExists;
                                    return;
                                }
                            }

                            // The stored invoice is read before the update so that its previous
                            // EDocument can be compared with the new one below.
                            Factura InvoiceTemp = new Factura();
                            SupplyTrack.BLL.FacturaBLL invoiceBLLTemp = new SupplyTrack.BLL.FacturaBLL(SupplyTrackPage.getLoginInfo());
                            InvoiceTemp = invoiceBLLTemp.Select(_FacturaCompra.IdFactura);
                            
                            string xsltTemplatePath = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                            // Asigna la ruta absoluta del reporte en base al Id del Idioma del usuario en sesión.
                            string[] reportPath = new String[2];
                            reportPath[0] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt");
                            reportPath[1] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt");

                            // Lista de rutas absolutas donde se guardará el reporte en Pdf.
                            string[] pdfPath = new String[1];
                            pdfPath[0] = Server.MapPath("../../Reportes/Temp/FC" + _FacturaCompra.NumeroFactura + ".pdf");
                            
                            // CalculateInvoice runs on the assembled invoice right before Update
                            // writes it along with the report and notification paths.
                            FacturaCompraBLL.CalculateInvoice(_FacturaCompra);
                            facturaBLL.Update(_FacturaCompra, xsltTemplatePath, pdfPath, reportPath);
                            CargaTotales(_FacturaCompra);
                            // Update invoice transporter
                            var oFacturaPedimento = new FacturaXPedimento();
                            oFacturaPedimento.IdFactura = _FacturaCompra.IdFactura;
                            oFacturaPedimento.IdTransportista = _FacturaCompra.IdTransportista;
                            FacturaXPedimentoBLL _FacturaXPedimentoBLL = new FacturaXPedimentoBLL();
                            _FacturaXPedimentoBLL.UpdateTransportista(oFacturaPedimento);

                            ShowWarningUUID(_FacturaCompra.IdFactura);
                            // A "Modificar" notification is sent only when the hidden temporary
                            // flag is "1" and the invoice is fiscal.
                            if (hdnTemporary.Value == "1" && rdbFiscalInvoice.Checked)
                            {
                                SendNotification("Modificar");
                            }

                            // Si exite la factura
                            // y se requiere actualizar la para que se agregue el certificado
                            // o se elimine el XML de la base de datos.
                            if (InvoiceTemp != null)
                            {
                                // Se elimino el certificado
                                if (!string.IsNullOrEmpty(InvoiceTemp.EDocument) && string.IsNullOrEmpty(_FacturaCompra.EDocument))
                                {
                                    // An EDocument that was present before and is now empty
                                    // deletes the COVE from the invoice; the reverse case attaches
                                    // one, and an unchanged presence does nothing.
                                    invoiceBLLTemp.DeleteCOVEFromInvoice(_FacturaCompra.IdFactura);
                                }
                                // Se agrego el certificado
                                if (string.IsNullOrEmpty(InvoiceTemp.EDocument) && !string.IsNullOrEmpty(_FacturaCompra.EDocument))
                                {
                                    invoiceBLLTemp.AddCOVEToInvoice(_FacturaCompra.IdFactura);
                                }
                            }
                        }
                        else
                        {
                            lblMessages.Text = Resources.SupplyTrack.InvoiceAlreadyExists;
                            return;
                        }
                        FacturaVenta invoiceTempCC = new FacturaVenta();
                        invoiceTempCC.IdFactura = int.Parse(hdnInvoiceId.Value);
                        invoiceTempCC.SentCity = chkCity.Checked;
                        invoiceTempCC.SentState = chkState.Checked;
                        invoiceTempCC.SentCity2 = true;
                        invoiceTempCC.SentState2 = true;
                        invoiceTempCC.Compra = true;
                        Factura returnTemp = ChangeStateCity(invoiceTempCC);
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackValidationException validation)
                    {
                        lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(validation.Message);
                        return;
                    }
                }
                string invoiceType = string.Empty;
                if (exceedsLimitDate)
                {
                    if (SCM)
                        invoiceType = "FS";
                    else
                        invoiceType = "FC";
                    int invoiceId = int.Parse(hdnInvoiceId.Value);
                }
                // After a successful save, the session carries the invoice id and the localized
                // GUARDADOOK text. GLOSA and cargo-release callers refresh through client script,
                // and a direct save redirects to this page with the current QueryString.
                if (Request.QueryString["GLOSA"] != null)
                {
                    Session["tmpIdPurchaseInvoice"] = int.Parse(hdnInvoiceId.Value);
                    Session["tmpCreateOrderSuccess"] = false;
                    Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "GLOSAReload", "ReloadGLOSA();", true);
                }
                else if (Request.QueryString["IdCargoRelease"] != null)
                {
                    Session["tmpIdPurchaseInvoice"] = int.Parse(hdnInvoiceId.Value);
                    Session["tmpCreateOrderSuccess"] = false;
                    Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");
                    System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "CargoReleaseInvoiceRefresh", "RefreshCargoReleaseInvoices(" + hdnInvoiceId.Value + ");", true);
                }
                else if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                {
                    Session["tmpIdPurchaseInvoice"] = int.Parse(hdnInvoiceId.Value);
                    Session["tmpCreateOrderSuccess"] = false;
                    Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");
                    // Response.Redirect ends the request here, so the final CargaTotales call does
                    // not run on this branch.
                    Response.Redirect("Pag_AddPurchaseInvoice.aspx" + QueryString);
                }
            }
            else
            {
                // Folio errors are shown as client alerts only for national suppliers, each with
                // its own localized message.
                if (TipoError == 1)
                {
                    if (oIsNational)
                    {
                        string sMsg = Resources.SupplyTrack.InvalidFolio;
                        System.Web.UI.ScriptManager.RegisterStartupScript((System.Web.UI.Page)this.Page, this.Page.ClientScript.GetType(), "MessageAlert", "javascript:mensaje('" + sMsg + "');", true);
                    }
                }
                if (TipoError == 2)
                {
                    if (oIsNational)
                    {
                        string sMsg = Resources.SupplyTrack.InvalidSerie;
                        System.Web.UI.ScriptManager.RegisterStartupScript((System.Web.UI.Page)this.Page, this.Page.ClientScript.GetType(), "MessageAlert", "javascript:mensaje('" + sMsg + "');", true);
                    }
                }
                if (TipoError == 3)
                {
                    if (oIsNational)
                    {
                        string sMsg = Resources.SupplyTrack.InvalidTerm;
                        System.Web.UI.ScriptManager.RegisterStartupScript((System.Web.UI.Page)this.Page, this.Page.ClientScript.GetType(), "MessageAlert", "javascript:mensaje('" + sMsg + "');", true);
                    }
                }
            }
            // Totals are reloaded on every path that reaches the end of the try, including a
            // rejected folio, but not after an early return.
            CargaTotales(_FacturaCompra);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException validation)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(validation.Message);
            }
        }
        #endregion
    }
}
