/*
 * Converts customs declaration line items between the web-service XML model and database records,
 * in both directions. PedimentoItemWebService reads one XML item and resolves each code it carries
 * (valuation method, payment method, tariff code, countries, measure units, invoice and part) to a
 * catalog id. It copies those ids and values into a PartidaXPedimento and a DetallePedimento,
 * updates or inserts both, and then writes the item's identifiers, contributions and fees.
 * GetPurchaseInvoicePedimento and GetSaleInvoicePedimento supply the invoice detail row that the
 * detail record links to. GetPedimentoItem goes the other way: it loads the stored items of a
 * declaration and appends them, with units, fees, contributions, invoice data, identifiers and
 * notes, to the XML object it is given. Tariff, country, unit, invoice and part lookups throw on
 * failure, while valuation and payment lookups that find nothing are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using XmlV2Class;
using Resources;
using Brimelor.Utilities;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for declaration items on top of GenericBLL with int keys. Every BLL created
    /// inside these methods receives the same li login info, while DAL objects are created directly
    /// without it.
    /// </summary>
    public class PedimentoItemBLL : GenericBLL<PedimentoItem, PedimentoItemDAL, int, PedimentoItemFinder>
    {
        public PedimentoItemBLL(LoginInfo li)
            : base(li)
        {
        }

#region "WEB SERVICE METHODS"
        /// <summary>
        /// Saves one XML declaration item under declaration idPedimento. Values go into two records
        /// filled side by side, and many assignments chain both at once. idLogWebService and
        /// objWSTransferParam are only passed on to ParteModeloBLL.LoadNodoXML through the invoice
        /// and certificate steps. All the throwing catalog and invoice lookups run before the item
        /// and detail are saved near the end; identifiers, contributions and fees are written after
        /// those saves, using the saved item id.
        /// </summary>
        public void PedimentoItemWebService(XmlV2Class.Prepedimento.PedimentoItem item, int idPedimento, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // objPartidaXPedimento is the item row and objDetallePedimento the invoice detail row;
            // both are saved separately, and the detail is linked to the item when it is inserted.
            PartidaXPedimento objPartidaXPedimento = new PartidaXPedimento();
            DetallePedimento objDetallePedimento = new DetallePedimento();

            // objCatalog is reused as both the filter and the result of several catalog queries,
            // so it is recreated before each lookup and may be null after one.
            Catalogo objCatalog = new Catalogo();
            CatalogoDAL objCatalogoDAL = new CatalogoDAL();

            // Both records belong to the declaration passed in, not to one read from the XML.
            objDetallePedimento.IdPrepedimento = objPartidaXPedimento.IdPrePedimento = idPedimento;
            // decimal.ToInt32 truncates toward zero, so an item number of 3.0 or 3.7 becomes 3,
            // and a value outside the int range throws OverflowException.
            objPartidaXPedimento.NumeroPartida = objDetallePedimento.Partida = decimal.ToInt32(item.ItemNumber.Value);


            #region Valuation
            // The valuation method is optional; when the element is absent or the code is not in
            // the catalog, IdMetodoValoracion keeps its default on both records and no error is
            // raised.
            if (item.ValuationMethod.Exists())
            {
                objCatalog = new Catalogo();
                // The code is matched through StringVar1, and the query's result replaces
                // objCatalog.
                objCatalog.StringVar1 = item.ValuationMethod.Value;
                //obtenemos el catalogo de valoracion
                objCatalog = objCatalogoDAL.SelectValuationMethod(objCatalog);

                if (objCatalog != null)
                    objPartidaXPedimento.IdMetodoValoracion = objDetallePedimento.IdMetodoValoracion = objCatalog.IdCatalogo;
            }

            #endregion

            #region PaymentMethod
            // The payment method is optional as well. When found, the same catalog id is written
            // as both the actual and the suggested payment form of the item, and the detail record
            // receives no payment form.
            if (item.PaymentMethod.Exists())
            {
                objCatalog = new Catalogo();

                // The XML value is converted to a string because the catalog filter field is a
                // string.
                objCatalog.StringVar1 = item.PaymentMethod.Value.ToString();
                //obtenemos el id de la forma de pago
                objCatalog = objCatalogoDAL.SelectPaymentMethod(objCatalog);

                if (objCatalog != null)
                {
                    objPartidaXPedimento.IdFormaPago = objCatalog.IdCatalogo;
                    objPartidaXPedimento.IdFormaPagoSugerida = objCatalog.IdCatalogo;
                }
            }
            #endregion

            #region Hts
            // The tariff code is required. Only active codes are searched, and if several match,
            // the first one returned is used for both records; no match throws HTSNotValid with
            // the code inserted at {0}.
            HTScode objHTSCode = new HTScode();
            HTScodeBLL objHTScodeBLL = new HTScodeBLL(li);
            IList<HTScode> objHtscodeList = new List<HTScode>();
            objHTSCode.Fraccion = item.HTSCode.Value;
            objHTSCode.Activo = true;
            objHtscodeList = objHTScodeBLL.Select(objHTSCode);
            if (objHtscodeList.Count > 0)
                objPartidaXPedimento.IdFraccion = objDetallePedimento.IdFraccionReal = objHtscodeList[0].IdFraccion;
            else
                throw new Exception(LogMessages.HTSNotValid.Replace("{0}", item.HTSCode.Value));
            #endregion

            // The subdivision is truncated to int in the same way as the item number.
            objPartidaXPedimento.Subdivision = objDetallePedimento.Subdivision = decimal.ToInt32(item.Subdivision.Value);
            objPartidaXPedimento.Descripcion = item.Description2.Value;
            // The detail keeps a double and the item keeps the decimal conversion of that same
            // double, so any digits beyond double precision are lost on both records.
            objPartidaXPedimento.CantidadUMC = (decimal)(objDetallePedimento.CantidadUMC = (double)item.QuantityCUM.Value);
            objPartidaXPedimento.CantidadUMT = objDetallePedimento.CantidadUMT = item.QuantityTUM.Value;
            // The rate follows the same decimal-to-double-to-decimal path as the quantity above.
            objPartidaXPedimento.Tasa = (decimal)(objDetallePedimento.Tasa = (double)item.Rate.Value);
            objPartidaXPedimento.PrecioUnitario = objDetallePedimento.PrecioUnitario = item.UnitPrice.Value;
            // The commercial, USD and customs values are stored only on the item record.
            objPartidaXPedimento.ValorComercial = item.CommercialValue.Value;
            objPartidaXPedimento.ValorUSD = item.USDValue.Value;
            objPartidaXPedimento.ValorAduana = item.CustomsValue.Value;
            // One XML IVA value fills three fields: the detail's ValorAgregadoUnitario as given,
            // the detail's TasaIVA as a double, and the item's ValorAgregado as that double
            // converted back to decimal.
            objPartidaXPedimento.ValorAgregado = (decimal)(objDetallePedimento.TasaIVA = (double)(objDetallePedimento.ValorAgregadoUnitario = item.IVA.Value));

            // XML value 1 is stored as 0 and 2 is stored as 1; any other value leaves Vinculacion
            // at its default. GetPedimentoItem maps stored 1 back to 2, a negative value to 0, and
            // anything else to 1.
            switch (item.RelatedEntity.Value)
            {
                case 1: objPartidaXPedimento.Vinculacion = 0;
                    break;
                case 2: objPartidaXPedimento.Vinculacion = 1;
                    break;
            }

            #region Pais Origen
            // The country of origin or destination is required. It is searched by the code in
            // StringVar2, and the first match's IdCatalog is converted through its string form to
            // int. An empty result throws CountryISOCodeNotValid with the code at {0}.
            IList<CatCountry> objCountryList = new List<CatCountry>();
            CatalogFinder objFinder = new CatalogFinder();
            CatCountryBLL objCatCountryBLL = new CatCountryBLL(li);

            objFinder.StringVar2 = item.CountryOriginDestination.Value;
            // Search countries
            objCountryList = objCatCountryBLL.Select(objFinder);
            // Set country
            if (objCountryList.Count > 0)
                objPartidaXPedimento.IdPaisOrigenDestino = objDetallePedimento.IdPaisOrigenDestino = int.Parse(objCountryList[0].IdCatalog.ToString());
            else
                throw new Exception(LogMessages.CountryISOCodeNotValid.Replace("{0}", item.CountryOriginDestination.Value));

            #endregion

            #region Pais Venta
            // A fresh list and finder are created for the buyer/seller country, while the same
            // CatCountryBLL is reused; the rule and the error message are the same as for the
            // origin country.
            objCountryList = new List<CatCountry>();
            objFinder = new CatalogFinder();
            objFinder.StringVar2 = item.CountryBuyerSeller.Value;
            // Search countries
            objCountryList = objCatCountryBLL.Select(objFinder);
            // Set country
            if (objCountryList.Count > 0)
                objPartidaXPedimento.IdPaisVendedorComprador = objDetallePedimento.IdPaisVendedorComprador = int.Parse(objCountryList[0].IdCatalog.ToString());
            else
                throw new Exception(LogMessages.CountryISOCodeNotValid.Replace("{0}", item.CountryBuyerSeller.Value));
            #endregion

            #region CUM
            // Only the first CUM element is used. Its name is looked up in the measure unit
            // catalog, and a null result throws CUMNotValid.
            XmlV2Class.Prepedimento.MeasureUnit objCUM = item.CUM.First;
            objCatalog = new Catalogo();
            Catalogo objCatComercialUnity = new Catalogo();
            CatMeasureUnitDAL objCatMeasureUnitDAL = new CatMeasureUnitDAL();
            objCatalog.Name = objCUM.Name.Value;
            objCatComercialUnity = objCatMeasureUnitDAL.SelectMeasure(objCatalog); ;

            if (objCatComercialUnity != null)
                objPartidaXPedimento.IdUMC = objDetallePedimento.IdUMC = objCatComercialUnity.IdCatalogo;
            else
                throw new Exception(LogMessages.CUMNotValid.Replace("{0}", objCUM.Name.Value));
            #endregion

            #region TUM
            // The TUM unit is resolved from its first element by name in the same way; a null
            // result throws with the CUMNotValid message and the TUM name.
            XmlV2Class.Prepedimento.MeasureUnit objTUM = item.TUM.First;
            objCatalog = new Catalogo();
            objCatComercialUnity = new Catalogo();
            objCatalog.Name = objTUM.Name.Value;
            objCatComercialUnity = objCatMeasureUnitDAL.SelectMeasure(objCatalog);

            if (objCatComercialUnity != null)
                objPartidaXPedimento.IdUMT = objDetallePedimento.IdUMT = objCatComercialUnity.IdCatalogo;
            else
                throw new Exception(LogMessages.CUMNotValid.Replace("{0}", objTUM.Name.Value));
            #endregion

            #region Observaciones partida

            // Notes are appended to whatever Observaciones already holds, each followed by a
            // space, so the notes "A" and "B" give "A B " with a trailing space. A null starting
            // value is treated as empty by string concatenation.
            if (item.Notes.Exists)
            {
                XmlV2Class.Prepedimento.NotesType2 notes = item.Notes.First;
                foreach (XmlV2Class.Prepedimento.NoteType3 note in notes.Note)
                {
                    objPartidaXPedimento.Observaciones += note.Value + " ";                    
                }                
            }
            #endregion // Observaciones partida
            
            // This flag is set on every item saved by this method.
            objPartidaXPedimento.Transferencia = true;
            #region Insert FacturaDetalle

            // Obtenemos el pedimento
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
            // The declaration is loaded only to get IdEntidadOperacion. The company read from it
            // supplies IdEntidad for the invoice search and NumeroEntidad for the part loader.
            Pedimento objPedimento = objPedimentoBLL.Select(idPedimento);

            // Obtenemos la compania
            Entidad objEntidad = new Entidad();
            EntidadBLL objEntidadBLL = new EntidadBLL(li);
            objEntidad = objEntidadBLL.Select(objPedimento.IdEntidadOperacion);

            // objResult is reassigned by the certificate part lookup and is otherwise unused here.
            ResultObjects objResult = new ResultObjects();
            FacturaDetalle objInvoice = new FacturaDetalle();

            // A purchase invoice item takes precedence. When it is absent, the first
            // SalesInvoiceItem is used, and both branches run the same steps on their own XML
            // types.
            if (item.PurchaseInvoiceItem.Exists)
            {
                XmlV2Class.Prepedimento.PurchaseInvoiceItemType objPurchaseInvoiceItem = item.PurchaseInvoiceItem.First;
                // This call throws if the invoice, the part or the invoice detail cannot be found,
                // so nothing after it runs on a missing invoice.
                objInvoice = GetPurchaseInvoicePedimento(item.PurchaseInvoiceItem.First, objEntidad, idLogWebService, objWSTransferParam);
                // The invoice item number is a string in the XML; int.Parse throws FormatException
                // on non-numeric text and OverflowException on out-of-range text.
                objDetallePedimento.Item = int.Parse(objPurchaseInvoiceItem.Item.Value);
                objDetallePedimento.CantidadUMP = (double)objPurchaseInvoiceItem.PUMQuantity.Value;
                objDetallePedimento.CantidadUMCFactura = (double)objPurchaseInvoiceItem.CUMQuantity.Value;
                objDetallePedimento.PrecioUMCFactura = objPurchaseInvoiceItem.UnitaryPrice.Value;
                // The currency factor is taken from the first purchase invoice item detail.
                objDetallePedimento.FactorMoneda = (double)objPurchaseInvoiceItem.PurchaseInvoiceItemDetail.First.CurrencyFactor.Value;
                #region Catalogo UMP
                // The purchase unit of measure is resolved by name; a null result throws
                // PUMNotValid.
                XmlV2Class.Prepedimento.MeasureUnit objUMP = objPurchaseInvoiceItem.PUM.First;
                objCatalog = new Catalogo();
                objCatComercialUnity = new Catalogo();
                objCatMeasureUnitDAL = new CatMeasureUnitDAL();
                objCatalog.Name = objUMP.Name.Value;
                objCatComercialUnity = objCatMeasureUnitDAL.SelectMeasure(objCatalog);
                if (objCatComercialUnity != null)
                    objDetallePedimento.IdUMP = objCatComercialUnity.IdCatalogo;
                else
                    throw new Exception(LogMessages.PUMNotValid.Replace("{0}", objUMP.Name.Value));
                #endregion
                #region Catalogo UMCFactura
                // This is the invoice's own commercial unit, resolved separately from the
                // item-level CUM and stored as IdUMCFactura.
                XmlV2Class.Prepedimento.MeasureUnit objUMCFactura = objPurchaseInvoiceItem.CUM.First;
                objCatalog = new Catalogo();
                objCatComercialUnity = new Catalogo();
                objCatMeasureUnitDAL = new CatMeasureUnitDAL();
                objCatalog.Name = objUMCFactura.Name.Value;
                objCatComercialUnity = objCatMeasureUnitDAL.SelectMeasure(objCatalog);
                if (objCatComercialUnity != null)
                    objDetallePedimento.IdUMCFactura = objCatComercialUnity.IdCatalogo;
                else
                    throw new Exception(LogMessages.CUMNotValid.Replace("{0}", objUMCFactura.Name.Value));
                #endregion

                #region Set Origen certificate
                // The origin certificate is optional. When present, its reference, certificate
                // type and resolved part id form the filter used to find an existing certificate
                // detail row.
                if (objPurchaseInvoiceItem.PurchaseInvoiceItemDetail.First.CertificateOfOriginDetail2.Exists)
                {
                    ParteModeloBLL objModeloParteBLL;
                    //configure OriginCertificateDetail
                    XmlV2Class.Prepedimento.CertificateOfOriginDetailReference objOriginDetails = objPurchaseInvoiceItem.PurchaseInvoiceItemDetail.First.CertificateOfOriginDetail2.First;
                    OriginCertificateDetail objOriginCertificateDetail = new OriginCertificateDetail();
                    OriginCertificateDetailDAL objOriginCertificateDetailDAL = new OriginCertificateDetailDAL();
                    // set OriginCertificateDetail values
                    objOriginCertificateDetail.Referencia = objOriginDetails.Reference.Value;
                    objOriginCertificateDetail.TipoCertificado = objOriginDetails.Type2.Value;
                    //set IdPart at OriginCertificateDetail using PartModel
                    objModeloParteBLL = new ParteModeloBLL(li);
                    // The part is loaded or resolved from the PartModel XML node. A result whose
                    // IdObject is -1 signals failure.
                    objResult = objModeloParteBLL.LoadNodoXML(objOriginDetails.CertificateOfOriginDetails.First.PartModel2.First.Node, li, idLogWebService, objEntidad.NumeroEntidad, objWSTransferParam);
                    if (objResult != null && objResult.IdObject != -1)
                        objOriginCertificateDetail.IdParte = objResult.IdObject;
                    else
                    {
                        // On failure, the error text is built from every LogText node in the
                        // result's XML document, with each non-empty text prefixed by a space; for
                        // example, "a", "" and "b" give " a b". The exception is thrown even if
                        // the text ends up empty.
                        XmlDocument doc = objResult.XMLDoc;

                        string messageError = string.Empty;
                        if (doc.SelectNodes("descendant::Log") != null)
                        {
                            foreach (XmlNode node in doc.SelectNodes("descendant::LogText"))
                            {
                                if (node.InnerText != string.Empty)
                                    messageError += " " + node.InnerText;
                            }
                        }

                        throw new Exception(messageError);

                    }

                    // Only a positive id is stored. Otherwise IdDetalleCertificadoOrigen keeps its
                    // default and no error is raised.
                    int result = objOriginCertificateDetailDAL.SelectOriginCertificateDetailPedimentoWS(objOriginCertificateDetail);
                    if (result > 0 )
                        objDetallePedimento.IdDetalleCertificadoOrigen = result;
                }
                #endregion
            }
            else
            {
                // The sales branch mirrors the purchase branch but reads the sales invoice item
                // types and calls GetSaleInvoicePedimento.
                XmlV2Class.Prepedimento.SalesInvoiceItemType objSalesInvoiceItem = item.SalesInvoiceItem.First;
                objInvoice = GetSaleInvoicePedimento(item.SalesInvoiceItem.First, objEntidad, idLogWebService, objWSTransferParam);
                objDetallePedimento.Item = int.Parse(objSalesInvoiceItem.Item.Value);
                objDetallePedimento.CantidadUMP = (double)objSalesInvoiceItem.PUMQuantity.Value;
                objDetallePedimento.CantidadUMCFactura = (double)objSalesInvoiceItem.CUMQuantity.Value;
                objDetallePedimento.PrecioUMCFactura = objSalesInvoiceItem.UnitaryPrice.Value;
                // The currency factor comes from the first sales invoice item detail.
                objDetallePedimento.FactorMoneda = (double)objSalesInvoiceItem.SalesInvoiceItemDetail.First.CurrencyFactor.Value;
                #region Catalogo UMP
                // The sales purchase unit is resolved by name; a null result throws PUMNotValid.
                XmlV2Class.Prepedimento.MeasureUnit objUMP = objSalesInvoiceItem.PUM.First;
                objCatalog = new Catalogo();
                objCatComercialUnity = new Catalogo();
                objCatMeasureUnitDAL = new CatMeasureUnitDAL();
                objCatalog.Name = objUMP.Name.Value;
                objCatComercialUnity = objCatMeasureUnitDAL.SelectMeasure(objCatalog);
                if (objCatComercialUnity != null)
                    objDetallePedimento.IdUMP = objCatComercialUnity.IdCatalogo;
                else
                    throw new Exception(LogMessages.PUMNotValid.Replace("{0}", objUMP.Name.Value));
                #endregion
                #region Catalogo UMCFactura
                // The sales invoice's commercial unit is resolved separately and stored as
                // IdUMCFactura.
                XmlV2Class.Prepedimento.MeasureUnit objUMCFactura = objSalesInvoiceItem.CUM.First;
                objCatalog = new Catalogo();
                objCatComercialUnity = new Catalogo();
                objCatMeasureUnitDAL = new CatMeasureUnitDAL();
                objCatalog.Name = objUMCFactura.Name.Value;
                objCatComercialUnity = objCatMeasureUnitDAL.SelectMeasure(objCatalog);
                if (objCatComercialUnity != null)
                    objDetallePedimento.IdUMCFactura = objCatComercialUnity.IdCatalogo;
                else
                    throw new Exception(LogMessages.CUMNotValid.Replace("{0}", objUMCFactura.Name.Value));
                #endregion

                #region Set Origen certificate
                // The certificate handling here is the same as in the purchase branch, driven by
                // the first sales invoice item detail.
                if (objSalesInvoiceItem.SalesInvoiceItemDetail.First.CertificateOfOriginDetail2.Exists)
                {
                    ParteModeloBLL objModeloParteBLL;
                    //configure OriginCertificateDetail
                    XmlV2Class.Prepedimento.CertificateOfOriginDetailReference objOriginDetails = objSalesInvoiceItem.SalesInvoiceItemDetail.First.CertificateOfOriginDetail2.First;
                    OriginCertificateDetail objOriginCertificateDetail = new OriginCertificateDetail();
                    OriginCertificateDetailDAL objOriginCertificateDetailDAL = new OriginCertificateDetailDAL();
                    // set OriginCertificateDetail values
                    objOriginCertificateDetail.Referencia = objOriginDetails.Reference.Value;
                    objOriginCertificateDetail.TipoCertificado = objOriginDetails.Type2.Value;
                    //set IdPart at OriginCertificateDetail using PartModel
                    objModeloParteBLL = new ParteModeloBLL(li);
                    // IdObject -1 or a null result sends control to the error branch, which throws
                    // the joined LogText messages.
                    objResult = objModeloParteBLL.LoadNodoXML(objOriginDetails.CertificateOfOriginDetails.First.PartModel2.First.Node, li, idLogWebService, objEntidad.NumeroEntidad, objWSTransferParam);
                    if (objResult != null && objResult.IdObject != -1)
                        objOriginCertificateDetail.IdParte = objResult.IdObject;
                    else
                    {
                        XmlDocument doc = objResult.XMLDoc;

                        string messageError = string.Empty;
                        if (doc.SelectNodes("descendant::Log") != null)
                        {
                            foreach (XmlNode node in doc.SelectNodes("descendant::LogText"))
                            {
                                if (node.InnerText != string.Empty)
                                    messageError += " " + node.InnerText;
                            }
                        }

                        throw new Exception(messageError);

                    }

                    // As in the purchase branch, only a positive certificate detail id is
                    // recorded.
                    int result = objOriginCertificateDetailDAL.SelectOriginCertificateDetailPedimentoWS(objOriginCertificateDetail);
                    if (result > 0)
                        objDetallePedimento.IdDetalleCertificadoOrigen = result;
                }
                #endregion
            }
            // The detail record is linked to the invoice, the invoice detail and the part taken
            // from the FacturaDetalle that the lookup returned.
            objDetallePedimento.IdFactura = objInvoice.IdFactura;
            objDetallePedimento.IdDetalleFactura = objInvoice.IdDetalleFactura;
            objDetallePedimento.IdParte = objInvoice.IdParte;

            #region Insert PartidaXPedimento
            // Both ids start at -1 and are replaced by the lookup, update or insert results below.
            int idPedimentoItem = -1, idPedimentoItemDetalle = -1;
            PartidaXPedimentoBLL objPartidaXPedimentoBll = new PartidaXPedimentoBLL(li);
            DetallePedimentoBLL objDetallePedimentoBLL = new DetallePedimentoBLL(li);
                // Buscamos si existe la partida
            idPedimentoItem = objPartidaXPedimentoBll.SelectExistsPartidaPedimentoWSV2(objPartidaXPedimento);
            // A positive id from the existence check means the item already exists, so it is
            // updated under that id. Otherwise the insert's return value becomes the item id used
            // by the detail, identifiers, contributions and fees.
            if (idPedimentoItem > 0)
            {
                objPartidaXPedimento.IdPartida = idPedimentoItem;
                objPartidaXPedimentoBll.UpdatePartidaXPedimentoWebServiceV2(objPartidaXPedimento);
            }
            else
                idPedimentoItem = objPartidaXPedimentoBll.InsertPartidaXPedimentoWebServiceV2(objPartidaXPedimento);

            #endregion

            #region Insert PedimentoDetalle
                // Buscamos si existe detallepedimento
            idPedimentoItemDetalle = objDetallePedimentoBLL.SelectExistsDetallePedimentoWSV2(objDetallePedimento);
            // The detail uses the same pattern: a positive id updates the existing row, and
            // otherwise a new row is inserted.
            if (idPedimentoItemDetalle > 0 )
            {
                objDetallePedimento.IdDetallePedimento = idPedimentoItemDetalle;
                objDetallePedimentoBLL.UpdateDetallePedimentoWebServiceV2(objDetallePedimento); 
            }
            else{
                // The new detail is tied to the item id from the previous step, whether that item
                // was just updated or just inserted.
                objDetallePedimento.IdPartida = idPedimentoItem;                
                objDetallePedimentoBLL.InsertDetallePedimentoWebServiceV2(objDetallePedimento);
            }

            #endregion

            #endregion

            #region PedimentoIdentifier
            // When the XML carries identifiers, the identifiers stored for this declaration and
            // item are physically deleted first and then replaced by the XML list. When the
            // element is absent, the stored identifiers are left untouched.
            if (item.Identifiers.Exists)
            {
                PedimentoIdentifierDAL objPedimentoIdentifierDAL = new PedimentoIdentifierDAL();
                PedimentoIdentifierBLL objPedimentoIdentifierBLL = new PedimentoIdentifierBLL(li);
                //Delete all Identifiers
                IList<PedimentoIdentifier> objIdentifiersList = new List<PedimentoIdentifier>();
                PedimentoIdentifier objPedimetoIdentifier = new PedimentoIdentifier();
                
                objPedimetoIdentifier.IdPrePedimento = idPedimento;
                objPedimetoIdentifier.IdPartida = idPedimentoItem;
                objIdentifiersList = objPedimentoIdentifierDAL.Select(objPedimetoIdentifier);
                if (objIdentifiersList.Count > 0)
                {
                    foreach (PedimentoIdentifier objItem in objIdentifiersList)
                    {
                        objPedimentoIdentifierBLL.PhysicalDelete(objItem);
                    }
                }


                XmlV2Class.Prepedimento.IdentifiersType2 objIdentifiers = item.Identifiers.First;

                // Each identifier is inserted with the item id as IdItem; the two complement
                // values are copied as they are.
                foreach (XmlV2Class.Prepedimento.Identifier identifier in objIdentifiers.Identifier2)
                {
                    objPedimetoIdentifier = new PedimentoIdentifier();
                    objPedimetoIdentifier.Identifier = identifier.Identifier2.Value;
                    objPedimetoIdentifier.Complement1 = identifier.Commplement1.Value;
                    objPedimetoIdentifier.Complement2 = identifier.Commplement2.Value;
                    objPedimetoIdentifier.IdItem = idPedimentoItem;
                    objPedimetoIdentifier.IdPrePedimento = idPedimento;
                    objPedimentoIdentifierDAL.InsertIndentificadorPartidaPedimento(objPedimetoIdentifier);
                }
            }
            #endregion

            #region PedimentoContribution
            // Existing contributions are not removed first, so each call inserts every
            // contribution listed for the item.
            if (item.Contributions.Exists)
            {
                PedimentoContributionDAL objPedimentoContributionDAL = new PedimentoContributionDAL();
                XmlV2Class.Prepedimento.ContributionsType2 objContribution = item.Contributions.First;
                foreach (XmlV2Class.Prepedimento.Contribution contribution in objContribution.Contribution2)
                {
                    PedimentoContribution objPedimetoContribution = new PedimentoContribution();
                    // The fee and payment codes are stored as strings; GetPedimentoItem later
                    // reads them back through IdQuota and IdPaymentForm.
                    objPedimetoContribution.QuotaCode = contribution.Fee2.Value.ToString();
                    objPedimetoContribution.PaymentFormCode = contribution.PaymentMethod.Value.ToString();
                    objPedimetoContribution.Amount = contribution.Amount.Value;
                    objPedimetoContribution.IdPedimento = idPedimento;
                    objPedimetoContribution.IdPartida = idPedimentoItem;
                    objPedimentoContributionDAL.InsertContributionPartidaPedimento(objPedimetoContribution);
                }
            }

            #endregion

            #region PedimentoFee
            PedimentoFeeDAL objPedimentoFeeDAL = new PedimentoFeeDAL();
            // Fees are read from the first Fees element, and each fee is inserted for the
            // declaration and item without deleting earlier rows.
            XmlV2Class.Prepedimento.FeesType objFees = item.Fees.First;
            foreach (XmlV2Class.Prepedimento.Fee fee in objFees.Fee2)
            {
                PedimentoFee objPedimetoFee = new PedimentoFee();
                // The fee and tax types are truncated to int like the other numeric codes.
                objPedimetoFee.IdFeeType = decimal.ToInt32(fee.FeeType.Value);
                objPedimetoFee.IdTaxType = decimal.ToInt32(fee.TaxType.Value);
                objPedimetoFee.Valuation = fee.valuation.Value;
                objPedimetoFee.IdPrePedimento = idPedimento;
                objPedimetoFee.IdItem = idPedimentoItem;

                objPedimentoFeeDAL.InsertFeePartidaPedimento(objPedimetoFee);
            }
            #endregion

        }
#endregion
        /// <summary>
        ///     <para>
        ///         Get PurchaseInvoiceItem from PurchaseInvoiceMaterialItem
        ///     </para>
        /// </summary>
        /// <param name="invoice">
        ///     PurchaseInvoiceMaterialItem from XML file
        /// </param>
        /// <param name="company">
        ///     Company Entity
        /// </param>
        /// <returns>
        ///     FacturaDetalle
        /// </returns>
        protected FacturaDetalle GetPurchaseInvoicePedimento(XmlV2Class.Prepedimento.PurchaseInvoiceItemType invoice, Entidad company, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // The invoice is found by folio and company, then the part is resolved from the item's
            // PartModel node, and the detail is searched by invoice id and part id only. The
            // invoice item number appears only in the not-found message, and the first matching
            // detail is returned.
            FacturaFinder objFacturaFinder = new FacturaFinder();
            FacturaDAL objFacturaDAL = new FacturaDAL();
            Factura objFactura = new Factura();
            
            // FacturaDetalle
            FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();
            IList<FacturaDetalle> objFacturaDetalleIList = new List<FacturaDetalle>();
            FacturaDetalleDAL objFacturaDetalleDAL = new FacturaDetalleDAL();

            ResultObjects objResult = new ResultObjects();
                        
            //invoice number 
            objFacturaFinder.Folio = invoice.InvoiceNumber.Value;
            //company Id
            objFacturaFinder.IdCompania = company.IdEntidad;

            // Search Invoice
            objFactura = objFacturaDAL.SelectFacturaByNumberCompanyId(objFacturaFinder);
            // A missing invoice skips the part load and throws InvoiceNumberNotFound with the
            // folio at {0}.
            if (objFactura != null)
            {
                objFacturaDetalleFinder.IdFactura = objFactura.IdFactura;
                    ParteModeloBLL objModeloParteBLL = new ParteModeloBLL(li);
                    
                    // The part result supplies IdPart for the detail filter; a result whose
                    // IdObject is -1 raises the joined LogText messages as the exception text.
                    objResult = objModeloParteBLL.LoadNodoXML(invoice.PartModel2.First.Node, li, idLogWebService, company.NumeroEntidad, objWSTransferParam);
                    if (objResult != null && objResult.IdObject != -1)
                        objFacturaDetalleFinder.IdPart = objResult.IdObject;
                    else
                    {
                        XmlDocument doc = objResult.XMLDoc;

                        string messageError = string.Empty;
                        if (doc.SelectNodes("descendant::Log") != null)
                        {
                            foreach (XmlNode node in doc.SelectNodes("descendant::LogText"))
                            {
                                if (node.InnerText != string.Empty)
                                    messageError += " " + node.InnerText;
                            }
                        }

                        throw new Exception(messageError);

                    }

                //search and return the item
                objFacturaDetalleIList = objFacturaDetalleDAL.Select(objFacturaDetalleFinder);
                // If several details match the invoice and part, the first one returned by the DAL
                // is used.
                if (objFacturaDetalleIList.Count > 0)
                {
                    return objFacturaDetalleIList[0];
                }
                else
                {
                    // The message places the item number at {0} and the invoice number at {1}.
                    string message = LogMessages.PurchaseInvoiceItemNotFound.Replace("{0}", invoice.Item.Value);
                    message = message.Replace("{1}", invoice.InvoiceNumber.Value);
                    throw new Exception(message);
                }
            }
            else
            {
                throw new Exception(LogMessages.InvoiceNumberNotFound.Replace("{0}", invoice.InvoiceNumber.Value));
            }

        }

        /// <summary>
        ///     <para>
        ///         Get SaleInvoiceItem from SalesInvoiceMaterialItem
        ///     </para>
        /// </summary>
        /// <param name="invoice">
        ///     SalesInvoiceMaterialItem from XML file
        /// </param>
        /// <param name="company">
        ///     Company Entity
        /// </param>
        /// <returns>
        ///     FacturaDetalle
        /// </returns>
        protected FacturaDetalle GetSaleInvoicePedimento(XmlV2Class.Prepedimento.SalesInvoiceItemType invoice, Entidad company, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // Works like GetPurchaseInvoicePedimento, reading the sales item type and reporting a
            // missing detail with SaleInvoiceItemNotFound.
            FacturaFinder objFacturaFinder = new FacturaFinder();
            FacturaDAL objFacturaDAL = new FacturaDAL();
            Factura objFactura = new Factura();

            // FacturaDetalle
            FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();
            IList<FacturaDetalle> objFacturaDetalleIList = new List<FacturaDetalle>();
            FacturaDetalleDAL objFacturaDetalleDAL = new FacturaDetalleDAL();

            ResultObjects objResult = new ResultObjects();

            //invoice number 
            objFacturaFinder.Folio = invoice.InvoiceNumber.Value;
            //company Id
            objFacturaFinder.IdCompania = company.IdEntidad;

            // Search Invoice
            objFactura = objFacturaDAL.SelectFacturaByNumberCompanyId(objFacturaFinder);
            if (objFactura != null)
            {
                objFacturaDetalleFinder.IdFactura = objFactura.IdFactura;
                ParteModeloBLL objModeloParteBLL = new ParteModeloBLL(li);

                // The part is resolved from the sales item's PartModel node; a failure raises the
                // LogText messages as the exception text.
                objResult = objModeloParteBLL.LoadNodoXML(invoice.PartModel2.First.Node, li, idLogWebService, company.NumeroEntidad, objWSTransferParam);
                if (objResult != null && objResult.IdObject != -1)
                    objFacturaDetalleFinder.IdPart = objResult.IdObject;
                else
                {
                    XmlDocument doc = objResult.XMLDoc;

                    string messageError = string.Empty;
                    if (doc.SelectNodes("descendant::Log") != null)
                    {
                        foreach (XmlNode node in doc.SelectNodes("descendant::LogText"))
                        {
                            if (node.InnerText != string.Empty)
                                messageError += " " + node.InnerText;
                        }
                    }

                    throw new Exception(messageError);
                }

                //search and return the item
                objFacturaDetalleIList = objFacturaDetalleDAL.Select(objFacturaDetalleFinder);
                // The first detail matching the invoice and part is returned; no match throws with
                // the item number at {0} and the invoice number at {1}.
                if (objFacturaDetalleIList.Count > 0)
                {
                    return objFacturaDetalleIList[0];
                }
                else
                {
                    string message = LogMessages.SaleInvoiceItemNotFound.Replace("{0}", invoice.Item.Value);
                    message = message.Replace("{1}", invoice.InvoiceNumber.Value);
                    throw new Exception(message);
                }
            }
            else
            {
                // A missing sales invoice throws InvoiceNumberNotFound with the folio at {0}.
                throw new Exception(LogMessages.InvoiceNumberNotFound.Replace("{0}", invoice.InvoiceNumber.Value));
            }

        }

        #region Get Pedimento
        /// <summary>
        /// Create PedimentoItems
        /// </summary>
        /// <param name="idPedimento">Id of selected Pedimento</param>
        /// <param name="pedimento">Pedimento object</param>
        /// <returns>Pedimento with Items</returns>
        public XmlV2Class.Prepedimento.Pedimento GetPedimentoItem(int idPedimento, XmlV2Class.Prepedimento.Pedimento pedimento)
        {
            // Adds the stored items of declaration idPedimento to the pedimento object it receives
            // and returns that same object. When no items are stored, no Items element is
            // appended.
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
            PedimentoItemDAL objPedimentoItemDAL = new PedimentoItemDAL();
            IList<PedimentoItem> objPedimentoItemList = new List<PedimentoItem>();

            // The operation type is read once and passed to FacturaPedimento for every item, which
            // fills in the invoice part of the XML.
            String operationType = pedimento.OperationType2.Value.ToString();

            objPedimentoItemList = objPedimentoItemDAL.SelectPedimentoItemWSV2(idPedimento);

            if (objPedimentoItemList.Count > 0)
            {
                // A single Items element holds every item, and one Item is appended per stored
                // record in the order the DAL returns them.
                XmlV2Class.Prepedimento.ItemsType items = pedimento.Items.Append();
                XmlV2Class.Prepedimento.PedimentoItem item;
                foreach (PedimentoItem objItem in objPedimentoItemList)
                {
                    item = items.Item.Append();
                    item.ItemNumber.Value = objItem.NumeroPartida;

                    // The valuation method and payment method are written only when non-empty.
                    // FormaPago is parsed with decimal.Parse, which throws FormatException on
                    // non-numeric text.
                    if (objItem.MetodoValoracion != string.Empty && objItem.MetodoValoracion != null)
                        item.ValuationMethod.Value = objItem.MetodoValoracion;
                    if (objItem.FormaPago != string.Empty && objItem.FormaPago != null)
                        item.PaymentMethod.Value = decimal.Parse(objItem.FormaPago);

                    // TaxAmount is always written as zero; it is not read from the stored item.
                    item.TaxAmount.Value = new decimal(0);
                    item.HTSCode.Value = objItem.Fraccion;
                    item.Subdivision.Value = objItem.SubDivision;
                    item.Description2.Value = objItem.Descripcion;
                    item.QuantityCUM.Value = objItem.CantidadUMC;
                    item.QuantityTUM.Value = objItem.CantidadUMT;
                    item.Rate.Value = objItem.Tasa;

                    item.UnitPrice.Value = objItem.PrecioUnitario;
                    item.CommercialValue.Value = objItem.ValorComercial;
                    item.USDValue.Value = objItem.ValorUSD;
                    item.CustomsValue.Value = objItem.ValorAduana;
                    item.IVA.Value = objItem.ValorAgregado;

                    // This reverses the save mapping: a negative value gives 0, stored 1 gives 2,
                    // and any other value, including 0, gives 1.
                    if (objItem.Vinculacion < 0)
                    {                        
                        item.RelatedEntity.Value = 0;
                    }
                    else if (objItem.Vinculacion == 1)
                    {
                        item.RelatedEntity.Value = 2;
                    }
                    else
                    {
                        item.RelatedEntity.Value = 1;
                    }
                    item.CountryOriginDestination.Value = objItem.PaisOrigenDestino;
                    item.CountryBuyerSeller.Value = objItem.PaisCompradorVendedor;

                    // Both BLLs are created anew for each item and are used for the CUM and TUM
                    // custom code lookups.
                    MeasurementUnitBLL objMeasurementUnitBLL = new MeasurementUnitBLL(li);
                    CustomCodeBLL objCustomCodeBLL = new CustomCodeBLL(li);

                    #region CUM
                    // The unit name and type are written directly. The custom code is added only
                    // when the unit is found by name in catalog domain 15 and its custom code text
                    // parses as an int, so for example "12" yields 12 while an empty string adds
                    // no CustomCode.
                    XmlV2Class.Prepedimento.MeasureUnit objCUM = item.CUM.Append();
                    objCUM.Name.Value = objItem.UMC;
                    objCUM.Type2.Value = objMeasurementUnitBLL.UnitMeasureType(objItem.TipoUMC);
                    Catalogo objCatalogoCUM = new Catalogo { Name = objItem.UMC, IdDominio = 15 };
                    objCatalogoCUM = objMeasurementUnitBLL.SelectCatalogoByNameAndDominio(objCatalogoCUM);
                    if (objCatalogoCUM != null)
                    {
                        Int32 result = -1;
                        if (Int32.TryParse(objCustomCodeBLL.GetCatalogueCustomCode(objCatalogoCUM.IdCatalogo), out result))
                            objCUM.CustomCode.Value = result;
                    }
                    #endregion

                    #region TUM
                    // The TUM unit is built the same way, with the custom code written only on a
                    // successful int parse.
                    XmlV2Class.Prepedimento.MeasureUnit objTUM = item.TUM.Append();
                    objTUM.Name.Value = objItem.UMT;
                    objTUM.Type2.Value = objMeasurementUnitBLL.UnitMeasureType(objItem.TipoUMT);
                    Catalogo objCatalogoTUM = new Catalogo { Name = objItem.UMT, IdDominio = 15 };
                    objCatalogoTUM = objMeasurementUnitBLL.SelectCatalogoByNameAndDominio(objCatalogoTUM);
                    if (objCatalogoTUM != null)
                    {
                        Int32 result = -1;
                        if (Int32.TryParse(objCustomCodeBLL.GetCatalogueCustomCode(objCatalogoTUM.IdCatalogo), out result))
                            objTUM.CustomCode.Value = result;
                    }
                    #endregion

                    #region FEES
                    // set Fees
                    PedimentoFee objFeeFilter = new PedimentoFee();
                    // Fees are searched by declaration and item id. When none are found,
                    // SelectPedimentoItemFeeWithoutPartida is tried with the same filter, and a
                    // Fees element is appended only if one of the two lists is non-empty.
                    PedimentoFeeBLL objPedimentoFeeBLL = new PedimentoFeeBLL(li);
                    IList<PedimentoFee> objFeeList = new List<PedimentoFee>();
                    objFeeFilter.IdPrePedimento = idPedimento;
                    objFeeFilter.IdItem = objItem.IdPartida;
                    objFeeList = objPedimentoFeeBLL.SelectPedimentoItemFee(objFeeFilter);
                    if (objFeeList.Count > 0)
                    {
                        
                        XmlV2Class.Prepedimento.FeesType objFees = item.Fees.Append();
                        foreach (PedimentoFee objItemFee in objFeeList)
                        {
                            PedimentoFee objFee = objItemFee;
                            XmlV2Class.Prepedimento.Fee fee = objFees.Fee2.Append();
                            fee.FeeType.Value = objFee.IdFeeType;
                            fee.TaxType.Value = objFee.IdTaxType;
                            fee.valuation.Value = objFee.Valuation;
                        }

                    }
                    else
                    {
                        // The fallback query copies its fees into the item exactly as the first
                        // query would.
                        objFeeList = objPedimentoFeeBLL.SelectPedimentoItemFeeWithoutPartida(objFeeFilter);
                        if (objFeeList.Count > 0)
                        {
                            XmlV2Class.Prepedimento.FeesType objFees = item.Fees.Append();
                            foreach (PedimentoFee objItemFee in objFeeList)
                            {
                                PedimentoFee objFee = objItemFee;
                                XmlV2Class.Prepedimento.Fee fee = objFees.Fee2.Append();
                                fee.FeeType.Value = objFee.IdFeeType;
                                fee.TaxType.Value = objFee.IdTaxType;
                                fee.valuation.Value = objFee.Valuation;
                            }
                        }
                    }
                    #endregion

                    #region Contributions
                    // set Contributions
                    PedimentoContribution objContributionFilter = new PedimentoContribution();
                    // Contributions are filtered by declaration and item id, and the Contributions
                    // element is appended only when at least one contribution is found.
                    PedimentoContributionBLL objPedimentoContributionBLL = new PedimentoContributionBLL(li);
                    IList<PedimentoContribution> objContributionList = new List<PedimentoContribution>();
                    objContributionFilter.IdPedimento = idPedimento;
                    objContributionFilter.IdPartida = objItem.IdPartida;
                    objContributionList = objPedimentoContributionBLL.SelectPedimentoItemContributions(objContributionFilter);
                    if (objContributionList.Count > 0)
                    {
                        XmlV2Class.Prepedimento.ContributionsType2 objContribution = item.Contributions.Append();
                        foreach (PedimentoContribution objContr in objContributionList)
                        {
                            XmlV2Class.Prepedimento.Contribution contributionType = objContribution.Contribution2.Append();
                            // The stored quota and payment form ids are written back into the Fee2
                            // and PaymentMethod elements from which the save path read its codes.
                            contributionType.Fee2.Value = objContr.IdQuota;
                            contributionType.PaymentMethod.Value = objContr.IdPaymentForm;
                            contributionType.Amount.Value = objContr.Amount;
                        }
                    }
                    #endregion

                    #region (PurchaseInvoice or SaleInvoice) and Origen certificate
                    FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
                    // FacturaPedimento receives the XML item itself and the operation type to add
                    // the purchase or sales invoice data and the origin certificate for this item.
                    objFacturaDetalleBLL.FacturaPedimento(idPedimento, objItem.IdPartida, operationType, item);
                    #endregion

                    #region Identifiers
                    PedimentoIdentifierDAL objPedimentoIdentifierDAL = new PedimentoIdentifierDAL();
                    IList<PedimentoIdentifier> objPedimentoIdentifierList = new List<PedimentoIdentifier>();
                    // Identifiers are looked up by item id alone, and an Identifiers element is
                    // appended only if any are found.
                    objPedimentoIdentifierList = objPedimentoIdentifierDAL.SelectPedimentoPartidaIdentifier(objItem.IdPartida);
                    if (objPedimentoIdentifierList.Count > 0)
                    {

                        XmlV2Class.Prepedimento.IdentifiersType2 objIdentifiers = item.Identifiers.Append();
                        foreach (PedimentoIdentifier objPedimentoIdentifier in objPedimentoIdentifierList)
                        {
                            XmlV2Class.Prepedimento.Identifier objIdentifier = objIdentifiers.Identifier2.Append();
                            objIdentifier.Identifier2.Value = objPedimentoIdentifier.Identifier;
                            objIdentifier.Commplement1.Value = objPedimentoIdentifier.Complement1;
                            objIdentifier.Commplement2.Value = objPedimentoIdentifier.Complement2;
                        }
                    }
                    #endregion

                    #region Partida Notice
                    //Get the pedimento item observations
                    if (!string.IsNullOrEmpty(objItem.Observaciones))
                    {
                        // The observation text is split by GetStringsSeparatedBy120Caracteres, and
                        // each resulting string becomes one Note under a single Notes element.
                        List<string> Notes = objPedimentoBLL.GetStringsSeparatedBy120Caracteres(objItem.Observaciones);
                        if (Notes.Count > 0)
                        {
                            XmlV2Class.Prepedimento.NotesType2 objNoticeItem = item.Notes.Append();

                            foreach (string note in Notes)
                            {
                                XmlV2Class.Prepedimento.NoteType3 objNote = objNoticeItem.Note.Append();
                                objNote.Value = note;
                            }
                        }
                    }
                    #endregion
                    

                }

            }
            // The pedimento passed in is returned, now holding any appended items.
            return pedimento;
        }
        #endregion
    }
}
