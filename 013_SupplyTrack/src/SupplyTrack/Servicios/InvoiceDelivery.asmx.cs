/*
 * Turns one delivery voucher XML element into a sales invoice and either inserts it or updates the
 * existing invoice that matches its company, customer and control number.
 * CreateInvoiceSaleDelivary first resolves every reference in the header, throwing a validation
 * exception at the first one it cannot find: user, company location, payment form, deliver-to,
 * company shipper, invoice type, customer, payer and carrier. It then copies the party address
 * blocks, converts the weights and, under InvoiceLock, writes the invoice, its details and its
 * totals inside an IBatis transaction. Results and failures are appended to the shared Log
 * document and recorded through WebServiceClass.RegisterLog.
 */
using BrimelorD.Logic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml.Linq;
using SupplyTrack.BLL.Factories;
using SupplyTrack.BLL;
using System.Security.Cryptography;
using SupplyTrack.Objects;
using Brimelor.ERP.GENERIC;
using IBatisNet.DataMapper;
using Brimelor.Events;
using SupplyTrack.Exceptions;
using SupplyTrack.Events;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Sumario descriptivo de InvoiceDelivery
    /// </summary>
    public partial class InvoiceDelivery : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns true when the invoice was inserted or updated, and also when a matching invoice
        /// is closed and was left untouched. It returns false when no user is found for the email,
        /// or when anything fails inside the final try block; that block rolls back any open
        /// transaction. Validation exceptions thrown before that try block are not caught here and
        /// reach the caller. Log is passed by ref because AddResultText returns a new document that
        /// replaces the caller's reference.
        /// </summary>
        private bool CreateInvoiceSaleDelivary(XElement comprobante, ref System.Xml.Linq.XDocument Log)
        {
            #region Defecion de variables
            // Stays false unless the try block runs to its end, so a general exception caught
            // below makes the method return false.
            bool respuesta = false;
            XElement header = Comprobante.Element("Header");
            XElement lineitems = Comprobante.Element("Items");
            char Numerotransferencia;
            string moneda;
            string email;
            string emisornum;
            string incoterm;
            string pagocode;
            string receptornum;
            string status;
            string user;
            int codigo;
            // All business-logic objects are built from the same objLoginInfo, so every lookup and
            // write runs under the caller's login context.
            FacturaVentaBLL FacturaventaBLL = new FacturaVentaBLL(objLoginInfo);
            FacturaBLL FacturaBLL = new FacturaBLL(objLoginInfo);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(objLoginInfo);
            CatInvoiceERPTypeBLL catInvoiceERPTypeBLL = new CatInvoiceERPTypeBLL(objLoginInfo);
            CatInvoiceTypeBLL catInvoiceTypeBLL = new CatInvoiceTypeBLL(objLoginInfo);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
            EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
            SupplyTrack.Objects.EntidadFinder entidadFinder = new EntidadFinder();
            SettingsBLL settingsBLL = new SettingsBLL(objLoginInfo);
            CatalogoBLL catalogoBLL = new CatalogoBLL(objLoginInfo);
            // These defaults are fixed for every invoice this path creates: a sale rather than a
            // purchase, created through the web service, active, with no service value or extra
            // charges, and with a currency factor of 1.
            FacturaVenta objFacturaVenta = new FacturaVenta();
            Ubicacion ce = new Ubicacion();
            objFacturaVenta.Compra = false;
            objFacturaVenta.ModoCreacion = 'W'; //Web service
            objFacturaVenta.Activo = true;
            objFacturaVenta.ValorServicios = 0;
            objFacturaVenta.ExtraCharges = false;
            objFacturaVenta.Elaboro = objLoginInfo.Login;
            objFacturaVenta.FactorMoneda = 1;
            #endregion

            #region Header XML
            // The attribute must exist, but it may be empty. An empty number is later replaced by
            // a generated one on insert, or by the stored invoice's number on update.
            objFacturaVenta.NumeroFactura = header.Attribute("InvoiceNumber").Value.ToString();

            // A zero date is rejected with the same message as any other unparsable date, so
            // callers see one error for both cases.
            if (header.Attribute("InvoiceDate").Value.ToString().Equals("0000-00-00"))
            {
                throw new SupplyTrackValidationException(SupplyTrack.Resources.LogMessages.InvalidInvoiceDate);

            }

            DateTime InvoiceDate = new DateTime();
            if (DateTime.TryParse(header.Attribute("InvoiceDate").Value.ToString(), out InvoiceDate))
            {
                objFacturaVenta.FechaFactura = InvoiceDate;
            }
            else
            {
                throw new SupplyTrackValidationException(SupplyTrack.Resources.LogMessages.InvalidInvoiceDate);
            }

            // A blank or whitespace-only ExchangeRate is read as "1". Example: ExchangeRate "" and
            // Total "100" give TipoCambio 1 and ValorDolar 100, while ExchangeRate "20.5" gives
            // ValorDolar 2050.
            objFacturaVenta.TipoCambio = decimal.Parse(header.Attribute("ExchangeRate").Value.ToString().Trim().Equals("") ? "1" : header.Attribute("ExchangeRate").Value.ToString().Trim());
            objFacturaVenta.Total = decimal.Parse(header.Attribute("Total").Value.ToString());
            objFacturaVenta.Subtotal = decimal.Parse(header.Attribute("Subtotal").Value.ToString());
            // ValorDolar is the total multiplied by the exchange rate, and ValorMateriales repeats
            // the total. Both are recomputed below from the header only, not from the line items.
            objFacturaVenta.ValorDolar = objFacturaVenta.Total * objFacturaVenta.TipoCambio;
            objFacturaVenta.ValorMateriales = objFacturaVenta.Total;
            // These header figures are captured before the database recalculates the invoice, so
            // that afterwards any positive header value can overwrite the computed one.
            decimal TotalAmountCalculated = objFacturaVenta.Total;
            decimal TotalSubAmountCalculated = objFacturaVenta.Subtotal;
            decimal TotalAmountNationalCalculated = objFacturaVenta.ValorDolar;
            decimal TotalMaterialCalculated = objFacturaVenta.ValorMateriales;

            // The control number is optional here. It is still used below both as the key for
            // finding an existing invoice and as the reference in every RegisterLog call.
            string controlNumber = null;
            if (header.Attribute("ControlNumber") != null)
                controlNumber = header.Attribute("ControlNumber").Value.ToString();
            objFacturaVenta.NoControl = controlNumber;

            // The PaymentType attribute must exist. An empty value falls back to the company's
            // default payment terms further down.
            pagocode = header.Attribute("PaymentType").Value.ToString();

            incoterm = header.Attribute("Incoterm").Value;

            // The incoterm is matched by name and description in catalog domain 8. When
            // validCatalog gives null, IdIncoterm is left unset and no error is raised.
            SupplyTrack.Objects.Catalogo catalogo = new SupplyTrack.Objects.Catalogo();
            catalogo.Name = incoterm;
            catalogo.Description = incoterm;
            catalogo.IdDominio = 8;
            catalogo = SupplyTrack.Objects.WebServiceValidation.validCatalog(catalogo);

            if (catalogo != null)
            {
                objFacturaVenta.IdIncoterm = catalogo.IdCatalogo;
            }

            moneda = header.Attribute("Currency").Value;
            // The currency lookup works the same way in catalog domain 2, and an unknown currency
            // likewise leaves IdMoneda unset without failing.
            catalogo = new SupplyTrack.Objects.Catalogo();
            catalogo.Name = moneda;
            catalogo.Description = moneda;
            catalogo.IdDominio = 2;
            catalogo = SupplyTrack.Objects.WebServiceValidation.validCatalog(catalogo);

            if (catalogo != null)
            {
                objFacturaVenta.IdMoneda = catalogo.IdCatalogo;
            }
            #endregion

            #region Header XML

            // The BuyerSeller element and its Email attribute are both required. The email is the
            // only input used to resolve the invoice's user.
            email = header.Element("BuyerSeller").Attribute("Email").Value;

            // UserLock serializes getUser across callers that lock the same object, so concurrent
            // requests resolve users one at a time.
            lock (SupplyTrack.Tools.Locks.UserLock)
            {
                user = getUser(email, ref Log, controlNumber);
            }

            // An empty user ends processing with false and writes no invoice. Any explanation in
            // Log comes from getUser.
            if (user.Equals(string.Empty))
                return false;

            objFacturaVenta.Login = user;

            #endregion

            #region Elementos
            // Emisor and Receptor, each with a Number attribute, are required. Emisor identifies
            // the company location and Receptor identifies the customer.
            emisornum = header.Element("Emisor").Attribute("Number").Value;
            receptornum = header.Element("Receptor").Attribute("Number").Value;
            #endregion

            AppSettingsBLL AppSettingsBLL = new AppSettingsBLL(objLoginInfo);

            bool? AppSettingTrue = new bool?(false);
            // Only an explicit true from this setting selects the company-scoped location search.
            // A false or missing value uses the global lookup by number.
            AppSettingTrue = AppSettingsBLL.GetValueBoolNull("TakeCompanyFromUserSessionDelivery");

            if (AppSettingTrue.GetValueOrDefault() == true && AppSettingTrue != null)
            {
                IList<Ubicacion> ListUbicacion = new List<Ubicacion>();
                // The search is scoped by the IdCompany member as it stands at this point, which
                // is reassigned further down. When nothing matches, ce keeps the blank Ubicacion
                // created at the top.
                ListUbicacion = ubicacionBLL.SelectUbicacionCompania(new UbicacionFinder { IdEntidad = IdCompany, NumeroUbicacion = WebServiceValidation.cleanCharByLeft(emisornum, '0') });
                if (ListUbicacion.Count > 0)
                {
                    ce = ListUbicacion[0];
                }
            }
            else
            {
                // The emisor number goes through cleanCharByLeft with '0' before the lookup, in
                // the same way as every other party number in this method.
                ce = ubicacionBLL.SelectObjLocationByNumber(WebServiceValidation.cleanCharByLeft(emisornum, '0'), "C");
            }

            // Both a null result and a location without a positive owning entity stop processing,
            // so everything after this line can rely on ce.IdEntidad.
            if (ce == null || ce.IdEntidad <= 0)
            {
                throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.MSG_CompanyNotFound);
            }

            #region Forma de pago

            // A non-empty PaymentType that matches nothing in catalog domain 7 leaves IdFormaPago
            // unset without error. Only an empty code requires company settings with positive
            // payment terms.
            if (!string.IsNullOrEmpty(pagocode))
            {
                catalogo = new Objects.Catalogo();
                catalogo.Name = pagocode;
                catalogo.Description = pagocode;
                catalogo.IdDominio = 7;
                catalogo = SupplyTrack.Objects.WebServiceValidation.validCatalog(catalogo);
                if (catalogo != null)
                    objFacturaVenta.IdFormaPago = catalogo.IdCatalogo;
            }
            else
            {
                Settings SettingPaymentTerms = settingsBLL.SelectCompany(ce.IdEntidad);

                if (SettingPaymentTerms != null && SettingPaymentTerms.IdPaymentTerms > 0)
                {
                    objFacturaVenta.IdFormaPago = SettingPaymentTerms.IdPaymentTerms;
                }
                else
                {
                    throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.PaymentTypeEmpty);
                }

            }
            #endregion

            #region "deliver"

            string numLocationDT = null;

            SupplyTrack.BLL.SettingsBLL SettingBLLDT = new SupplyTrack.BLL.SettingsBLL(objLoginInfo);
            // The company's default invoice settings loaded here decide, in two places further
            // down, whether the company shipper comes from configuration or from the XML.
            Settings ObjSettingsDT = SettingBLLDT.SelectConfiguracionDefaultInvoice(ce.IdEntidad);

            // The DeliverTo reference is optional. When the element or its Number attribute is
            // absent, or the cleaned number is blank, IdDeliverTo becomes null rather than raising
            // an error.
            if (header.Element("DeliverTo") != null && header.Element("DeliverTo").Attribute("Number") != null)
            {
                numLocationDT = WebServiceValidation.cleanCharByLeft(header.Element("DeliverTo").Attribute("Number").Value, '0');
            }


            else
                numLocationDT = null;

            if (string.IsNullOrWhiteSpace(numLocationDT))
                objFacturaVenta.IdDeliverTo = null;
            else
            {
                // A given deliver-to number must name an entity of type 'L' under the sending
                // company. Otherwise the number is reported in a validation exception.
                Entidad Ent = entidadBLL.SelectEntityByNumberLocationUbicacion(new EntidadFinder { NumeroEntidad = numLocationDT, Tipo = 'L', IdEntidadP = ce.IdEntidad });
                if (Ent != null)
                {
                    objFacturaVenta.IdDeliverTo = Ent.IdEntidad;

                }
                else
                {
                    throw new SupplyTrackValidationException(string.Format(SupplyTrack.Resources.LogMessages.DeliverToNotExistCustomer, numLocationDT));
                }
            }

            #endregion

            #region Applicant
            string numlocationCS = null;

            //se pregunta si en la configuración existe company shipper, si existe un valor se asigna a numlocationCS sino se busca el tag 
            //de la empresa emisora.
            if (ObjSettingsDT.IdCompanyShipper > 0 && !string.IsNullOrEmpty(ObjSettingsDT.IdCompanyShipper.ToString()))
            {
                //convierte el id de company shipper en el numero de la ubicacion y lo asigna a la variable numlocationCS
                UbicacionBLL UbicacionBLL = new UbicacionBLL(objLoginInfo);
                Ubicacion Ubicacion = new Ubicacion();
                Ubicacion.IdUbicacion = ObjSettingsDT.IdCompanyShipper;
                Objects.Ubicacion UbicacionOut = UbicacionBLL.SelectLocationById(Ubicacion);
                if (UbicacionOut != null)
                    numlocationCS = UbicacionOut.NumeroUbicacion.ToString();
            }
            else if (header.Element("CompanyShipper") != null && header.Element("CompanyShipper").Attribute("Number") != null)
            {
                numlocationCS = WebServiceValidation.cleanCharByLeft(header.Element("CompanyShipper").Attribute("Number").Value, '0');
            }
            else
                numlocationCS = null;

            // The company shipper is optional. With no number from either source, IdCompanyShipper
            // is 0; a number that resolves to no type 'P' entity under the company throws.
            if (string.IsNullOrEmpty(numlocationCS))
            {
                //campos de company shipper no son requeridos por lo tanto solo creamos la factura,
                //la validacion es => si existe el numero de ubiacion de companyshipper validamos si este existe
                //sino no mandamos error y proceguimos a guardarlo.
                objFacturaVenta.IdCompanyShipper = 0;
            }
            else
            {
                Entidad Ent = entidadBLL.SelectEntityByNumberLocationUbicacion(new EntidadFinder { NumeroEntidad = numlocationCS, Tipo = 'P', IdEntidadP = ce.IdEntidad });
                if (Ent != null)
                    objFacturaVenta.IdCompanyShipper = Ent.IdEntidad;
                else
                    throw new SupplyTrackValidationException(string.Format(SupplyTrack.Resources.LogMessages.CompanyShipperNotExistCompany, numlocationCS));
            }
            #endregion

            // From here on IdCompany holds the resolved company, even if it was 0 on entry, so the
            // invoice-type lookup and the locking section below use the correct company.
            objFacturaVenta.IdCompania = ce.IdEntidad;
            //Make sure that it will get the right id despites if IdCompany is 0
            IdCompany = objFacturaVenta.IdCompania;
            objFacturaVenta.IdUbicacionCompania = ce.IdUbicacion;

            #region "Tipo de factura"

            // Only the first character of TypeOfInvoice is used, so "2X" is read as '2'. An empty
            // attribute value throws, because index 0 does not exist.
            Numerotransferencia = header.Attribute("TypeOfInvoice").Value[0];

            CatInvoiceERPTypeFinder catInvoiceERPTypeFinder = new CatInvoiceERPTypeFinder();
            catInvoiceERPTypeFinder.IdCompany = IdCompany;
            catInvoiceERPTypeFinder.ERPType = Numerotransferencia.ToString();
            catInvoiceERPTypeFinder.Culture = "en";
            // When the company maps this ERP code to an invoice type, that type's Code becomes
            // Tipo and must be exactly one character for char.Parse. Without a mapping, the raw
            // character is used as it stands.
            IList<CatInvoiceERPType> ListCatInvoiceERPType = catInvoiceERPTypeBLL.Select(catInvoiceERPTypeFinder);

            if (ListCatInvoiceERPType.Count > 0)
            {
                var catInvoiceType = catInvoiceTypeBLL.Select(ListCatInvoiceERPType[0].IdInvoiceType);
                objFacturaVenta.Tipo = char.Parse(catInvoiceType.Code);
            }
            else
            {
                objFacturaVenta.Tipo = Numerotransferencia;
            }


            // Whichever way Tipo was chosen, it must match StringVar1 of an active entry in
            // catalog domain 67. Otherwise the invoice type is rejected.
            CatalogoFinder catalogoFinder = new CatalogoFinder();
            catalogoFinder.StringVar1 = objFacturaVenta.Tipo.ToString();
            catalogoFinder.IdDominio = 67;
            catalogoFinder.Activo = true;

            catalogo = catalogoBLL.Select(catalogoFinder).FirstOrDefault<Catalogo>();

            if (catalogo == null)
            {
                throw new SupplyTrackValidationException(SupplyTrack.Resources.LogMessages.InvalidTypeInvoice);
            }
            #endregion

            #region "revisión_de_entidad"

            // The receptor is looked up as a customer of type 'L' within the resolved company. The
            // one entity found becomes supplier, customer and default payer.
            entidadFinder = new EntidadFinder();
            entidadFinder.Tipo = 'L'; //Location
            entidadFinder.NumeroEntidad = WebServiceValidation.cleanCharByLeft(receptornum, '0');
            entidadFinder.IdCompania = objFacturaVenta.IdCompania;

            Entidad entity = entidadBLL.SelectCustomerByNumber(entidadFinder);

            if (entity != null)
            {
                objFacturaVenta.IdProveedor = entity.IdEntidad;
                objFacturaVenta.idPayer = objFacturaVenta.IdProveedor;
                objFacturaVenta.IdCliente = objFacturaVenta.IdProveedor;
            }
            else
            {
                throw new SupplyTrackValidationException(SupplyTrack.Resources.LogMessages.InvalidSupplierCustomerNumber);
            }

            // se busca que exista el numero del payer que viene en esta factura si no existe se le asigna el mismo que el del cliente.
            string numlocationPC = null;

            // The Payer element is optional. Its number is looked up with no company or type
            // filter, and a match replaces the default payer. With no match, the customer stays
            // the payer.
            if (header.Element("Payer") != null && header.Element("Payer").Attribute("Number") != null)
            {
                numlocationPC = WebServiceValidation.cleanCharByLeft(header.Element("Payer").Attribute("Number").Value, '0');
            }

            entidadFinder = new EntidadFinder();
            entidadFinder.NumeroEntidad = numlocationPC;

            Entidad entityPayer = entidadBLL.SelectEntityByNumber(entidadFinder);

            if (entityPayer != null)
                objFacturaVenta.idPayer = entityPayer.IdEntidad;

            #endregion

            #region "revisión_de_factory"

            //Revisión de factory
            Ubicacion ci = new Ubicacion();
            UbicacionFinder locFinder = new UbicacionFinder();
            locFinder.IdEntidad = objFacturaVenta.IdCliente;

            // The customer's location supplies three fields: the customer location, the supplier
            // location (the same for a sale) and the invoice location. The invoice location may
            // later be replaced by the company's default port location.
            ci = ubicacionBLL.SelectUbication(locFinder);
            objFacturaVenta.IdUbicacionCliente = ci.IdUbicacion;

            #endregion

            #region Asignaciones de proveedor
            objFacturaVenta.IdUbicacionProveedor = objFacturaVenta.IdUbicacionCliente;//Cuando es venta la ubicación es la misma
            #endregion

            #region revisión_de_ubicación
            //Revisión de ubicación
            objFacturaVenta.IdUbicacion = ci.IdUbicacion;
            #endregion

            #region Service Warehouse Reference
            string refServicioAlmacen = null;

            // The warehouse service reference is optional and is stored after cleanCharByLeft with
            // '0'. Without the element or attribute it stays null.
            if (header.Element("RefServicioAlmacen") != null && header.Element("RefServicioAlmacen").Attribute("Reference") != null)
            {
                refServicioAlmacen = WebServiceValidation.cleanCharByLeft(header.Element("RefServicioAlmacen").Attribute("Reference").Value, '0');
            }

            objFacturaVenta.RefServicioAlmacen = refServicioAlmacen;

            #endregion

            #region "Company"

            // The issuer address fields are always cleared, whatever the XML holds. The condition
            // below only decides whether the log records that supplied issuer data was replaced.
            objFacturaVenta.EmisorRazonSocial = null;
            objFacturaVenta.EmisorTaxId = null;
            objFacturaVenta.EmisorStreet = null;
            objFacturaVenta.EmisorCodigoPostal = null;
            objFacturaVenta.EmisorIdPais = -1;
            objFacturaVenta.EmisorIdEstado = -1;
            objFacturaVenta.EmisorEstado = null;
            objFacturaVenta.EmisorIdCiudad = -1;
            objFacturaVenta.EmisorCiudad = null;

            if (header.Element("Emisor").Attribute("Razonsocial") != null && header.Element("Emisor").Attribute("Razonsocial").Value != "" ||
                 header.Element("Emisor").Attribute("Number") != null && header.Element("Emisor").Attribute("Number").Value != "" ||
                 header.Element("Emisor").Attribute("Taxid") != null && header.Element("Emisor").Attribute("Taxid").Value != "" ||
                 header.Element("Emisor").Attribute("Direccion") != null && header.Element("Emisor").Attribute("Direccion").Value != "" ||
                 header.Element("Emisor").Attribute("Codigopostal") != null && header.Element("Emisor").Attribute("Codigopostal").Value != "" ||
                 header.Element("Emisor").Attribute("Isopais") != null && header.Element("Emisor").Attribute("Isopais").Value != "" ||
                 header.Element("Emisor").Attribute("Isoestado") != null && header.Element("Emisor").Attribute("Isoestado").Value != "" ||
                 header.Element("Emisor").Attribute("Isociudad") != null && header.Element("Emisor").Attribute("Isociudad").Value != "")
            {
                // Number is required on Emisor, so in practice this condition always holds for
                // input that got this far, and the replacement message is logged for every such
                // invoice.
                emisornum = header.Element("Emisor").Attribute("Number").Value;
                string msgLog = Resources.LogMessages.DeliveryInformationReplaced.Replace("#COMPANYNUMBER#", emisornum);
                Log = AddResultText(Log, msgLog);
            }

            #endregion

            #region "Receptor"

            // Each receptor field is copied when present and non-empty, and otherwise set to null,
            // or to -1 for the id fields. An empty attribute counts as absent.
            if (header.Element("Receptor").Attribute("Razonsocial") != null && header.Element("Receptor").Attribute("Razonsocial").Value != "")
                objFacturaVenta.ReceptorRazonSocial = header.Element("Receptor").Attribute("Razonsocial").Value;
            else
                objFacturaVenta.ReceptorRazonSocial = null;

            if (header.Element("Receptor").Attribute("Taxid") != null && header.Element("Receptor").Attribute("Taxid").Value != "")
                objFacturaVenta.ReceptorTaxId = header.Element("Receptor").Attribute("Taxid").Value;
            else
                objFacturaVenta.ReceptorTaxId = null;

            if (header.Element("Receptor").Attribute("Direccion") != null && header.Element("Receptor").Attribute("Direccion").Value != "")
            {
                objFacturaVenta.ReceptorStreet = header.Element("Receptor").Attribute("Direccion").Value;
                // The neighborhood and exterior and interior numbers are set to empty strings only
                // when a street is given. Without a street they keep whatever value the object
                // already had.
                objFacturaVenta.ReceptorNeighborhood = "";//Neighborhood is used as part of logic.
                objFacturaVenta.ReceptorExtNumber = "";//ExtNumber is used as part of logic.
                objFacturaVenta.ReceptorIntNumber = "";//IntNumber is used as part of logic.
            }
            else
                objFacturaVenta.ReceptorStreet = null;

            if (header.Element("Receptor").Attribute("Codigopostal") != null && header.Element("Receptor").Attribute("Codigopostal").Value != "")
                objFacturaVenta.ReceptorCodigoPostal = header.Element("Receptor").Attribute("Codigopostal").Value;
            else
                objFacturaVenta.ReceptorCodigoPostal = null;

            // getCodePlace resolves country codes with no second argument, state codes with 23 and
            // city codes with 10. The raw state and city text is also kept beside each resolved
            // id.
            if (header.Element("Receptor").Attribute("Isopais") != null && header.Element("Receptor").Attribute("Isopais").Value != "")
                objFacturaVenta.ReceptorIdPais = getCodePlace(header.Element("Receptor").Attribute("Isopais").Value);
            else
                objFacturaVenta.ReceptorIdPais = -1;

            if (header.Element("Receptor").Attribute("Isoestado") != null && header.Element("Receptor").Attribute("Isoestado").Value != "")
            {
                objFacturaVenta.ReceptorIdEstado = getCodePlace(header.Element("Receptor").Attribute("Isoestado").Value, 23);
                objFacturaVenta.ReceptorEstado = header.Element("Receptor").Attribute("Isoestado").Value;
            }
            else
            {
                objFacturaVenta.ReceptorIdEstado = -1;
                objFacturaVenta.ReceptorEstado = null;
            }

            if (header.Element("Receptor").Attribute("Isociudad") != null && header.Element("Receptor").Attribute("Isociudad").Value != "")
            {
                objFacturaVenta.ReceptorIdCiudad = getCodePlace(header.Element("Receptor").Attribute("Isociudad").Value, 10);
                objFacturaVenta.ReceptorCiudad = header.Element("Receptor").Attribute("Isociudad").Value;
            }
            else
            {
                objFacturaVenta.ReceptorIdCiudad = -1;
                objFacturaVenta.ReceptorCiudad = null;
            }
            #endregion

            #region "DeliverTo"

            // From this point the DeliverTo element is required, even though the DeliverTo
            // reference lookup above treated it as optional. Its fields follow the same
            // copy-or-clear rule as the receptor's.
            if (header.Element("DeliverTo").Attribute("Razonsocial") != null && header.Element("DeliverTo").Attribute("Razonsocial").Value != "")
                objFacturaVenta.DeliverToRazonSocial = header.Element("DeliverTo").Attribute("Razonsocial").Value;
            else
                objFacturaVenta.DeliverToRazonSocial = null;

            if (header.Element("DeliverTo").Attribute("Taxid") != null && header.Element("DeliverTo").Attribute("Taxid").Value != "")
                objFacturaVenta.DeliverToTaxId = header.Element("DeliverTo").Attribute("Taxid").Value;
            else
                objFacturaVenta.DeliverToTaxId = null;

            if (header.Element("DeliverTo").Attribute("Direccion") != null && header.Element("DeliverTo").Attribute("Direccion").Value != "")
            {
                objFacturaVenta.DeliverToStreet = header.Element("DeliverTo").Attribute("Direccion").Value;
                objFacturaVenta.DeliverToNeighborhood = "";//Neighborhood is used as part of logic.
                objFacturaVenta.DeliverToExtNumber = "";//ExtNumber is used as part of logic.
                objFacturaVenta.DeliverToIntNumber = "";//IntNumber is used as part of logic.
            }
            else
                objFacturaVenta.DeliverToStreet = null;

            if (header.Element("DeliverTo").Attribute("Codigopostal") != null && header.Element("DeliverTo").Attribute("Codigopostal").Value != "")
                objFacturaVenta.DeliverToCodigoPostal = header.Element("DeliverTo").Attribute("Codigopostal").Value;
            else
                objFacturaVenta.DeliverToCodigoPostal = null;

            if (header.Element("DeliverTo").Attribute("Isopais") != null && header.Element("DeliverTo").Attribute("Isopais").Value != "")
                objFacturaVenta.DeliverToIdPais = getCodePlace(header.Element("DeliverTo").Attribute("Isopais").Value);
            else
                objFacturaVenta.DeliverToIdPais = -1;

            if (header.Element("DeliverTo").Attribute("Isoestado") != null && header.Element("DeliverTo").Attribute("Isoestado").Value != "")
            {
                objFacturaVenta.DeliverToIdEstado = getCodePlace(header.Element("DeliverTo").Attribute("Isoestado").Value, 23);
                objFacturaVenta.DeliverToEstado = header.Element("DeliverTo").Attribute("Isoestado").Value;
            }
            else
            {
                objFacturaVenta.DeliverToIdEstado = -1;
                objFacturaVenta.DeliverToEstado = null;
            }

            if (header.Element("DeliverTo").Attribute("Isociudad") != null && header.Element("DeliverTo").Attribute("Isociudad").Value != "")
            {
                objFacturaVenta.DeliverToIdCiudad = getCodePlace(header.Element("DeliverTo").Attribute("Isociudad").Value, 10);
                objFacturaVenta.DeliverToCiudad = header.Element("DeliverTo").Attribute("Isociudad").Value;
            }
            else
            {
                objFacturaVenta.DeliverToIdCiudad = -1;
                objFacturaVenta.DeliverToCiudad = null;
            }
            #endregion

            #region "CompanyShipper"
            // When the company shipper comes from configuration, the XML shipper's address is
            // discarded and only its number is read for the log line. The XML must still contain
            // CompanyShipper with a Number attribute.
            if (ObjSettingsDT.IdCompanyShipper > 0)
            {
                string num = header.Element("CompanyShipper").Attribute("Number").Value;
                objFacturaVenta.CompanyShipperRazonSocial = null;
                objFacturaVenta.CompanyShipperTaxId = null;
                objFacturaVenta.CompanyShipperStreet = null;
                objFacturaVenta.CompanyShipperCodigoPostal = null;
                objFacturaVenta.CompanyShipperIdPais = -1;
                objFacturaVenta.CompanyShipperIdEstado = -1;
                objFacturaVenta.CompanyShipperIdCiudad = -1;

                string msgLog = Resources.LogMessages.DeliveryInformationReplaced.Replace("#COMPANYNUMBER#", num);
                Log = AddResultText(Log, msgLog);
            }
            else
            {
                // With no configured shipper, the CompanyShipper element is required here and its
                // fields follow the same copy-or-clear rule as the receptor's.
                if (header.Element("CompanyShipper").Attribute("Razonsocial") != null && header.Element("CompanyShipper").Attribute("Razonsocial").Value != "")
                    objFacturaVenta.CompanyShipperRazonSocial = header.Element("CompanyShipper").Attribute("Razonsocial").Value;
                else
                    objFacturaVenta.CompanyShipperRazonSocial = null;

                if (header.Element("CompanyShipper").Attribute("Taxid") != null && header.Element("CompanyShipper").Attribute("Taxid").Value != "")
                    objFacturaVenta.CompanyShipperTaxId = header.Element("CompanyShipper").Attribute("Taxid").Value;
                else
                    objFacturaVenta.CompanyShipperTaxId = null;

                if (header.Element("CompanyShipper").Attribute("Direccion") != null && header.Element("CompanyShipper").Attribute("Direccion").Value != "")
                {
                    objFacturaVenta.CompanyShipperStreet = header.Element("CompanyShipper").Attribute("Direccion").Value;
                    objFacturaVenta.CompanyShipperNeighborhood = "";//Neighborhood is used as part of logic.
                    objFacturaVenta.CompanyShipperExtNumber = "";//ExtNumber is used as part of logic.
                    objFacturaVenta.CompanyShipperIntNumber = "";//IntNumber is used as part of logic.
                }
                else
                    objFacturaVenta.CompanyShipperStreet = null;

                if (header.Element("CompanyShipper").Attribute("Codigopostal") != null && header.Element("CompanyShipper").Attribute("Codigopostal").Value != "")
                    objFacturaVenta.CompanyShipperCodigoPostal = header.Element("CompanyShipper").Attribute("Codigopostal").Value;
                else
                    objFacturaVenta.CompanyShipperCodigoPostal = null;

                if (header.Element("CompanyShipper").Attribute("Isopais") != null && header.Element("CompanyShipper").Attribute("Isopais").Value != "")
                    objFacturaVenta.CompanyShipperIdPais = getCodePlace(header.Element("CompanyShipper").Attribute("Isopais").Value);
                else
                    objFacturaVenta.CompanyShipperIdPais = -1;

                if (header.Element("CompanyShipper").Attribute("Isoestado") != null && header.Element("CompanyShipper").Attribute("Isoestado").Value != "")
                {
                    objFacturaVenta.CompanyShipperIdEstado = getCodePlace(header.Element("CompanyShipper").Attribute("Isoestado").Value, 23);
                    objFacturaVenta.CompanyShipperEstado = header.Element("CompanyShipper").Attribute("Isoestado").Value;
                }
                else
                {
                    objFacturaVenta.CompanyShipperIdEstado = -1;
                    objFacturaVenta.CompanyShipperEstado = null;
                }

                if (header.Element("CompanyShipper").Attribute("Isociudad") != null && header.Element("CompanyShipper").Attribute("Isociudad").Value != "")
                {
                    objFacturaVenta.CompanyShipperIdCiudad = getCodePlace(header.Element("CompanyShipper").Attribute("Isociudad").Value, 10);
                    objFacturaVenta.CompanyShipperCiudad = header.Element("CompanyShipper").Attribute("Isociudad").Value;
                }
                else
                {
                    objFacturaVenta.CompanyShipperIdCiudad = -1;
                    objFacturaVenta.CompanyShipperCiudad = null;
                }
            }
            #endregion

            #region "Carrier"

            // The Carrier element is required for these address fields. Note that the carrier's
            // street goes to CarrierDireccion, without the empty neighborhood and number fields
            // the other parties get.
            if (header.Element("Carrier").Attribute("Razonsocial") != null && header.Element("Carrier").Attribute("Razonsocial").Value != "")
                objFacturaVenta.CarrierRazonSocial = header.Element("Carrier").Attribute("Razonsocial").Value;
            else
                objFacturaVenta.CarrierRazonSocial = null;

            if (header.Element("Carrier").Attribute("Taxid") != null && header.Element("Carrier").Attribute("Taxid").Value != "")
                objFacturaVenta.CarrierTaxId = header.Element("Carrier").Attribute("Taxid").Value;
            else
                objFacturaVenta.CarrierTaxId = null;

            if (header.Element("Carrier").Attribute("Direccion") != null && header.Element("Carrier").Attribute("Direccion").Value != "")
                objFacturaVenta.CarrierDireccion = header.Element("Carrier").Attribute("Direccion").Value;
            else
                objFacturaVenta.CarrierDireccion = null;

            if (header.Element("Carrier").Attribute("Codigopostal") != null && header.Element("Carrier").Attribute("Codigopostal").Value != "")
                objFacturaVenta.CarrierCodigoPostal = header.Element("Carrier").Attribute("Codigopostal").Value;
            else
                objFacturaVenta.CarrierCodigoPostal = null;

            if (header.Element("Carrier").Attribute("Isopais") != null && header.Element("Carrier").Attribute("Isopais").Value != "")
                objFacturaVenta.CarrierPais = getCodePlace(header.Element("Carrier").Attribute("Isopais").Value);
            else
                objFacturaVenta.CarrierPais = -1;

            if (header.Element("Carrier").Attribute("Isoestado") != null && header.Element("Carrier").Attribute("Isoestado").Value != "")
            {
                objFacturaVenta.CarrierEstado = getCodePlace(header.Element("Carrier").Attribute("Isoestado").Value, 23);
                objFacturaVenta.CarrierEstadoNombre = header.Element("Carrier").Attribute("Isoestado").Value;
            }
            else
            {
                objFacturaVenta.CarrierEstado = -1;
                objFacturaVenta.CarrierEstadoNombre = null;
            }

            if (header.Element("Carrier").Attribute("Isociudad") != null && header.Element("Carrier").Attribute("Isociudad").Value != "")
            {
                objFacturaVenta.CarrierCiudad = getCodePlace(header.Element("Carrier").Attribute("Isociudad").Value, 10);
                objFacturaVenta.CarrierCiudadNombre = header.Element("Carrier").Attribute("Isociudad").Value;
            }
            else
            {
                objFacturaVenta.CarrierCiudad = -1;
                objFacturaVenta.CarrierCiudadNombre = null;
            }
            #endregion

            #region "TRANSPORTISTA"

            // A carrier number is optional. A non-empty one must match a carrier under the
            // company, or the invoice is rejected.
            if (header.Element("Carrier") != null && header.Element("Carrier").Attribute("Number") != null)
            {
                string Carriernum = header.Element("Carrier").Attribute("Number").Value;

                if (!string.IsNullOrEmpty(Carriernum))
                {
                    entidadFinder = new EntidadFinder();
                    entidadFinder.IdCompania = objFacturaVenta.IdCompania;
                    entidadFinder.NumeroEntidad = WebServiceValidation.cleanCharByLeft(Carriernum, '0');

                    TransportistaBLL transportistaBLL = new TransportistaBLL(objLoginInfo);
                    IList<Transportista> list = transportistaBLL.Select(entidadFinder);

                    if (list.Count > 0)
                    {
                        objFacturaVenta.IdTransportista = list[0].IdEntidad;
                    }
                    else
                    {
                        throw new SupplyTrackValidationException(SupplyTrack.Resources.LogMessages.InvalidCarrierNumber);
                    }
                }
            }

            #endregion

            // A positive default port location in the company settings overrides the invoice
            // location and sets the destination entity from that location.
            Settings SettingsWS = settingsBLL.SelectCompany(objFacturaVenta.IdCompania);

            if (SettingsWS.IdPortLocationSalesInvoiceDefault > 0)
            {
                Ubicacion ubicacionTemp = ubicacionBLL.Select(SettingsWS.IdPortLocationSalesInvoiceDefault);

                if (ubicacionTemp != null)
                {
                    objFacturaVenta.IdUbicacion = ubicacionTemp.IdUbicacion;
                    objFacturaVenta.IdEntidadDestino = ubicacionTemp.IdEntidad;
                }
            }

            #region Validación de tipo de material
            // InvoiceLock serializes this section for callers that lock the same object. The
            // lookup of an existing invoice and the insert or update that follows cannot
            // interleave between requests.
            lock (SupplyTrack.Tools.Locks.InvoiceLock)
            {
                // A material type of -1 from getIdTipoMaterial leaves IdTipoMaterial unset. The
                // same code is also passed on when an invoice number has to be generated.
                codigo = getIdTipoMaterial(lineitems, objFacturaVenta);

                if (codigo != -1)
                {
                    objFacturaVenta.IdTipoMaterial = codigo;
                }

                // An existing invoice is found by company, supplier and control number, with an
                // empty invoice number, so a resent voucher with the same control number updates
                // the stored invoice rather than duplicating it.
                FacturaFinder facturaFinder = new FacturaFinder();

                facturaFinder.IdCompania = objFacturaVenta.IdCompania;
                IdCompany = objFacturaVenta.IdCompania;
                facturaFinder.IdProveedor = objFacturaVenta.IdProveedor;
                facturaFinder.NumeroFactura = string.Empty;
                facturaFinder.NoControl = objFacturaVenta.NoControl;

                #region Services
                SettingsBLL newSettingService = new SettingsBLL(objLoginInfo);
                Settings newSettingsEntity = newSettingService.SelectCompany(objFacturaVenta.IdCompania);

                // The initial state indicator and status of every delivery invoice come from
                // company settings. Without settings the request fails with a general exception
                // naming the control number.
                if (newSettingsEntity != null)
                {
                    objFacturaVenta.IndicadorEstado = newSettingsEntity.InvoiceDeliveryIndicadorEstado.ToString();
                    objFacturaVenta.Status = newSettingsEntity.InvoiceDeliveryStatus;
                }
                else
                {
                    throw new Exception(string.Format(SupplyTrack.Resources.LogMessages.WSettingsDontExist, objFacturaVenta.NoControl));
                }

                #endregion

                //Validaciones para meter los pesos
                status = string.Empty;
                ConversionesUnidadesMedidaBLL convUMBLL = new ConversionesUnidadesMedidaBLL(objLoginInfo);


                // The MUWeight attribute must exist. Its value is the unit of the header weights,
                // and it is only checked when at least one weight is positive.
                status = header.Attribute("MUWeight").Value.ToString();
                decimal esquivaloco = 0;

                // A missing weight attribute becomes -1, which marks it as not supplied. An
                // explicit 0 is still stored through the else branch below.
                decimal TGW = (header.Attribute("TotalGrossWeight") != null) ? Convert.ToDecimal(header.Attribute("TotalGrossWeight").Value) : -1;
                decimal TNW = (header.Attribute("TotalNetWeight") != null) ? Convert.ToDecimal(header.Attribute("TotalNetWeight").Value) : -1;

                // A positive weight requires a unit. Weights in a unit listed in
                // WeightMeasureUnits are stored as given; weights in any other unit are converted
                // into WeightMeasureUnitDefault.
                if (TGW > 0 || TNW > 0)
                {
                    //Se actualizan los pesos de el XML solo si el XML tiene pesos.
                    if (!string.IsNullOrEmpty(status))
                    {
                        //se valida contra la unidad de medida pasada en el XML
                        CatalogoBLL catBL = new CatalogoBLL(objLoginInfo);


                        bool unidadMedidaProccess = false;

                        #region validación si existe la unidad de medida en la configuración.
                        string xpesosValidPass = string.Empty;
                        Settings settingObjTemp = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnits");

                        if (!string.IsNullOrEmpty(settingObjTemp.StringResult))
                        {
                            // The setting is a comma-separated list compared by exact string
                            // equality, so a unit written with surrounding spaces or different
                            // case does not match.
                            string[] settingAllPasses = settingObjTemp.StringResult.Split(',');

                            foreach (string sP in settingAllPasses)
                            {
                                if (status == sP)
                                {
                                    unidadMedidaProccess = true;
                                }
                            }
                        }

                        settingObjTemp = settingsBLL.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitDefault");

                        if (!string.IsNullOrEmpty(settingObjTemp.StringResult))
                        {
                            xpesosValidPass = settingObjTemp.StringResult;
                        }

                        #endregion

                        Catalogo catTemp = new Catalogo();
                        catTemp.IdDominio = 15;
                        catTemp.Name = status;


                        catTemp = WebServiceValidation.validCatalog(catTemp);

                        int sourceIdMU = catTemp.IdCatalogo;

                        Catalogo catTarget = new Catalogo();
                        catTarget.IdDominio = 15;
                        catTarget.Name = xpesosValidPass;

                        catTarget = WebServiceValidation.validCatalog(catTarget);

                        int targetIdMU = catTarget.IdCatalogo;

                        // A unit that is not listed needs exactly one general conversion row, with
                        // no part and supplier part -1, from the source unit to the default unit.
                        // Example: factor 2 turns gross 10 and net 8 into 20 and 16.
                        if (unidadMedidaProccess == false)
                        {
                            var es = convUMBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder()
                            {
                                IdSourceUnit = sourceIdMU,
                                IdTargetUnit = targetIdMU,
                                IdParteProveedor = -1,
                                IdPart = null
                            });

                            if (es.Count == 1)
                            {
                                esquivaloco = es[0].Factor.Value;
                            }
                            else
                            {
                                throw new SupplyTrackValidationException(SupplyTrack.Resources.LogMessages.InvalidConversion.Replace("{AUM}", catTemp.Name).Replace("{PUM}", catTarget.Name));
                            }

                            // A factor of 0 or less leaves both weights unset rather than storing
                            // zeros.
                            if (esquivaloco > 0)
                            {
                                objFacturaVenta.TotalGrossWeight = TGW * esquivaloco;
                                objFacturaVenta.TotalNetWeight = TNW * esquivaloco;
                            }

                        }
                        else
                        {
                            objFacturaVenta.TotalGrossWeight = TGW;
                            objFacturaVenta.TotalNetWeight = TNW;
                        }
                    }
                    else
                    {
                        throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.InvoiceDetailUnitMeasurement);
                    }
                }
                else
                {
                    // When neither weight is positive, only explicit zeros are stored. A missing
                    // weight (-1) leaves the property untouched.
                    if (TGW == 0)
                    {
                        objFacturaVenta.TotalGrossWeight = TGW;
                    }

                    if (TNW == 0)
                    {
                        objFacturaVenta.TotalNetWeight = TNW;
                    }
                }

                // The lookup runs after the invoice object is fully built, and still under the
                // lock, so the insert-or-update choice is based on the current stored state.
                IList<Factura> list = FacturaBLL.SelectByFinder(facturaFinder);

                ISqlMapper map = IBatisNet.DataMapper.Mapper.Instance();
                XElement element2 = header.Element("Instructions");

                try
                {
                    if (list.Count == 0)//Si no existe se impacta
                    {
                        // Only on insert, an empty invoice number is generated from the material
                        // code. The generator also returns the material type, which replaces the
                        // one chosen above.
                        if (string.IsNullOrEmpty(header.Attribute("InvoiceNumber").Value))
                        {
                            int idCatTipoMateria;
                            objFacturaVenta.NumeroFactura = FacturaBLL.GetInvoiceNumberDelivery(codigo, '2', objFacturaVenta.IdCompania, out idCatTipoMateria);
                            objFacturaVenta.IdTipoMaterial = idCatTipoMateria;
                        }

                        // One transaction covers the insert, the detail lines, the recalculation
                        // and the totals update, so a failure in any of them rolls all of them
                        // back in the catch blocks.
                        map.BeginTransaction();
                        objFacturaVenta.IdFactura = FacturaventaBLL.Insert(objFacturaVenta);
                        InsertInvoiceDetails(lineitems, ref Log, objFacturaVenta, header);
                        FacturaventaBLL.CalculateInvoiceDelivery(objFacturaVenta.IdFactura);
                        // The invoice is reloaded after CalculateInvoiceDelivery so that the
                        // totals update starts from the recalculated row.
                        objFacturaVenta = FacturaventaBLL.Select(objFacturaVenta.IdFactura);

                        // Positive header totals win over the computed ones. Example: header Total
                        // 100 keeps 100, while header Total 0 keeps the recalculated total.
                        objFacturaVenta.Total = TotalAmountCalculated > 0 ? TotalAmountCalculated : objFacturaVenta.Total;
                        objFacturaVenta.Subtotal = TotalSubAmountCalculated > 0 ? TotalSubAmountCalculated : objFacturaVenta.Subtotal;
                        objFacturaVenta.ValorMateriales = TotalMaterialCalculated > 0 ? TotalMaterialCalculated : objFacturaVenta.ValorMateriales;
                        objFacturaVenta.ValorDolar = TotalAmountNationalCalculated > 0 ? TotalAmountNationalCalculated : objFacturaVenta.ValorDolar;
                        FacturaBLL.Update(objFacturaVenta);

                        // When bandError is set, an exception with an empty message is thrown
                        // instead of committing, so the general catch rolls back the work and
                        // returns false.
                        if (!bandError)
                            map.CommitTransaction();
                        else
                        {
                            throw new Exception(string.Empty);
                        }

                        // The steps after the commit run outside the transaction. If one of them
                        // throws, the general catch returns false even though the invoice is
                        // already saved.
                        if (objFacturaVenta.IdFactura > 0)
                        {
                            using (SalesInvoiceFromDelivery aux = new SalesInvoiceFromDelivery())
                            {
                                aux.IdSalesInvoice = objFacturaVenta.IdFactura;
                            }

                            // On insert, consumption discharge runs only when the company enables
                            // online discharge, whereas the update path below always runs it.
                            if (SettingsWS.EnableDischargeOnline)
                            {
                                DischargeByConsumptions(objFacturaVenta.IdFactura);
                            }

                            if (header.Element("Instructions") != null)
                            {
                                InsertUpdateContainerSeals(objFacturaVenta.IdFactura, header);
                            }
                        }
                    }
                    else //Si existe se actualiza
                    {
                        // An invoice that is closed or cancelled by these state and status pairs,
                        // or that has an electronic document, is left untouched. The method logs
                        // this and returns true, so the caller does not treat it as a failure.
                        if (list.Count == 1 && ((list[0].IndicadorEstado == "F" && list[0].Status == '3') || (list[0].IndicadorEstado == "C" && list[0].Status == '3') || (list[0].IndicadorEstado == "F" && list[0].Status == '1') || !string.IsNullOrEmpty(list[0].EDocument)))
                        {
                            Log = Log = AddResultText(Log, SupplyTrack.Resources.Errors.InvoiceCloseOrCanceled);
                            return true;
                        }
                        else
                        {
                            if (list.Count == 1)
                            {
                                // Only invoices outside status '1' and state "F" are rewritten.
                                // Invoices that already appear in prepedimento or remittance
                                // details are not changed; the reason is registered in the web
                                // service log instead.
                                if (list[0].Status != '1' && list[0].IndicadorEstado != "F")
                                {
                                    IList<Factura> listAux = FacturaBLL.isFacturaInDetallesPrepedimentoAndRemesa(list[0].IdFactura);

                                    if (listAux.Count == 0)
                                    {
                                        Factura fact = FacturaventaBLL.Select(list[0].IdFactura);
                                        int material = MaterialNumberInDetails(list[0].IdFactura);

                                        // The stored material type is compared with the material
                                        // found in the invoice's details. When they agree, or when
                                        // no material was found (-1), the stored number is kept
                                        // for an empty XML number; otherwise a new number and
                                        // material type are generated and used when they differ
                                        // from the stored ones.
                                        if (fact.IdTipoMaterial == material)
                                        {
                                            if (String.IsNullOrEmpty(header.Attribute("InvoiceNumber").Value))
                                                objFacturaVenta.NumeroFactura = fact.NumeroFactura;
                                        }
                                        else
                                        {
                                            if (material == -1)
                                            {
                                                if (String.IsNullOrEmpty(header.Attribute("InvoiceNumber").Value))
                                                    objFacturaVenta.NumeroFactura = fact.NumeroFactura;

                                                objFacturaVenta.IdTipoMaterial = material;
                                            }
                                            else
                                            {
                                                string numeroFactura = string.Empty;
                                                int idCatTipoMateria = -1;

                                                numeroFactura = FacturaBLL.GetInvoiceNumberDelivery(-1, '2', objFacturaVenta.IdCompania, out idCatTipoMateria);

                                                if (fact.IdTipoMaterial != idCatTipoMateria)
                                                {
                                                    objFacturaVenta.NumeroFactura = numeroFactura;
                                                    objFacturaVenta.IdTipoMaterial = idCatTipoMateria;
                                                }
                                                else
                                                {
                                                    objFacturaVenta.NumeroFactura = fact.NumeroFactura;
                                                    objFacturaVenta.IdTipoMaterial = fact.IdTipoMaterial;
                                                }
                                            }
                                        }

                                        // The header update and the material type update run
                                        // before the transaction starts at BeginTransaction below,
                                        // so a later rollback covers only the detail lines and
                                        // totals.
                                        objFacturaVenta.IdFactura = fact.IdFactura;
                                        FacturaventaBLL.UpdateObjectFacturaVentaInvocieDelivery(objFacturaVenta);

                                        Factura fctupTipoMaterial = new Factura()
                                        {
                                            IdFactura = objFacturaVenta.IdFactura,
                                            IdTipoMaterial = objFacturaVenta.IdTipoMaterial
                                        };

                                        FacturaBLL facturabllTEMP = new FacturaBLL(objLoginInfo);
                                        facturabllTEMP.UpdateIdTipoMaterialFactura(fctupTipoMaterial);

                                        objFacturaVenta = FacturaventaBLL.Select(list[0].IdFactura);

                                        map.BeginTransaction();

                                        InsertInvoiceDetails(lineitems, ref Log, objFacturaVenta, header);
                                        // The update path recalculates with CalculateInvoice, not
                                        // with CalculateInvoiceDelivery as the insert path does,
                                        // and then re-applies the positive header totals in the
                                        // same way.
                                        FacturaventaBLL.CalculateInvoice(objFacturaVenta.IdFactura);
                                        objFacturaVenta = FacturaventaBLL.Select(objFacturaVenta.IdFactura);

                                        objFacturaVenta.Total = TotalAmountCalculated > 0 ? TotalAmountCalculated : objFacturaVenta.Total;
                                        objFacturaVenta.Subtotal = TotalSubAmountCalculated > 0 ? TotalSubAmountCalculated : objFacturaVenta.Subtotal;
                                        objFacturaVenta.ValorMateriales = TotalMaterialCalculated > 0 ? TotalMaterialCalculated : objFacturaVenta.ValorMateriales;
                                        objFacturaVenta.ValorDolar = TotalAmountNationalCalculated > 0 ? TotalAmountNationalCalculated : objFacturaVenta.ValorDolar;
                                        FacturaBLL.Update(objFacturaVenta);

                                        // The commit, and the bandError check before it, run only
                                        // while a session is open.
                                        if (map.IsSessionStarted)
                                            if (!bandError)
                                                map.CommitTransaction();
                                            else
                                            {
                                                throw new Exception(string.Empty);
                                            }

                                        DischargeByConsumptions(objFacturaVenta.IdFactura);
                                    }
                                    else
                                    {
                                        WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), SupplyTrack.Resources.Errors.InvoiceInDetallePrepedimentoAndRemesas, controlNumber);
                                    }

                                }
                                else
                                {
                                    WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), SupplyTrack.Resources.Errors.InvoiceCloseAndAuthorized, controlNumber);
                                }

                                // Container seals are written for the single matched invoice even
                                // when the update above was skipped and only logged.
                                if (header.Element("Instructions") != null)
                                {
                                    InsertUpdateContainerSeals(objFacturaVenta.IdFactura, header);
                                }
                            }
                            else
                            {
                                // More than one invoice with the same company, supplier and
                                // control number is reported as a validation error naming the
                                // control number.
                                throw new SupplyTrackValidationException(string.Format(SupplyTrack.Resources.Errors.MultipleInvoiceControlNumber, objFacturaVenta.NoControl));
                            }
                        }
                    }

                    // Reached after an insert, a full update, or an update that was skipped and
                    // only logged, so all of these count as success.
                    respuesta = true;
                }
                catch (SupplyTrackValidationException ex)
                {
                    // A rollback happens only when a transaction is still open. Validation
                    // failures add their message and the "LOG MESSAGES" marker to Log, are
                    // registered under "InvoiceDelivery", and return false.
                    if (map.IsSessionStarted)
                        map.RollBackTransaction();

                    Log = AddResultText(Log, ex.Message);
                    Log = AddResultText(Log, "LOG MESSAGES");
                    WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), ex.Message, controlNumber, "InvoiceDelivery");
                    return false;
                }
                catch (Exception ex)
                {
                    // Any other failure is rolled back and logged in the same way but without the
                    // marker. Execution then falls through to return respuesta, which is still
                    // false.
                    if (map.IsSessionStarted)
                    {
                        map.RollBackTransaction();
                    }

                    Log = AddResultText(Log, ex.Message);
                    WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), ex.Message, controlNumber, "InvoiceDelivery");
                }

                return respuesta;
            }
            #endregion
        }
    }
}
