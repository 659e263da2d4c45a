/*
 * Handles invoice business logic: importing warehouse reception XML as purchase invoices, mapping
 * invoice type codes to labels, emailing exception notifications for an invoice, listing invoices
 * to discharge, and writing an invoice's MAINX30 records into an in-memory file.
 * CreateInvoiceXmlWMS walks each reception and each of its items, resolving the company, location,
 * purchase order and order line through WebServiceValidation and the sibling BLL classes. It then
 * inserts or updates one invoice header and one detail line, recomputes the header totals from the
 * stored details and applies the quantity to the purchase-order balance. The notification method
 * collects recipient emails from DataSets, turns the invoice data into XML for a template, sends
 * it through GeneralContentBLL and logs the delivery. Every sibling BLL is built with this.li, and
 * GetNumberFacturaRemesaWS hands this.mapper to its DAL so that an error can roll back the open
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Objects.DTO;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper;
using System.Xml;
using SupplyTrack.Tools;
using System.IO;
using System.Configuration;
using SupplyTrack.Objects.WebServices.GARDARIA.ERP;

using MELTEMEX.SupplyTrack.Clases;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Logic Layer for Factura.
    /// </summary>
    public partial class FacturaBLL : GenericBLL<Factura, FacturaDAL, Int32, FacturaFinder>
    {
        /// <summary>
        /// Imports a WMS reception document as purchase invoices. An item is used only when its
        /// purchase order and order line exist. A new invoice is created when none exists, and an
        /// existing invoice is rewritten only when no cargo release is recorded for its number;
        /// otherwise the item is skipped. Items with the same invoice number share one header, and
        /// each processed item adds or refreshes one detail line on it. Parse failures are not
        /// caught here.
        /// </summary>
        public void CreateInvoiceXmlWMS(XmlDocument p_XmlWMS)
        {

            #region "rgion: Declaracin de variables"
            // The helper BLLs are created once per call with the same this.li and reused for every
            // reception and item.
            OrdenCompraBLL objOrdenCompraBLL = new OrdenCompraBLL(this.li);
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(this.li);
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(this.li);
            FacturaDetalleCompraBLL objFacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(this.li);
            CargoReleaseBLL objCargoReleaseBLL = new CargoReleaseBLL(this.li);
            ParteBLL objParteBLL = new ParteBLL(this.li);
            ReleaseBLL objReleaseBLL = new ReleaseBLL(this.li);
            ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(this.li);
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(this.li);
            FacturaDetalleOrdenDetalleDAL objFacturaDetalleOrdenDetalleMgr = new FacturaDetalleOrdenDetalleDAL();

            #endregion

            // The document is re-read from its InnerXml into the typed WMS_Reception2 wrapper.
            // Only the first WMSReceptions element is processed, but every WMSReception under it
            // is.
            XmlV2Class.WMS_Reception.WMS_Reception2 xmlWMS_Reception = XmlV2Class.WMS_Reception.WMS_Reception2.LoadFromString(p_XmlWMS.InnerXml);
            
            XmlV2Class.WMS_Reception.WMSReceptionsType Receptions = xmlWMS_Reception.WMSReceptions.First;
            foreach (XmlV2Class.WMS_Reception.WMSReceptionHeader objReception in Receptions.WMSReception)
            {
                string companyNumber = string.Empty;
                XmlV2Class.WMS_Reception.Entity Company = objReception.Company.First;
                companyNumber = Company.CompanyNumber.Value;

                // The company number is resolved to an id. A reception whose result is not
                // positive is skipped entirely, without raising an error.
                int idEmpresa = WebServiceValidation.ValidCompany(companyNumber);


                if (idEmpresa > 0)
                {

                    XmlV2Class.WMS_Reception.CompanyLocation companyLocation = objReception.ReceptionLocation.First;
                    XmlV2Class.WMS_Reception.Location location = companyLocation.Location2.First;
                    string locationNumber = location.LocationNumber.Value;
                    string locationDescription = location.Description2.First.Value;
                    // The location id is resolved from the company id, location number and
                    // description, and it becomes the header's IdUbicacion.
                    int idUbicacion = WebServiceValidation.ValidLocation(idEmpresa, locationNumber, locationDescription);

                    XmlV2Class.WMS_Reception.ItemsType3 Items = objReception.Items.First;

                    // Each item below is handled on its own, with its own header object and write
                    // flags, so one skipped item does not stop the rest.
                    foreach (XmlV2Class.WMS_Reception.WMSReceptionItem objItem in Items.Item)
                    {

                        FacturaFinder objFacturaFinder = new FacturaFinder();
                        // A new header is built per item and seeded with constant flags that every
                        // invoice created here carries; the remaining fields come from the order
                        // and the XML.
                        FacturaCompra objFacturaCompra = new FacturaCompra()
                        {
                            Compra = true,
                            IdCompania = idEmpresa,
                            Activo = true,
                            Tipo = 'C',
                            Status = '1',
                            ModoCreacion = 'A',
                            IndicadorEstado = "F",
                            ExtraCharges = false,
                            Elaboro = null
                        };


                        // These flags choose the write path: insert when no invoice with this
                        // number exists, or update when one exists without a cargo release. If
                        // neither is set, idFactura stays -1 and the detail step is skipped.
                        int idFactura = -1;
                        bool interfacturaUpdate = false;
                        bool interfacturaInsert = false;

                        // The order item, the invoice item and the optional release item are all
                        // reached through this PackingListItem.
                        XmlV2Class.WMS_Reception.PackingListItemReference packingListItemReference = objItem.PackingListItem2.First;
                        XmlV2Class.WMS_Reception.PackingListItem PackingListItem = packingListItemReference.PackingListItem2.First;

                        #region Informacion del Invoice
                        OrdenCompra objOrdenCompra = new OrdenCompra();
                        int idOrder = -1;
                        OrdenCompraFinder objOrdenCompraFinder = new OrdenCompraFinder();
                        XmlV2Class.WMS_Reception.Purchase_Order_Item_Reference orderItemReference = PackingListItem.OrderItem.First;
                        XmlV2Class.WMS_Reception.Purchase_Order_Item orderItem = orderItemReference.Purcharse_Order_Item.First;
                        string orderNumber = orderItemReference.OrderNumber.Value;
                        string supplierNumber = orderItem.SupplierNumber.First.Value;
                        string orderCompanyNumber = orderItem.CompanyNumber.First.Value;

                        // The order is matched by number, by the company that owns the order
                        // (which can differ from the reception company) and by supplier. The
                        // supplier is validated against the reception's company number.
                        objOrdenCompraFinder.NumeroOrden = orderNumber;
                        objOrdenCompraFinder.IdCompania = WebServiceValidation.ValidCompany(orderCompanyNumber);
                        objOrdenCompraFinder.IdProveedor = WebServiceValidation.ValidSupplier(supplierNumber, companyNumber);

                        IList<OrdenCompra> objListOrdenCompras = objOrdenCompraBLL.Select(objOrdenCompraFinder);
                        // When several orders match, the first one returned is used. With no
                        // match, idOrder stays -1 and the item is skipped later.
                        if (objListOrdenCompras.Count > 0)
                        {
                            objOrdenCompra = objListOrdenCompras[0];
                            idOrder = objOrdenCompra.IdOrden;
                        }

                        int idOrderDetail = -1;
                        OrdenDetalleFinder objOrdenDetalleFinder = new OrdenDetalleFinder();
                        objOrdenDetalleFinder.IdOrden = objOrdenCompra.IdOrden;
                        // The order line is matched by order id and by the item number parsed from
                        // the XML. int.Parse throws on a non-numeric item, and nothing in this
                        // method catches that, so the whole import stops.
                        objOrdenDetalleFinder.Item = int.Parse(orderItem.Item.Value);
                        IList<OrdenDetalle> objOrdenDetalles = objOrdenDetalleBLL.Select(objOrdenDetalleFinder);
                        if (objOrdenDetalles.Count > 0)
                            idOrderDetail = objOrdenDetalles[0].IdPartesXOrdenCompra;
                        

                        // The order's location supplies the destination entity for the header.
                        // This lookup runs before the id check below.
                        Ubicacion objUbicacion = objUbicacionBLL.Select(objOrdenCompra.IdUbicacion);
                       
                        #endregion Informacion de la Orden de Compra

                        // Processing continues only when both the order id and the order-line id
                        // are greater than 1.
                        if (idOrder > 1 && idOrderDetail > 1)
                        {
                            // An item without an invoice reference produces no invoice.
                            if (PackingListItem.InvoiceItem.Exists)
                            {
                                XmlV2Class.WMS_Reception.PurchaseInvoiceMaterialItemReference invoiceItem = PackingListItem.InvoiceItem.First;
                                XmlV2Class.WMS_Reception.PurchaseInvoiceMaterialItem invoiceItem2 = invoiceItem.PurchaseInvoiceMaterialItem2.First;
                                #region Header
                                // Most header fields are copied from the purchase order: login,
                                // supplier, currency, payment terms, incoterm, and the supplier
                                // and company locations. The company, location, invoice number and
                                // dates come from the reception.
                                objFacturaCompra.NumeroFactura = invoiceItem2.InvoiceNumber.Value;
                                objFacturaCompra.Login = objOrdenCompra.Login;
                                objFacturaCompra.IdProveedor = objOrdenCompra.IdProveedor;
                                objFacturaCompra.IdCompania = idEmpresa;
                                // The reception date is turned into text and parsed back, so it
                                // follows the current culture's date format. FechaAutorizacion
                                // below gets the same value.
                                objFacturaCompra.FechaFactura = DateTime.Parse(objReception.Date.Value.ToString());
                                objFacturaCompra.IdMoneda = objOrdenCompra.IdMoneda;
                                objFacturaCompra.IdFormaPago = objOrdenCompra.IdFormaPago;
                                // The exchange rate and the currency factor are fixed at 1 for
                                // every imported invoice.
                                objFacturaCompra.TipoCambio = 1;
                                objFacturaCompra.FactorMoneda = 1;
                                objFacturaCompra.IdIncoterm = objOrdenCompra.IdIncoterm;
                                objFacturaCompra.IdUbicacion = idUbicacion;
                                
                                objFacturaCompra.IdUbicacionProveedor = objOrdenCompra.IdUbicacionProveedor;
                                objFacturaCompra.IdUbicacionCompania = objOrdenCompra.IdUbicacionCompania; 
                                objFacturaCompra.IdEntidadDestino = objUbicacion.IdEntidad;
                                
                                // The monetary totals start at zero and are recomputed from the
                                // stored detail lines after the detail is written.
                                objFacturaCompra.Total = Convert.ToDecimal(0);
                                objFacturaCompra.ValorMateriales = Convert.ToDecimal(0);
                                objFacturaCompra.ValorServicios = Convert.ToDecimal(0);
                                objFacturaCompra.Subtotal = Convert.ToDecimal(0);
                                objFacturaCompra.IdCliente = idEmpresa;
                                objFacturaCompra.IdUbicacionCliente = objOrdenCompra.IdUbicacionCompania;
                                objFacturaCompra.FechaAutorizacion = DateTime.Parse(objReception.Date.Value.ToString());
                                #endregion Header


                                #region Validacion factura
                                // The existing-invoice check matches the number exactly, also as
                                // folio, within the same company and supplier, using the current
                                // login.
                                objFacturaFinder.NumeroFactura = objFacturaCompra.NumeroFactura;
                                objFacturaFinder.Folio = objFacturaCompra.NumeroFactura;
                                objFacturaFinder.ExactNumber = true;
                                objFacturaFinder.IdCompania = objFacturaCompra.IdCompania;
                                objFacturaFinder.IdProveedor = objFacturaCompra.IdProveedor;
                                objFacturaFinder.Login = this.li.Login;

                                IList<FacturaCompra> lstFacturaCompras = objFacturaCompraBLL.Select(objFacturaFinder);
                                if (lstFacturaCompras.Count == 0)
                                {
                                    interfacturaInsert = true;
                                }                                
                                else
                                {
                                    // Taking over the found id makes the later Update calls target
                                    // the existing header instead of creating a new row.
                                    objFacturaCompra.IdFactura = lstFacturaCompras[0].IdFactura;

                                    // An existing invoice is rewritten only when no cargo release
                                    // exists for its number at the reception company. Otherwise
                                    // neither flag is set and the item stops here.
                                    CargoReleaseFinder objCargoReleaseFinder = new CargoReleaseFinder();
                                    objCargoReleaseFinder.InvoiceNumber = objFacturaCompra.NumeroFactura;
                                    objCargoReleaseFinder.LocationEntity = idEmpresa;
                                    objCargoReleaseFinder.Login = this.li.Login;
                                    IList<CargoRelease> lstCargoRelease = objCargoReleaseBLL.Select(objCargoReleaseFinder);
                                    if (lstCargoRelease.Count == 0)
                                    {
                                        interfacturaUpdate = true;
                                    }

                                }
                                #endregion Validacion factura

                                if (interfacturaInsert)
                                {
                                    // Insert returns the new id. It is copied onto the header so
                                    // the totals update further down writes to this row.
                                    idFactura = objFacturaCompraBLL.Insert(objFacturaCompra);
                                    objFacturaCompra.IdFactura = idFactura;
                                }
                                else if (interfacturaUpdate)
                                {
                                    #region Actualizacion Factura
                                    // The stored header is overwritten with the values rebuilt
                                    // from this reception, and its existing id is kept.
                                    objFacturaCompraBLL.Update(objFacturaCompra);
                                    idFactura = objFacturaCompra.IdFactura;
                                    #endregion
                                }

                                // Detail work needs an id greater than 1, so the skipped path,
                                // which leaves -1, ends here.
                                if (idFactura > 1)
                                {
                                    FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();

                                    int idFacturaDetalleCompra = -1;
                                    bool interInsertFacturaDetalleCompra = false;

                                    // A detail line starts with the ERP status SinEnviarERP, both
                                    // when it is inserted and when it is updated.
                                    FacturaDetalleCompra objFacturaDetalleCompra = new FacturaDetalleCompra() { IdFactura = idFactura, IdStatusInvoiceDetailERP = (int)EnumStatusInvoiceDetailERP.SinEnviarERP };
                                    XmlV2Class.WMS_Reception.PartModel partModel2 = invoiceItem2.PartModel2.First;
                                    Parte objParte = new Parte();


                                    string partNumber = partModel2.CompanyPartNumber.First.Value;
                                    string type = partModel2.Type2.First.Value;

                                    int idPart = -1;
                                    // Type "P" resolves the company part number as a part; any
                                    // other type value resolves it as a model number.
                                    if (type == "P")
                                    {
                                        idPart = WebServiceValidation.ValidPartNumber(idEmpresa, partNumber);
                                    }
                                    else
                                    {
                                        idPart = WebServiceValidation.ValidModelNumber(idEmpresa, partNumber);
                                    }
                                                  
                                                    
                                    // The resolved id loads the part whose id and full description
                                    // go onto the detail line.
                                    objParte = objParteBLL.Select(idPart);


                                    string unitCode = string.Empty;
                                    string unitName = string.Empty;

                                    // Both units use the Unidad catalog domain. validCatalog
                                    // receives the code and name and returns the entry whose
                                    // IdCatalogo is stored: one for the CUM unit and one for the
                                    // PUM unit.
                                    Catalogo objCatalogoUMC = new Catalogo() { IdDominio = (int)SupplyTrack.Objects.Enumeradores.EnumDominioCatalogo.Unidad };
                                    Catalogo objCatalogoUMP = new Catalogo() { IdDominio = (int)SupplyTrack.Objects.Enumeradores.EnumDominioCatalogo.Unidad };

                                    XmlV2Class.WMS_Reception.MeasureUnit cum = invoiceItem2.CUM.First;
                                    // A missing ISO code is passed as an empty string, which
                                    // leaves the unit name as the other identifying value.
                                    unitCode = cum.ISOCode.Exists() ? cum.ISOCode.Value : string.Empty;
                                    unitName = cum.Name.Value;
                                    objCatalogoUMC.Name = unitCode;
                                    objCatalogoUMC.Description = unitName;
                                    objCatalogoUMC = WebServiceValidation.validCatalog(objCatalogoUMC);

                                    XmlV2Class.WMS_Reception.MeasureUnit pum = invoiceItem2.PUM.First;
                                    unitCode = pum.ISOCode.Exists() ? pum.ISOCode.Value : string.Empty;
                                    unitName = pum.Name.Value;
                                    objCatalogoUMP.Name = unitCode;
                                    objCatalogoUMP.Description = unitName;
                                    objCatalogoUMP = WebServiceValidation.validCatalog(objCatalogoUMP);


                                    // Importe is the CUM quantity times the unit price, and Total
                                    // adds the tax, which is 0 when absent. For example, 10 units
                                    // at 2.5 with tax 4 give Importe 25 and Total 29.
                                    objFacturaDetalleCompra.Item = int.Parse(invoiceItem2.Item.Value);
                                    objFacturaDetalleCompra.IdParte = objParte.IdParte;
                                    objFacturaDetalleCompra.PrecioUnitario = invoiceItem2.UnitaryPrice.Value;
                                    objFacturaDetalleCompra.CantidadUMC = invoiceItem2.CUMQuantity.Value;
                                    objFacturaDetalleCompra.CantidadUMP = invoiceItem2.PUMQuantity.Value;
                                    objFacturaDetalleCompra.Descripcion = objParte.FullDescription;
                                    objFacturaDetalleCompra.IdUMC = objCatalogoUMC.IdCatalogo;
                                    objFacturaDetalleCompra.IdUMP = objCatalogoUMP.IdCatalogo;
                                    objFacturaDetalleCompra.Importe = invoiceItem2.CUMQuantity.Value * invoiceItem2.UnitaryPrice.Value;
                                    objFacturaDetalleCompra.Impuesto = invoiceItem2.Taxes.Exists() ? invoiceItem2.Taxes.Value : 0;
                                    objFacturaDetalleCompra.Total = objFacturaDetalleCompra.Importe + objFacturaDetalleCompra.Impuesto;

                                    // An existing detail is matched by invoice id, item number and
                                    // part id. A match is updated in place; otherwise a new line
                                    // is inserted.
                                    objFacturaDetalleFinder.IdFactura = objFacturaDetalleCompra.IdFactura;
                                    objFacturaDetalleFinder.Item = objFacturaDetalleCompra.Item;
                                    objFacturaDetalleFinder.IdPart = objFacturaDetalleCompra.IdParte;

                                    IList<FacturaDetalleCompra> lstFacturaDetalleCompra = objFacturaDetalleCompraBLL.Select(objFacturaDetalleFinder);
                                    if (lstFacturaDetalleCompra.Count == 0)
                                    {
                                        interInsertFacturaDetalleCompra = true;
                                        // Insert returns the detail id, which is used below to
                                        // link the line to the purchase-order balance.
                                        idFacturaDetalleCompra = objFacturaDetalleCompraBLL.Insert(objFacturaDetalleCompra);
                                    }
                                    else
                                    {
                                        objFacturaDetalleCompra.IdDetalleFactura = lstFacturaDetalleCompra[0].IdDetalleFactura;
                                        objFacturaDetalleCompraBLL.Update(objFacturaDetalleCompra);
                                        idFacturaDetalleCompra = objFacturaDetalleCompra.IdDetalleFactura;
                                    }

                                    // The header totals are summed over every detail line stored
                                    // under the invoice, not only this item. For example, lines
                                    // with totals 29 and 11 and taxes 4 and 1 give Total 40 and
                                    // Impuestos 5.
                                    decimal Impuestos = 0;
                                    decimal totalFactura = 0;

                                    objFacturaDetalleFinder = new FacturaDetalleFinder();
                                    objFacturaDetalleFinder.IdFactura = idFactura;

                                    IList<FacturaDetalleCompra> lstFacturaDetalleComprasTotales = objFacturaDetalleCompraBLL.Select(objFacturaDetalleFinder);
                                    foreach (FacturaDetalleCompra objDetalleCompraReal in lstFacturaDetalleComprasTotales)
                                    {
                                        Impuestos = Impuestos + objDetalleCompraReal.Impuesto;
                                        totalFactura = totalFactura + objDetalleCompraReal.Total;
                                    }

                                    objFacturaCompra.Impuestos = Impuestos;
                                    objFacturaCompra.Total = totalFactura;
                                    // ValorMateriales is set to the same total, with tax included,
                                    // and the header is written again.
                                    objFacturaCompra.ValorMateriales = totalFactura;
                                    objFacturaCompraBLL.Update(objFacturaCompra);


                                    // The purchase-order balance is applied only when a detail id
                                    // was obtained.
                                    if (idFacturaDetalleCompra > 0)
                                    {
                                        FacturaDetalleOrdenDetalle facturaDetalleOrdenDetalle = new FacturaDetalleOrdenDetalle();
                                        facturaDetalleOrdenDetalle.IdDetalleFactura = idFacturaDetalleCompra;
                                        // CantidadEmbarcadaUMP is set to 0 on every link record
                                        // sent to the balance update.
                                        facturaDetalleOrdenDetalle.CantidadEmbarcadaUMP = 0;

                                        if (PackingListItem.ReleaseItem.Exists)
                                        {
                                            // With a release reference, the release is looked up
                                            // by number within the reception company, with the
                                            // confirmation and authorization filters set to null.
                                            ReleaseFinder releaseFinder = new ReleaseFinder() { IdCompany = idEmpresa };

                                            /*Parte del cargo*/
                                            XmlV2Class.WMS_Reception.Release_ItemReference releaseItemReference = PackingListItem.ReleaseItem.First;
                                            string releaseNumber = releaseItemReference.ReleaseNumber.Value;

                                            releaseFinder.OrderConfirmation = null;
                                            releaseFinder.ShipmentAuthorization = null;
                                            releaseFinder.OrderAuthorization = null;
                                            releaseFinder.ShipmentConfirmation = null;
                                            releaseFinder.ReleaseNumber = releaseNumber;
                                            IList<Release> objReleases = objReleaseBLL.Select(releaseFinder);
                                            if (objReleases.Count > 0)
                                            {
                                                // The first matching release supplies the order
                                                // line, the order (read through OrdenDetalleBLL from
                                                // that line) and the release id.
                                                facturaDetalleOrdenDetalle.IdPartesXOrdenCompra = objReleases[0].IdOrderDetail;
                                                facturaDetalleOrdenDetalle.IdOrdenCompra = objOrdenDetalleBLL.Select(facturaDetalleOrdenDetalle.IdPartesXOrdenCompra).IdOrden;
                                                facturaDetalleOrdenDetalle.IdRelease = objReleases[0].IdRelease;

                                                XmlV2Class.WMS_Reception.Release_Item releaseItem = releaseItemReference.Release_Item2.First;
                                                // The release detail is matched by release id, by
                                                // the release item's date and quantity, and by the
                                                // order line found from the order item. The first
                                                // match is linked; with no match, IdReleaseDetail is
                                                // left unset.
                                                ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder() { IdRelease = objReleases[0].IdRelease };
                                                // The date is parsed the same way as the reception
                                                // date, so it follows the current culture's format.
                                                releaseDetailFinder.Date = DateTime.Parse(releaseItem.Date.First.Value.ToString());
                                                releaseDetailFinder.Quantity = releaseItem.Quantity.First.Value;
                                                releaseDetailFinder.IdOrderDetail = idOrderDetail;

                                                IList<ReleaseDetail> objReleaseDetails = objReleaseDetailBLL.Select(releaseDetailFinder);
                                                if (objReleaseDetails.Count > 0)
                                                {
                                                    facturaDetalleOrdenDetalle.IdReleaseDetail = objReleaseDetails[0].IdReleaseDetail;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without a release reference, the link points
                                            // directly at the order line and the order found
                                            // earlier.
                                            facturaDetalleOrdenDetalle.IdPartesXOrdenCompra = idOrderDetail;
                                            facturaDetalleOrdenDetalle.IdOrdenCompra = idOrder;
                                        }

                                        // Whichever branch ran, the order-line id sent on is the
                                        // one found from the order item.
                                        facturaDetalleOrdenDetalle.IdPartesXOrdenCompra = idOrderDetail;
                                        // The quantity applied is the PUM quantity, stamped with
                                        // the current time, and ST_UpdatePOBalance receives the
                                        // assembled link record.
                                        facturaDetalleOrdenDetalle.Cantidad = invoiceItem2.PUMQuantity.Value;
                                        facturaDetalleOrdenDetalle.FechaAplicacion = DateTime.Now;
                                        objFacturaDetalleOrdenDetalleMgr.ST_UpdatePOBalance(facturaDetalleOrdenDetalle);
                                    }
                                }

                            }

                        }
                    }

                }

            }
            
        }

        /// <summary>
        /// Method that returns the type
        /// </summary>
        /// <param name="type">value that represents the char type</param>
        /// <returns>string that indicates an Invoice Type</returns>        
        public string InvoiceType(char type)
        {
            // Unmapped codes, including lowercase letters, return the empty string. For example,
            // 'N' gives "CREDIT_MEMO" and 'X' gives "".
            string Type = string.Empty;

            switch (type)
            {
                case 'C':
                    Type = "INVOICE";
                    break;
                case 'S':
                    Type = "SCM_INVOICE";
                    break;
                case 'D':
                    Type = "DEBIT_MEMO";
                    break;
                case 'N':
                    Type = "CREDIT_MEMO";
                    break;
                case 'P':
                    Type = "PROFORMA";
                    break;
                case 'R':
                    Type = "PARTIAL_DELIVERY";
                    break;
                case 'V':
                    Type = "VIRTUAL_TRANSFERENCE";
                    break;
                case 'W':
                    Type = "REWORK";
                    break;
            }
            return Type;
        }


        /// <summary>
        /// Emails an "Exception" notification about an invoice to the recipients configured for its
        /// company, then logs it. It returns silently when there is no configuration for this
        /// action, when no recipient email results, or when a SupplyTrackValidationException is
        /// thrown inside the try block. Other exceptions propagate.
        /// </summary>
        public void InvalidExpenseAccountException(string loginResponsible, int idFactura)
        {
            // The invoice and the user are read before the try block, so failures here are not
            // handled by it. The first user returned for the login supplies the name used in the
            // message and the XML.
            Factura objFactura = this.SelectfacturaById(idFactura);

            UserBLL objUserBLL = new UserBLL(this.li);
            IList<User> objLstUser = objUserBLL.SelectByLogin(new UserFinder() { Login = loginResponsible });
            User objUser = objLstUser[0];

            /* Nueva notificacin por correo electrnico */
            try
            {
                string Action = "Exception";
                string connString = ApplicationSettings.ConnectionString;
                // Configuration is read for the module code "FS", the action "Exception" and the
                // invoice's company. Each row names an actor code or, when Personalizada is true,
                // a literal email address.
                DataTable dtConfNotifications = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(connString, "FS", Action, objFactura.IdCompania).Tables[0];
                // Without configuration rows, nothing is sent and nothing is logged.
                if (dtConfNotifications.Rows.Count == 0)
                {
                    /*Termina el proceso*/
                    return;
                }

                DataSet dstListadoNotificacionFacturas = new DataSet();
                // The invoice notification data holds the contact columns for each role. Its first
                // row is read right away, and its URG_Email becomes the copy address for both the
                // send and the log.
                dstListadoNotificacionFacturas = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionFacturas(connString, idFactura, login, culture);

                DataRow dtwNotificacionFacturas = dstListadoNotificacionFacturas.Tables[0].Rows[0];
                string ccDirecciones = dtwNotificacionFacturas["URG_Email"].ToString();

                DataTable dtActoresNotificacion = new DataTable();
                dtActoresNotificacion.Columns.Add(new DataColumn("Login", typeof(string)));
                dtActoresNotificacion.Columns.Add(new DataColumn("Email", typeof(string)));
                dtActoresNotificacion.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(string)));

                // Email is the primary key, so Rows.Contains can look rows up by address, and
                // adding an address that is already present would throw. That is why every add
                // below checks Contains first.
                dtActoresNotificacion.PrimaryKey = new DataColumn[] { dtActoresNotificacion.Columns["Email"] };

                // This is set when any configuration row has actor "SCL". It is passed to the send
                // call instead of adding a recipient.
                bool blnVerificaAdmonAduanas = false;


                // Every invoice data row is crossed with every configuration row, and the email
                // key keeps each address only once, however often it is found.
                for (int item = 0; item < dstListadoNotificacionFacturas.Tables[0].Rows.Count; item++)
                {
                    dtwNotificacionFacturas = dstListadoNotificacionFacturas.Tables[0].Rows[item];
                    foreach (DataRow row in dtConfNotifications.Rows)
                    {
                        if (!Boolean.Parse(row["Personalizada"].ToString()))
                        {
                            // The actor code picks which contact columns are read: P and CL read
                            // the PC_ columns, C and V read the CV_ columns, and UD, COM, URG and
                            // TR read their own. Only the PC_, CV_ and UD contacts must also have
                            // their Activo column equal to "True".
                            switch (row["Actor"].ToString())
                            {
                                case "P":
                                case "CL":
                                    if (dtwNotificacionFacturas["PC_Email"].ToString() != string.Empty && dtwNotificacionFacturas["PC_Activo"].ToString() == Boolean.TrueString)
                                    {
                                        #region Propietario de Compaa Cliente
                                        if (!dtActoresNotificacion.Rows.Contains(dtwNotificacionFacturas["PC_Email"].ToString()))
                                        {
                                            DataRow drwActorNotificacion = dtActoresNotificacion.NewRow();
                                            drwActorNotificacion["Login"] = dtwNotificacionFacturas["PC_Login"];
                                            drwActorNotificacion["Email"] = dtwNotificacionFacturas["PC_Email"];
                                            drwActorNotificacion["IdiomaNotificacion"] = dtwNotificacionFacturas["PC_IdiomaNotificacion"];
                                            dtActoresNotificacion.Rows.Add(drwActorNotificacion);
                                        }
                                        #endregion
                                    }
                                    break;
                                case "C":
                                case "V":
                                    if (dtwNotificacionFacturas["CV_Email"].ToString() != string.Empty && dtwNotificacionFacturas["CV_Activo"].ToString() == Boolean.TrueString)
                                    {
                                        #region Coordinador Proveedor Venta
                                        if (!dtActoresNotificacion.Rows.Contains(dtwNotificacionFacturas["CV_Email"].ToString()))
                                        {
                                            DataRow drwActorNotificacion = dtActoresNotificacion.NewRow();
                                            drwActorNotificacion["Login"] = dtwNotificacionFacturas["CV_Login"];
                                            drwActorNotificacion["Email"] = dtwNotificacionFacturas["CV_Email"];
                                            drwActorNotificacion["IdiomaNotificacion"] = dtwNotificacionFacturas["CV_IdiomaNotificacion"];
                                            dtActoresNotificacion.Rows.Add(drwActorNotificacion);
                                        }
                                        #endregion
                                    }
                                    break;
                                case "UD":
                                    if (dtwNotificacionFacturas["UD_Email"].ToString() != string.Empty && dtwNotificacionFacturas["UD_Activo"].ToString() == Boolean.TrueString)
                                    {
                                        #region Gerente Comercial
                                        if (!dtActoresNotificacion.Rows.Contains(dtwNotificacionFacturas["UD_Email"].ToString()))
                                        {
                                            DataRow drwActorNotificacion = dtActoresNotificacion.NewRow();
                                            drwActorNotificacion["Login"] = dtwNotificacionFacturas["UD_Login"];
                                            drwActorNotificacion["Email"] = dtwNotificacionFacturas["UD_Email"];
                                            drwActorNotificacion["IdiomaNotificacion"] = dtwNotificacionFacturas["UD_IdiomaNotificacion"];
                                            dtActoresNotificacion.Rows.Add(drwActorNotificacion);
                                        }
                                        #endregion
                                    }
                                    break;
                                case "AUD":
                                    #region Administrador de Ubicacin Destino

                                    // AUD adds every administrator with an email from the
                                    // destination location named in the current data row. The
                                    // location id is parsed with int.Parse.
                                    DataTable dtAdministradores = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarAdministradores(connString, int.Parse(dtwNotificacionFacturas["IdUbicacionDestino"].ToString())).Tables[0];

                                    foreach (DataRow drwAdministrador in dtAdministradores.Rows)
                                    {
                                        if (drwAdministrador["Email"].ToString() != string.Empty && !dtActoresNotificacion.Rows.Contains(drwAdministrador["Email"].ToString()))
                                        {
                                            DataRow drwActorNotificacion = dtActoresNotificacion.NewRow();
                                            drwActorNotificacion["Login"] = drwAdministrador["Login"];
                                            drwActorNotificacion["Email"] = drwAdministrador["Email"];
                                            drwActorNotificacion["IdiomaNotificacion"] = drwAdministrador["IdiomaNotificacion"];
                                            dtActoresNotificacion.Rows.Add(drwActorNotificacion);
                                        }
                                    }
                                    #endregion
                                    break;
                                case "COM":
                                    if (dtwNotificacionFacturas["COM_Email"].ToString() != string.Empty)
                                    {

                                        #region Creador Orden de Compra
                                        if (!dtActoresNotificacion.Rows.Contains(dtwNotificacionFacturas["COM_Email"].ToString()))
                                        {
                                            DataRow drwActorNotificacion = dtActoresNotificacion.NewRow();
                                            drwActorNotificacion["Login"] = dtwNotificacionFacturas["COM_Login"];
                                            drwActorNotificacion["Email"] = dtwNotificacionFacturas["COM_Email"];
                                            drwActorNotificacion["IdiomaNotificacion"] = dtwNotificacionFacturas["COM_IdiomaNotificacion"];
                                            dtActoresNotificacion.Rows.Add(drwActorNotificacion);
                                        }
                                        #endregion

                                    }
                                    break;
                                case "URG":
                                    if (dtwNotificacionFacturas["URG_Email"].ToString() != string.Empty)
                                    {

                                        #region Urgente
                                        if (!dtActoresNotificacion.Rows.Contains(dtwNotificacionFacturas["URG_Email"].ToString()))
                                        {
                                            DataRow drwActorNotificacion = dtActoresNotificacion.NewRow();
                                            drwActorNotificacion["Login"] = dtwNotificacionFacturas["URG_Login"];
                                            drwActorNotificacion["Email"] = dtwNotificacionFacturas["URG_Email"];
                                            drwActorNotificacion["IdiomaNotificacion"] = dtwNotificacionFacturas["URG_IdiomaNotificacion"];
                                            dtActoresNotificacion.Rows.Add(drwActorNotificacion);
                                        }
                                        #endregion

                                    }
                                    break;
                                case "SCL":
                                    #region Agente Aduanal
                                    blnVerificaAdmonAduanas = true;
                                    #endregion
                                    break;
                                case "TR":
                                    if (dtwNotificacionFacturas["TR_Email"].ToString() != string.Empty)
                                    {

                                        #region Transportista
                                        if (!dtActoresNotificacion.Rows.Contains(dtwNotificacionFacturas["TR_Email"].ToString()))
                                        {
                                            DataRow drwActorNotificacion = dtActoresNotificacion.NewRow();
                                            drwActorNotificacion["Login"] = dtwNotificacionFacturas["TR_Login"];
                                            drwActorNotificacion["Email"] = dtwNotificacionFacturas["TR_Email"];
                                            drwActorNotificacion["IdiomaNotificacion"] = dtwNotificacionFacturas["TR_IdiomaNotificacion"];
                                            dtActoresNotificacion.Rows.Add(drwActorNotificacion);
                                        }
                                        #endregion

                                    }
                                    break;
                            }
                        }
                        else
                        {
                            /*Alta de notificaciones personalizadas para contactos externos.*/
                            if (row["Actor"].ToString() != string.Empty)
                            {
                                // In a personalized row, the Actor column holds the address
                                // itself. The login is left empty and the row's own language is
                                // used.
                                if (!dtActoresNotificacion.Rows.Contains(row["Actor"].ToString()))
                                {
                                    DataRow drwActorNotificacion = dtActoresNotificacion.NewRow();
                                    drwActorNotificacion["Login"] = string.Empty;
                                    drwActorNotificacion["Email"] = row["Actor"].ToString();
                                    drwActorNotificacion["IdiomaNotificacion"] = row["IdiomaNotificacion"].ToString();
                                    dtActoresNotificacion.Rows.Add(drwActorNotificacion);
                                }

                            }
                        }
                    }
                }

                // The TR_ columns are dropped only after the loop that reads TR_Email, so they are
                // absent from the XML given to the template.
                dstListadoNotificacionFacturas.Tables[0].Columns.Remove("TR_Login");
                dstListadoNotificacionFacturas.Tables[0].Columns.Remove("TR_Nombre");
                dstListadoNotificacionFacturas.Tables[0].Columns.Remove("TR_Telefono");
                dstListadoNotificacionFacturas.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                dstListadoNotificacionFacturas.Tables[0].Columns.Remove("TR_Email");

                // Every row but the first is deleted, and AcceptChanges removes them, so the XML
                // carries one invoice row. Recipients were already collected from all rows.
                if (dstListadoNotificacionFacturas.Tables.Count > 0 && dstListadoNotificacionFacturas.Tables[0].Rows.Count >= 1)
                    for (int i = 1; i < dstListadoNotificacionFacturas.Tables[0].Rows.Count; i++)
                        dstListadoNotificacionFacturas.Tables[0].Rows[i].Delete();

                dstListadoNotificacionFacturas.AcceptChanges();
                // Constraints are turned off because the synchronized XmlDataDocument is edited
                // below, and it does not accept edits while constraints are enforced.
                dstListadoNotificacionFacturas.EnforceConstraints = false;

                // Obtenemos la informacion de la factura con un XmlDataDocument
                XmlDataDocument xmlDoc = new XmlDataDocument(dstListadoNotificacionFacturas);
                // "//Table" finds the element of the one remaining row. The site URL (twice), the
                // user name and the action are appended to it for the template.
                XmlNode root = xmlDoc.SelectSingleNode("//Table");

                XmlElement ele = xmlDoc.CreateElement("URLSitio");
                ele.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                root.AppendChild(ele);

                XmlElement eleActionNotif = xmlDoc.CreateElement("URLSitioEstilo");
                eleActionNotif.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                root.AppendChild(eleActionNotif);

                XmlElement eleUserName = xmlDoc.CreateElement("UserName");
                eleUserName.InnerText = objUser.Name;
                root.AppendChild(eleUserName);

                XmlElement eleAction = xmlDoc.CreateElement("AccionRealizada");
                eleAction.InnerText = Action;
                root.AppendChild(eleAction);

                // Se agrupan destinatarios por idioma
                DataView dtvGrupo = dtActoresNotificacion.DefaultView;
                // The sort applies to the view, but the loop below reads dtvGrupo.Table.Rows,
                // which is the table in its own row order.
                dtvGrupo.Sort = "IdiomaNotificacion";

                string texto = string.Empty;

                // The message text is the user's name followed by the HasLoadedInvoice resource
                // string.
                texto = objUser.Name + " " + Resources.SupplyTrack.HasLoadedInvoice;

                #region Recorrido de los destinatarios y notificaciones
                GeneralContentBLL objGeneralContentBLL = new GeneralContentBLL(this.li);
                string destinatarios = string.Empty;
                string Model = string.Empty;
                string idiomaActual = string.Empty;


                // Both branches append the address with a trailing comma, so all recipients go
                // into one list. idiomaActual ends as the language of the last row visited, and
                // that single language is passed to the send call.
                foreach (DataRow drwActorNotification in dtvGrupo.Table.Rows)
                {
                   
                    if (drwActorNotification["IdiomaNotificacion"].ToString() == idiomaActual)
                    {
                        destinatarios = destinatarios + drwActorNotification["Email"].ToString() + ",";
                       
                    }
                    else
                    {
                        idiomaActual = drwActorNotification["IdiomaNotificacion"].ToString();
                        destinatarios = destinatarios + drwActorNotification["Email"].ToString() + ",";

                    }
                }

                // The trailing comma is trimmed, so "A,B," becomes "A,B".
                if (destinatarios.EndsWith(","))
                    destinatarios = destinatarios.Remove(destinatarios.Length - 1, 1);

                if (destinatarios != string.Empty)
                {
                    // The template path is resolved through HttpContext.Current, so this needs a
                    // live HTTP request. The address list first passes through
                    // GetNotificationsCopyByEmail, and the value returned by the send is kept for
                    // the log.
                    Model = objGeneralContentBLL.EnviarNotificacionCritico(ccDirecciones, objGeneralContentBLL.GetNotificationsCopyByEmail(destinatarios), texto, xmlDoc, HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionFactura.xslt"), idiomaActual, ConfigurationSettings.AppSettings["SMTPServer"], blnVerificaAdmonAduanas, null, culture, login, objFactura.IdCompania, ConfigurationSettings.AppSettings["DirSitio"]);
                    destinatarios = string.Empty;
                }
                else /*Indica que no se aplicaran las notificaciones para las facturas, debido a que no comparten el mismo idioma de notificacion*/
                {
                    // With no recipients, the method returns before writing the log.
                    return;
                }

                #endregion

                // The log records the module code, the invoice, the login, the copy address, the
                // text, the send result and the recipient table.
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(connString, "FS", idFactura, login, ccDirecciones, texto, Model, dtActoresNotificacion);
            }
            catch (SupplyTrackValidationException)
            {
                return;
            }
        }

        

 


        /// <summary>
        /// Lists discharge candidates for a company. A customer id, when given, filters by
        /// supplier, and the two destination flags are passed through as they are, null included.
        /// </summary>
        public IList<Factura> SelectInvoicesToDischarge(int idCompany, int? idCustomer, bool? finalDestinationNational, bool? finalDestinationForeign, bool onlyPendingInvoices )
        {
            FacturaDAL objFacturaMgr = new FacturaDAL();
            FacturaFinder objFacturaFinder = new FacturaFinder();
            objFacturaFinder.IdCompania = idCompany;
            if (idCustomer.HasValue)	
                objFacturaFinder.IdProveedor = idCustomer.Value;

            objFacturaFinder.FinalDestinationNational = finalDestinationNational;
            objFacturaFinder.FinalDestinationForeign = finalDestinationForeign;
            IList<Factura> facturasDescarga = objFacturaMgr.SelectInvoicesToDischarge(objFacturaFinder); 

            if (onlyPendingInvoices)
            {
                IList<Factura> pending = new List<Factura>();
                // Pending means CurrentQuantity above 0; the filtered result is a new list, and
                // the full DAL list is returned otherwise.
                pending = facturasDescarga.Where(s => s.CurrentQuantity > 0).ToList();
                return pending;
            }
            else
                return facturasDescarga;
        }

        /// <summary>
        /// Actualiza el tipo de destino final de la factura
        /// </summary>
        /// <param name="Invoice">Representacion del header de la factura.</param>       
        public void UpdateInvoiceFinalDestinationType(Factura Invoice)
        {
            // Delegates to a DAL instance created for this call.
            FacturaDAL invoiceDAL = new FacturaDAL();
            invoiceDAL.UpdateInvoiceFinalDestinationType(Invoice);
        }

        /// <summary>
        /// The DAL gets this.mapper so the query runs in this BLL's session. On any error, an open
        /// session's transaction is rolled back before the exception is thrown again.
        /// </summary>
        public IList<ObjectWS> GetNumberFacturaRemesaWS(FacturaFinder p_objFacturaFinder)
        {
            FacturaDAL facturaDAL = new FacturaDAL();
            facturaDAL.Map = this.mapper;
            try
            {
                return facturaDAL.GetNumberFacturaRemesaWS(p_objFacturaFinder);
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        public bool IsFacturaCompra(int idFactura)
        {

            // Returns the invoice's Compra flag, the same flag CreateMainX30 uses to choose
            // between the purchase and Venta record generators.
            Factura objFactura = this.SelectfacturaById(idFactura);
            return objFactura.Compra;

        }

        public IList<Factura> SelectFacturasByIdShippingNotice(int p_idShippingNotice)
        {
            // Returns the invoices linked to the given shipping notice id, as the DAL reports
            // them.
            FacturaDAL objFacturaMgr = new FacturaDAL();
            return objFacturaMgr.SelectFacturasByIdShippingNotice(p_idShippingNotice);
        }

        public MemoryStream CreateMainX30(int p_IdInvoice)
        {
            // The result stays null when the invoice is not found or when no records are
            // generated.
            MemoryStream fileReturn = null;
            Factura objFactura = new FacturaBLL(this.li).Select(p_IdInvoice);

            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(this.li);
            FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL(this.li);
            List<String> Registros = new List<String>();
            string nameFileMAINX30 = ApplicationSettings.NameFileMainx30;

            if (objFactura != null)
            {

                // Compra picks the purchase generator; otherwise the Venta generator is used. Both
                // take the invoice id and return the record lines.
                if (objFactura.Compra)
                {
                    Registros = objFacturaCompraBLL.GenerateMAINX30(p_IdInvoice);
                }
                else
                {
                    Registros = objFacturaVentaBLL.GenerateMAINX30(p_IdInvoice);
                }

                #region Creacion del Archivo MAINX30
                

                if (Registros != null)
                    if (Registros.Count > 0)
                    {
                        List<byte> bestByteArray = new List<byte>();
                        for (int i = 0; i < Registros.Count; i++)
                        {
                            // Each record ends with CR LF and is UTF-8 encoded without a
                            // byte-order mark. For example, records "A" and "B" become the bytes
                            // of "A\r\nB\r\n", and the returned stream starts at position 0.
                            string temp = Registros[i] + '\r' + '\n';
                            byte[] newBytes = Encoding.UTF8.GetBytes(temp);
                            bestByteArray.AddRange(newBytes);
                        }

                        if (bestByteArray.Count > 0)
                        {
                            fileReturn = new MemoryStream(bestByteArray.ToArray());
                        }
                    }
                #endregion Creacion del Archivo


            }
            return fileReturn;
        }
    }
}
