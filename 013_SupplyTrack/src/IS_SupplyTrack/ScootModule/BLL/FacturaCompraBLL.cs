/*
 * Imports purchase invoices from a logistic-invoice XML document and also builds purchase invoices
 * from sales invoices. For each invoice header, LoadXML resolves currency, bank, payment term,
 * company, supplier, destination, buyer and contract to local ids, creating the missing ones
 * through the other BLL classes. Each failure clears a per-invoice valid flag, raises ErrorFlag on
 * the shared transfer parameter and appends a message to a Log element. Invoices that pass are
 * inserted or updated, a notification is sent, purchase orders are found or created, and detail
 * lines are loaded. The caller's XmlDocument is then overwritten with the annotated XML and
 * returned in the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2;
using SupplyTrack.DAL;
using System.Xml;
using System.IO;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.Events;

using XmlV2Class.Logistic_Invoice;
using Log = XmlV2Class.Logistic_Invoice.Log;
using Payment_Term = SupplyTrack.Objects.WSV2.Payment_Term;
using Description = SupplyTrack.Objects.WSV2.Description;


namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {

        /// <summary>
        /// Returns a ResultObjects whose XMLDoc is the same XmlDocument that was passed in,
        /// reloaded with the input plus a Log element holding every message from every header.
        /// Validation problems are only logged, and processing moves on to the next header. An
        /// exception that escapes a header's own handlers is wrapped, logged and rethrown, which
        /// ends the loop, so headers after it are not processed. Headers saved before that point
        /// stay saved.
        /// </summary>
        public ResultObjects LoadXML(XmlDocument XMLDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // companiaBLL and ubicacionBLL are built with this instance's li, and entidadBLL with
            // the caller's objLoginInfo. All three are created once and reused for every header.
            CompaniaBLL companiaBLL = new CompaniaBLL(this.li);
            EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(this.li);
          

            // Parses the document's OuterXml into the typed Logistic_Invoice wrapper so log nodes
            // can be appended to it. Only the first LogisticInvoices element is read.
            Logistic_Invoice objForAddLog = Logistic_Invoice.LoadFromString(XMLDoc.OuterXml);
            LogisticInvoicesType objLogisticInvoicesType = objForAddLog.LogisticInvoices.First;
            // A single Log element is appended before the loop, and all headers write to it. If
            // nothing is written, it is removed again before the document is rebuilt.
            Log objLog = objLogisticInvoicesType.Log2.Append();

            // The action text handed to SendNotification. It is set per invoice to "Modificar"
            // when an existing invoice is updated and to "Generar" when one is inserted.
            string sAccion = "Generar";

            ResultObjects objResult = new ResultObjects();

            // Each header gets a fresh FacturaCompra and its own valid flag. ErrorFlag on
            // objWSTransferParam is shared and is only ever set to true here, so one bad header
            // leaves it raised for the whole call.
            foreach (LogisticInvoiceHeader objLogisticInvoiceHeader in objLogisticInvoicesType.LogisticInvoice)
            {
                try
                {
                    FacturaCompra objFacturaCompra = new FacturaCompra();
                    FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
                    FacturaFinder objFacturaParamFinder = new FacturaFinder();
                    // The later steps are chained on this flag. Once a lookup fails, the steps
                    // guarded by valid are skipped, but their earlier messages stay in the log.
                    bool valid = true;

                    // These fixed values mark invoices created by this import: Tipo 'S',
                    // ModoCreacion 'W', no extra charges and no Elaboro.
                    objFacturaCompra.Elaboro = null;
                    objFacturaCompra.Tipo = 'S';
                    objFacturaCompra.ModoCreacion = 'W';
                    objFacturaCompra.ExtraCharges = false;
                    // Looks up the incoterm catalog entry named "NOT APPLY" in culture "en-US".
                    // When the select returns no rows, IdIncoterm keeps whatever default
                    // FacturaCompra gives it.
                    CatIncotermBLL objCatIncotermBLL = new CatIncotermBLL(objLoginInfo);
                    CatalogFinder objCatalogFinderParam = new CatalogFinder();
                    objCatalogFinderParam.Culture = "en-US";
                    objCatalogFinderParam.Nombre = "NOT APPLY";
                    IList<CatIncoterm> objList = objCatIncotermBLL.Select(objCatalogFinderParam);
                    if (objList.Count > 0)
                        objFacturaCompra.IdIncoterm = int.Parse(objList[0].IdCatalog.ToString());
                    // Serie, ControlNumber, Voucher, TemporalyNumber, Comments and Canceled are
                    // optional and guarded by Exists(). The amounts, dates and flags below are
                    // read without such a check.
                    if (objLogisticInvoiceHeader.Serie.Exists())
                        objFacturaCompra.Serie = objLogisticInvoiceHeader.Serie.Value;
                    objFacturaCompra.NumeroFactura = objLogisticInvoiceHeader.InvoiceNumber.Value;
                    if (objLogisticInvoiceHeader.ControlNumber.Exists())
                        objFacturaCompra.NoControl = objLogisticInvoiceHeader.ControlNumber.Value;
                    if (objLogisticInvoiceHeader.Voucher.Exists())
                        objFacturaCompra.NoTransitControl = objLogisticInvoiceHeader.Voucher.Value;
                    // DateTime.Parse reads the string form of the XML date, so the result depends
                    // on the current thread culture.
                    objFacturaCompra.FechaFactura = DateTime.Parse(objLogisticInvoiceHeader.DateInvoice.Value.ToString());
                    // A header with a TemporalyNumber is stored as temporary. That choice also
                    // decides which key the duplicate check uses further down.
                    if (objLogisticInvoiceHeader.TemporalyNumber.Exists())
                    {
                        objFacturaCompra.TemporaryNumber = objLogisticInvoiceHeader.TemporalyNumber.Value;
                        objFacturaCompra.Temporary = true;
                    }
                    else
                        objFacturaCompra.Temporary = false;
                    objFacturaCompra.FactorMoneda = objLogisticInvoiceHeader.CurrencyConversion.Value;
                    objFacturaCompra.TipoCambio = objLogisticInvoiceHeader.ExchangeRate.Value;
                    if (objLogisticInvoiceHeader.Comments.Exists())
                        objFacturaCompra.Observaciones = objLogisticInvoiceHeader.Comments.Value;
                    objFacturaCompra.Impuestos = objLogisticInvoiceHeader.Taxes.Value;
                    objFacturaCompra.Retenciones = objLogisticInvoiceHeader.Retentions.Value;
                    objFacturaCompra.Anticipos = objLogisticInvoiceHeader.Advancepayment.Value;
                    objFacturaCompra.Subtotal = objLogisticInvoiceHeader.Amount.Value;
                    objFacturaCompra.Total = objLogisticInvoiceHeader.Total.Value;
                    // The dollar value is the total times the currency factor. For example, a
                    // Total of 1000 with a CurrencyConversion of 0.05 gives a ValorDolar of 50.
                    objFacturaCompra.ValorDolar = objFacturaCompra.Total * objFacturaCompra.FactorMoneda;
                    objFacturaCompra.Activo = objLogisticInvoiceHeader.Active.Value;
                    // "C" is set only when Canceled is present and true. Both an absent Canceled
                    // element and a false value give "F".
                    if (objLogisticInvoiceHeader.Canceled.Exists())
                    {
                        if (objLogisticInvoiceHeader.Canceled.Value)
                            objFacturaCompra.IndicadorEstado = "C";
                        else
                            objFacturaCompra.IndicadorEstado = "F";
                    }
                    else
                        objFacturaCompra.IndicadorEstado = "F";

                    try
                    {
                        CatCurrencyBLL objCatCurrencyBLL = new CatCurrencyBLL(objLoginInfo);
                        // CatCurrencyBLL resolves or loads the first Currency node and signals
                        // failure by returning -1. An exception is logged the same way but with
                        // its own message.
                        objFacturaCompra.IdMoneda = objCatCurrencyBLL.LoadNodoXML(objLogisticInvoiceHeader.Currency2.First.Node, idLogWebService, objWSTransferParam);
                        if (objFacturaCompra.IdMoneda == -1)
                        {
                            valid = false;
                            objWSTransferParam.ErrorFlag = true;
                            objLog.LogText.Append().Value = Resources.LogMessages.CurrencyNotFound;
                        }
                    }
                    catch (Exception ex)
                    {
                        valid = false;
                        objWSTransferParam.ErrorFlag = true;
                        objLog.LogText.Append().Value = ex.Message;

                        ErrorLog.Insert(ex);
                    }
                    
                    try
                    {
                        // The bank is optional. When no Bank element exists, IdBanco is left
                        // untouched and valid is not affected.
                        if (objLogisticInvoiceHeader.Bank2.Exists)
                        {

                            CatBankBLL objCatBankBLL = new CatBankBLL(objLoginInfo);
                            objFacturaCompra.IdBanco = objCatBankBLL.LoadXML(objLogisticInvoiceHeader.Bank2.First, objLoginInfo, idLogWebService);
                            if (objFacturaCompra.IdBanco == -1)
                            {
                                valid = false;
                                objWSTransferParam.ErrorFlag = true;
                                objLog.LogText.Append().Value = Resources.LogMessages.BankNotFound;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        valid = false;
                        objWSTransferParam.ErrorFlag = true;
                        objLog.LogText.Append().Value = ex.Message;

                        ErrorLog.Insert(ex);
                    }
                    

                    // The payment term is resolved only if the currency and bank steps left the
                    // invoice valid.
                    if (valid)
                    {
                        try
                        {
                            CatPaymentTermDAL objItemTypeDAL = new CatPaymentTermDAL();
                            CatalogoFinder objCatalogoFinderParam = new CatalogoFinder();
                            // Searches catalog domain 7 for an entry named after the first
                            // TermsPayment's Name. The first match supplies IdFormaPago.
                            objCatalogoFinderParam.IdDominio = 7;
                            objCatalogoFinderParam.Nombre = objLogisticInvoiceHeader.TermsPayment.First.Name.Value;
                            IList<Catalogo> objCatalogo = objItemTypeDAL.Select(objCatalogoFinderParam);
                            if (objCatalogo.Count > 0)
                            {
                                objFacturaCompra.IdFormaPago = objCatalogo[0].IdCatalogo;
                            }
                            else
                            {
                                // When no catalog entry matches, a Payment_Term is built from the
                                // XML and passed to PaymentTermBLL.LoadXMLNodo. The catalog is
                                // then queried again with the same finder.
                                PaymentTermBLL objPaymentTermBLL = new PaymentTermBLL(objLoginInfo);
                                Payment_Term objPaymentTerm = new Payment_Term();
                                objPaymentTerm.Description = new Description();
                                objPaymentTerm.Active = objLogisticInvoiceHeader.TermsPayment.First.Active.Value;
                                objPaymentTerm.Days = objLogisticInvoiceHeader.TermsPayment.First.Days.Value.ToString();
                                objPaymentTerm.Name = objLogisticInvoiceHeader.TermsPayment.First.Name.Value;
                                // Reads the DisplayDescription and Culture attributes from the
                                // first child element of the TermsPayment and Currency nodes. A
                                // missing attribute throws, and the catch below logs it.
                                objPaymentTerm.Description.DisplayDescription = objLogisticInvoiceHeader.TermsPayment.First.Node.FirstChild.Attributes["DisplayDescription"].Value;
                                objPaymentTerm.Description.Culture = objLogisticInvoiceHeader.Currency2.First.Node.FirstChild.Attributes["Culture"].Value;
                                int intIdPaymentTerm = objPaymentTermBLL.LoadXMLNodo(objPaymentTerm, objLoginInfo, idLogWebService);
                                // The id returned by LoadXMLNodo is not used. The second select is
                                // what decides success, and if it is still empty the term is
                                // logged as not found.
                                objCatalogo = objItemTypeDAL.Select(objCatalogoFinderParam);
                                if (objCatalogo.Count > 0)
                                {
                                    objFacturaCompra.IdFormaPago = objCatalogo[0].IdCatalogo;
                                }
                                else
                                {
                                    valid = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    objLog.LogText.Append().Value = Resources.LogMessages.PaymentTermNotFound;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            valid = false;
                            objWSTransferParam.ErrorFlag = true;
                            objLog.LogText.Append().Value = ex.Message;
                            ErrorLog.Insert(ex);
                        }
                    }
                    

                    // The company check is not guarded by valid, so it runs and can log messages
                    // even after earlier steps have failed. ValidateCompany returns -1 when the
                    // company number isn't known.
                    objFacturaCompra.IdCompania = entidadBLL.ValidateCompany(objLogisticInvoiceHeader.Company.First.CompanyNumber.Value, null);
                    if (objFacturaCompra.IdCompania == -1)
                    {
                        // An unknown company can be created only when Definedtype maps its Type to
                        // 'C'. Any other type is rejected as an invalid company.
                        char typeCompany = entidadBLL.Definedtype(objLogisticInvoiceHeader.Company.First.Type2.First.Value);
                        if (typeCompany != 'C')
                        {
                            valid = false;
                            objWSTransferParam.ErrorFlag = true;
                            objLog.LogText.Append().Value = Resources.LogMessages.CompanyInvalid;
                        }
                        else
                        {
                            // Creates the company from its XML node with an empty company number.
                            // On failure, the returned XMLDoc is read as an Entity3 so that its
                            // log texts can be copied.
                            ResultObjects objResultCompany = entidadBLL.LoadXMLNodo(objLogisticInvoiceHeader.Company.First.Node, li, idLogWebService, string.Empty, objWSTransferParam);
                            objFacturaCompra.IdCompania = objResultCompany.IdObject;
                            if (objFacturaCompra.IdCompania == -1)
                            {
                                valid = false;
                                objWSTransferParam.ErrorFlag = true;
                                XmlV2Class.Entity.Entity3 objForAddLogWCF = XmlV2Class.Entity.Entity3.LoadFromString(objResultCompany.XMLDoc.InnerXml);
                               
                                // Each nested check guards one level of the returned entity log.
                                // Every LogText found is copied into this invoice's log with the
                                // Company label as prefix.
                                if (objForAddLogWCF.Entities.First.Company.First.Log2.Exists)
                                    if (objForAddLogWCF.Entities.First.Company.First.Log2.Count > 0)
                                        if (objForAddLogWCF.Entities.First.Company.First.Log2.First.LogText.Exists)
                                            foreach (XmlV2Class.Entity.LogTextType objLogText1 in objForAddLogWCF.Entities.First.Company.First.Log2.First.LogText)
                                                objLog.LogText.Append().Value = Resources.SupplyTrack.Company + ": " + objLogText1.Value;
                            }
                        }
                    }
                    
                    if (valid)
                    {
                        // The invoice's customer is always the resolved company itself.
                        objFacturaCompra.IdCliente = objFacturaCompra.IdCompania;

                         if (objLogisticInvoiceHeader.Company.First.Location2.Exists)
                        {
                            // The customer location is optional. When present, it is matched by
                            // company id, location number and description, and -1 means no match.
                            objFacturaCompra.IdUbicacionCliente = WebServiceValidation.ValidLocation(objFacturaCompra.IdCliente, objLogisticInvoiceHeader.Company.First.Location2.First.LocationNumber.Value, objLogisticInvoiceHeader.Company.First.Location2.First.Description2.First.Value);
                         if (objFacturaCompra.IdUbicacionCliente == -1)
                            {
                                // Creates the missing location from the location and company nodes
                                // with a null company number. Whether the location is matched or
                                // created, IdUbicacionCompania is set to the same id as
                                // IdUbicacionCliente.
                                ResultObjects objResultLocation = ubicacionBLL.LoadNodeXML(objLogisticInvoiceHeader.Company.First.Location2.First.Node, objLogisticInvoiceHeader.Company.First.Node, null, li, idLogWebService);
                                objFacturaCompra.IdUbicacionCliente = objResultLocation.IdObject;
                                if (objFacturaCompra.IdUbicacionCliente == -1)
                                {
                                    valid = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    XmlV2Class.Location.Location3 objForAddLogWCF = XmlV2Class.Location.Location3.LoadFromString(objResultLocation.XMLDoc.InnerXml);
                                    if (objForAddLogWCF.Locations.First.Company.First.Log2.Exists)
                                        if (objForAddLogWCF.Locations.First.Company.First.Log2.Count > 0)
                                            if (objForAddLogWCF.Locations.First.Company.First.Log2.First.LogText.Exists)
                                                foreach (XmlV2Class.Location.LogTextType objLogText1 in objForAddLogWCF.Locations.First.Company.First.Log2.First.LogText)
                                                    objLog.LogText.Append().Value = Resources.SupplyTrack.CustomerLocation + ": " + objLogText1.Value;
                                }
                                else
                                    objFacturaCompra.IdUbicacionCompania = objFacturaCompra.IdUbicacionCliente;
                            }
                            else
                                objFacturaCompra.IdUbicacionCompania = objFacturaCompra.IdUbicacionCliente;
                        }
                    }

                    if (valid)
                    {
                        // Matches the supplier by its own number within the invoicing company's
                        // number, returning -1 when no match exists.
                        objFacturaCompra.IdProveedor = WebServiceValidation.ValidSupplier(objLogisticInvoiceHeader.Supplier.First.CompanyNumber.Value, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value);
                        if (objFacturaCompra.IdProveedor == -1)
                        {
                            char typeSupplier = entidadBLL.Definedtype(objLogisticInvoiceHeader.Supplier.First.Type2.First.Value);
                            // Only supplier types that Definedtype maps to '2' or 'T' may be
                            // created. Every other type is logged as SupplierInvalid.
                            if (typeSupplier == '2' || typeSupplier == 'T')
                            {
                                // Unlike the company step, the invoicing company's number is
                                // passed here, so the new supplier is created under that company.
                                ResultObjects objResultSupplier = entidadBLL.LoadXMLNodo(objLogisticInvoiceHeader.Supplier.First.Node, li, idLogWebService, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value, objWSTransferParam);
                                objFacturaCompra.IdProveedor = objResultSupplier.IdObject;
                                if (objFacturaCompra.IdProveedor == -1)
                                {
                                    valid = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    XmlV2Class.Entity.Entity3 objForAddLogWCF = XmlV2Class.Entity.Entity3.LoadFromString(objResultSupplier.XMLDoc.InnerXml);
                                    if (objForAddLogWCF.Entities.First.Company.First.Log2.Exists)
                                        if (objForAddLogWCF.Entities.First.Company.First.Log2.Count > 0)
                                            if (objForAddLogWCF.Entities.First.Company.First.Log2.First.LogText.Exists)
                                                foreach (XmlV2Class.Entity.LogTextType objLogText2 in objForAddLogWCF.Entities.First.Company.First.Log2.First.LogText)
                                                    objLog.LogText.Append().Value = Resources.SupplyTrack.Supplier + ": " + objLogText2.Value;
                                }
                            }
                            else
                            {
                                valid = false;
                                objWSTransferParam.ErrorFlag = true;
                                objLog.LogText.Append().Value = Resources.LogMessages.SupplierInvalid;
                            }
                        }
                        
                        // The supplier location is looked up only when a supplier id was resolved.
                        // If the supplier step failed, IdProveedor is still -1 and this block is
                        // skipped.
                        if (objFacturaCompra.IdProveedor != -1)
                        {
                             if (objLogisticInvoiceHeader.Supplier.First.Location2.Exists)
                            {
                                objFacturaCompra.IdUbicacionProveedor = WebServiceValidation.ValidLocation( objFacturaCompra.IdProveedor, objLogisticInvoiceHeader.Supplier.First.Location2.First.LocationNumber.Value, objLogisticInvoiceHeader.Supplier.First.Location2.First.Description2.First.Value);
                                if (objFacturaCompra.IdUbicacionProveedor == -1)
                                {
                                    // Creates the supplier location from the supplier's location
                                    // and company nodes under the invoicing company's number. A -1
                                    // result copies the location log texts with the
                                    // SupplierLocation prefix.
                                    ResultObjects objResultLocation = ubicacionBLL.LoadNodeXML(objLogisticInvoiceHeader.Supplier.First.Location2.First.Node, objLogisticInvoiceHeader.Supplier.First.Node, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value, li, idLogWebService);
                                    objFacturaCompra.IdUbicacionProveedor = objResultLocation.IdObject;
                                    if (objFacturaCompra.IdUbicacionProveedor == -1)
                                    {
                                        valid = false;
                                        objWSTransferParam.ErrorFlag = true;
                                        XmlV2Class.Location.Location3 objForAddLogWCF = XmlV2Class.Location.Location3.LoadFromString(objResultLocation.XMLDoc.InnerXml);
                                        if (objForAddLogWCF.Locations.First.Company.First.Log2.Exists)
                                            if (objForAddLogWCF.Locations.First.Company.First.Log2.Count > 0)
                                                if (objForAddLogWCF.Locations.First.Company.First.Log2.First.LogText.Exists)
                                                    foreach (XmlV2Class.Location.LogTextType objLogText1 in objForAddLogWCF.Locations.First.Company.First.Log2.First.LogText)
                                                        objLog.LogText.Append().Value = Resources.SupplyTrack.SupplierLocation + ": " + objLogText1.Value;
                                    }
                                }
                            }
                        }

                    }
                    
                    if (valid)
                    {
                        // Resolves the destination company from its own number and the invoicing
                        // company's number, returning -1 when not found.
                        objFacturaCompra.IdEntidadDestino = companiaBLL.ValidDestination(objLogisticInvoiceHeader.DestinationLocation.First.Company.First.CompanyNumber.Value, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value);
                        if (objFacturaCompra.IdEntidadDestino == -1)
                        {
                            char typeCompany = entidadBLL.Definedtype(objLogisticInvoiceHeader.DestinationLocation.First.Company.First.Type2.First.Value);
                            // The destination rule is the reverse of the company rule: only a type
                            // mapped to 'S' is rejected, and any other type is created.
                            if (typeCompany == 'S')
                            {
                                valid = false;
                                objWSTransferParam.ErrorFlag = true;
                                objLog.LogText.Append().Value = Resources.LogMessages.DestinationInvalid;
                            }
                            else
                            {
                                ResultObjects objResultCompany = entidadBLL.LoadXMLNodo(objLogisticInvoiceHeader.DestinationLocation.First.Company.First.Node, li, idLogWebService, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value, objWSTransferParam);
                                objFacturaCompra.IdEntidadDestino = objResultCompany.IdObject;
                                if (objFacturaCompra.IdEntidadDestino == -1)
                                {
                                    valid = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    XmlV2Class.Entity.Entity3 objForAddLogWCF = XmlV2Class.Entity.Entity3.LoadFromString(objResultCompany.XMLDoc.InnerXml);
                                   
                                    if (objForAddLogWCF.Entities.First.Company.First.Log2.Exists)
                                        if (objForAddLogWCF.Entities.First.Company.First.Log2.Count > 0)
                                            if (objForAddLogWCF.Entities.First.Company.First.Log2.First.LogText.Exists)
                                                foreach (XmlV2Class.Entity.LogTextType objLogText1 in objForAddLogWCF.Entities.First.Company.First.Log2.First.LogText)
                                                    objLog.LogText.Append().Value = Resources.SupplyTrack.DestinationLocation + ": " + objLogText1.Value;
                                }
                            }
                        }
                        
                        // The destination location is matched or created only when a destination
                        // entity id exists. Its id goes to IdUbicacion, which later becomes the
                        // location of any purchase order created here.
                        if (objFacturaCompra.IdEntidadDestino != -1)
                        {
                            if (objLogisticInvoiceHeader.DestinationLocation.First.Location2.Exists)
                            {
                                objFacturaCompra.IdUbicacion = WebServiceValidation.ValidLocation(objFacturaCompra.IdEntidadDestino, objLogisticInvoiceHeader.DestinationLocation.First.Location2.First.LocationNumber.Value, objLogisticInvoiceHeader.DestinationLocation.First.Location2.First.Description2.First.Value);
                                if (objFacturaCompra.IdUbicacion == -1)
                                {
                                    ResultObjects objResultLocation = ubicacionBLL.LoadNodeXML(objLogisticInvoiceHeader.DestinationLocation.First.Location2.First.Node, objLogisticInvoiceHeader.DestinationLocation.First.Company.First.Node, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value, li, idLogWebService);
                                    objFacturaCompra.IdUbicacion = objResultLocation.IdObject;
                                    if (objFacturaCompra.IdUbicacion == -1)
                                    {
                                        valid = false;
                                        objWSTransferParam.ErrorFlag = true;
                                        XmlV2Class.Location.Location3 objForAddLogWCF = XmlV2Class.Location.Location3.LoadFromString(objResultLocation.XMLDoc.InnerXml);
                                        if (objForAddLogWCF.Locations.First.Company.First.Log2.Exists)
                                            if (objForAddLogWCF.Locations.First.Company.First.Log2.Count > 0)
                                                if (objForAddLogWCF.Locations.First.Company.First.Log2.First.LogText.Exists)
                                                    foreach (XmlV2Class.Location.LogTextType objLogText1 in objForAddLogWCF.Locations.First.Company.First.Log2.First.LogText)
                                                        objLog.LogText.Append().Value = Resources.SupplyTrack.DestinationLocation + ": " + objLogText1.Value;
                                    }
                                }
                            }
                        }
                    }

                    try
                    {
                        if (valid)
                        {
                            // Finds the login by the buyer's e-mail within the invoicing company.
                            // When none is found, a user is created whose display name is the
                            // buyer's FirstName and LastName joined by one space.
                            objFacturaCompra.Login = WebServiceValidation.ValidLogin(objLogisticInvoiceHeader.Buyer.First.eMail.Value, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value);
                            if (string.IsNullOrEmpty(objFacturaCompra.Login))
                            {
                                UserBLL objUserBLL = new UserBLL(objLoginInfo);
                                string sLoginName = objLogisticInvoiceHeader.Buyer.First.FirstName.Value + " " + objLogisticInvoiceHeader.Buyer.First.LastName.Value;
                                
                                // The new user belongs to the resolved company. Any exception from
                                // lookup or creation marks the invoice invalid and is logged.
                                objFacturaCompra.Login = objUserBLL.createUser(objLogisticInvoiceHeader.Buyer.First.eMail.Value, sLoginName, objFacturaCompra.IdCompania, true, true, "");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        valid = false;
                        objWSTransferParam.ErrorFlag = true;
                        objLog.LogText.Append().Value = ex.Message;
                        ErrorLog.Insert(ex);
                    }

                    if (valid)
                    {
                        // The contract is optional and is loaded with the already resolved
                        // supplier and company ids. A -1 id marks the invoice invalid.
                        if (objLogisticInvoiceHeader.Contract2.Exists)
                        {
                            ContratoBLL objContratoBLL = new ContratoBLL(objLoginInfo);
                            ResultObjects objResultContrato = objContratoBLL.LoadXMLNodo(objLogisticInvoiceHeader.Contract2.First, objLoginInfo, idLogWebService, objFacturaCompra.IdProveedor, objFacturaCompra.IdCompania, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value, objWSTransferParam);
                            objFacturaCompra.IdContrato = objResultContrato.IdObject;
                            if (objFacturaCompra.IdContrato == -1)
                            {
                                valid = false;
                                objWSTransferParam.ErrorFlag = true;

                                // On failure, the first descendant Log element of the returned
                                // document is found. The first child value of each of its children
                                // is copied into this invoice's log.
                                if (objResultContrato.XMLDoc != null)
                                {
                                    XmlNode objXmlNodeErrorLog = objResultContrato.XMLDoc.SelectSingleNode("descendant::Log");
                                    XmlNodeList lstXmlNode = objXmlNodeErrorLog.ChildNodes;
                                    foreach (XmlNode objXmlNode in lstXmlNode)
                                        objLog.LogText.Append().Value = objXmlNode.FirstChild.Value;
                                }
                            }
                        }
                    }

                    if (valid)
                    {
                        try
                        {
                            //Revisar si existe la factura
                            FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
                            // Builds the duplicate-check key from supplier and company. Temporary
                            // invoices are matched by TemporaryNumber, all others by NumeroFactura
                            // and Serie.
                            FacturaFinder objFacturaFinder = new FacturaFinder();
                            
                            objFacturaFinder.IdProveedor = objFacturaCompra.IdProveedor;
                            objFacturaFinder.IdCompania = objFacturaCompra.IdCompania;

                            objFacturaFinder.Temporary = objFacturaCompra.Temporary;
                            if (objFacturaCompra.Temporary)
                            {
                                objFacturaFinder.TemporaryNumber = objFacturaCompra.TemporaryNumber;
                            }
                            else
                            {
                                objFacturaFinder.NumeroFactura = objFacturaCompra.NumeroFactura;
                                objFacturaFinder.Serie = objFacturaCompra.Serie;
                            }

                            // If a match is found, the stored invoice's IdFactura is reused and
                            // the record is updated. If not, Insert returns the new id. Either
                            // way, IdFactura is set before the notification and the detail lines
                            // need it.
                            IList<Factura> objList1 = objFacturaCompraDAL.InvoiceAlreadyExists(objFacturaFinder);
                            if (objList1.Count > 0)
                            {
                                objFacturaCompra.IdFactura = objList1[0].IdFactura;

                                UpdateInvoiceDAL(objFacturaCompra);
                                sAccion = "Modificar";
                            }
                            else
                            {
                                objFacturaCompra.IdFactura = Insert(objFacturaCompra);
                                sAccion = "Generar";
                            }

                            // With SCM true, the notification PDF is named with the FS prefix.
                            SendNotification(true, objFacturaCompra.IdFactura, objFacturaCompra.NumeroFactura, sAccion);

                            // Sets Band on the shared result when the base class holds a non-empty
                            // MessageExeption.
                            if (base.MessageExeption != string.Empty)
                            {
                                objResult.Band = true;
                            }

                            if (valid)
                            {
                                // idOC starts at -1, which is the value passed to the detail
                                // loader when no purchase order is found or created.
                                int idOC = -1;
                                FacturaDetalleCompraBLL objFacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(objLoginInfo);
                                DataSet objDataSet=null;
                                DataRow objDataRow = null;

                                // Handles each Items group of the header. Only items whose first
                                // Item carries a LogisticOrderItem look up or create a purchase
                                // order.
                                foreach (ItemsType objItemsType in objLogisticInvoiceHeader.Items)
                                {
                                    if (objItemsType.Item.First.LogisticOrderItem.Exists)
                                    {
                                        // Queries purchase orders for the resolved supplier and
                                        // company with the item's order number. The first row's
                                        // IdOrdenCompra becomes idOC unless that column is empty.
                                        objDataSet = clsOrdenesCompra.Consultar(ApplicationSettings.ConnectionString, int.MinValue, string.Empty, objFacturaCompra.IdProveedor, objFacturaCompra.IdCompania, string.Empty, string.Empty, string.Empty, objItemsType.Item.First.LogisticOrderItem.First.OrderNumber.Value, int.MinValue, int.MinValue, int.MinValue, int.MinValue, true, 1, string.Empty, 1);
                                        if (objDataSet.Tables[0].Rows.Count > 0)
                                        {
                                            objDataRow = objDataSet.Tables[0].Rows[0];
                                            if (objDataRow["IdOrdenCompra"].ToString() != "")
                                                idOC = Convert.ToInt32(objDataRow["IdOrdenCompra"]);
                                            // The DataSet is cleared and disposed only in this
                                            // branch, where a row was found.
                                            objDataSet.Clear();
                                            objDataSet.Dispose();
                                        }
                                        else
                                        {
                                            // The invoice date formatted as a year-month-day
                                            // string of eight digits, reused below as the order,
                                            // shipment, BL and validity dates. FechaRequerido
                                            // instead receives the culture-dependent default
                                            // ToString.
                                            string fechaNoValida = objFacturaCompra.FechaFactura.Value.ToString("yyyyMMdd");
                                            // Creates the purchase order from the invoice's
                                            // resolved ids, login and the item's order number. The
                                            // id returned by Aplicar becomes idOC for this item.
                                            idOC = clsOrdenesCompra.Aplicar(ApplicationSettings.ConnectionString,
                                                                                int.MinValue,                                               //idOrdenCompra
                                                                                objFacturaCompra.Login,                                     //Login
                                                                                objFacturaCompra.IdProveedor,                               //IdProveedor
                                                                                objFacturaCompra.IdCompania,                                //IdCompania
                                                                                fechaNoValida,                                              //FechaOrden
                                                                                objFacturaCompra.FechaFactura.Value.ToString(),             //FechaRequerido
                                                                                "C",
                                                                                objItemsType.Item.First.LogisticOrderItem.First.OrderNumber.Value,
                                                                                objFacturaCompra.IdMoneda,                                  //IdMoneda
                                                                                objFacturaCompra.IdFormaPago,                               //IdFormaPago
                                                                                objFacturaCompra.IdUbicacion,
                                                                                objFacturaCompra.IdIncoterm,                                //IdIncoterm
                                                                                true,                                                       //Activo
                                                                                true,                                                       //Autoriza
                                                                                string.Empty,
                                                                                "en-US",                                                    //Cultura
                                                                                "W",                                                        //ModoCreacion
                                                                                objFacturaCompra.IdUbicacionCompania,                       //IdUbicacionCompania
                                                                                fechaNoValida,                                              //FechaEmbarque
                                                                                fechaNoValida,                                              //FechaBl
                                                                                fechaNoValida,                                              //FechaInicioVigencia
                                                                                objFacturaCompra.IdUbicacionProveedor,                      //IdUbicacionProveedor
                                                                                false,                                                      //PedimentoEditado
                                                                                -1,                                                         //IdTratadoComercial
                                                                                string.Empty,                                               //MotivoCancelacion
                                                                                string.Empty,                                               //AWB
                                                                                true,                                                       //EntregaParcial
                                                                                -1,                                                         //Peso
                                                                                -1,                                                         //Volumen
                                                                                -1,
                                                                                objFacturaCompra.IdContrato                                 //IdContrato
                                                                                );
                                            // The event object is created, given the new order id
                                            // and disposed when the using block ends.
                                            using (InsertedPurchaseOrderEvent objInsertedPurchaseOrderEvent = new InsertedPurchaseOrderEvent())
                                            {
                                                objInsertedPurchaseOrderEvent.IdPurchaseOrder = idOC;
                                            }
                                        }
                                    }

                                    // Loads the detail lines of this Items group against the saved
                                    // invoice, its company, supplier, currency and the current
                                    // idOC.
                                    objFacturaDetalleCompraBLL.LoadNodoXML(objFacturaCompra.IdFactura, objFacturaCompra.IdCompania, objFacturaCompra.IdProveedor, objFacturaCompra.IdMoneda, idOC, objItemsType, objLoginInfo, idLogWebService, objLogisticInvoiceHeader.Company.First.CompanyNumber.Value);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from the save, notification, order or detail steps are logged
                            // here without setting ErrorFlag or valid.
                            objLog.LogText.Append().Value = ex.Message;
                            ErrorLog.Insert(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Wraps any unhandled exception with a message naming the invoice number,
                    // records it through ErrorLogBLL and rethrows it. The rethrow stops the
                    // remaining headers.
                    SupplyTrackUnhandledException objSupplyTrackUnhandledException = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionLogisticInvoice.Replace("#LOGISTICINVOICENUMBER#", objLogisticInvoiceHeader.InvoiceNumber.Value), ex);
                    ErrorLogBLL.InsertErrorLog(objSupplyTrackUnhandledException, li);
                    throw objSupplyTrackUnhandledException;
                }
            }

            // Drops the shared Log element when no header wrote a message, so the returned XML has
            // no empty Log.
            if (objLog.LogText.Count == 0)
                objLogisticInvoicesType.Log2.Remove();

            // Overwrites the caller's XmlDocument with the annotated XML, so the caller sees the
            // changes even without reading objResult.
            XMLDoc.LoadXml(objForAddLog.Node.InnerXml);

            objResult.XMLDoc = XMLDoc;

            return objResult;
        }

        /// <summary>
        /// Builds the template, report and PDF paths under the web application's root through
        /// HttpContext.Current, which must exist when this runs. It then hands off to the
        /// SendNotification overload that takes those paths.
        /// </summary>
        public bool SendNotification(bool SCM, int IdFactura, string NumeroFactura, string action)
        {
            string strXsltFile = System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");

            // The two candidate report files are passed in this order: the "_es" report first,
            // then the "_en" one.
            string[] strArrayFileReportReplace = { System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"), System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") };
            // The PDF is named from the invoice number: "FC" plus the number, or "FS" plus the
            // number when SCM is true. For example, SCM true and number 123 give Temp/FS123.pdf.
            string[] strArrayFilePdf = { System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Temp/FC" + NumeroFactura + ".pdf") };
            if (SCM)
            {
                strArrayFilePdf[0] = System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Temp/FS" + NumeroFactura + ".pdf");
            }
            string strTempFolder = System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Temp");
            // Returns false without sending when the PDF path, once resolved, falls outside
            // Reportes/Temp. An invoice number containing "..\" segments can cause this.
            if (!IsInsideFolder(strTempFolder, strArrayFilePdf[0]))
            {
                return false;
            }
            return SendNotification(IdFactura, strXsltFile, strArrayFilePdf, strArrayFileReportReplace, SCM, action);
        }

        /// <summary>
        /// Tells whether a path resolves to a location below a folder, comparing without regard to
        /// case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            // Trims trailing separators and then adds exactly one, so the folder "Temp" does not
            // also match a sibling such as "TempOld". For example, C:\a\Temp becomes C:\a\Temp\.
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Both paths pass through GetFullPath, so ".." segments are resolved before the prefix
            // is compared.
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds a purchase invoice that mirrors a sales invoice, mapping its ERP customer and
        /// supplier numbers to local company and supplier ids. It returns true when any of those
        /// ids or their locations could not be resolved. The invoice is still inserted or updated
        /// in that case, so the return value does not tell whether anything was saved.
        /// </summary>
        public bool AddPurchaseInvoiceBySalesInvoice(FacturaVenta objFacturaVenta,string NumCompanySI, string NumCustomerSI)
        {
                bool ubi = false;
                
                NumberERPBLL objNumberERPBLL = new NumberERPBLL(li);
                NumberERPFinder objNumberERPFinder = new NumberERPFinder();
                NumberERP objNumberERP = new NumberERP();

                UbicacionBLL objUbicacionBLL = new UbicacionBLL(this.li);
                Ubicacion objUbicacion = new Ubicacion();

                FacturaCompra objFacturaCompra = new FacturaCompra();
                FacturaFinder objFacturaParamFinder = new FacturaFinder();

                objNumberERPFinder.IdCompany = objFacturaVenta.IdCompania;
                objNumberERPFinder.NumberInERP = NumCustomerSI;
                // Finds the NumberERP record for the customer number within the sales invoice's
                // company.
                objNumberERP = objNumberERPBLL.SelectNumberERP(objNumberERPFinder);

                string customerNumberERP;
                // A location number takes precedence over a company number. The chosen number is
                // looked up as a location of type "C".
                if (!string.IsNullOrEmpty(objNumberERP.NumberLocation))
                    customerNumberERP = objNumberERP.NumberLocation;
                else
                    customerNumberERP = objNumberERP.NumberCompany;
                
                objUbicacion = objUbicacionBLL.SelectObjLocationByNumber(customerNumberERP, "C");

                // The location's entity becomes the company, customer and destination. A valid
                // location id also fills the company and customer location ids, and any -1 sets
                // ubi.
                objFacturaCompra.IdCompania = objUbicacion.IdEntidad;
                if (objFacturaCompra.IdCompania > -1)
                {
                    objFacturaCompra.IdCliente = objUbicacion.IdEntidad;
                    objFacturaCompra.IdEntidadDestino = objUbicacion.IdEntidad;
                    objFacturaCompra.IdUbicacion = objUbicacion.IdUbicacion;
                    if (objFacturaCompra.IdUbicacion > -1)
                    {
                        objFacturaCompra.IdUbicacionCompania = objFacturaCompra.IdUbicacion;
                        objFacturaCompra.IdUbicacionCliente = objFacturaCompra.IdUbicacion;
                    }
                    else
                    {
                       ubi = true;
                    }
                }
                else
                {
                    ubi = true;
                }
                // The sales invoice's company number is treated as the supplier's ERP number
                // within the purchase company.
                string supplierNumberERP = NumCompanySI;

                objNumberERPFinder = new NumberERPFinder();
                objNumberERPFinder.NumberCompany = supplierNumberERP;
                objNumberERPFinder.IdCompany = objFacturaCompra.IdCompania;
                objNumberERP = objNumberERPBLL.SelectNumberERPByCompany(objNumberERPFinder);

                // Falls back to a location-number lookup when no company-number record is
                // returned.
                if (objNumberERP == null)
                {
                    objNumberERPFinder = new NumberERPFinder();
                    objNumberERPFinder.NumberLocation = supplierNumberERP;
                    objNumberERPFinder.IdCompany = objFacturaCompra.IdCompania;
                    objNumberERP = objNumberERPBLL.SelectNumberERPByLocation(objNumberERPFinder);
                }
                
                // Resolves the supplier as a child entity of the company using type 'P'. The same
                // variable is then reused to hold the supplier's location id.
                int IdSupplier = WebServiceValidation.ValidChildEntity(objFacturaCompra.IdCompania, objNumberERP.NumberInERP, 'P');
                if (IdSupplier > -1)
                {
                    objFacturaCompra.IdProveedor = IdSupplier;
                    IdSupplier = WebServiceValidation.ValidLocation(objFacturaCompra.IdProveedor, objNumberERP.NumberInERP, string.Empty);
                    if (IdSupplier > -1)
                    {

                        objFacturaCompra.IdUbicacionProveedor = IdSupplier;
                      }
                    else
                    {
                        ubi = true;
                    }
                }
                else
                {
                    ubi = true;
                }

                UserBLL objUserBLL = new UserBLL(this.li);

                // The remaining fields are copied from the sales invoice. ValorServicios is forced
                // to 0.
                objFacturaCompra.Compra = true;
                objFacturaCompra.NumeroFactura = objFacturaVenta.NumeroFactura;
                objFacturaCompra.Serie = objFacturaVenta.Serie;
                objFacturaCompra.FechaFactura = objFacturaVenta.FechaFactura;
                objFacturaCompra.Activo = objFacturaVenta.Activo;
                // The setting "CreateAutoPurchaseInvoiceClosed" decides the initial state: "F"
                // when it is true and "O" otherwise.
                if (new SettingsBLL(this.getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("CreateAutoPurchaseInvoiceClosed").BoolResult)
                    objFacturaCompra.IndicadorEstado = "F";
                else
                    objFacturaCompra.IndicadorEstado = "O";

                objFacturaCompra.Tipo = objFacturaVenta.Tipo;
                objFacturaCompra.Total = objFacturaVenta.Total;
                objFacturaCompra.ValorMateriales = objFacturaVenta.ValorMateriales;
                objFacturaCompra.ValorServicios = 0;
                objFacturaCompra.Subtotal = objFacturaVenta.Subtotal;
                objFacturaCompra.ModoCreacion = objFacturaVenta.ModoCreacion;
                objFacturaCompra.ExtraCharges = objFacturaVenta.ExtraCharges;
                objFacturaCompra.Elaboro = objFacturaVenta.Elaboro;
                objFacturaCompra.IdFormaPago = objFacturaVenta.IdFormaPago;
                objFacturaCompra.IdIncoterm = objFacturaVenta.IdIncoterm;
                objFacturaCompra.IdMoneda = objFacturaVenta.IdMoneda;
                objFacturaCompra.Login = objFacturaVenta.Login;
                objFacturaCompra.TipoCambio = objFacturaVenta.TipoCambio;
                objFacturaCompra.ValorDolar = objFacturaVenta.ValorDolar;

                // The duplicate check here fills Folio rather than NumeroFactura, together with
                // Serie, supplier and company.
                objFacturaParamFinder.Folio = objFacturaCompra.NumeroFactura;
                objFacturaParamFinder.Serie = objFacturaCompra.Serie;
                objFacturaParamFinder.IdProveedor = objFacturaCompra.IdProveedor;
                objFacturaParamFinder.IdCompania = objFacturaCompra.IdCompania;

                int intIdFactura;
                if (this.InvoiceAlreadyExists(objFacturaParamFinder).Count == 0)
                {
                    EntidadBLL objEntidadBLL = new EntidadBLL(this.li);
                    // A new invoice is inserted only when the company counts as implemented.
                    // Otherwise, nothing is saved and only ubi is returned.
                    bool imp = objEntidadBLL.IsCompanyImplemented(objFacturaCompra.IdCompania, true);

                    if (imp)
                    {
                        FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
                        intIdFactura = Insert(objFacturaCompra);
                    }
                }
                else
                {
                    // An existing match is updated even when the company, supplier or location
                    // could not be resolved.
                    this.UpdateInvoiceDAL(objFacturaCompra);
                }
                
               return ubi;
        }

        /// <summary>
        /// Returns the FacturaCompra that the DAL finds for the finder's purchase-order criteria,
        /// exactly as the DAL returns it.
        /// </summary>
        public FacturaCompra ExistsInvoiceByPurchaseOrder(FacturaFinder param)
        {
            FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
            FacturaCompra objDataTableFacturaCompra = new FacturaCompra();
            objDataTableFacturaCompra = objFacturaCompraDAL.SelectInvoiceByPurchaseOrder(param);
            return objDataTableFacturaCompra;
        }
    }
}
