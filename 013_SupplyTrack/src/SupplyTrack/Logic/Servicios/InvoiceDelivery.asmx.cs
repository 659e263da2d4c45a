using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Xml.Linq;
using IBatisNet.DataMapper;
using System.Web.Services.Protocols;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.Logic;
using SupplyTrack.Events;
using Resources;

namespace SupplyTrack.Servicios
{
    public partial class InvoiceDelivery : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns true when the invoice was created or updated, and also when an existing invoice
        /// is left untouched because of its state. Returns false when the buyer can't be resolved
        /// or the save phase fails. Log is passed by ref because each AddResultText result is
        /// assigned back to it, and the caller must see that reassigned document.
        /// </summary>
        private bool CreateInvoicePurchaseDelivery(XElement Comprobante, ref XDocument Log)
        {
            // Stays null until Monitor.Enter assigns Locks.InvoiceLock to it inside the call
            // expression, so the finally block releases exactly the object that was locked.
            object _LockVar = null;
            // Set to true only after the insert or update branch completes; the generic catch
            // leaves it false and the method returns it.
            bool resultado = false;
            XElement Header = Comprobante.Element("Header");
            XElement Items = Comprobante.Element("Items");

            char type;
            string paymentTerms, currency, userEmail, company, person, accountNo, idagent;
            // Receives the result of getIdTipoMaterial; a result of -1 means IdTipoMaterial is not
            // assigned from it before the save.
            int TipoMaterial = 0;

            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
            FacturaBLL oRackRulesBLL = new FacturaBLL(objLoginInfo);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(objLoginInfo);
            CatInvoiceERPTypeBLL catInvoiceERPTypeBLL = new CatInvoiceERPTypeBLL(objLoginInfo);
            CatInvoiceTypeBLL catInvoiceTypeBLL = new CatInvoiceTypeBLL(objLoginInfo);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
            EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
            SettingsBLL oSettingsBLL = new SettingsBLL(objLoginInfo);
            CatalogoBLL Catalogobell = new CatalogoBLL(objLoginInfo);

            FacturaCompra InfoFactura = new FacturaCompra();
            Ubicacion Location = new Ubicacion();
            CatInvoiceType catInvoiceType;
            Catalogo Catalogo;
            CatalogoFinder CatalogoFinder;
            CatInvoiceERPTypeFinder catInvoiceERPTypeFinder = new CatInvoiceERPTypeFinder();
            EntidadFinder EntidadFinder = new EntidadFinder();
            EntidadFinder entidadFinder = new EntidadFinder();

            // Fixed defaults for invoices arriving through this service. IndicadorEstado and
            // Status are replaced later by the company's delivery settings, and the method throws
            // if that company has no settings.
            InfoFactura.Compra = true;
            //new header - attributes default
            InfoFactura.Status = '1';
            InfoFactura.IndicadorEstado = "F";
            InfoFactura.ModoCreacion = 'W';
            InfoFactura.Activo = true;
            InfoFactura.ValorServicios = 0M;
            InfoFactura.ExtraCharges = false;
            InfoFactura.Elaboro = objLoginInfo.Login;
            InfoFactura.FactorMoneda = 1M;
            // The number may be empty here. An empty value makes the create path generate a
            // number, and makes the update path reuse the stored number or request a new one.
            InfoFactura.NumeroFactura = Header.Attribute("InvoiceNumber").Value;
            InfoFactura.DeliveryNumber = string.Empty;
         
            // The all-zero date is rejected explicitly, with the same message used for an
            // unparsable date.
            if (Header.Attribute("InvoiceDate").Value.Equals("0000-00-00"))
            {
                throw new SupplyTrackValidationException(LogMessages.InvalidInvoiceDate);
            }

            // DateTime.TryParse uses the current culture, so the accepted date formats depend on
            // the server's culture settings.
            DateTime date = new DateTime();
            if (DateTime.TryParse(Header.Attribute("InvoiceDate").Value, out date))
            {
                InfoFactura.FechaFactura = date;
            }
            else
            {
                throw new SupplyTrackValidationException(LogMessages.InvalidInvoiceDate);
            }
            // A blank or whitespace-only ExchangeRate defaults to 1. Other values go through
            // decimal.Parse, which throws on non-numeric text; Total and Subtotal are required and
            // parsed the same way.
            InfoFactura.TipoCambio = decimal.Parse(Header.Attribute("ExchangeRate").Value.Trim().Equals("") ? "1" : Header.Attribute("ExchangeRate").Value.Trim());
            InfoFactura.Total = decimal.Parse(Header.Attribute("Total").Value);
            InfoFactura.Subtotal = decimal.Parse(Header.Attribute("Subtotal").Value);
            // Worked example: Total 100 with ExchangeRate 17.5 gives ValorDolar 1750, while
            // ValorMateriales copies Total unchanged.
            InfoFactura.ValorDolar = InfoFactura.Total * InfoFactura.TipoCambio;
            InfoFactura.ValorMateriales = InfoFactura.Total;
            // Header amounts are saved before the invoice is recalculated. After the save, each
            // stored figure is replaced by its saved value whenever that value is greater than
            // zero.
            decimal Total = InfoFactura.Total;
            decimal SubTotal = InfoFactura.Subtotal;
            decimal DolTotal = InfoFactura.ValorDolar;
            decimal MatTotal = InfoFactura.ValorMateriales;
            // ControlNumber is optional and stays null when absent. It keys the search for an
            // existing invoice and is passed to every web-service log entry.
            string controlNum = null;
            if (Header.Attribute("ControlNumber") != null)
                controlNum = Header.Attribute("ControlNumber").Value;
            InfoFactura.NoControl = controlNum;
            // PaymentType is read now but resolved only after the company is known, because an
            // empty value falls back to the company's payment terms.
            paymentTerms = Header.Attribute("PaymentType").Value;
            Catalogo = new Catalogo();
            // The Incoterm value is carried in the currency variable. When validCatalog returns
            // null, the invoice simply keeps no incoterm; the currency lookup that follows behaves
            // the same way.
            currency = Header.Attribute("Incoterm").Value;
            Catalogo.Name = currency;
            Catalogo.Description = currency;
            Catalogo.IdDominio = 8;//incoterm de catalogos
            Catalogo = WebServiceValidation.validCatalog(Catalogo);
            if ((object)Catalogo != null)
            {
                InfoFactura.IdIncoterm = Catalogo.IdCatalogo;
            }
            currency = Header.Attribute("Currency").Value;
            Catalogo = new Catalogo();
            Catalogo.Name = currency;
            Catalogo.Description = currency;
            Catalogo.IdDominio = 2;// moneda de catalogos
            Catalogo = WebServiceValidation.validCatalog(Catalogo);
            if ((object)Catalogo != null)
            {
                InfoFactura.IdMoneda = Catalogo.IdCatalogo;
            }
            // The BuyerSeller email is mapped to a user login by getUser, which also receives Log
            // and the control number. An empty result ends the method with false, without
            // throwing.
            userEmail = Header.Element("BuyerSeller").Attribute("Email").Value;
            userEmail = getUser(userEmail, ref Log, controlNum);
            if (userEmail.Equals(string.Empty))
                return false;
            InfoFactura.Login = userEmail;

            // The Emisor number identifies the supplier and the Receptor number the owning company
            // location. Both attributes must exist, or these reads throw NullReferenceException.
            company = Header.Element("Emisor").Attribute("Number").Value;

            person = Header.Element("Receptor").Attribute("Number").Value;

            //FIND COMPANY INFO
            AppSettingsBLL appSettingsBLL = new AppSettingsBLL(objLoginInfo);
            // Only an explicit true from the nullable flag searches the locations of the company
            // already held in IdCompany. False or null looks the location up by number with the
            // "C" argument.
            bool? takeCompanyFromUserSession = appSettingsBLL.GetValueBoolNull("TakeCompanyFromUserSessionDelivery");
            if (takeCompanyFromUserSession == true)
            {

                IList<Ubicacion> ubicaciones = new List<Ubicacion>();
                // The Receptor number, passed through cleanCharByLeft with '0', is matched against
                // NumeroUbicacion; with several matches the first one returned is used.
                ubicaciones = ubicacionBLL.SelectUbicacionCompania(new UbicacionFinder() { IdEntidad = IdCompany, NumeroUbicacion = WebServiceValidation.cleanCharByLeft(person, '0') });
                if (ubicaciones.Count > 0)
                {
                    Location = ubicaciones[0];
                }
            }
            else
            {
                Location = ubicacionBLL.SelectObjLocationByNumber(WebServiceValidation.cleanCharByLeft(person, '0'), "C");
            }

            // An empty result in the session branch keeps the Ubicacion constructed at the top.
            // For that case the IdEntidad test, not only the null test, decides the rejection.
            if ((object)Location == null || Location.IdEntidad <= 0)
            {
                throw new SupplyTrackValidationException(Errors.MSG_CompanyNotFound);
            }

            // A non-empty PaymentType that isn't in the catalog leaves IdFormaPago unset rather
            // than failing. Only an empty PaymentType with no company default rejects the invoice.
            if (!string.IsNullOrEmpty(paymentTerms))
            {
                Catalogo = new Catalogo();
                Catalogo.Name = paymentTerms;
                Catalogo.Description = paymentTerms;
                Catalogo.IdDominio = 7;//ID FORMA PAGO DE CATALOGOS
                Catalogo = WebServiceValidation.validCatalog(Catalogo);
                if ((object)Catalogo != null)
                {
                    InfoFactura.IdFormaPago = Catalogo.IdCatalogo;
                }
            }
            else
            {
                Settings settingsCompny = oSettingsBLL.SelectCompany(Location.IdEntidad);//seleccion la configuracion de la compañia correspondiente
                if ((object)settingsCompny != null && settingsCompny.IdPaymentTerms > 0)//si el id de formaPago es mayor a 0 se asigna el que esta establecido en la compañia correspondiente
                {
                    InfoFactura.IdFormaPago = settingsCompny.IdPaymentTerms;
                }
                else//si no hay forma de pago configurada se rechaza la factura
                {
                    throw new SupplyTrackValidationException(Errors.PaymentTypeEmpty);

                }
            }

            //configuracion default de la compañia correspondiente
            BLL.SettingsBLL oSettingsBLLContainarDefaultInvoice = new BLL.SettingsBLL(objLoginInfo);
            // Default invoice settings for the owning company. IdCompanyReceiver here overrides
            // any DeliverTo element, and further down it decides whether DeliverTo address
            // attributes are copied or cleared.
            Objects.Settings odinvoice = oSettingsBLLContainarDefaultInvoice.SelectConfiguracionDefaultInvoice(Location.IdEntidad);

            string shipperNumber = null;
            // CompanyShipper is optional at this point. A missing element or attribute, or an
            // empty cleaned number, gives IdCompanyShipper 0; a number that isn't a "P" entity
            // under the owning company rejects the invoice.
            if (Header.Element("CompanyShipper") != null && Header.Element("CompanyShipper").Attribute("Number") != null)
                shipperNumber = WebServiceValidation.cleanCharByLeft(Header.Element("CompanyShipper").Attribute("Number").Value, '0');
            else
                shipperNumber = null;
            if (string.IsNullOrEmpty(shipperNumber))
            {
                InfoFactura.IdCompanyShipper = 0;
            }
            else
            {
                Entidad entShipperNumber = entidadBLL.SelectEntityByNumberLocationUbicacion(new EntidadFinder { NumeroEntidad = shipperNumber, Tipo = 'P', IdEntidadP = Location.IdEntidad });
                if ((object)entShipperNumber != null)
                    InfoFactura.IdCompanyShipper = entShipperNumber.IdEntidad;
                else
                    throw new SupplyTrackValidationException(String.Format(LogMessages.CompanyShipperNotExistCompany, shipperNumber));
            }

            //deliver to toma primero la configuracion y si viene vacia lo toma del atributo que lo trae en el xml
            string deliverTo = null;

            // Precedence example: with IdCompanyReceiver 12 configured, the number of location 12
            // is used even if the XML carries a DeliverTo number. With 0, the XML DeliverTo number
            // is used, and with neither, IdDeliverTo becomes null. If location 12 can't be loaded,
            // deliverTo stays null.
            if (odinvoice.IdCompanyReceiver > 0 && !string.IsNullOrEmpty(odinvoice.IdCompanyReceiver.ToString()))
            {
                UbicacionBLL ubicacionbl = new UbicacionBLL(objLoginInfo);
                Ubicacion cu = new Ubicacion();
                cu.IdUbicacion = odinvoice.IdCompanyReceiver;
                Ubicacion ub = ubicacionbl.SelectLocationById(cu);
                if ((object)ub != null)
                    deliverTo = ub.NumeroUbicacion.ToString();

            }
            else if (Header.Element("DeliverTo") != null && Header.Element("DeliverTo").Attribute("Number") != null)
                deliverTo = WebServiceValidation.cleanCharByLeft(Header.Element("DeliverTo").Attribute("Number").Value, '0');
            else
                deliverTo = null;

            if (string.IsNullOrWhiteSpace(deliverTo))
            {
                InfoFactura.IdDeliverTo = null;
            }
            else
            {
                // The resolved number must belong to an "L" entity under the owning company;
                // otherwise the invoice is rejected.
                Entidad entDeliverTo = entidadBLL.SelectEntityByNumberLocationUbicacion(new EntidadFinder { NumeroEntidad = deliverTo, Tipo = 'L', IdEntidadP = Location.IdEntidad });
                if ((object)entDeliverTo != null)
                {
                    InfoFactura.IdDeliverTo = entDeliverTo.IdEntidad;
                }
                else
                {
                    throw new SupplyTrackValidationException(String.Format(LogMessages.DeliverToNotExistCustomer, deliverTo));
                }
            }
            // The owning company also fills the customer fields, so customer and company ids are
            // identical on these invoices.
            InfoFactura.IdCompania = Location.IdEntidad;
            // Overwrites the shared IdCompany field. The ERP type lookup below, and any later
            // member reading IdCompany, see this value.
            IdCompany = InfoFactura.IdCompania;
            InfoFactura.IdUbicacionCompania = Location.IdUbicacion;
            InfoFactura.IdCliente = InfoFactura.IdCompania;
            InfoFactura.IdUbicacionCliente = InfoFactura.IdUbicacionCompania;
            // Only the first character of TypeOfInvoice is used; an empty attribute throws
            // IndexOutOfRangeException.
            type = Header.Attribute("TypeOfInvoice").Value[0];

            catInvoiceERPTypeFinder.IdCompany = IdCompany;
            catInvoiceERPTypeFinder.ERPType = type.ToString();
            catInvoiceERPTypeFinder.Culture = "en";
            // If the company maps this ERP letter, looked up with the "en" culture, the first
            // mapping's invoice type code replaces it, and char.Parse requires that code to be
            // exactly one character. Without a mapping, the letter is used as given.
            IList<CatInvoiceERPType> lstCatInvoiceERPType = catInvoiceERPTypeBLL.Select(catInvoiceERPTypeFinder);
            if (lstCatInvoiceERPType.Count > 0)
            {
                catInvoiceType = catInvoiceTypeBLL.Select(lstCatInvoiceERPType[0].IdInvoiceType);
                InfoFactura.Tipo = char.Parse(catInvoiceType.Code);
            }
            else
            {
                InfoFactura.Tipo = type;
            }
            CatalogoFinder = new CatalogoFinder();
            CatalogoFinder.StringVar1 = InfoFactura.Tipo.ToString();
            CatalogoFinder.IdDominio = 69;//Purchase Invoice type
            CatalogoFinder.Activo = true;
            // The final type must match StringVar1 of an active catalog entry in the purchase
            // invoice type domain, or the invoice is rejected.
            Catalogo = Catalogobell.Select(CatalogoFinder).FirstOrDefault();
            if ((object)Catalogo == null)
            {
                throw new SupplyTrackValidationException(LogMessages.InvalidTypeInvoice);
            }

            // The supplier is searched by the cleaned Emisor number as a "P" entity for the owning
            // company, and the first match wins.
            EntidadFinder = new EntidadFinder();
            EntidadFinder.IdEntidad = InfoFactura.IdCompania; //busca el proveedor para la compañia seleccionada
            EntidadFinder.NumeroEntidad = WebServiceValidation.cleanCharByLeft(company, '0');
            EntidadFinder.Tipo = 'P';
            IList<Entidad> ent = entidadBLL.SelectSupplier(EntidadFinder);
            if (ent.Count > 0)
            {
                InfoFactura.IdProveedor = ent[0].IdEntidad;
                UbicacionFinder uf = new UbicacionFinder();
                uf.IdEntidad = InfoFactura.IdProveedor;
                // Location is reused here for the supplier's location. The company location fields
                // were already copied above, so this reassignment doesn't change them.
                Location = ubicacionBLL.SelectUbication(uf);
                InfoFactura.IdUbicacionProveedor = Location.IdUbicacion;
            }
            else
            {
                throw new SupplyTrackValidationException(LogMessages.InvalidSupplierCustomerNumber);
            }
            //Validacion de la transportista
            if (Header.Element("Carrier")!=null && Header.Element("Carrier").Attribute("Number") != null)
            {
                // A Carrier element with an empty Number is accepted and leaves IdTransportista
                // unset. A non-empty number matching no carrier of the owning company rejects the
                // invoice.
                string noTransportista = Header.Element("Carrier").Attribute("Number").Value;
                if (!string.IsNullOrEmpty(noTransportista))
                {
                    EntidadFinder = new EntidadFinder();
                    EntidadFinder.IdCompania = InfoFactura.IdCompania;
                    EntidadFinder.NumeroEntidad = WebServiceValidation.cleanCharByLeft(noTransportista, '0');
                    IList<Transportista> transportistaList = new TransportistaBLL(objLoginInfo).Select(EntidadFinder);
                    if (transportistaList.Count > 0)
                    {
                        InfoFactura.IdTransportista = transportistaList[0].IdEntidad;
                    }
                    else {
                        throw new SupplyTrackValidationException(LogMessages.InvalidCarrierNumber);
                    }
                }
            }
            //consulta la configuracion automatica de factura
            Settings settings = oSettingsBLL.SelectCompany(InfoFactura.IdCompania);
         

            // A default port location greater than zero fills both the invoice location and the
            // destination entity; a location that can't be loaded leaves both unset.
            if (settings.IdPortLocationPurchaseInvoiceDefault > 0)//si la localizacion esta definida en la configuracion se asigna a la factura
            {
                Ubicacion ubicacionEscala = ubicacionBLL.Select(settings.IdPortLocationPurchaseInvoiceDefault);
                if ((object)ubicacionEscala != null)
                {
                    InfoFactura.IdUbicacion = ubicacionEscala.IdUbicacion;
                    InfoFactura.IdEntidadDestino = ubicacionEscala.IdEntidad;
                }
            }

            // Validation failures from getIdTipoMaterial are rethrown with the same message. Any
            // other failure is first recorded in the web-service log with the whole invoice XML,
            // then rethrown as a plain Exception carrying only the message.
            try
            {
                TipoMaterial = getIdTipoMaterial(Items, InfoFactura);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw new SupplyTrackValidationException(ex.Message);
            }
            catch (Exception ex)
            {
                WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), ex.Message, controlNum, "InvoiceDelivery");
                throw new Exception(ex.Message);
            }
            int tipoMaterialNumero;
            bool lockTaken = false;
            try
            {
                // Monitor.Enter with a ref flag sets lockTaken only once the lock is held, so the
                // finally block never calls Monitor.Exit for a lock that wasn't acquired. Every
                // step from the duplicate lookup to the save runs while holding Locks.InvoiceLock,
                // so callers sharing that lock can't interleave their lookups and inserts.
                Monitor.Enter(_LockVar = Locks.InvoiceLock, ref lockTaken);

                // A -1 leaves IdTipoMaterial at whatever the object already holds. On update, that
                // value is compared with the material type found in the stored details.
                if (TipoMaterial != -1)
                {
                    InfoFactura.IdTipoMaterial = TipoMaterial;
                }

                // Existing invoices are matched by company, supplier and control number; the
                // finder gets an empty invoice number rather than the header's number.
                FacturaFinder oInvoiceFinder = new FacturaFinder();
                oInvoiceFinder.IdCompania = InfoFactura.IdCompania;
                oInvoiceFinder.IdProveedor = InfoFactura.IdProveedor;
                oInvoiceFinder.NumeroFactura = string.Empty;
                oInvoiceFinder.NoControl = InfoFactura.NoControl;

                //RefServicioAlmacen
                string refServicioAlmacen = null;
                // RefServicioAlmacen is optional and stays null unless the element carries a
                // Reference attribute.
                if (Header.Element("RefServicioAlmacen") != null && Header.Element("RefServicioAlmacen").Attribute("Reference") != null)
                {
                    refServicioAlmacen = WebServiceValidation.cleanCharByLeft(Header.Element("RefServicioAlmacen").Attribute("Reference").Value, '0');
                }
                InfoFactura.RefServicioAlmacen = refServicioAlmacen;

                // Each Emisor attribute is copied only when present and non-empty; otherwise the
                // text field is set to null and the id to -1. A street also resets the city id to
                // -1 and blanks the neighborhood and the exterior and interior numbers; the
                // Isociudad branch then assigns the city id again.
                if (Header.Element("Emisor").Attribute("Razonsocial") != null && Header.Element("Emisor").Attribute("Razonsocial").Value != "")
                    InfoFactura.EmisorRazonSocial = Header.Element("Emisor").Attribute("Razonsocial").Value;
                else
                    InfoFactura.EmisorRazonSocial = null;

                if (Header.Element("Emisor").Attribute("Taxid") != null && Header.Element("Emisor").Attribute("Taxid").Value != "")
                    InfoFactura.EmisorTaxId = Header.Element("Emisor").Attribute("Taxid").Value;
                else
                    InfoFactura.EmisorTaxId = null;

                if (Header.Element("Emisor").Attribute("Direccion") != null && Header.Element("Emisor").Attribute("Direccion").Value != "")
                {
                    InfoFactura.EmisorStreet = Header.Element("Emisor").Attribute("Direccion").Value;
                    InfoFactura.EmisorIdCiudad = -1;
                    InfoFactura.EmisorNeighborhood = "";
                    InfoFactura.EmisorExtNumber = "";
                    InfoFactura.EmisorIntNumber = "";
                }
                else
                {
                    InfoFactura.EmisorStreet = null;
                }
                if (Header.Element("Emisor").Attribute("Codigopostal") != null && Header.Element("Emisor").Attribute("Codigopostal").Value != "")
                    InfoFactura.EmisorCodigoPostal = Header.Element("Emisor").Attribute("Codigopostal").Value;
                else
                    InfoFactura.EmisorCodigoPostal = null;

                // Country codes go to getCodePlace with one argument, while state and city codes
                // pass 23 and 10; the raw code text is kept beside each resolved id.
                if (Header.Element("Emisor").Attribute("Isopais") != null && Header.Element("Emisor").Attribute("Isopais").Value != "")
                    InfoFactura.EmisorIdPais = getCodePlace(Header.Element("Emisor").Attribute("Isopais").Value);
                else
                    InfoFactura.EmisorIdPais = -1;

                if (Header.Element("Emisor").Attribute("Isoestado") != null && Header.Element("Emisor").Attribute("Isoestado").Value != "")
                {
                    InfoFactura.EmisorIdEstado = getCodePlace(Header.Element("Emisor").Attribute("Isoestado").Value, 23); InfoFactura.EmisorEstado = Header.Element("Emisor").Attribute("Isoestado").Value;
                }
                else
                {
                    InfoFactura.EmisorIdEstado = -1;
                    InfoFactura.EmisorEstado = null;
                }
                if (Header.Element("Emisor").Attribute("Isociudad") != null && Header.Element("Emisor").Attribute("Isociudad").Value != "")
                {
                    InfoFactura.EmisorIdCiudad = getCodePlace(Header.Element("Emisor").Attribute("Isociudad").Value, 10); InfoFactura.EmisorCiudad = Header.Element("Emisor").Attribute("Isociudad").Value;
                }
                else
                {
                    InfoFactura.EmisorIdCiudad = -1;
                    InfoFactura.EmisorCiudad = null;
                }

                // RECEPTOR
                InfoFactura.ReceptorRazonSocial = null;
                // Receptor address fields are always cleared. The XML values are never copied, and
                // the block below only adds a notice to Log.
                InfoFactura.ReceptorTaxId = null;
                InfoFactura.ReceptorStreet = null;
                InfoFactura.ReceptorCodigoPostal = null;
                InfoFactura.ReceptorIdPais = -1;
                InfoFactura.ReceptorIdEstado = -1;
                InfoFactura.ReceptorEstado = null;
                InfoFactura.ReceptorIdCiudad = -1;
                InfoFactura.ReceptorCiudad = null;

                // The notice is logged when any Receptor attribute is present and non-empty. Since
                // the Receptor Number had to exist to find the company, this holds whenever that
                // number is non-empty.
                if (Header.Element("Receptor").Attribute("Razonsocial") != null && Header.Element("Receptor").Attribute("Razonsocial").Value != "" ||
                    Header.Element("Receptor").Attribute("Number") != null && Header.Element("Receptor").Attribute("Number").Value != "" ||
                    Header.Element("Receptor").Attribute("Taxid") != null && Header.Element("Receptor").Attribute("Taxid").Value != "" ||
                    Header.Element("Receptor").Attribute("Direccion") != null && Header.Element("Receptor").Attribute("Direccion").Value != "" ||
                    Header.Element("Receptor").Attribute("Codigopostal") != null && Header.Element("Receptor").Attribute("Codigopostal").Value != "" ||
                    Header.Element("Receptor").Attribute("Isopais") != null && Header.Element("Receptor").Attribute("Isopais").Value != "" ||
                    Header.Element("Receptor").Attribute("Isoestado") != null && Header.Element("Receptor").Attribute("Isoestado").Value != "" ||
                    Header.Element("Receptor").Attribute("Isociudad") != null && Header.Element("Receptor").Attribute("Isociudad").Value != "")
                {
                    // #COMPANYNUMBER# in the message is replaced with the raw Receptor number, not
                    // the cleaned one.
                    string msgNumber = Header.Element("Receptor").Attribute("Number").Value;
                    string infoMessage = LogMessages.DeliveryInformationReplaced.Replace("#COMPANYNUMBER#", msgNumber);
                    Log = AddResultText(Log, infoMessage);
                }

                // When a receiver is configured, DeliverTo address fields are cleared and the same
                // notice is logged with the configured location number. Otherwise the DeliverTo
                // attributes are copied field by field, following the Emisor rules.
                if (odinvoice.IdCompanyReceiver > 0)
                {
                    string msgNumber = deliverTo;
                    InfoFactura.DeliverToRazonSocial = null;
                    InfoFactura.DeliverToTaxId = null;
                    InfoFactura.DeliverToStreet = null;
                    InfoFactura.DeliverToCodigoPostal = null;
                    InfoFactura.DeliverToIdPais = -1;
                    InfoFactura.DeliverToIdEstado = -1;
                    InfoFactura.DeliverToEstado = null;
                    InfoFactura.DeliverToIdCiudad = -1;
                    InfoFactura.DeliverToCiudad = null;
                    string infoMessage = LogMessages.DeliveryInformationReplaced.Replace("#COMPANYNUMBER#", msgNumber);
                    Log = AddResultText(Log, infoMessage);
                }
                else
                {
                    //DELIVER TO
                    if (Header.Element("DeliverTo").Attribute("Razonsocial") != null && Header.Element("DeliverTo").Attribute("Razonsocial").Value != "")
                        InfoFactura.DeliverToRazonSocial = Header.Element("DeliverTo").Attribute("Razonsocial").Value;
                    else
                        InfoFactura.DeliverToRazonSocial = null;

                    if (Header.Element("DeliverTo").Attribute("Taxid") != null && Header.Element("DeliverTo").Attribute("Taxid").Value != "")
                        InfoFactura.DeliverToTaxId = Header.Element("DeliverTo").Attribute("Taxid").Value;
                    else
                        InfoFactura.DeliverToTaxId = null;

                    // As for Emisor, a street blanks the neighborhood and the exterior and
                    // interior numbers. Unlike Emisor, the city id isn't reset here, since the
                    // Isociudad branch always assigns it.
                    if (Header.Element("DeliverTo").Attribute("Direccion") != null && Header.Element("DeliverTo").Attribute("Direccion").Value != "")
                    {
                        InfoFactura.DeliverToStreet = Header.Element("DeliverTo").Attribute("Direccion").Value;
                        InfoFactura.DeliverToNeighborhood = "";
                        InfoFactura.DeliverToExtNumber = "";
                        InfoFactura.DeliverToIntNumber = "";
                    }
                    else
                        InfoFactura.DeliverToStreet = null;

                    if (Header.Element("DeliverTo").Attribute("Codigopostal") != null && Header.Element("DeliverTo").Attribute("Codigopostal").Value != "")
                        InfoFactura.DeliverToCodigoPostal = Header.Element("DeliverTo").Attribute("Codigopostal").Value;
                    else
                        InfoFactura.DeliverToCodigoPostal = null;

                    if (Header.Element("DeliverTo").Attribute("Isopais") != null && Header.Element("DeliverTo").Attribute("Isopais").Value != "")
                        InfoFactura.DeliverToIdPais = getCodePlace(Header.Element("DeliverTo").Attribute("Isopais").Value);
                    else
                        InfoFactura.DeliverToIdPais = -1;

                    if (Header.Element("DeliverTo").Attribute("Isoestado") != null && Header.Element("DeliverTo").Attribute("Isoestado").Value != "")
                    {
                        InfoFactura.DeliverToIdEstado = getCodePlace(Header.Element("DeliverTo").Attribute("Isoestado").Value, 23);
                        InfoFactura.DeliverToEstado = Header.Element("DeliverTo").Attribute("Isoestado").Value;
                    }
                    else
                    {
                        InfoFactura.DeliverToIdEstado = -1;
                        InfoFactura.DeliverToEstado = null;
                    }
                    if (Header.Element("DeliverTo").Attribute("Isociudad") != null && Header.Element("DeliverTo").Attribute("Isociudad").Value != "")
                    {
                        InfoFactura.DeliverToIdCiudad = getCodePlace(Header.Element("DeliverTo").Attribute("Isociudad").Value, 10);
                        InfoFactura.DeliverToCiudad = Header.Element("DeliverTo").Attribute("Isociudad").Value;
                    }
                    else
                    {
                        InfoFactura.DeliverToIdCiudad = -1;
                        InfoFactura.DeliverToCiudad = null;
                    }
                } // END IF RECEPTOR

                // CompanyShipper
                if (Header.Element("CompanyShipper").Attribute("Razonsocial") != null && Header.Element("CompanyShipper").Attribute("Razonsocial").Value != "")
                    InfoFactura.CompanyShipperRazonSocial = Header.Element("CompanyShipper").Attribute("Razonsocial").Value;
                else
                    InfoFactura.CompanyShipperRazonSocial = null;

                // CompanyShipper address fields follow the same present-and-non-empty rules as
                // DeliverTo.
                if (Header.Element("CompanyShipper").Attribute("Taxid") != null && Header.Element("CompanyShipper").Attribute("Taxid").Value != "")
                    InfoFactura.CompanyShipperTaxId = Header.Element("CompanyShipper").Attribute("Taxid").Value;
                else
                    InfoFactura.CompanyShipperTaxId = null;

                if (Header.Element("CompanyShipper").Attribute("Direccion") != null && Header.Element("CompanyShipper").Attribute("Direccion").Value != "")
                {
                    InfoFactura.CompanyShipperStreet = Header.Element("CompanyShipper").Attribute("Direccion").Value;
                    InfoFactura.CompanyShipperNeighborhood = "";
                    InfoFactura.CompanyShipperExtNumber = "";
                    InfoFactura.CompanyShipperIntNumber = "";
                }
                else
                {
                    InfoFactura.CompanyShipperStreet = null;
                }
                if (Header.Element("CompanyShipper").Attribute("Codigopostal") != null && Header.Element("CompanyShipper").Attribute("Codigopostal").Value != "")
                    InfoFactura.CompanyShipperCodigoPostal = Header.Element("CompanyShipper").Attribute("Codigopostal").Value;
                else
                    InfoFactura.CompanyShipperCodigoPostal = null;

                if (Header.Element("CompanyShipper").Attribute("Isopais") != null && Header.Element("CompanyShipper").Attribute("Isopais").Value != "")
                    InfoFactura.CompanyShipperIdPais = getCodePlace(Header.Element("CompanyShipper").Attribute("Isopais").Value);
                else
                    InfoFactura.CompanyShipperIdPais = -1;

                if (Header.Element("CompanyShipper").Attribute("Isoestado") != null && Header.Element("CompanyShipper").Attribute("Isoestado").Value != "")
                {
                    InfoFactura.CompanyShipperIdEstado = getCodePlace(Header.Element("CompanyShipper").Attribute("Isoestado").Value, 23);
                    InfoFactura.CompanyShipperEstado = Header.Element("CompanyShipper").Attribute("Isoestado").Value;
                }
                else
                {
                    InfoFactura.CompanyShipperIdEstado = -1;
                    InfoFactura.CompanyShipperEstado = null;
                }

                if (Header.Element("CompanyShipper").Attribute("Isociudad") != null && Header.Element("CompanyShipper").Attribute("Isociudad").Value != "")
                {
                    InfoFactura.CompanyShipperIdCiudad = getCodePlace(Header.Element("CompanyShipper").Attribute("Isociudad").Value, 10);
                    InfoFactura.CompanyShipperCiudad = Header.Element("CompanyShipper").Attribute("Isociudad").Value;
                }
                else
                {
                    InfoFactura.CompanyShipperIdCiudad = -1;
                    InfoFactura.CompanyShipperCiudad = null;
                }

                // Carrier
                if (Header.Element("Carrier").Attribute("Razonsocial") != null && Header.Element("Carrier").Attribute("Razonsocial").Value != "")
                    InfoFactura.CarrierRazonSocial = Header.Element("Carrier").Attribute("Razonsocial").Value;
                else
                    InfoFactura.CarrierRazonSocial = null;

                // Carrier fields use their own property names: the address goes to
                // CarrierDireccion. The country, state and city ids go to CarrierPais,
                // CarrierEstado and CarrierCiudad, with the code text in the matching Nombre
                // properties.
                if (Header.Element("Carrier").Attribute("Taxid") != null && Header.Element("Carrier").Attribute("Taxid").Value != "")
                    InfoFactura.CarrierTaxId = Header.Element("Carrier").Attribute("Taxid").Value;
                else
                    InfoFactura.CarrierTaxId = null;

                if (Header.Element("Carrier").Attribute("Direccion") != null && Header.Element("Carrier").Attribute("Direccion").Value != "")
                    InfoFactura.CarrierDireccion = Header.Element("Carrier").Attribute("Direccion").Value;
                else
                    InfoFactura.CarrierDireccion = null;

                if (Header.Element("Carrier").Attribute("Codigopostal") != null && Header.Element("Carrier").Attribute("Codigopostal").Value != "")
                    InfoFactura.CarrierCodigoPostal = Header.Element("Carrier").Attribute("Codigopostal").Value;
                else
                    InfoFactura.CarrierCodigoPostal = null;

                if (Header.Element("Carrier").Attribute("Isopais") != null && Header.Element("Carrier").Attribute("Isopais").Value != "")
                    InfoFactura.CarrierPais = getCodePlace(Header.Element("Carrier").Attribute("Isopais").Value);
                else
                    InfoFactura.CarrierPais = -1;

                if (Header.Element("Carrier").Attribute("Isoestado") != null && Header.Element("Carrier").Attribute("Isoestado").Value != "")
                {
                    InfoFactura.CarrierEstado = getCodePlace(Header.Element("Carrier").Attribute("Isoestado").Value, 23);
                    InfoFactura.CarrierEstadoNombre = Header.Element("Carrier").Attribute("Isoestado").Value;
                }
                else
                {
                    InfoFactura.CarrierEstado = -1;
                    InfoFactura.CarrierEstadoNombre = null;
                }

                if (Header.Element("Carrier").Attribute("Isociudad") != null && Header.Element("Carrier").Attribute("Isociudad").Value != "")
                {
                    InfoFactura.CarrierCiudad = getCodePlace(Header.Element("Carrier").Attribute("Isociudad").Value, 10);
                    InfoFactura.CarrierCiudadNombre = Header.Element("Carrier").Attribute("Isociudad").Value;
                }
                else
                {
                    InfoFactura.CarrierCiudad = -1;
                    InfoFactura.CarrierCiudadNombre = null;
                }

                // Busca la configuracion establecida para settings
                SettingsBLL settingsBLL = new SettingsBLL(objLoginInfo);
                // Company settings are read again here, and their delivery IndicadorEstado and
                // Status replace the defaults set at the start. Missing settings throw before the
                // save phase, so the exception leaves the method once the lock is released.
                Settings settingsF = settingsBLL.SelectCompany(InfoFactura.IdCompania);
                if ((object)settingsF != null)
                {
                    // InvoiceDeliveryIndicadorEstado is converted with ToString, so the stored
                    // indicator is the text that value produces.
                    InfoFactura.IndicadorEstado = settingsF.InvoiceDeliveryIndicadorEstado.ToString();
                    InfoFactura.Status = settingsF.InvoiceDeliveryStatus;
                }
                else
                {
                    throw new SupplyTrackValidationException(string.Format(LogMessages.WSettingsDontExist, InfoFactura.NoControl));
                }

                // The MUWeight attribute must exist, or this read throws, even though it is used
                // only when both weights are positive.
                string uMWeight = string.Empty;
                ConversionesUnidadesMedidaBLL conversionUnidadesMedidaBLL = new ConversionesUnidadesMedidaBLL(objLoginInfo);
                uMWeight = Header.Attribute("MUWeight").Value;
                decimal conversorFactorF = 0;

                // A missing weight attribute becomes -1; Convert.ToDecimal throws on text that
                // isn't a number.
                decimal totalGrossWeight = Header.Attribute("TotalGrossWeight") != null ? Convert.ToDecimal(Header.Attribute("TotalGrossWeight").Value) : -1;
                decimal totalNetWeight = Header.Attribute("TotalNetWeight") != null ? Convert.ToDecimal(Header.Attribute("TotalNetWeight").Value) : -1;

                // Conversion runs only when both weights are greater than zero. Otherwise each
                // weight is stored only when it is exactly 0, so a missing (-1) or negative value
                // leaves the property as it was.
                if (totalGrossWeight > 0 && totalNetWeight > 0)
                {
                    if (!string.IsNullOrEmpty(uMWeight))
                    {
                        Catalogobell = new CatalogoBLL(objLoginInfo);

                        bool existAUM = false;
                        string partUM = string.Empty;
                        // The settings variable is reused for single-column reads. The incoming
                        // unit counts as already valid when it equals one entry of the
                        // comma-separated WeightMeasureUnits list exactly; entries aren't trimmed,
                        // so "KG, LB" doesn't match "LB".
                        settings = oSettingsBLL.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnits");
                        if (!string.IsNullOrEmpty(settings.StringResult))
                        {
                            string[] arrayAssortment = settings.StringResult.Split(',');

                            foreach (string AUMrow in arrayAssortment)
                            {
                                if (uMWeight == AUMrow)
                                {
                                    existAUM = true;
                                }
                            }
                        }
                        // WeightMeasureUnitDefault is the conversion target. When it is empty,
                        // partUM stays empty and is still looked up in the catalog.
                        settings = oSettingsBLL.SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitDefault");
                        if (!string.IsNullOrEmpty(settings.StringResult))
                        {
                            partUM = settings.StringResult;
                        }
                        // Both units are resolved by name in catalog domain 15 to get the source
                        // and target ids for the conversion search.
                        Catalogo = new Catalogo();
                        Catalogo.IdDominio = 15;
                        Catalogo.Name = uMWeight;
                        Catalogo = WebServiceValidation.validCatalog(Catalogo);
                        int AUMCatalog = Catalogo.IdCatalogo;
                        Catalogo catalogoPartUM = new Catalogo();
                        catalogoPartUM.IdDominio = 15;
                        catalogoPartUM.Name = partUM;
                        catalogoPartUM = WebServiceValidation.validCatalog(catalogoPartUM);
                        int PartUMCatalog = catalogoPartUM.IdCatalogo;
                        // Example: with WeightMeasureUnits "KG,GR", default "KG" and MUWeight
                        // "LB", exactly one LB-to-KG conversion must exist, and a factor of 0.5
                        // turns weights 10 and 8 into 5 and 4. Zero or several matching
                        // conversions reject the invoice, and a factor of 0 or less leaves the
                        // weights unset. A unit found in the list keeps the weights as given.
                        if (!existAUM)
                        {
                            // The conversion is searched without a part or supplier part
                            // (IdParteProveedor -1, IdPart null).
                            IList<ConversionesUnidadesMedida> cum = conversionUnidadesMedidaBLL.SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = AUMCatalog, IdTargetUnit = PartUMCatalog, IdParteProveedor = -1, IdPart = null });
                            if (cum.Count == 1)
                            {
                                conversorFactorF = cum[0].Factor.Value;
                            }
                            else
                            {
                                throw new SupplyTrackValidationException(LogMessages.InvalidConversion.Replace("{AUM}", Catalogo.Name).Replace("{PUM}", catalogoPartUM.Name));
                            }
                            if (conversorFactorF > 0)
                            {
                                InfoFactura.TotalGrossWeight = totalGrossWeight * conversorFactorF;
                                InfoFactura.TotalNetWeight = totalNetWeight * conversorFactorF;
                            }
                        }
                        else
                        {
                            InfoFactura.TotalGrossWeight = totalGrossWeight;
                            InfoFactura.TotalNetWeight = totalNetWeight;
                        }
                    }
                    else
                    {
                        // A positive pair of weights with an empty MUWeight is rejected.
                        throw new SupplyTrackValidationException(Errors.InvoiceDetailUnitMeasurement);
                    }
                }
                else
                {
                    if (totalGrossWeight == 0)
                    {
                        InfoFactura.TotalGrossWeight = totalGrossWeight;
                    }
                    if (totalNetWeight == 0)
                    {
                        InfoFactura.TotalNetWeight = totalNetWeight;
                    }
                }
                // The count of matches picks the branch: none creates an invoice, one updates or
                // skips it, and more than one rejects the request.
                IList<Factura> InfoFacturaList = oRackRulesBLL.SelectByFinder(oInvoiceFinder);

                //obtiene la instancia del mapper para manejar la transaccion de la factura
                ISqlMapper sqlMapper = Mapper.Instance();

                XElement Instructions = Header.Element("Instructions");
                // From here on, exceptions are caught below. The transaction is rolled back if it
                // was started, the message goes to Log and the web-service log, and the method
                // returns false.
                try
                {
                    if (InfoFacturaList.Count == 0)//si no existe la factura se crea nueva
                    {
                        // Numbering happens before the transaction starts.
                        // GetInvoiceNumberDelivery also returns, through its out parameter, the
                        // material type id the number belongs to, and that id replaces
                        // IdTipoMaterial.
                        if (string.IsNullOrEmpty(Header.Attribute("InvoiceNumber").Value))
                        {
                            InfoFactura.NumeroFactura = oRackRulesBLL.GetInvoiceNumberDelivery(TipoMaterial, '1', InfoFactura.IdCompania, out tipoMaterialNumero);
                            InfoFactura.IdTipoMaterial = tipoMaterialNumero;
                        }

                        //BEGIN de la transaccion
                        sqlMapper.BeginTransaction();
                        // The order of these steps matters. Insert returns IdFactura, which
                        // InsertInvoiceDetails needs. The details must exist before
                        // CalculateInvoiceDelivery runs on that id. The invoice is then reloaded
                        // so the update writes the calculated values.
                        InfoFactura.IdFactura = facturaCompraBLL.Insert(InfoFactura);

                        InsertInvoiceDetails(Items, ref Log, InfoFactura, Header);

                        facturaCompraBLL.CalculateInvoiceDelivery(InfoFactura.IdFactura);
                        InfoFactura = facturaCompraBLL.Select(InfoFactura.IdFactura);
                        // Worked example: a header Total of 500 keeps 500 over the calculated
                        // total, while a header Total of 0 keeps the calculated one. The same rule
                        // applies to Subtotal, ValorMateriales and ValorDolar.
                        InfoFactura.Total = Total > 0 ? Total : InfoFactura.Total;
                        InfoFactura.Subtotal = SubTotal > 0 ? SubTotal : InfoFactura.Subtotal;
                        InfoFactura.ValorMateriales = MatTotal > 0 ? MatTotal : InfoFactura.ValorMateriales;
                        InfoFactura.ValorDolar = DolTotal > 0 ? DolTotal : InfoFactura.ValorDolar;
                        oRackRulesBLL.Update(InfoFactura);
                        // bandError comes from instance state. When it is set, the empty Exception
                        // sends control to the generic catch, which rolls back and records an
                        // empty message.
                        if (!bandError)
                        {
                            sqlMapper.CommitTransaction();
                        }
                        else
                        {
                            throw new Exception("");

                        }
                        // After commit, a PurchaseInvoiceFromDelivery receives the new id and is
                        // disposed at once by the using block. InsertUpdateContainerSeals then
                        // runs outside the transaction, only when Instructions is present.
                        if (InfoFactura.IdFactura > 0)
                        {
                            using (PurchaseInvoiceFromDelivery View = new PurchaseInvoiceFromDelivery())
                            {
                                View.IdPurchaseInvoice = InfoFactura.IdFactura;
                            }
                            if (Header.Element("Instructions") != null)
                            {
                                InsertUpdateContainerSeals(InfoFactura.IdFactura,Header);
                            }
                        }
                    }
                    else
                    {
                        // A single matching invoice is left untouched in certain states: indicator
                        // and status F/3, C/3 or F/1, or a non-empty EDocument. The method then
                        // returns true after logging a notice.
                        if (InfoFacturaList.Count == 1 && ((InfoFacturaList[0].IndicadorEstado == "F" && InfoFacturaList[0].Status == '3') || (InfoFacturaList[0].IndicadorEstado == "C" && InfoFacturaList[0].Status == '3') || (InfoFacturaList[0].IndicadorEstado == "F" && InfoFacturaList[0].Status == '1') || (!string.IsNullOrEmpty(InfoFacturaList[0].EDocument))))// si la factura existe cerrada, cancelada o con documento electronico no se modifica
                        {
                            Log = Log = AddResultText(Log, Errors.InvoiceCloseOrCanceled);
                            return true;
                        }
                        else if (InfoFacturaList.Count == 1)//solo actualiza si la factura existe en el sistema una sola vez
                        {
                            //SE carga la factura completa para solo modificar los datos y mantener los detalles de la factura
                            FacturaCompra InfoFacturaNew = facturaCompraBLL.SelectInvoice(InfoFacturaList[0].IdFactura);

                            // MaterialNumberInDetails gives the material type of the stored
                            // details, or -1 when none is found. It decides whether the invoice
                            // keeps its number or takes one for another material type.
                            int materialInDetails = MaterialNumberInDetails(InfoFacturaList[0].IdFactura);
                            #region AsignacionTipoMater
                            // Same material type: an empty header number reuses the stored number,
                            // and a non-empty one replaces it.
                            if (InfoFactura.IdTipoMaterial == materialInDetails)
                            {
                                if (string.IsNullOrEmpty(Header.Attribute("InvoiceNumber").Value))
                                    InfoFactura.NumeroFactura = InfoFacturaNew.NumeroFactura;
                            }
                            else {
                                // Details without a material type: the stored number is reused
                                // when the header has none, and IdTipoMaterial becomes -1.
                                if (materialInDetails == -1)//num tipo material no encontrado
                                {
                                    if (string.IsNullOrEmpty(Header.Attribute("InvoiceNumber").Value))
                                        InfoFactura.NumeroFactura = InfoFacturaNew.NumeroFactura;
                                    InfoFactura.IdTipoMaterial = materialInDetails;
                                }
                                else
                                {
                                    string newNumFactura = string.Empty;
                                    int newIdTipoMaterial = -1;
                                    // Otherwise a number is requested with -1 as the material
                                    // type. If the type it reports differs from the stored one,
                                    // the new number and type are used; else the stored number and
                                    // type are kept, regardless of the header number.
                                    newNumFactura = oRackRulesBLL.GetInvoiceNumberDelivery(-1, '1', InfoFactura.IdCompania, out tipoMaterialNumero);
                                    newIdTipoMaterial = tipoMaterialNumero;
                                    if (InfoFacturaNew.IdTipoMaterial != tipoMaterialNumero)
                                    {
                                        InfoFactura.NumeroFactura = newNumFactura;
                                        InfoFactura.IdTipoMaterial = newIdTipoMaterial;
                                    }
                                    else
                                    {
                                        InfoFactura.NumeroFactura = InfoFacturaNew.NumeroFactura;
                                        InfoFactura.IdTipoMaterial = InfoFacturaNew.IdTipoMaterial;
                                    }
                                }
                            }
                            #endregion

                            //BEGIN de la transaccion
                            sqlMapper.BeginTransaction();
                            // The transaction starts only after numbering. The header is updated
                            // first, then the material type is written separately through
                            // FacturaBLL.
                            InfoFactura.IdFactura = InfoFacturaNew.IdFactura;

                            facturaCompraBLL.UpdateObjectFacturaCompraInvoiceDelivery(InfoFactura);
                            new FacturaBLL(objLoginInfo).UpdateIdTipoMaterialFactura(new Factura { IdFactura = InfoFactura.IdFactura, IdTipoMaterial = InfoFactura.IdTipoMaterial });

                            //si agrega los detalles que ya habia cargado en la factura
                            InfoFactura.IdFactura = InfoFacturaList[0].IdFactura;

                            // InsertInvoiceDetails runs against the existing invoice id.
                            // CalculateInvoice, not the delivery variant used on create, then
                            // recomputes the invoice before the reload and the same header-total
                            // override as on create.
                            InsertInvoiceDetails(Items, ref Log, InfoFactura, Header);

                            facturaCompraBLL.CalculateInvoice(InfoFactura.IdFactura);
                            InfoFactura = facturaCompraBLL.Select(InfoFactura.IdFactura);
                            InfoFactura.Total = Total > 0 ? Total : InfoFactura.Total;
                            InfoFactura.Subtotal = SubTotal > 0 ? SubTotal : InfoFactura.Subtotal;
                            InfoFactura.ValorMateriales = MatTotal > 0 ? MatTotal : InfoFactura.ValorMateriales;
                            InfoFactura.ValorDolar = DolTotal > 0 ? DolTotal : InfoFactura.ValorDolar;
                            oRackRulesBLL.Update(InfoFactura);
                            // Same bandError check as on create; a set flag rolls back this whole
                            // update.
                            if (!bandError)
                            {
                                sqlMapper.CommitTransaction();
                            }
                            else
                            {
                                throw new Exception("");
                            }
                            // Seals are processed after commit here too, and only when
                            // Instructions is present.
                            if (Header.Element("Instructions") != null)
                            {
                                InsertUpdateContainerSeals(InfoFactura.IdFactura, Header);
                            }
                        }
                        else
                        {
                            // Several invoices with the same control number for this company and
                            // supplier reject the request instead of choosing one.
                            throw new SupplyTrackValidationException(string.Format(Errors.MultipleInvoiceControlNumber, InfoFactura.NoControl));
                        }
                    }
                    resultado = true;
                }
                catch (SupplyTrackValidationException ex)
                {
                    //hace un rollback a la transaccion en la base anterior
                    if (sqlMapper.IsSessionStarted)
                        sqlMapper.RollBackTransaction();
                    // Validation failures add their message and a "LOG MESSAGES" line to Log,
                    // record the invoice XML in the web-service log, and return false.
                    Log = AddResultText(Log, ex.Message);
                    Log = AddResultText(Log, "LOG MESSAGES");
                    WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), ex.Message, controlNum, "InvoiceDelivery");
                    return false;
                }
                catch (Exception ex)
                {
                    // Other failures are rolled back and logged the same way, without the extra
                    // line. Control then falls through to return resultado, which is still false.
                    if (sqlMapper.IsSessionStarted)
                    {
                        sqlMapper.RollBackTransaction();
                    }
                    Log = AddResultText(Log, ex.Message);
                    WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), ex.Message, controlNum, "InvoiceDelivery");
                }
                return resultado;
            }
            finally
            {
                // Runs on every exit from the locked block, including the early returns and the
                // exceptions thrown before the save phase.
                if (lockTaken) Monitor.Exit(_LockVar);
            }
        }
    }
}
