/*
 * Holds the business logic for invoices that the rest of the code does not cover elsewhere. It
 * builds the remesa invoice node of a prepedimento from the invoice, its details, catalog entries
 * and a packing list or shipping notice. It uploads a file to the customs broker over FTP or SFTP,
 * using the purchase or the sales settings. It answers validation and relation questions, reopens
 * invoices and attaches miscellaneous details to company orders. It also creates invoices from a
 * cargo release inside one mapper transaction, renumbers them from their active pattern, and
 * raises creation events only after the commit. Every helper BLL is built with the same li
 * context, so they all run for the same user, culture and company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.IO;
using SupplyTrack.Tools;
using Altova.Types;
using System.Xml.Schema;

namespace SupplyTrack.BLL
{
    public partial class FacturaBLL : GenericBLL<Factura, FacturaDAL, int, FacturaFinder>
    {
        #region XmlV2Class.Prepedimento

        /// <summary>
        /// Fills the caller's node and returns that same instance. If the invoice or the pedimento
        /// is not found, the node comes back untouched. Header fields are written first, then the
        /// package, quantity and weight totals, and then one purchase or sales item per detail
        /// line.
        /// </summary>
        public XmlV2Class.Prepedimento.InvoiceType2 GetPedimentoRemesaInvoice(int p_IdFactura, int p_IdPrepedimento, XmlV2Class.Prepedimento.InvoiceType2 p_RemesaInvoice)
        {
            MeasurementUnitBLL mubll = new MeasurementUnitBLL(li);
            CatalogoBLL bllCat = new CatalogoBLL(li);
            FacturaDetalleBLL detailBll = new FacturaDetalleBLL(li);
            IList<FacturaDetalle> details = null;

            PedimentoBLL bllPedimento = new PedimentoBLL(li);
            // Both records must exist before anything is written; the null check below guards the
            // whole build.
            Pedimento pedimento = bllPedimento.Select(p_IdPrepedimento);
            Factura invoice = Select(p_IdFactura);
            if (invoice != null && pedimento != null)
            {
                p_RemesaInvoice.eDocument.Value = invoice.EDocument;
                p_RemesaInvoice.InvoiceNumber.Value = invoice.NumeroFactura;
                // The invoice date is written only when FechaFactura has a value; otherwise the
                // node keeps whatever InvoiceDate it already had.
                if (invoice.FechaFactura.HasValue) p_RemesaInvoice.InvoiceDate.Value = new Altova.Types.DateTime(invoice.FechaFactura.Value);
                // The incoterm name comes from the catalog, filtered by domain 8 and the invoice's
                // IdIncoterm.
                CatalogoFinder finderCat = new CatalogoFinder()
                {
                    IdDominio = 8,
                    IdCatalogo = invoice.IdIncoterm
                };
                IList<Catalogo> result = bllCat.Select(finderCat);
                // Only the first match's Name is used; with no match, InvoiceType3 is left as it
                // was.
                if (result.Count > 0)
                {
                    p_RemesaInvoice.InvoiceType3.Value = result[0].Name;
                }

                p_RemesaInvoice.CurrencyConversion.Value = invoice.FactorMoneda;
                // The link is the id returned for this prepedimento, written as text, so 42
                // becomes "42".
                int idPedimento = new PedimentoBLL(li).getVinculoByIdPrepedimento(p_IdPrepedimento);
                p_RemesaInvoice.Link.Value = idPedimento.ToString();
                p_RemesaInvoice.CommercialValue.Value = invoice.Total;

                // get packed quantity from details
                details = detailBll.Select(new FacturaDetalleFinder() { IdFactura = p_IdFactura });
                // The three totals are zeroed before summing, so values already on the passed node
                // never add to the new sums.
                p_RemesaInvoice.PackagesQty.Value = 0;
                p_RemesaInvoice.TotalQuantity.Value = 0;
                p_RemesaInvoice.GrossWeight.Value = 0;
                if (details.Count > 0)
                {
                    foreach (FacturaDetalle InvoiceDetail in details)
                    {
                        // Only positive bulks are added; a detail with 0 or negative bulks adds
                        // nothing to PackagesQty.
                        if (InvoiceDetail.Bulks > 0)
                            p_RemesaInvoice.PackagesQty.Value += InvoiceDetail.Bulks;

                        // The gate is the line Total but the value added is CantidadUMC, so a
                        // detail with quantity 5 and Total 0 adds nothing to TotalQuantity.
                        if (InvoiceDetail.Total > 0)
                            p_RemesaInvoice.TotalQuantity.Value += InvoiceDetail.CantidadUMC;

                        // Weights add only when positive; for two details of 12.5 and 0,
                        // GrossWeight ends at 12.5.
                        if (InvoiceDetail.TotalWeight > 0)
                            p_RemesaInvoice.GrossWeight.Value += InvoiceDetail.TotalWeight;
                    }
                }


                // if packed quantity is 0 get it from packing list or shipping notice
                if (p_RemesaInvoice.PackagesQty.Value == 0 && p_RemesaInvoice.TotalQuantity.Value == 0 && p_RemesaInvoice.GrossWeight.Value == 0)
                {
                    // TipoOperacion 1 takes the figures from the packing list, and any other value
                    // takes them from the shipping notice.
                    if (pedimento.TipoOperacion == 1)
                    {
                        DetallePackingListBLL bll_packinglistdetailBLL = new DetallePackingListBLL(li);
                        // The packing list figures replace all three totals; packages go through
                        // Convert.ToInt32 and weight through Convert.ToDecimal.
                        PackingListDetail obj_packinglistdetailData = bll_packinglistdetailBLL.getQuantityForRemesas(p_IdFactura);
                        p_RemesaInvoice.PackagesQty.Value = Convert.ToInt32(obj_packinglistdetailData.PackedQuantity);
                        p_RemesaInvoice.TotalQuantity.Value = obj_packinglistdetailData.TotalValue;
                        p_RemesaInvoice.GrossWeight.Value = Convert.ToDecimal(obj_packinglistdetailData.GrossWeight);
                    }
                    else
                    {
                        SupplyTrack.DAL.ShippingNoticeDetailDAL shippingNoticeDetailData = new SupplyTrack.DAL.ShippingNoticeDetailDAL();
                        ShippingNoticeDetail shippingNoticeDetailObj = shippingNoticeDetailData.GetQuantitySND(p_IdFactura);
                        // If no shipping notice detail is found, the three totals stay at zero.
                        if (shippingNoticeDetailObj != null)
                        {
                            p_RemesaInvoice.PackagesQty.Value = (int)shippingNoticeDetailObj.QuantityOfBundles.Value;
                            p_RemesaInvoice.TotalQuantity.Value = shippingNoticeDetailObj.QuantityBoxesPerSKID.Value;
                            // The shipping notice weight is multiplied by 2.2046, so a TotalWeight
                            // of 10 gives a GrossWeight of 22.046.
                            p_RemesaInvoice.GrossWeight.Value = decimal.Multiply(shippingNoticeDetailObj.TotalWeight.Value, Convert.ToDecimal(2.2046));
                        }
                    }
                }

                //Agregar los materiales
                if (details.Count > 0)
                {
                    foreach (FacturaDetalle detail in details)
                    {
                        // invoice.Compra decides the item type for every line: purchase invoices
                        // get PurchaseInvoiceItem nodes and sales invoices get SalesInvoiceItem
                        // nodes.
                        if (invoice.Compra)
                        {
                            XmlV2Class.Prepedimento.PurchaseInvoiceItemType2 PVEItemType = p_RemesaInvoice.PurchaseInvoiceItem.Append();
                            PVEItemType.Item.Value = detail.Item.ToString();
                            PVEItemType.InvoiceNumber.Value = invoice.NumeroFactura;
                            PVEItemType.PUMQuantity.Value = detail.CantidadUMP;
                            PVEItemType.CUMQuantity.Value = detail.CantidadUMC;
                            PVEItemType.UnitaryPrice.Value = detail.PrecioUnitario;
                            // Amount and Total are both set from the detail's Total.
                            PVEItemType.Amount.Value = detail.Total;
                            PVEItemType.Total.Value = detail.Total;
                            // The CUM node is appended before the catalog lookup, so it stays in
                            // the document even when the unit is not found; only its Name and
                            // Type2 are then left unset.
                            XmlV2Class.Prepedimento.MeasureUnit tmo = PVEItemType.CUM.Append();

                            Catalogo catalogo = bllCat.Select(detail.IdUMC);
                            if (catalogo != null)
                            {
                                tmo.Name.Value = catalogo.Name;
                                // UnitMeasureType turns the catalog's StringVar4 into the unit
                                // type value written on the node.
                                tmo.Type2.Value = mubll.UnitMeasureType(catalogo.StringVar4);
                            }
                            // The PUM node follows the same pattern as CUM, only looked up by the
                            // detail's IdUMP.
                            XmlV2Class.Prepedimento.MeasureUnit tmom = PVEItemType.PUM.Append();
                            Catalogo cat = bllCat.Select(detail.IdUMP);
                            if (cat != null)
                            {
                                tmom.Name.Value = cat.Name;
                                tmom.Type2.Value = mubll.UnitMeasureType(cat.StringVar4);
                            }
                            XmlV2Class.Prepedimento.PartModel part = PVEItemType.PartModel2.Append();
                            ParteModeloBLL bllPart = new ParteModeloBLL(li);

                            // PartModel fills the newly appended part node from the detail's part
                            // id.
                            bllPart.PartModel(detail.IdParte, part);
                            PartsXSupplierFinder finderPSF = new PartsXSupplierFinder() { IdProveedor = invoice.IdProveedor, IdParte = detail.IdParte };
                            // This query only tests whether the supplier and part pair exists; the
                            // node itself is filled by a separate call on a new PartsXSupplierBLL.
                            IList<PartsXSupplier> listaPSF = new PartsXSupplierBLL(li).SelectPartXSupplierFull(finderPSF);
                            if (listaPSF.Count > 0)
                            {
                                XmlV2Class.Prepedimento.PartBySupplier PartBySupplier = PVEItemType.PartBySupplier2.Append();
                                PartsXSupplierBLL bll_PS = new PartsXSupplierBLL(li);
                                bll_PS.GetPartBySupplierNode(detail.IdParte, invoice.IdProveedor, PartBySupplier);
                            }
                            // Every item's detail node carries the invoice-level currency factor,
                            // so all lines of one invoice share the same value.
                            XmlV2Class.Prepedimento.PedimentoInvoiceDetail invdetail = PVEItemType.PurchaseInvoiceItemDetail.Append();
                            invdetail.CurrencyFactor.Value = invoice.FactorMoneda;
                        }
                        else
                        {
                            // The sales branch mirrors the purchase branch field for field. Its
                            // one difference is that it appends a ModelByCustomer node instead of
                            // a PartBySupplier node.
                            XmlV2Class.Prepedimento.SalesInvoiceItemType2 SVEItemType = p_RemesaInvoice.SalesInvoiceItem.Append();
                            SVEItemType.Item.Value = detail.Item.ToString();
                            SVEItemType.InvoiceNumber.Value = invoice.NumeroFactura;
                            SVEItemType.PUMQuantity.Value = detail.CantidadUMP;
                            SVEItemType.CUMQuantity.Value = detail.CantidadUMC;
                            SVEItemType.UnitaryPrice.Value = detail.PrecioUnitario;
                            SVEItemType.Amount.Value = detail.Total;
                            SVEItemType.Total.Value = detail.Total;
                            XmlV2Class.Prepedimento.MeasureUnit tmo = SVEItemType.CUM.Append();

                            Catalogo catalogo = bllCat.Select(detail.IdUMC);
                            if (catalogo != null)
                            {
                                tmo.Name.Value = catalogo.Name;
                                tmo.Type2.Value = mubll.UnitMeasureType(catalogo.StringVar4);
                            }
                            XmlV2Class.Prepedimento.MeasureUnit tmom = SVEItemType.PUM.Append();
                            Catalogo cat = bllCat.Select(detail.IdUMP);
                            if (cat != null)
                            {
                                tmom.Name.Value = cat.Name;
                                tmom.Type2.Value = mubll.UnitMeasureType(cat.StringVar4);
                            }
                            XmlV2Class.Prepedimento.PartModel part = SVEItemType.PartModel2.Append();
                            ParteModeloBLL bllPart = new ParteModeloBLL(li);

                            bllPart.PartModel(detail.IdParte, part);
                            PartsXSupplierFinder finderPSF = new PartsXSupplierFinder() { IdProveedor = invoice.IdProveedor, IdParte = detail.IdParte };
                            IList<PartsXSupplier> listaPSF = new PartsXSupplierBLL(li).SelectPartXSupplierFull(finderPSF);
                            // The lookup is still keyed by invoice.IdProveedor, and only a
                            // non-empty result adds a ModelByCustomer node.
                            if (listaPSF.Count > 0)
                            {
                                XmlV2Class.Prepedimento.ModelByCustomer partByCustomer = SVEItemType.ModelByCustomer2.Append();
                                PartsXSupplierBLL bll_PS = new PartsXSupplierBLL(li);
                                bll_PS.GetModelByCustomerNode(detail.IdParte, invoice.IdProveedor, partByCustomer);
                            }
                            XmlV2Class.Prepedimento.PedimentoInvoiceDetail invdetail = SVEItemType.SalesInvoiceItemDetail.Append();
                            invdetail.CurrencyFactor.Value = invoice.FactorMoneda;
                        }
                    }
                }
            }
            // The caller gets back the same object it passed in, now filled, or left unchanged
            // when the invoice or pedimento was not found.
            return p_RemesaInvoice;
        }
        #endregion

        /// <summary>
        /// Send to Custom Broker FTP
        /// </summary>
        /// <param name="p_File"></param>
        /// <param name="p_strNameFile"></param>
        public void SendToCustomBrokerFTP(MemoryStream p_File, String p_strNameFile, bool bPurchaseInvoice)
        {
            String strHost = String.Empty;
            String strUser = String.Empty;
            String strPassword = String.Empty;
            ProtocoloToUse protocolo = ProtocoloToUse.Unknow;
            int protocoToUse = 0;

            // bPurchaseInvoice picks the whole set of host, user, password and protocol settings,
            // so purchase and sales files can go to different servers.
            if (bPurchaseInvoice)
            {
                strHost = ApplicationSettings.FTPHostCustomBrokerUSAPurchase;
                strPassword = ApplicationSettings.FTPPasswordCustomBrokerUSAPurchase;
                strUser = ApplicationSettings.FTPUserCustomBrokerUSAPurchase;
                // If the protocol setting is not a number, TryParse leaves protocoToUse at 0,
                // which falls to the default case below.
                int.TryParse(ApplicationSettings.ProtocoloToUsePurchase, out protocoToUse);
            }
            else
            {
                strHost = ApplicationSettings.FTPHostCustomBrokerUSASales;
                strPassword = ApplicationSettings.FTPPasswordCustomBrokerUSASales;
                strUser = ApplicationSettings.FTPUserCustomBrokerUSASales;
                int.TryParse(ApplicationSettings.ProtocoloToUseSales, out protocoToUse);
            }

            // 1 maps to FTP, 2 to SFTP, and anything else, including 0 from a failed parse, maps
            // to Unknow; a setting of "2" therefore gives SFTP.
            switch (protocoToUse)
            {
                case 1:
                    protocolo = ProtocoloToUse.FTP;
                    break;

                case 2:
                    protocolo = ProtocoloToUse.SFTP;
                    break;

                default:
                    protocolo = ProtocoloToUse.Unknow;
                    break;
            }
            // The client receives the chosen host, credentials and protocol; the upload itself and
            // its handling of Unknow happen inside FTPClass.
            FTPClass ftpObject = new FTPClass(strHost, strUser, strPassword, protocolo);

            try
            {
                // The stream is uploaded under p_strNameFile as given; no name or path is built
                // here.
                ftpObject.UploadFile(p_File, p_strNameFile);
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught here, and it is thrown again;
                // other exceptions leave the method without passing through this block.
                throw ex;
            }
        }


        #region HTAuthorization

        /// <summary>
        /// Returns false only when the country catalog entry exists, the ValidInvoiceNumber setting
        /// is non-empty, and the entry's StringVar2 differs from that setting. A missing entry or
        /// an empty setting returns true.
        /// </summary>
        public bool ValidNumberInvoice(int IdPaisProveedor)
        {
            SupplyTrack.Objects.Catalogo objCatalogo = new SupplyTrack.Objects.Catalogo();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
            objCatalogo = objCatalogoBLL.Select(IdPaisProveedor);

            if (objCatalogo != null)
            {
                if (!string.IsNullOrEmpty(ApplicationSettings.ValidInvoiceNumber))
                {
                    // For example, with the setting "X" and StringVar2 "Y" the result is false;
                    // with StringVar2 "X" it is true.
                    if (objCatalogo.StringVar2 != ApplicationSettings.ValidInvoiceNumber)
                        return false;
                    else
                        return true;
                }
            }
            return true;
        }
        #endregion

        #region HT
        /// <summary>
        /// Lists the NumeroCompania of every part model on the invoice whose IdTipoMaterial is
        /// negative, joined with ", ". It returns "" when none qualify or the invoice has no
        /// details.
        /// </summary>
        public string GetMaterialWithoutClassType(int p_idINvoice)
        {
            string material = "";
            List<String> list_material = new List<String>();
            ParteModeloBLL bll_parteModelo = new ParteModeloBLL(li);
            ParteBLL bll_parte = new ParteBLL(li);

            FacturaDetalleBLL details_bll = new FacturaDetalleBLL(li);
            FacturaDetalleFinder details_firder = new FacturaDetalleFinder { IdFactura = p_idINvoice };
            IList<FacturaDetalle> invoice_details = details_bll.Select(details_firder);

            foreach (FacturaDetalle detalle_item in invoice_details)
            {
                ParteModelo pm = bll_parteModelo.Select(detalle_item.IdParte);
                // A negative IdTipoMaterial is what puts the part on the list; 0 and positive
                // values are skipped.
                if (pm.IdTipoMaterial < 0)
                {
                    list_material.Add(pm.NumeroCompania);
                }
            }
            // Aggregate throws on an empty sequence, so the join runs only when at least one part
            // qualifies. Parts "A" and "B" give "A, B".
            if (list_material.Count > 0)
            {
                material = list_material.Aggregate((x, y) => x + ", " + y);
            }
            return material;
        }
        /// <summary>
        /// Attaches one invoice detail to the company's miscellaneous purchase or sales order. It
        /// adds the part to that order, then links the new order detail back to the invoice detail
        /// with a scaled quantity.
        /// </summary>
        public void ApplyMiscelaneousDetail(int p_IdInvoiceDetail)
        {
            FacturaDetalleBLL detailBll = new FacturaDetalleBLL(li);
            FacturaDetalle detail = detailBll.Select(p_IdInvoiceDetail);
            Factura invoice = Select(detail.IdFactura);
            SettingsBLL setBll = new SettingsBLL(li);
            // Company settings are filtered by idCompany; with no settings row the method does
            // nothing.
            Settings setFinder = new Settings { IdCompany = idCompany };
            IList<Settings> companyData = setBll.Select(setFinder);
            if (companyData.Count > 0)
            {
                // Purchase invoices use the miscellaneous purchase order and sales invoices the
                // miscellaneous sales order; an id of 0 or less means none is configured and
                // nothing is created.
                int IdMiscelaneousPO = invoice.Compra ? companyData[0].IdPurchaseOrderMiscelaneous : companyData[0].IdSalesOrderMiscelaneous;
                if (IdMiscelaneousPO > 0)
                {
                    OrdenBLL bll_order = new OrdenBLL(li);
                    bool createDetail = true;

                    SettingsBLL settingsBLL = new SettingsBLL(li);
                    // When the ValidateSupplierCustomerMiscelaneousInvoice setting is true, the
                    // order's IdProveedor must equal the invoice's IdProveedor, or no detail is
                    // created. The same check is applied to sales invoices.
                    bool valideSupplierAndCustomer = settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("ValidateSupplierCustomerMiscelaneousInvoice").BoolResult;
                    if (valideSupplierAndCustomer == true)
                    {
                        Orden order = bll_order.Select(IdMiscelaneousPO);
                        if (order.IdProveedor != invoice.IdProveedor)
                        {
                            createDetail = false;
                        }
                    }

                    if (createDetail == true)
                    {
                        OrdenDetalleBLL bll_ordenDetalle = new OrdenDetalleBLL(li);

                        // AddMaterialToOrder returns the new order detail id, which is then
                        // reloaded to read its CantidadUMP.
                        int IdOrderDtl = bll_order.AddMaterialToOrder(IdMiscelaneousPO, detail.IdParte, detail.IdDetalleFactura);
                        OrdenDetalle orderDetail = bll_ordenDetalle.Select(IdOrderDtl);
                        // The order quantity is scaled by the detail's UMP-to-UMC ratio: an order
                        // CantidadUMP of 10 with a detail UMP of 4 and UMC of 2 gives 10 × 2 = 20.
                        decimal qty = orderDetail.CantidadUMP * (detail.CantidadUMP / detail.CantidadUMC);
                        if (invoice.Compra)
                        {
                            FacturaCompraBLL bllFC = new FacturaCompraBLL(li);
                            // The purchase relation call takes an extra true argument that the
                            // sales call below does not; both pass -1 for their two trailing ids.
                            bllFC.InsertRelationPurchaseOrderDetail(p_IdInvoiceDetail, IdOrderDtl, qty, -1, -1, true);
                        }
                        else
                        {
                            FacturaVentaBLL bllFV = new FacturaVentaBLL(li);
                            bllFV.InsertRelationSaleOrderDetail(p_IdInvoiceDetail, IdOrderDtl, qty, -1, -1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Insert the required quantity in covered materail request detail
        /// </summary>
        /// <param name="invoice">Invoice Object</param>
        /// <returns>ID generated</returns>
        public int UpdateCoveReqQty(Factura invoice)
        {
            // Runs the DAL update for the covered request quantity and returns its result.
            FacturaDAL dal = new FacturaDAL();
            int result = 0;

            try
            {
                result = dal.UpdateCoveReqQty(invoice);
            }
            catch (Exception ex)
            {
                // Any DAL failure is turned into a plain Exception whose text gives the tier,
                // class and method followed by the original message.
                throw new Exception("Erro-Tier:DAL; Location: FacturaBLL; Class: FacturaDAL; Method: UpdateCoveReqQty; Error: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// True as soon as any detail of the invoice is related to a document; the loop stops at
        /// the first hit, and an invoice with no details returns false.
        /// </summary>
        public bool IsRelatedToDocument(int p_idInvoice)
        {
            bool result = false;
            FacturaDAL dal = new FacturaDAL();
            FacturaDetalleBLL bllDetail = new FacturaDetalleBLL(li);
            IList<FacturaDetalle> details = bllDetail.Select(new FacturaDetalleFinder { IdFactura = p_idInvoice });
            foreach (FacturaDetalle detail in details)
            {
                if (dal.IsRelatedToDocumentByDetail(detail.IdDetalleFactura))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// The same check as above, for one detail id only.
        /// </summary>
        public bool IsRelatedToDocumentByDetail(int p_idInvoiceDetail)
        {
            FacturaDAL dal = new FacturaDAL();
            return dal.IsRelatedToDocumentByDetail(p_idInvoiceDetail);
        }

        /// <summary>
        /// Cambia el estatus de una factura a OPEN
        /// </summary>
        /// <param name="p_idInvoice">Invoice Id</param>
        public void ReOpen(int p_idInvoice)
        {
            // Reopening raises one event chosen by the invoice kind, then sets the open status
            // fields, saves them and writes a log entry, in that order.
            LogActionBLL logActionBLL = new LogActionBLL(li);
            Factura invoice = Select(p_idInvoice);
            if (invoice.Compra)
            {
                FacturaCompraBLL bll = new FacturaCompraBLL(li);
                FacturaCompra compraFiscal = bll.Select(p_idInvoice);
                // Transit purchase invoices are those whose TransitType has a value and is true;
                // only they may lose packing list details.
                if (compraFiscal.TransitType != null && compraFiscal.TransitType.Value)
                {
                    // The packing list details are removed only when no detail of the invoice is
                    // related to another document; otherwise they stay and only the event fires.
                    if (!IsRelatedToDocument(p_idInvoice))
                    {
                        // when transit purchase invoice is opened, delete the packing list detail if not related to other documents (LOCS, Pedimentos....)
                        PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(li);
                        PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
                        FacturaDetalleBLL bllDetalleFactura = new FacturaDetalleBLL(li);
                        FacturaDetalleFinder detalleFacturaFinder = new FacturaDetalleFinder { IdFactura = p_idInvoice };
                        IList<FacturaDetalle> lista_FacturaDetalle = bllDetalleFactura.Select(detalleFacturaFinder);
                        foreach (FacturaDetalle item in lista_FacturaDetalle)
                        {
                            // A single finder is reused, and its IdDetalleFactura is overwritten
                            // for each invoice detail before the query.
                            packingListDetailFinder.IdDetalleFactura = item.IdDetalleFactura;
                            IList<PackingListDetail> packinglisdetails = packingListDetailBLL.Select(packingListDetailFinder);
                            foreach (PackingListDetail pkDtl in packinglisdetails)
                            {
                                try
                                {
                                    // A failed delete is silently swallowed, so the remaining
                                    // packing list details are still attempted.
                                    packingListDetailBLL.PhysicalDelete(pkDtl.IdPackingListDetail);
                                }
                                catch { }
                            }

                        }
                    }
                    //se dispara el evento cuando se abre la factura de compra de tránsito
                    using (Events.PurchasetransitInvoiceOpened purchasetransitInvoiceOpenedEvent = new Events.PurchasetransitInvoiceOpened())
                    {
                        // Only the invoice id is set on the event object, which is then disposed
                        // when the using block ends.
                        purchasetransitInvoiceOpenedEvent.IdPurchaseInvoice = p_idInvoice;
                    }
                }
                // if  purchase misc and purchase invoice
                else if (!compraFiscal.TypeMiscelaneous.HasValue && !compraFiscal.TransitType.HasValue)
                {
                    //se dispara el evento cuando se abre la factura de compra fiscal
                    using (Events.PurchaseFiscalInvoiceOpened purchaseFiscalInvoiceOpenedEvent = new Events.PurchaseFiscalInvoiceOpened())
                    {
                        // The fiscal event fires when both TypeMiscelaneous and TransitType are
                        // null.
                        purchaseFiscalInvoiceOpenedEvent.IdPurchaseInvoice = p_idInvoice;
                    }
                }
                else
                {
                    //se dispara el evento cuando se abre la factura de compra
                    using (Events.PurchaseInvoiceOpened purchaseInvoiceOpenedEvent = new Events.PurchaseInvoiceOpened())
                    {
                        // Reached when TransitType is false, or when TypeMiscelaneous has a value
                        // while TransitType is not true; for example, TransitType false gives this
                        // general opened event.
                        purchaseInvoiceOpenedEvent.IdPurchaseInvoice = p_idInvoice;
                    }
                }
            }
            else
            {
                //se dispara el evento cuando se abre la factura de venta
                using (Events.SalesInvoiceOpened salesInvoiceOpenedEvent = new Events.SalesInvoiceOpened())
                {
                    // Every non-purchase invoice raises the sales opened event with the same id.
                    salesInvoiceOpenedEvent.IdSalesInvoice = p_idInvoice;
                }
            }
            // These status values are set after the event and saved in one UpdateInvoice call.
            invoice.IndicadorEstado = "O";
            invoice.Status = '3';
            invoice.ReOpen = true;

            UpdateInvoice(invoice);

            // typeof(Factura) joined with a string uses the type's full name, so the log text is
            // that name followed by the ReOpen resource text.
            logActionBLL.InsertLogAction(3, typeof(Factura) + Resources.SupplyTrack.ReOpen, p_idInvoice);

        }
        #endregion

        #region CreateInvoicesFromCargoRelease

        /// <summary>
        /// Creates invoices for a cargo release and renumbers each one from its active pattern, all
        /// in one transaction. Only after the commit does it raise a creation event for each
        /// invoice that was renumbered.
        /// </summary>
        public IList<Factura> CreateInvoicesFromCargoRelease(int IdCargoRelease)
        {
            FacturaDAL dal = new FacturaDAL();
            // The DAL is given the shared mapper so its insert takes part in the transaction begun
            // below.
            dal.Map = mapper;

            FacturaCompraBLL fcbll = new FacturaCompraBLL(li);
            FacturaVentaBLL fvbll = new FacturaVentaBLL(li);

            InvoiceNumberPatternBLL invoicebll = new InvoiceNumberPatternBLL(li);
            InvoiceNumberPattern invoicePattern;

            // The cargo release id travels in IdCrossDock, together with the caller's login and
            // culture.
            Factura finder = new Factura() { IdCrossDock = IdCargoRelease, Login = li.Login, Culture = li.Culture };
            IList<Factura> result = new List<Factura>();

            FacturaCompra invoice_purc_fiscal = new FacturaCompra();
            SettingsBLL bllSettings = new SettingsBLL(li);
            // get the company settings
            var company = bllSettings.SelectCompany(li.IdCompany);
            try
            {
                mapper.BeginTransaction();
                // The DAL creates the invoices and returns them, and every later step in this
                // transaction works on that list.
                result = dal.CreateInvoicesFromCargoRelease(finder);
                //Update the Invoices to get the pattern and assign it

                foreach (Factura invoice in result)
                {
                    var invoiceData = invoice;
                    // The pattern is looked up by a key derived from the invoice; a missing or
                    // inactive pattern throws a validation error for the whole batch.
                    invoicePattern = invoicebll.SelectInvoiceNumberPatternByUniqueKey(getInvoiceNumberPattern(invoiceData));
                    if (invoicePattern != null && invoicePattern.Active)
                    {
                        // Invoices whose number already starts with the pattern prefix keep it and
                        // are not marked new, so they get no recalculation and no event. With the
                        // prefix "PI-", the number "PI-0005" is left alone.
                        if (!invoiceData.NumeroFactura.StartsWith(invoicePattern.PatternPrefix))
                        {
                            // The pattern's material type overwrites the invoice's only when the
                            // company has AutoGenerateInvoiceType set.
                            if (company != null && company.AutoGenerateInvoiceType) invoiceData.IdTipoMaterial = invoicePattern.IdMaterialType;
                            invoiceData.NumeroFactura = invoicebll.NextInvoiceNumber(invoicePattern);
                            Update(invoiceData);
                            // IsNew is set only on the in-memory object; the event loop after the
                            // commit relies on this flag.
                            invoiceData.IsNew = true;
                            // Totals are recalculated by the purchase or sales BLL, then an
                            // exception detail is created for each invoice line.
                            if (invoiceData.IdFactura > 0)
                            {
                                if (invoiceData.Compra)
                                {
                                    fcbll.CalculateInvoice(invoiceData.IdFactura);
                                }
                                else
                                {
                                    fvbll.CalculateInvoice(invoiceData.IdFactura);
                                }
                                FacturaDetalleBLL fbll = new FacturaDetalleBLL(li);
                                foreach (FacturaDetalle detail in fbll.Select(new FacturaDetalleFinder { IdFactura = invoiceData.IdFactura }))
                                {
                                    fbll.CreateExceptionInvoiceDetail(detail, invoiceData);
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new SupplyTrackValidationException(Resources.Errors.NoSetupInvoiceNumber);
                    }
                }
                // Commit happens only after every invoice is processed, so any throw inside the
                // loop rolls back all of them.
                mapper.CommitTransaction();
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // A SQL error about a missing part conversion, in either English or Spanish
                // wording, is rolled back and rethrown as a validation exception.
                if (e.Message.Contains("Theres is no conversion for Part") || e.Message.Contains("No existe una conversión para la Parte"))
                {
                    throw new SupplyTrackValidationException(e.Message);
                }
            }
            catch (Exception)
            {
                // Any other exception, including the missing-pattern validation error, rolls back
                // when a session is open and is rethrown unchanged.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw;
            }




            /********************************
             Eventos
             ******************************/
            foreach (Factura invoice in result)
            {
                // Events fire only for invoices flagged IsNew, after the transaction is committed.
                var invoiceData = invoice;
                if (invoiceData.IsNew)
                {
                    if (invoiceData.Compra)
                    {

                        // Purchase invoices are reloaded through FacturaCompraBLL to read
                        // TransitType and TypeMiscelaneous, which pick the event as in ReOpen.
                        invoice_purc_fiscal = fcbll.Select(invoiceData.IdFactura);
                        if (invoice_purc_fiscal.TransitType.HasValue && invoice_purc_fiscal.TransitType.Value)
                        {
                            //se dispara el evento cuando se crea la factura de compra de tránsito
                            using (Events.PurchasetransitInvoiceCreated purchasetransitInvoiceCreatedEvent = new Events.PurchasetransitInvoiceCreated())
                            {
                                purchasetransitInvoiceCreatedEvent.IdPurchaseInvoice = invoice_purc_fiscal.IdFactura;
                            }
                        }
                        // if it's't  purchase misc and is purchase invoice
                        else if (!invoice_purc_fiscal.TypeMiscelaneous.HasValue && !invoice_purc_fiscal.TransitType.HasValue)
                        {
                            //se dispara el evento cuando se crea la factura de compra fiscal
                            using (Events.PurchaseFiscalInvoiceCreated purchaseFiscalInvoiceCreatedEvent = new Events.PurchaseFiscalInvoiceCreated())
                            {
                                purchaseFiscalInvoiceCreatedEvent.IdPurchaseInvoice = invoice_purc_fiscal.IdFactura;
                            }
                        }
                        else
                        {
                            //se dispara el evento cuando se crea la factura de compra
                            using (Events.PurchaseInvoiceCreated purchaseInvoiceCreatedEvent = new Events.PurchaseInvoiceCreated())
                            {
                                purchaseInvoiceCreatedEvent.IdPurchaseInvoice = invoice_purc_fiscal.IdFactura;
                            }
                        }
                    }
                    else
                    {
                        //se dispara el evento cuando se crea la factura de venta
                        using (Events.PurchaseInvoiceCreated purchaseInvoiceCreatedEvent = new Events.PurchaseInvoiceCreated())
                        {
                            // Non-purchase invoices raise a PurchaseInvoiceCreated event carrying
                            // the invoice id.
                            purchaseInvoiceCreatedEvent.IdPurchaseInvoice = invoiceData.IdFactura;
                        }
                    }
                }
            }


            /*********************
             FIN Eventos
             ********************/





            return result;
        }
        #endregion


        /// <summary>
        /// The invoice is passed straight to a new FacturaDAL, which is not given the shared
        /// mapper.
        /// </summary>
        public void UpdateTipoCambio(Factura factura)
        {
            FacturaDAL dal = new FacturaDAL();
            dal.UpdateTipoCambio(factura);
        }

    }
}
