/*
 * Receives a sales invoice as an XML document through an ASMX web method, together with an
 * encrypted login, password and company number, and records it as a sales invoice.
 * TransferSellInvoice decrypts the arguments, resolves the login and the company entity and keeps
 * both in session. It then passes the parsed root element to GetDetailsCFD, which turns each
 * Concepto into a detail and resolves its part. CreateInvoice finds or creates the customer and
 * its location, inserts the header and then one detail row per concept, and returns the invoice
 * number. The notification methods chain down to EnviarMail, which builds XML from the
 * notification data, renders a PDF report, mails it and deletes the file; it reads the company id
 * from the session value set by TransferSellInvoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using CrystalDecisions.Shared;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Servicio para recibir facturas de venta desde la tienda en línea
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.InvoiceFromKentico")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class InvoiceFromKentico : System.Web.Services.WebService
    {
        #region TransferSellInvoice

        /// <summary>
        /// Recibe una factura de venta en XML y la da de alta en el sistema
        /// </summary>
        /// <param name="XmlSellInvoice">XML de la factura</param>
        /// <param name="Login">Usuario encriptado</param>
        /// <param name="Password">Contraseña encriptada</param>
        /// <param name="NumeroCompania">Número de compañía encriptado</param>
        /// <returns>Número de la factura generada</returns>
        [WebMethod(EnableSession = true)]
        public string TransferSellInvoice(XmlDocument XmlSellInvoice, string Login, string Password, string NumeroCompania)
        {
            // All three arguments are decrypted with the key in the PublicKeyEncrypt app setting.
            // This happens before the try, so an exception from Decrypt propagates without
            // reaching WebServiceClass.OnError below.
            Encryption64 encryption = new Encryption64();
            Login = encryption.Decrypt(Login, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
            Password = encryption.Decrypt(Password, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
            NumeroCompania = encryption.Decrypt(NumeroCompania, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);

            try
            {
                // The login result is stored in session even when it is null; a null result skips
                // the whole processing block and reaches the InvalidUserName exception.
                LoginInfo objLoginInfo = WebServiceClass.GetLoginInfo(Login, Password);
                Session["objLoginInfo"] = objLoginInfo;

                if (objLoginInfo != null)
                {
                    try
                    {
                        // With an empty namespace every Element lookup below uses a bare local
                        // name, so Conceptos, Receptor and Addenda are found only when they carry
                        // no XML namespace.
                        string Namespace = "";
                        // XmlNodeReader lets the incoming XmlDocument be loaded into LINQ to XML;
                        // Comprobante is its root element and is passed to every later step.
                        XElement Comprobante = XDocument.Load(new XmlNodeReader(XmlSellInvoice)).Root;
                        EntidadBLL bllEntidad = new EntidadBLL(objLoginInfo);
                        EntidadFinder finder = new EntidadFinder();
                        // The company is searched as an entity of type 'C' whose entity number
                        // equals the decrypted company number.
                        finder.Tipo = 'C';
                        finder.NumeroEntidad = NumeroCompania;
                        IList<Entidad> companias = bllEntidad.SelectEntities(finder);
                        int IdCompany;

                        // Exactly one match is required: zero matches throw EntityNotFound and
                        // more than one throws MoreOneEntity. The IdCompania session value set
                        // here is later read by EnviarMail.
                        if (companias.Count == 1)
                        {
                            IdCompany = companias[0].IdEntidad;
                            Session["IdCompania"] = IdCompany;
                        }
                        else
                        {
                            if (companias.Count == 0)
                                throw new SupplyTrackUnhandledException(Resources.SupplyTrack.EntityNotFound, null);
                            throw new SupplyTrackUnhandledException(Resources.SupplyTrack.MoreOneEntity, null);
                        }

                        // The nested handlers wrap each failure again on its way out. For example,
                        // an error in InsertInvoice becomes InvalidInvoice, then
                        // InvoiceWithoutDetail, then NoDataLoaded, and the outer handler rethrows
                        // with the NoDataLoaded message. The original exception survives only as
                        // the innermost InnerException.
                        try
                        {
                            IList<InvoiceDetailCFD> detalles = GetDetailsCFD(Comprobante, IdCompany, Namespace, objLoginInfo);
                            try
                            {
                                return InsertInvoice(detalles, Comprobante, objLoginInfo, IdCompany, Namespace);
                            }
                            catch (Exception ex)
                            {
                                throw new SupplyTrackUnhandledException(Resources.SupplyTrack.InvalidInvoice, ex);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new SupplyTrackUnhandledException(Resources.SupplyTrack.InvoiceWithoutDetail, ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new SupplyTrackUnhandledException(Resources.Errors.NoDataLoaded, ex);
                    }
                }

                // Reached only when the login lookup returned null. This exception is caught by
                // the outer handler, logged and rethrown with the same message.
                throw new Exception(Resources.LogMessages.InvalidUserName);
            }
            catch (Exception ex)
            {
                // Every exception from this method is passed to OnError before being rethrown
                // wrapped in SupplyTrackUnhandledException.
                WebServiceClass.OnError(ex, null);
                throw new SupplyTrackUnhandledException(ex.Message, ex);
            }
        }

        #endregion

        #region GetDetailsCFD

        /// <summary>
        /// Obtiene los detalles (conceptos) de la factura
        /// </summary>
        private IList<InvoiceDetailCFD> GetDetailsCFD(XElement Comprobante, int IdCompany, string Namespace, LoginInfo objLoginInfo)
        {
            InvoiceDetailCFDBLL bllDetalle = new InvoiceDetailCFDBLL(objLoginInfo);
            ParteModeloBLL bllParte = new ParteModeloBLL(objLoginInfo);
            IList<InvoiceDetailCFD> detalles = new List<InvoiceDetailCFD>();
            // Conceptos must exist under the root; if it is missing, conceptos is null and the
            // Elements call throws.
            XElement conceptos = Comprobante.Element(Namespace + "Conceptos");
            IEnumerable<XElement> lstConceptos = conceptos.Elements(Namespace + "Concepto").Select(p => p);
            string partesNoEncontradas = string.Empty;
            // Items are numbered from 1 in document order; this number becomes the Item of the
            // matching invoice detail row in CreateInvoice.
            int item = 1;

            foreach (XElement concepto in lstConceptos)
            {
                InvoiceDetailCFD detalle = new InvoiceDetailCFD();
                detalle.Item = item;
                // The ServiceNumber attribute is used both as the part-number lookup key and as
                // the provisional description of the line.
                detalle.Description = concepto.Attribute("ServiceNumber").Value;

                ParteModeloFinder finderParte = new ParteModeloFinder();
                finderParte.IdCompania = IdCompany;
                finderParte.NumeroParteCompania = detalle.Description;
                // Parts are searched within the company with type 'M'; only a single match sets
                // IdParte.
                finderParte.Tipo = 'M';
                IList<ParteModelo> partes = bllParte.SelectPartsModelsAndServices(finderParte);

                // Zero or several matches do not stop the loop; each one is appended so that all
                // unresolved parts are reported together, for example "A1(TimesFound:0),
                // B2(TimesFound:3), ".
                if (partes.Count == 1)
                    detalle.IdParte = partes[0].IdParte;
                else
                    partesNoEncontradas += detalle.Description + "(TimesFound:" + partes.Count.ToString() + "), ";

                // decimal.Parse uses the current culture, so the numeric attributes must match its
                // decimal separator; a missing attribute makes .Value throw.
                detalle.Quantity = decimal.Parse(concepto.Attribute("cantidad").Value);
                // UMC gets the text "Without UMC" when unidad is absent, while Unidad below gets
                // an empty string. CreateInvoice reads Unidad, and an empty value selects the
                // sinUMP unit.
                detalle.UMC = concepto.Attribute("unidad") == null ? "Without UMC" : concepto.Attribute("unidad").Value;
                detalle.UnitValue = decimal.Parse(concepto.Attribute("valorUnitario").Value);
                // Tax is kept as a multiplier rather than a rate: "0.16" gives 1.16 and an empty
                // impuesto gives 1. CreateInvoice derives the line tax as Importe * Tax - Importe.
                detalle.Tax = decimal.Parse(concepto.Attribute("impuesto").Value == "" ? "0" : concepto.Attribute("impuesto").Value) + 1;
                detalle.Unidad = concepto.Attribute("unidad") == null ? string.Empty : concepto.Attribute("unidad").Value;
                // The XML importe is stored on the detail, but CreateInvoice recomputes the line
                // amount from unit price and quantity.
                detalle.Importe = decimal.Parse(concepto.Attribute("importe").Value);
                detalles.Add(detalle);
                item++;
            }

            // The check runs after the loop, so no invoice is created when any part is unresolved,
            // and the message lists every unresolved part after NotFoundParts.
            if (partesNoEncontradas != string.Empty)
                throw new Exception(Resources.Errors.NotFoundParts + partesNoEncontradas);

            return detalles;
        }

        #endregion

        #region InsertInvoice

        /// <summary>
        /// Passes its arguments straight to CreateInvoice and returns the invoice number it
        /// produces.
        /// </summary>
        private string InsertInvoice(IList<InvoiceDetailCFD> CFDDetails, XElement Comprobante, LoginInfo objLoginInfo, int IdCompany, string Namespace)
        {
            return CreateInvoice(CFDDetails, Comprobante, objLoginInfo, IdCompany, Namespace);
        }

        #endregion

        #region CreateInvoice

        /// <summary>
        /// Crea la factura de venta, el cliente y su ubicación si no existen
        /// </summary>
        /// <returns>Número de la factura</returns>
        private string CreateInvoice(IList<InvoiceDetailCFD> lstInvoiceCFDDetails, XElement Comprobante, LoginInfo objLoginInfo, int IdCompany, string Namespace)
        {
            try
            {
                FacturaVentaBLL bllFactura = new FacturaVentaBLL(objLoginInfo);
                CatalogoBLL bllCatalogo = new CatalogoBLL(objLoginInfo);
                UbicacionBLL bllUbicacion = new UbicacionBLL(objLoginInfo);
                NumberPatternBLL bllPattern = new NumberPatternBLL(objLoginInfo);
                FacturaVenta factura = new FacturaVenta();
                string errores = string.Empty;

                // The header is filled in with fixed values and with values from the root
                // attributes; the customer and location ids are resolved further down.
                factura.Compra = false;
                factura.Login = objLoginInfo.Login;
                factura.IdCompania = IdCompany;

                // Número de factura
                IList<NumberPattern> patterns = bllPattern.Select(new NumberPatternFinder() { InvoiceType = InvoiceObjectType.Sales, Automatic = true });
                // The first automatic sales number pattern supplies the next invoice number.
                // Without such a pattern, the InvoicePrefix setting value is used as the whole
                // invoice number.
                if (patterns.Count > 0)
                    factura.NumeroFactura = bllPattern.NextInvoiceNumber(patterns[0]);
                else
                    factura.NumeroFactura = new SettingsBLL(objLoginInfo).SelectColumnValueFromSettinsByColumnNameString("InvoicePrefix").StringResult;

                // The payment date is set equal to the invoice date, parsed from fecha with the
                // current culture.
                factura.DatePayment = factura.FechaFactura = DateTime.Parse(Comprobante.Attribute("fecha").Value);

                // Moneda
                CatalogoFinder finderMoneda = new CatalogoFinder();
                // The currency is always looked up by this fixed name in catalog domain 2;
                // indexing [0] throws when the entry does not exist. With a factor of 1,
                // ValorDolar below equals Total.
                finderMoneda.Nombre = "DOLAR ESTADOUNIDENSE";
                finderMoneda.IdDominio = 2;
                factura.IdMoneda = bllCatalogo.Select(finderMoneda)[0].IdCatalogo;
                factura.FactorMoneda = 1m;

                // Incoterm
                CatalogoFinder finderIncoterm = new CatalogoFinder();
                // The incoterm is fixed to the "No Aplica" entry of catalog domain 8.
                finderIncoterm.Nombre = "No Aplica";
                finderIncoterm.IdDominio = 8;
                factura.IdIncoterm = bllCatalogo.Select(finderIncoterm)[0].IdCatalogo;

                // Ubicación de la compañía
                UbicacionFinder finderUbicacion = new UbicacionFinder();
                finderUbicacion.IdEntidad = IdCompany;
                // The company location is read from Emisor's LocationNumber attribute; Emisor is
                // looked up without the Namespace prefix.
                finderUbicacion.NumeroUbicacion = Comprobante.Element("Emisor").Attribute("LocationNumber").Value;
                // An empty result makes ubicaciones[0] throw; any failure here is rethrown with
                // NoMatchingLocation and the searched IdEntidad and NumeroUbicacion appended.
                try
                {
                    IList<Ubicacion> ubicaciones = bllUbicacion.SelectLocationOfCompany(finderUbicacion);
                    factura.IdUbicacionCompania = ubicaciones[0].IdUbicacion;
                }
                catch (Exception ex)
                {
                    throw new Exception(Resources.LogMessages.NoMatchingLocation + "IdEntidad: " + finderUbicacion.IdEntidad.ToString() + "NumeroUbicacion: " + finderUbicacion.NumeroUbicacion, ex);
                }

                // Cliente
                XElement receptor = Comprobante.Element(Namespace + "Receptor");
                XElement addenda = Comprobante.Element(Namespace + "Addenda");
                // A missing rfc attribute and the value "NA" both become an empty RFC for the
                // lookup, which then also receives the Nombre attribute.
                string rfc = receptor.Attribute("rfc") == null ? "" : receptor.Attribute("rfc").Value;
                rfc = rfc == "NA" ? string.Empty : rfc;
                string nombre = receptor.Attribute("Nombre").Value;
                // One entity id is used as customer, destination entity and supplier; -1 means no
                // existing entity matched.
                factura.IdCliente = factura.IdEntidadDestino = factura.IdProveedor = GetEntityIdFromRFC_Or_Name(rfc, nombre, "L", IdCompany, objLoginInfo);

                // Creating a customer starts here; the new entity is inserted only if state, city
                // and country all resolve.
                if (factura.IdProveedor < 0)
                {
                    Entidad cliente = new Entidad();
                    EntidadBLL bllEntidad = new EntidadBLL(objLoginInfo);

                    // The patterns variable is reused for customer numbering. An automatic
                    // customer pattern supplies the number; otherwise the addenda
                    // ClientEntityNumber is used, and the same value fills both NumeroEntidad and
                    // NumeroCorporativo.
                    patterns = bllPattern.Select(new NumberPatternFinder() { EntityType = EntityObjectType.Customer, Automatic = true });
                    if (patterns.Count > 0)
                        cliente.NumeroEntidad = cliente.NumeroCorporativo = bllPattern.NextEntityNumber(patterns[0]);
                    else
                        cliente.NumeroEntidad = cliente.NumeroCorporativo = addenda.Attribute("ClientEntityNumber").Value;

                    cliente.RazonSocial = receptor.Attribute("Nombre").Value;
                    cliente.Dir1 = receptor.Element("DomicilioFiscal").Attribute("calle").Value;
                    cliente.Telefono1 = "";
                    // The raw attribute is stored here, so an RFC of "NA" is kept on the new
                    // entity even though the lookup above used an empty string.
                    cliente.RFC = receptor.Attribute("rfc") == null ? "" : receptor.Attribute("rfc").Value;
                    cliente.Tipo = 'L';
                    cliente.NumeroCI = 0;
                    cliente.LoginContacto = objLoginInfo.Login;
                    cliente.CP = receptor.Element(Namespace + "DomicilioFiscal").Attribute("codigoPostal").Value;

                    string emails = addenda.Attribute("email").Value;
                    string[] lstEmails = emails.Split(',');
                    if (lstEmails.Count() > 0) cliente.Email = lstEmails[0]; else cliente.Email = "";

                    // Estado
                    CatalogoFinder finderEstado = new CatalogoFinder();
                    // The state is matched on StringVar2 within catalog domain 23. Lookup misses
                    // here and for city and country are appended to errores rather than thrown, so
                    // all three can be reported in one message.
                    finderEstado.StringVar2 = receptor.Element("DomicilioFiscal").Attribute("estado").Value;
                    finderEstado.IdDominio = 23;
                    IList<Catalogo> estados = bllCatalogo.Select(finderEstado);
                    if (estados.Count > 0)
                        cliente.IdEstado = estados[0].IdCatalogo;
                    else
                        errores += Resources.LogMessages.InvalidCustomerState;

                    // Ciudad
                    CatalogoFinder finderCiudad = new CatalogoFinder();
                    string municipio = string.Empty;
                    // The city is first matched on Name in domain 10; the municipality text is
                    // kept to choose between the two fallbacks below.
                    finderCiudad.Name = municipio = receptor.Element("DomicilioFiscal").Attribute("municipio").Value;
                    finderCiudad.IdDominio = 10;
                    IList<Catalogo> ciudades = bllCatalogo.Select(finderCiudad);
                    if (ciudades.Count > 0)
                    {
                        cliente.IdCiudad = ciudades[0].IdCatalogo;
                    }
                    else if (string.IsNullOrEmpty(municipio))
                    {
                        // An empty municipality falls back to the "sinciudad" entry; ciudades[0]
                        // throws if that entry is missing.
                        finderCiudad = new CatalogoFinder();
                        finderCiudad.Nombre = "sinciudad";
                        finderCiudad.IdDominio = 10;
                        ciudades = bllCatalogo.Select(finderCiudad);
                        cliente.IdCiudad = ciudades[0].IdCatalogo;
                    }
                    else
                    {
                        // Name is cleared so that the retry filters on Nombre only.
                        finderCiudad.Name = string.Empty;
                        finderCiudad.Nombre = receptor.Element("DomicilioFiscal").Attribute("municipio").Value;
                        finderCiudad.IdDominio = 10;
                        ciudades = bllCatalogo.Select(finderCiudad);
                        if (ciudades.Count > 0)
                            cliente.IdCiudad = ciudades[0].IdCatalogo;
                        else
                            errores += Resources.LogMessages.InvalidCustomerCity;
                    }

                    // País
                    CatalogoFinder finderPais = new CatalogoFinder();
                    // The country is matched on StringVar2 within catalog domain 1.
                    finderPais.StringVar2 = receptor.Element("DomicilioFiscal").Attribute("pais").Value;
                    finderPais.IdDominio = 1;
                    IList<Catalogo> paises = bllCatalogo.Select(finderPais);
                    if (paises.Count > 0)
                        cliente.IdPais = paises[0].IdCatalogo;
                    else
                        errores += Resources.LogMessages.InvalidCustomerCountry;

                    if (string.IsNullOrEmpty(errores))
                    {
                        cliente.IdEntidadP = IdCompany;
                        cliente.Activo = true;
                        // Insert returns the new entity id, which replaces the -1 in all three
                        // invoice fields.
                        factura.IdCliente = factura.IdEntidadDestino = factura.IdProveedor = bllEntidad.Insert(cliente);

                        Entidad relacion = new Entidad();
                        relacion.IdEntidadP = IdCompany;
                        relacion.IdEntidad = factura.IdCliente;
                        relacion.Vinculo = 0;
                        relacion.Nivel = 0;
                        // Links the new customer to the company as its parent entity, with Vinculo
                        // and Nivel set to 0.
                        bllEntidad.InsertEntityByEntity(relacion);
                    }
                    else
                    {
                        throw new Exception(errores);
                    }
                }

                // Ubicación del cliente
                CatalogoFinder finderTipoUbicacion = new CatalogoFinder();
                finderTipoUbicacion.Nombre = "UBICACION CLIENTE";
                finderTipoUbicacion.IdDominio = 14;
                // Customer locations are typed with the "UBICACION CLIENTE" entry of domain 14;
                // indexing throws if it is missing.
                int idTipoUbicacion = bllCatalogo.Select(finderTipoUbicacion)[0].IdCatalogo;
                // The location is searched with ClientEntityNumber as both key strings for the
                // customer entity, so the Addenda attribute is required even when the customer
                // already existed. A negative result means there is no such location.
                factura.IdUbicacionCliente = factura.IdUbicacionProveedor = bllUbicacion.SelectLocationByUniqueKey(idTipoUbicacion, addenda.Attribute("ClientEntityNumber").Value, addenda.Attribute("ClientEntityNumber").Value, factura.IdProveedor);

                // Unlike customer creation, the country and state lookups here index [0] directly
                // and throw on a miss; only the city has a fallback.
                if (factura.IdUbicacionProveedor < 0)
                {
                    Ubicacion ubicacion = new Ubicacion();
                    XElement domicilio = receptor.Element(Namespace + "DomicilioFiscal");
                    ubicacion.Activo = true;
                    ubicacion.IdTipoUbicacion = idTipoUbicacion;
                    ubicacion.NumeroUbicacion = addenda.Attribute("ClientEntityNumber").Value;
                    ubicacion.IdEntidad = factura.IdProveedor;
                    ubicacion.Descripcion = addenda.Attribute("ClientEntityNumber").Value;
                    ubicacion.Domicilio = domicilio.Attribute("calle").Value;

                    CatalogoFinder finderPais = new CatalogoFinder();
                    finderPais.StringVar2 = domicilio.Attribute("pais").Value;
                    finderPais.IdDominio = 1;
                    ubicacion.IdPais = bllCatalogo.Select(finderPais)[0].IdCatalogo;

                    CatalogoFinder finderEstado = new CatalogoFinder();
                    finderEstado.StringVar2 = domicilio.Attribute("estado").Value;
                    finderEstado.IdDominio = 23;
                    ubicacion.IdEstado = bllCatalogo.Select(finderEstado)[0].IdCatalogo;
                    // The state catalog is queried a second time to copy the entry's StringVar3
                    // text into Estado.
                    ubicacion.Estado = bllCatalogo.Select(finderEstado)[0].StringVar3;

                    CatalogoFinder finderCiudad = new CatalogoFinder();
                    finderCiudad.Name = domicilio.Attribute("municipio").Value;
                    finderCiudad.IdDominio = 10;
                    IList<Catalogo> ciudades = bllCatalogo.Select(finderCiudad);
                    // A city matched by Name is used; otherwise the "sinciudad" entry supplies
                    // both the id and the city text.
                    if (ciudades.Count > 0)
                    {
                        ubicacion.IdCiudad = ciudades[0].IdCatalogo;
                        ubicacion.Ciudad = ciudades[0].StringVar3;
                    }
                    else
                    {
                        finderCiudad = new CatalogoFinder();
                        finderCiudad.Nombre = "sinciudad";
                        finderCiudad.IdDominio = 10;
                        ciudades = bllCatalogo.Select(finderCiudad);
                        ubicacion.IdCiudad = ciudades[0].IdCatalogo;
                        ubicacion.Ciudad = ciudades[0].StringVar3;
                    }

                    ubicacion.CP = domicilio.Attribute("codigoPostal").Value;
                    factura.IdUbicacionCliente = factura.IdUbicacionProveedor = bllUbicacion.Insert(ubicacion);
                }

                // The invoice location is the customer location just found or created.
                factura.IdUbicacion = factura.IdUbicacionProveedor;
                factura.Activo = true;
                factura.Tipo = 'C';
                factura.IndicadorEstado = "F";
                // Total and subTotal come from the root; taxes are their difference, for example
                // total 116 and subTotal 100 give 16. The whole total counts as material value and
                // services as 0.
                factura.Total = decimal.Parse(Comprobante.Attribute("total").Value);
                factura.ValorMateriales = factura.Total;
                factura.ValorServicios = 0m;
                factura.Subtotal = decimal.Parse(Comprobante.Attribute("subTotal").Value);
                factura.Impuestos = factura.Total - factura.Subtotal;
                factura.ModoCreacion = 'W';
                factura.ExtraCharges = false;
                factura.Elaboro = objLoginInfo.Login;
                factura.ValorDolar = factura.Total * factura.FactorMoneda;

                // Forma de pago
                try
                {
                    CatPaymentConditionBLL bllPaymentCondition = new CatPaymentConditionBLL(objLoginInfo);
                    factura.IdFormaPago = bllPaymentCondition.GetIdPaymentTermByNombre(new CatalogFinder() { Nombre = "PAGO ELECTRONICO" });
                }
                catch (Exception ex)
                {
                    ErrorLogBLL.InsertErrorLog(ex, objLoginInfo);
                }

                // The header is inserted before the details because each detail row needs the
                // returned invoice id.
                int idFactura = bllFactura.Insert(factura);

                // Detalles de la factura
                foreach (InvoiceDetailCFD detalle in lstInvoiceCFDDetails)
                {
                    FacturaDetalleCompraBLL bllDetalle = new FacturaDetalleCompraBLL(objLoginInfo);
                    FacturaDetalleCompra detalleFactura = new FacturaDetalleCompra();
                    ParteModeloBLL bllParte = new ParteModeloBLL(objLoginInfo);
                    CatalogoFinder finderUnidad = new CatalogoFinder();

                    detalleFactura.IdFactura = idFactura;
                    detalleFactura.Item = detalle.Item;

                    string descripcion = null;
                    ParteModeloFinder finderParte = new ParteModeloFinder();
                    finderParte.NumeroParteCompania = detalle.Description;
                    finderParte.Culture = objLoginInfo.Culture;
                    // The part is searched again by company part number in the login culture to
                    // get its description; the first match is used.
                    IList<ParteModelo> partes = bllParte.Select(finderParte);
                    if (!(partes.Count < 1))
                        descripcion = partes[0].Description;
                    // With no part found, or a null description, the ServiceNumber text is used.
                    if (descripcion == null)
                        descripcion = detalle.Description;

                    detalleFactura.Descripcion = descripcion;
                    detalleFactura.IdParte = detalle.IdParte;
                    detalleFactura.PrecioUnitario = detalle.UnitValue;
                    // The same quantity is written in both units of measure, and both unit ids
                    // below are set to the same catalog entry.
                    detalleFactura.CantidadUMP = detalle.Quantity;
                    detalleFactura.CantidadUMC = detalle.Quantity;

                    finderUnidad.Name = detalle.Unidad;
                    finderUnidad.IdDominio = 15;
                    // An empty Unidad, from a missing or blank unidad attribute, uses the "sinUMP"
                    // entry of unit domain 15.
                    if (finderUnidad.Name == "")
                    {
                        finderUnidad.Name = "sinUMP";
                        finderUnidad.IdDominio = 15;
                        detalleFactura.IdUMC = bllCatalogo.Select(finderUnidad)[0].IdCatalogo;
                        detalleFactura.IdUMP = bllCatalogo.Select(finderUnidad)[0].IdCatalogo;
                    }
                    else
                    {
                        // A non-empty unit must exist in domain 15, or unidades[0] throws.
                        IList<Catalogo> unidades = bllCatalogo.Select(finderUnidad);
                        detalleFactura.IdUMC = unidades[0].IdCatalogo;
                        detalleFactura.IdUMP = unidades[0].IdCatalogo;
                    }

                    // The line amount is recomputed as price times quantity: 10 x 2.5 = 25, and
                    // with Tax 1.16 the tax is 25 * 1.16 - 25 = 4. Total is set to the same 25,
                    // before tax.
                    detalleFactura.Importe = detalleFactura.PrecioUnitario * detalleFactura.CantidadUMP;
                    detalleFactura.Impuesto = detalleFactura.Importe * detalle.Tax - detalleFactura.Importe;
                    detalleFactura.Total = detalleFactura.PrecioUnitario * detalleFactura.CantidadUMP;
                    // The new detail id is written back to the in-memory detail object.
                    detalle.IdDetalleFactura = bllDetalle.Insert(detalleFactura);
                }

                // The invoice number is returned, not the database id.
                return factura.NumeroFactura;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the whole invoice XML, its angle brackets escaped
                // as &lt; and &gt;, followed by the original message; the original is kept as
                // InnerException.
                throw new Exception("XML: " + Comprobante.ToString().Replace("<", "&lt;").Replace(">", "&gt;") + "<br/><br/> Message: " + ex.Message, ex);
            }
        }

        #endregion

        #region GetEntityIdFromRFC_Or_Name

        /// <summary>
        /// Busca la entidad por RFC o razón social
        /// </summary>
        /// <returns>Id de la entidad, -1 si no existe</returns>
        private int GetEntityIdFromRFC_Or_Name(string rfc, string name, string type, int IdCompany, LoginInfo objLoginInfo)
        {
            // Returns -1 unless the search finds an entity, in which case the first entity's id is
            // used. The search receives the company, the RFC and the name.
            int idEntidad = -1;
            EntidadFinder finder = new EntidadFinder();
            EntidadBLL bll = new EntidadBLL(objLoginInfo);
            finder.IdCompania = IdCompany;
            finder.RFC = rfc;
            finder.RazonSocial = name;
            IList<Entidad> entidades = bll.SelectEntityByRFC(finder);
            if (entidades.Count > 0) idEntidad = entidades[0].IdEntidad;
            return idEntidad;
        }

        #endregion

        #region Notificaciones

        private void SendNotification(string action, XElement Comprobante, LoginInfo objLoginInfo, int idFacturaInsertada, int IdCompany, string Namespace)
        {
            int idFactura = idFacturaInsertada;
            // This sets the company on the caller's LoginInfo object before the invoice is loaded
            // to get its number.
            objLoginInfo.IdCompany = IdCompany;
            FacturaVentaBLL bll = new FacturaVentaBLL(objLoginInfo);
            FacturaVenta factura = bll.Select(idFactura);
            string plantilla = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaVenta.xslt");
            string[] reportes = new string[2];
            // Report paths are ordered Spanish first and English second; EnviarMail picks between
            // them by index.
            reportes[0] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt");
            reportes[1] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt");
            // Path separators in the invoice number become underscores in the PDF name, so number
            // "A/12" gives Temp/FVA_12.pdf.
            string[] archivos = new string[] { Server.MapPath("~/Reportes/Temp/FV" + factura.NumeroFactura.Replace('\\', '_').Replace('/', '_') + ".pdf") };
            SendNotification(idFactura, plantilla, archivos, reportes, action, Comprobante, objLoginInfo, Namespace, IdCompany);
        }

        private bool SendNotification(int idInvoice, string strPlantilla, string[] arrArchivos, string[] strReporte, string action, XElement Comprobante, LoginInfo objLoginInfo, string Namespace, int IdCompany)
        {
            // Fixes the module code to "FV" and forwards the rest.
            return SendNotificaction("FV", action, idInvoice, strPlantilla, arrArchivos, strReporte, Comprobante, objLoginInfo, Namespace, IdCompany);
        }

        private bool SendNotificaction(string strModulo, string strAction, int idInvoice, string strPlantilla, string[] arrArchivos, string[] strReporte, XElement Comprobante, LoginInfo objLoginInfo, string Namespace, int IdCompany)
        {
            // An empty template path sends nothing and returns false. Otherwise a ResourceManager
            // is built from the AppStrings setting over this assembly and used for the subject
            // text.
            if (strPlantilla != string.Empty)
                return EnviarNotificacion(strModulo, strAction, idInvoice, strPlantilla, arrArchivos, strReporte, Namespace, Comprobante, objLoginInfo, new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly()), IdCompany);
            else
                return false;
        }

        private bool EnviarNotificacion(string modulo, string accion, int idFactura, string strPlantilla, string[] arrArchivos, string[] strReporte, string Namespace, XElement Comprobante, LoginInfo objLoginInfo, ResourceManager LocRM, int IdCompany)
        {
            string connectionString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            DataSet dsNotificacion = clsNotificaciones.ConsultarDatosNotificacionFacturas(connectionString, idFactura, objLoginInfo.Login, objLoginInfo.Culture);
            // These five columns are removed from the first table before it becomes the mail XML;
            // Remove throws if any of them is absent.
            dsNotificacion.Tables[0].Columns.Remove("TR_Login");
            dsNotificacion.Tables[0].Columns.Remove("TR_Nombre");
            dsNotificacion.Tables[0].Columns.Remove("TR_Telefono");
            dsNotificacion.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
            dsNotificacion.Tables[0].Columns.Remove("TR_Email");

            // Only the first row is kept: rows from index 1 onward are marked deleted, and
            // AcceptChanges below drops them from the table.
            if (dsNotificacion.Tables.Count > 0 && dsNotificacion.Tables[0].Rows.Count >= 1)
            {
                for (int i = 1; i < dsNotificacion.Tables[0].Rows.Count; i++)
                    dsNotificacion.Tables[0].Rows[i].Delete();
            }
            dsNotificacion.AcceptChanges();
            // Constraints are turned off before the DataSet is wrapped in an XmlDataDocument whose
            // XML is edited below.
            dsNotificacion.EnforceConstraints = false;

            XmlDataDocument xmlDoc = new XmlDataDocument(dsNotificacion);
            // The extra values are appended under the first Table element: the DirSitio setting
            // twice, under two names, and the action performed.
            XmlNode nodoTabla = xmlDoc.SelectSingleNode("//Table");

            XmlElement elemento = xmlDoc.CreateElement("URLSitio");
            elemento.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            nodoTabla.AppendChild(elemento);

            XmlElement elementoEstilo = xmlDoc.CreateElement("URLSitioEstilo");
            elementoEstilo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            nodoTabla.AppendChild(elementoEstilo);

            elemento = xmlDoc.CreateElement("AccionRealizada");
            elemento.InnerText = accion;
            nodoTabla.AppendChild(elemento);

            bool confirmacionLectura = false;
            // The subject is the localized NotificacionFacturaVenta text followed by the invoice
            // folio attribute.
            string asunto = LocRM.GetString("NotificacionFacturaVenta") + " " + Comprobante.Attribute("folio").Value;
            string destinatarios = Comprobante.Element(Namespace + "Addenda").Attribute("email").Value;
            string idioma = "en-US";
            if (destinatarios.EndsWith(",")) destinatarios = destinatarios.Remove(destinatarios.Length - 1, 1);

            FacturaVentaBLL bllFactura = new FacturaVentaBLL(objLoginInfo);
            try
            {
                // The invoice notification through FacturaVentaBLL is attempted first; a failure
                // is only logged and the mail below is still sent.
                bllFactura.EnviarNotificacion(modulo, accion, idFactura, strPlantilla, arrArchivos, strReporte);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, objLoginInfo);
            }

            // Empty recipients return false. Otherwise the result is true whatever string
            // EnviarMail returns.
            if (destinatarios != string.Empty)
                EnviarMail(idFactura, "", destinatarios, asunto, xmlDoc, strPlantilla, idioma, confirmacionLectura, arrArchivos, strReporte, objLoginInfo, IdCompany);
            else
                return false;

            return true;
        }

        private string EnviarMail(int idFactura, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos, string[] strReporte, LoginInfo objLoginInfo, int IdCompany)
        {
            // The settings may be null when the company has none; they only supply an optional
            // subject prefix.
            Settings settings = initializeSettingsObject(objLoginInfo);
            DataSet dsImpresion = clsFacturas.ConsultarDatosImpresion(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idFactura, idiomaNotificacion, true);
            // The PDF is written to the first attachment path using the Spanish report for "es"
            // and the English one for any other value, so "en-US" selects index 1.
            clsImpresionDocumentos.CrearArchivo(strReporte[idiomaNotificacion == "es" ? 0 : 1], dsImpresion, ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);

            // Formatting happens on a clone so the caller's XML keeps its original date text.
            XmlDataDocument copia = xmlDoc.Clone() as XmlDataDocument;
            XmlNode fecha = copia.SelectSingleNode("//Table/Fecha");
            // The date is reparsed with the current culture and rewritten in the long date pattern
            // ("D") of the notification language.
            fecha.InnerText = Convert.ToDateTime(fecha.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            // The PreSubjectText and a space are prefixed only when settings were found.
            asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            // The company id is read from the IdCompania session value set during the transfer; if
            // that value is absent, ToString on null throws.
            GeneralContentBLL bllContenido = new GeneralContentBLL(new LoginInfo() { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            // Recipients are passed through GetNotificationsCopyByEmail; the SMTP server and site
            // address come from app settings.
            string resultado = bllContenido.EnviarNotificacion(remitente, bllContenido.GetNotificationsCopyByEmail(destinatarios), asunto, copia, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, archivosAdjuntos, objLoginInfo.Culture, objLoginInfo.Login, IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
            // The generated PDF is deleted once the send call has returned.
            File.Delete(archivosAdjuntos[0]);
            return resultado;
        }

        #endregion

        #region initializeSettingsObject

        private Settings initializeSettingsObject(LoginInfo objLoginInfo)
        {
            // Settings are searched by the login's company id.
            SettingsBLL bll = new SettingsBLL(objLoginInfo);
            Settings finder = new Settings();
            IList<Settings> lstSettings = new List<Settings>();
            finder.IdCompany = objLoginInfo.IdCompany;
            lstSettings = bll.Select(finder);

            Settings settings;
            // Returns the first settings record for the company, or null when there is none.
            if (lstSettings.Count <= 0)
                settings = null;
            else
                settings = lstSettings[0];

            return settings;
        }

        #endregion
    }
}
