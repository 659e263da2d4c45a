/*
 * Applies the item lines of an XML invoice delivery to an existing invoice, either as a
 * cancellation, as line-by-line inserts and deletes, or as a full replacement for outbound
 * deliveries. InsertInvoiceDetails is the entry point: it reads the header element, picks the path
 * and sends each Item element to purchase or sales helpers according to factura.Compra. It can
 * then recompute the purchase header weights when the company setting asks for it. All helpers
 * build their BLL objects from the shared objLoginInfo, except the detail lookups, which use
 * LoginInfo.CurrentLoginInfo. CalculaItemFactura renumbers an invoice's detail lines in steps of
 * ten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml.Linq;
using System.Security;
using TalmeRo.eHub.Adapter;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using ClassMapping;
using BrimeLor.Shared;

namespace SupplyTrack.Servicios
{
    public partial class InvoiceDelivery : System.Web.Services.WebService
    {
        #region Metodos Auxiliares

        /// <summary>
        /// Applies one delivery's Item elements to factura. The header must carry InvoiceToCancel
        /// and ControlNumber attributes, because reading .Value on a missing attribute throws
        /// NullReferenceException before any work is done. Log is passed by reference to the
        /// helpers.
        /// </summary>
        private void InsertInvoiceDetails(XElement items, ref XDocument Log, Factura factura, XElement header)
        {

            FacturaCompraBLL fFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
            ParteBLL pParteBLL = new ParteBLL(objLoginInfo);
            int cntItems = 0;
            bool Cambio = false;
            // DeliveryType is optional, and an absent element gives an empty type, which sends
            // control to the per-item branch. If the element is present without a Type attribute,
            // this line throws.
            string deliveryType = header.Element("DeliveryType") != null ? header.Element("DeliveryType").Attribute("Type").Value : string.Empty;

            string strInvoiceToCancel = header.Attribute("InvoiceToCancel").Value;
            string strControlNumber = header.Attribute("ControlNumber").Value;

            // Equal values mark the delivery as a cancellation. For example, InvoiceToCancel
            // "A100" and ControlNumber "A100" take this branch, and no Item is processed.
            if (String.Compare(strInvoiceToCancel, strControlNumber) == 0)
            {
                FacturaBLL Facturas = new FacturaBLL(objLoginInfo);
                FacturaBLL fFacturaBLL = new FacturaBLL(objLoginInfo);

                ISqlMapper mapper = fFacturaBLL.Mapper;

                // Convert.ToInt32 turns a null session value into 0. When the purchase invoice
                // held in session has a related record, only that record's form number is read and
                // the invoice status is not changed on this branch.
                if (fFacturaCompraBLL.ConsultarPedimentoRelacionadoAFactura(Convert.ToInt32(Session["tmpIdPurchaseInvoice"])))
                {
                    string NumPedimento = fFacturaCompraBLL.ImportExportFormRelated(Convert.ToInt32(Session["tmpIdPurchaseInvoice"])).NumeroPedimento;
                }
                else
                {
                    // The status indicator is set to "C" first, then the cargo release
                    // cancellation runs for the same IdFactura.
                    fFacturaBLL.ChangeStatusIndicator(Convert.ToInt32(factura.IdFactura), "C", true);
                    fFacturaCompraBLL.CancelCargoReleaseInvoice(factura.IdFactura);

                }

                // Returning here also skips the bulk-weight recalculation at the end of the
                // method.
                return;
            }

            // A null items element leaves the invoice unchanged and likewise skips the weight
            // recalculation.
            if (items == null) return;

            // The count is handed to every helper, and the delete helpers use it to decide whether
            // ItemNumber becomes part of their lookup key.
            cntItems = items.Elements("Item").Count();

            IEnumerable<XElement> itemDetails = items.Elements("Item");

            // Any type other than "O", including the empty default, handles each Item on its own.
            // Type "O" replaces the whole detail set through DeleteFacturaDetalleOutbound.
            if (String.Compare(deliveryType, "O") != 0 || string.IsNullOrEmpty(deliveryType))
            {
                foreach (XElement item in itemDetails)
                {
                    // DeletionIndicator is parsed with Int32.Parse, so a non-numeric value throws
                    // FormatException. Only the value 1 deletes; a missing attribute or any other
                    // number inserts.
                    if (item.Attribute("DeletionIndicator") != null && Int32.Parse(item.Attribute("DeletionIndicator").Value) == 1)
                    {
                        //ELIMINAR DETALLES
                        if (factura.Compra)
                        {
                            //ELIMINAR DETALLES DE FACTURA COMPRA
                            DeleteFacturaDetalleCompra(item, ref Log, factura, cntItems);
                            Cambio = true;
                        }
                        else
                        {
                            DeleteFacturaDetalleVenta(item, ref Log, factura, cntItems);
                            Cambio = true;
                            //ELIMINAR DETALLES DE FACTURA VENTA
                        }

                    }
                    else
                    {
                        //AGREGAR DETALLES
                        if (factura.Compra)
                        {
                            //AGREGAR DETALLES DE FACTURA COMPRA
                            InsertFacturaDetalleCompra(item, ref Log, factura, cntItems);
                        }
                        else
                        {
                            InsertFacturaDetalleVenta(item, ref Log, factura, cntItems);
                            //AGREGAR DETALLES DE FACTURA VENTA
                        }
                    }
                }
            }
            else
            {
                if (String.Compare(deliveryType, "O") == 0)
                    Cambio = DeleteFacturaDetalleOutbound(items, ref Log, factura, header);
            }

            // Runs after the detail changes, so the weight sums read below already include them.
            SettingsBLL fSettingsBLL = new SettingsBLL(objLoginInfo);
            Settings fSettings;
            Boolean pesadoGrangel = false;

            fSettings = fSettingsBLL.SelectCompany(factura.IdCompania);

            // With no settings row for the company, pesadoGrangel stays false and the header
            // weights are left as they are.
            if (fSettings != null)
            {
                pesadoGrangel = fSettings.CalculateWeightBulks;
            }

            // Sums the net and gross weights over all detail rows of the invoice and writes them
            // through a FacturaCompra that carries only IdFactura and the two totals. This branch
            // does not check factura.Compra.
            if (pesadoGrangel)
            {
                decimal pesoNetoHeader = 0;
                decimal pesoBrutoHeader = 0;
                FacturaDetalleBLL detailBLL = new FacturaDetalleBLL(objLoginInfo);
                FacturaCompra facturaCompra = new FacturaCompra();
                pesoNetoHeader = detailBLL.SelectSumaTotalPesoNeto(factura.IdFactura);
                pesoBrutoHeader = detailBLL.SelectSumaTotalPesoBruto(factura.IdFactura);
                facturaCompra.TotalGrossWeight = pesoBrutoHeader;
                facturaCompra.TotalNetWeight = pesoNetoHeader;
                facturaCompra.IdFactura = factura.IdFactura;

                fFacturaCompraBLL.UpdateWeightHeaderPurchaseInvoice(facturaCompra);
            }

        }


        /// <summary>
        /// Clears every existing detail line first, then runs delete-then-insert for each Item. It
        /// returns true when at least one Item was handled, and false when there are none. The
        /// clearing happens before the null check on items.
        /// </summary>
        private bool DeleteFacturaDetalleOutbound(XElement items, ref XDocument Log, Factura factura, XElement header)
        {
            borrarDetallesFacturaByInvoice(factura);

            FacturaCompraBLL fFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
            ParteBLL pParteBLL = new ParteBLL(objLoginInfo);
            int cntItems = 0;
            bool Cambio = false;
            // Reads the same header attributes as InsertInvoiceDetails, so the same
            // missing-attribute exceptions apply.
            string deliveryType = header.Element("DeliveryType") != null ? header.Element("DeliveryType").Attribute("Type").Value : string.Empty;

            string strInvoiceToCancel = header.Attribute("InvoiceToCancel").Value;
            string strControlNumber = header.Attribute("ControlNumber").Value;

            if (items == null) return false;

            cntItems = items.Elements("Item").Count();

            IEnumerable<XElement> itemDetails = items.Elements("Item");

            // For each item, the delete runs before the insert. The delete matches by reference
            // number, and also by ItemNumber when the delivery has more than one Item.
            foreach (XElement item in itemDetails)
            {
                if (factura.Compra)
                {
                    DeleteFacturaDetalleCompra(item, ref Log, factura, cntItems);
                    InsertFacturaDetalleCompra(item, ref Log, factura, cntItems);
                    Cambio = true;
                }
                else
                {
                    DeleteFacturaDetalleVenta(item, ref Log, factura, cntItems);
                    InsertFacturaDetalleVenta(item, ref Log, factura, cntItems);
                    Cambio = true;
                }
            }

            return Cambio;
        }

        /// <summary>
        /// Physically removes every detail id returned by SelectDetailInvoiceById for the invoice.
        /// For a purchase invoice, the pre-packing-list relation is removed before the part detail.
        /// For a sales invoice, the model detail is removed directly. The id query is repeated for
        /// the count check and for the loop.
        /// </summary>
        private void borrarDetallesFacturaByInvoice(Factura factura)
        {
          
                    if (factura.Compra)
                    {

                        FacturaCompraBLL fFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
                        FacturaBLL fFacturaBLL = new FacturaBLL(objLoginInfo);
                        ParteModeloFinder finder = new ParteModeloFinder();
                        ParteModeloBLL parteModeloBLL = new ParteModeloBLL(objLoginInfo);
                        ParteModelo parteModelo = new ParteModelo();

                        if (parteModeloBLL.SelectDetailInvoiceById(factura.IdFactura).Count > 0)
                        {
                            #region ELIMINA DETALLES FACTURA

                            foreach (int unDetalle in parteModeloBLL.SelectDetailInvoiceById(factura.IdFactura))
                            {
                                int IddetalleFactura = unDetalle;
                                
                                    // The part detail is deleted only when removing the relation
                                    // reports true. A false result leaves that detail row in
                                    // place.
                                    if (fFacturaCompraBLL.PhysicalDeleteRelationPrePackingList(factura.IdFactura, IddetalleFactura))
                                        fFacturaCompraBLL.PhysicalDeletePartsDetails(factura.IdFactura, IddetalleFactura, false);
                            }

                            #endregion
                        }
                    }
                    else
                    {

                        ParteModeloBLL parteModeloBLL = new ParteModeloBLL(objLoginInfo);
                        
                        parteModeloBLL.SelectDetailInvoiceById(factura.IdFactura);

                        if (parteModeloBLL.SelectDetailInvoiceById(factura.IdFactura).Count > 0)
                        {
                            #region ELIMINA DETALLES FACTURA

                            foreach (int unDetalle in parteModeloBLL.SelectDetailInvoiceById(factura.IdFactura))
                            {
                                int IddetalleFactura = unDetalle;

                                // Each sales detail id is removed through a new FacturaVentaBLL,
                                // with no relation step first.
                                new FacturaVentaBLL(objLoginInfo).PhysicalDeleteModelsDetails(factura.IdFactura, IddetalleFactura);
                            }

                            #endregion
                        }
                    }
                
        }

        /// <summary>
        /// Method for delete invoice detail with no relation
        /// </summary>
        /// <param name="item">Detail line within ASN file</param>
        /// <param name="Log"></param>
        /// <param name="factura">Current sales invoice</param>
        /// <param name="CntDetalles">Detail lines</param>
        private void DeleteFacturaDetalleVenta(XElement item, ref XDocument Log, Factura factura, int CntDetalles)
        {
            FacturaDetalleVenta detalle = new FacturaDetalleVenta();
            FacturaDetalleVentaBLL fDetailSalesBLL = new FacturaDetalleVentaBLL(objLoginInfo);
            FacturaBLL fFacturaBLL = new FacturaBLL(objLoginInfo);
            FacturaVentaBLL fFacturaVentaBLL = new FacturaVentaBLL(objLoginInfo);
            IList<FacturaDetalle> detailList = new List<FacturaDetalle>();

            ParteModeloFinder finder = new ParteModeloFinder();
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(objLoginInfo);
            ParteModelo parteModelo = new ParteModelo();

            // Resolves the model by MaterialNumber, company and supplier, using type 'M'. The
            // purchase counterpart uses 'P'. A missing MaterialNumber attribute throws.
            finder.NumeroParteCompania = item.Attribute("MaterialNumber").Value;
            finder.IdCompania = factura.IdCompania;
            finder.IdProveedor = factura.IdProveedor;
            finder.Tipo = 'M'; // Model

            parteModelo = parteModeloBLL.SelectIdPartModelXSupplier(finder);

            // An unknown material yields null, and nothing is deleted.
            if (parteModelo != null)
            {
                int idParte = parteModelo.IdParte;

                // With several Items, ItemNumber is added to the key so that lines sharing a
                // ReferenceNumber can be told apart. For example, CntDetalles 3, ReferenceNumber
                // "R1" and ItemNumber "20" search for Item 20. With a single Item, only part,
                // invoice and reference are matched.
                if (CntDetalles > 1)
                {
                    detailList = new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo).SelectInvoiceDetailByReferenceNumber
                            (new FacturaDetalle()
                    {
                        IdParte = idParte,
                        IdFactura = factura.IdFactura,
                        ReferenceNumber = item.Attribute("ReferenceNumber").Value,
                        Item = Int32.Parse(item.Attribute("ItemNumber").Value)
                    });
                }
                else
                {
                    detailList = new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo).SelectInvoiceDetailByReferenceNumber
                        (new FacturaDetalle()
                    {
                        IdParte = idParte,
                        IdFactura = factura.IdFactura,
                        ReferenceNumber = item.Attribute("ReferenceNumber").Value
                    });
                }

                // Only an exact single match is removed. Zero matches, or several, leave the
                // invoice details untouched.
                if (detailList.Count == 1)
                {
                    Int32 ItemDetalle = detailList[0].Item;

                        new FacturaVentaBLL(objLoginInfo).PhysicalDeleteModelsDetails(factura.IdFactura, detailList[0].IdDetalleFactura);
                        
                }

            }
        }

        /// <summary>
        /// Method for delete purchase invoice detail with no relation
        /// </summary>
        /// <param name="item">Detail line within ASN file</param>
        /// <param name="Log"></param>
        /// <param name="factura">Current purchase invoice</param>
        /// <param name="CntDetalles">Detail lines</param>
        private void DeleteFacturaDetalleCompra(XElement item, ref XDocument Log, Factura factura, int CntDetalles)
        {
            FacturaDetalleCompra detalle = new FacturaDetalleCompra();
            FacturaDetalleCompraBLL fDetailPurchaseBLL = new FacturaDetalleCompraBLL(objLoginInfo);
            IList<FacturaDetalle> detailList = new List<FacturaDetalle>();
            FacturaCompraBLL fFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
            FacturaBLL fFacturaBLL = new FacturaBLL(objLoginInfo);

            ParteModeloFinder finder = new ParteModeloFinder();
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(objLoginInfo);
            ParteModelo parteModelo = new ParteModelo();
            finder.NumeroParteCompania = item.Attribute("MaterialNumber").Value;
            finder.IdCompania = factura.IdCompania;
            finder.IdProveedor = factura.IdProveedor;
            // Type 'P' limits the lookup to parts, so purchase lines do not match model records.
            finder.Tipo = 'P'; // Part

            parteModelo = parteModeloBLL.SelectIdPartModelXSupplier(finder);

            if (parteModelo != null)
            {
                int idParte = parteModelo.IdParte;

                // Uses the same key rule as the sales delete: ItemNumber joins the key only when
                // the delivery has more than one Item.
                if (CntDetalles > 1)
                {
                    detailList = new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo).SelectInvoiceDetailByReferenceNumber
                            (new FacturaDetalle()
                    {
                        IdParte = idParte,
                        IdFactura = factura.IdFactura,
                        ReferenceNumber = item.Attribute("ReferenceNumber").Value,
                        Item = Int32.Parse(item.Attribute("ItemNumber").Value)
                    });
                }
                else
                {
                    detailList = new FacturaDetalleBLL(LoginInfo.CurrentLoginInfo).SelectInvoiceDetailByReferenceNumber
                        (new FacturaDetalle()
                    {
                        IdParte = idParte,
                        IdFactura = factura.IdFactura,
                        ReferenceNumber = item.Attribute("ReferenceNumber").Value
                    });
                }

                // As in the sales path, only a unique match is deleted.
                if (detailList.Count == 1)
                {
                    Int32 Itemdetalle = detailList[0].Item;
                        // The part detail is deleted only if removing its pre-packing-list
                        // relation returned true.
                        if (fFacturaCompraBLL.PhysicalDeleteRelationPrePackingList(factura.IdFactura, detailList[0].IdDetalleFactura))
                            fFacturaCompraBLL.PhysicalDeletePartsDetails(factura.IdFactura, detailList[0].IdDetalleFactura, false);
                }

            }
        }
        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Renumbers every detail of the invoice in the order SelectInvoiceDetailbyIdInvoice
        /// returns them, so three details become 10, 20 and 30. Each update sends only Item and
        /// IdDetalleFactura. An invoice with no details gets no updates.
        /// </summary>
        public void CalculaItemFactura(Int32 IdFactura)
        {
            IList<FacturaDetalle> List = new FacturaDetalleBLL(objLoginInfo).SelectInvoiceDetailbyIdInvoice(new FacturaDetalle() { IdFactura = IdFactura });
            int item = 10;

            if (List.Count > 0)
            {
                foreach (var detalle in List)
                {
                    detalle.Item = item;
                    new FacturaDetalleBLL(objLoginInfo).UpdateInvoiceItem(new FacturaDetalle() { Item = detalle.Item, IdDetalleFactura = detalle.IdDetalleFactura });
                    item = item + 10;
                }
            }
        }
        #endregion
        


    }
}
