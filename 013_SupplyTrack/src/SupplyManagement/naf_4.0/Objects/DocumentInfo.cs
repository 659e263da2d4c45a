/*
 * Resolves facts about one stored document, named by a DocumentGeneralType and an integer id, each
 * time a property is read: its display number, owning company id, cities, inbound flag, supplier
 * or customer ids, parent type and parent id. GetCompany and GetDocumentNumber switch on
 * DocumentType and load the record through that type's BLL class, built with the login info li,
 * often walking from a detail row up to its header before reading a field. The cities, inbound
 * flag, supplier or customer list and parent id come from DocumentReferenceDAL, while the parent
 * type is a fixed in-memory mapping. Nothing is cached, so every property read runs its lookups
 * again, and no call order is required.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimelor.Shared.Enums;
using DTO;
using LocationTypeEnum = SupplyTrack.Objects.MilestoneConfig.LocationTypeEnum;


namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds only the document's type, its id and the login captured at creation; every other
    /// member computes its value on demand from these three.
    /// </summary>
    public class DocumentInfo
    {
        /// <summary>
        /// Picks the branch in GetCompany, GetDocumentNumber and GetDocumentParent and is passed to
        /// every DocumentReferenceDAL call; readonly, so it is fixed for the life of the instance.
        /// </summary>
        public readonly DocumentGeneralType DocumentType;
        /// <summary>
        /// Its meaning depends on DocumentType: for most types it is the record's own key, but for
        /// Pedimento it is matched as IdDetallePrepedimento, for FacturaVentaDetallesServicio as
        /// IdDetalle and for YMSPacking as IdPackingNumber.
        /// </summary>
        public readonly int IdDocument;
        /// <summary>
        /// Set by the field initializer from LoginInfo.CurrentLoginInfo when the object is created,
        /// so later lookups use the login object that was current then; each BLL built in this
        /// class receives it, while CatalogoDAL and DocumentReferenceDAL are built without it.
        /// </summary>
        protected LoginInfo li = LoginInfo.CurrentLoginInfo;

        /// <summary>
        /// Only stores the pair; no lookup runs and the id is not checked against the type, so a
        /// mismatch only shows up when a property is read.
        /// </summary>
        public DocumentInfo(DocumentGeneralType type, int id)
        {
            DocumentType = type;
            IdDocument = id;
        }

        /// <summary>
        /// Runs GetDocumentNumber on every read, querying again each time; null when the type has
        /// no branch there or the lookup returns null.
        /// </summary>
        public string DocumentNumber
        {
            get
            {
                return GetDocumentNumber();
            }
        }

        /// <summary>
        /// Runs GetCompany on every read; null for types with an empty or missing branch and when
        /// the lookup returns null.
        /// </summary>
        public int? IdCompany
        {
            get
            {
                return GetCompany();
            }
        }

        /// <summary>
        /// Delegates to DocumentReferenceDAL on every read; the list content and its order are
        /// whatever GetSupplierCustomerByDocument returns.
        /// </summary>
        public IList<int> LstSupplierCustomer
        {
            get 
            {
                return GetSupplierCustomer();
            }
        }

        /// <summary>
        /// Asks the DAL for the city with location type LocationTypeEnum.C, whereas DocumentCity
        /// passes null; both run a fresh query on each read.
        /// </summary>
        public int? CompanyCity
        {
            get
            {
                return GetCity(LocationTypeEnum.C);
            }
        }

        /// <summary>
        /// Same DAL call as CompanyCity but with null as the location type.
        /// </summary>
        public int? DocumentCity
        {
            get
            {
                return GetCity(null);
            }
        }

        /// <summary>
        /// Tri-state: true or false as the DAL reports the operation type for this document, or
        /// null when it returns no value.
        /// </summary>
        public bool? Inbound
        {
            get
            {
                return GetOperationType();
            }
        }

        /// <summary>
        /// Non-nullable, so the DAL call must yield some integer even when the document has no
        /// parent; pairs with DocTypeParent, which is derived without a query.
        /// </summary>
        public int IdDocumentParent
        {
            get
            {
                return GetIdDocumentParent();
            }
        }

        /// <summary>
        /// Computed purely from DocumentType by GetDocumentParent, with no database access.
        /// </summary>
        public DocumentGeneralType DocTypeParent
        {
            get
            {
                return GetDocumentParent();
            }
        }


        /// <summary>
        /// Loads the record for DocumentType and IdDocument through the matching BLL and returns
        /// its company field under whichever name the entity uses (IdCompany, IdCompania,
        /// IdEntidadOperacion, IdCompañia). Detail types walk to their header first: a
        /// FacturaDetalle row with IdFactura 12 makes the second call facturaB.Select(12) and
        /// returns that invoice's IdCompania.
        /// </summary>
        private int? GetCompany()
        {
            // Stays null when no case matches, when the case body is empty (Prefactura,
            // ConfigLayout and the like) or when the looked-up record is null.
            int? companyId = null;
            // These three placeholders and the three BLL objects below are created on every call
            // whatever the branch; factura, release and ordenCompra are overwritten with Select
            // results in the branches that use them.
            SupplyTrack.Objects.Factura factura = new Factura();
            SupplyTrack.Objects.Release release = new Release();
            SupplyTrack.Objects.OrdenCompra ordenCompra = new OrdenCompra();
            SupplyTrack.BLL.UbicacionBLL UbicacionBLL = new SupplyTrack.BLL.UbicacionBLL(li);
            // facturaB serves every invoice branch: FacturaVenta, FacturaCompra, PurchaseInvoice,
            // the four invoice-detail types, FacturaVentaConsolidado and
            // FacturaVentaDetallesServicio.
            SupplyTrack.BLL.FacturaBLL facturaB = new SupplyTrack.BLL.FacturaBLL(li);
            // OrdenCompraBLL serves both the OrdenCompra and PurchaseOrder cases, which make the
            // same SelectPurchaseOrderNumberById call and read the same IdCompania.
            SupplyTrack.BLL.OrdenCompraBLL OrdenCompraBLL = new SupplyTrack.BLL.OrdenCompraBLL(li);
            switch (DocumentType)
            {
                // A CargoRelease record carries its own IdCompany, so one lookup is enough.
                case DocumentGeneralType.CargoRelease:
                    {
                        SupplyTrack.BLL.CargoReleaseBLL cReleaseBLL = new BLL.CargoReleaseBLL(li);
                        BLL.EntidadBLL entidadBLL = new BLL.EntidadBLL(li);
                        CargoRelease cRelease = cReleaseBLL.Select(IdDocument);
                        if (cRelease != null)
                        {
                            companyId = cRelease.IdCompany;
                        }
                    }
                    break;
                // For prePedimento the company is IdEntidadOperacion of the Pedimento loaded by
                // IdDocument; the Remesa and Pedimento cases reach the same field through other
                // keys.
                case DocumentGeneralType.prePedimento:
                    {
                        SupplyTrack.BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(li);
                        Pedimento pedimento = pedimentoBLL.Select(IdDocument);
                        if (pedimento != null)
                        {
                            companyId = pedimento.IdEntidadOperacion;
                        }
                    }
                    break;
                // PortEntry and CargoOrder use type-specific select methods rather than Select but
                // otherwise follow the same load-then-read pattern.
                case DocumentGeneralType.PortEntry:
                    {
                        SupplyTrack.BLL.PortEntryBLL portEntryBLL = new BLL.PortEntryBLL(li);
                        PortEntry portEntry = portEntryBLL.SelectPortEntryById(IdDocument);
                        if (portEntry != null)
                        {
                            companyId = portEntry.IdCompany;
                        }
                    }
                    break;
                case DocumentGeneralType.CargoOrder:
                    {
                        SupplyTrack.BLL.CargoOrderBLL cargoOrderBLL = new BLL.CargoOrderBLL(li);
                        CargoOrder cargoOrder = cargoOrderBLL.SelectCargoOrderById(IdDocument);
                        if (cargoOrder != null)
                        {
                            companyId = cargoOrder.IdCompany;
                        }
                    }
                    break;
                // Sales and purchase invoices share one Factura lookup by id and read IdCompania.
                case DocumentGeneralType.FacturaVenta:
                case DocumentGeneralType.FacturaCompra:
                    {
                        factura = facturaB.Select(IdDocument);
                        if (factura != null)
                        {
                            companyId = factura.IdCompania;
                        }
                    }
                    break;
                // Same call and field as the PurchaseOrder case further down.
                case DocumentGeneralType.OrdenCompra:
                    {
                        ordenCompra = OrdenCompraBLL.SelectPurchaseOrderNumberById(IdDocument);
                        if (ordenCompra != null)
                        {
                            companyId = ordenCompra.IdCompania;
                        }
                    }
                    break;
                // MaxMinEvent records hold IdCompany directly.
                case DocumentGeneralType.MaxMinEvent:
                    {
                        BLL.MaxMinEventBLL MaxMinEventBLL = new BLL.MaxMinEventBLL(li);
                        MaxMinEvent MaxMinEvent1 = MaxMinEventBLL.Select(IdDocument);
                        if (MaxMinEvent1 != null)
                        {
                            companyId = MaxMinEvent1.IdCompany;
                        }
                    }
                    break;
                // The confirmation's company comes from its PickupRequest, found through
                // IdPickupRequest; if either record is null, companyId stays null.
                case DocumentGeneralType.PickupConfirmation:
                    {
                        SupplyTrack.BLL.PickupConfirmationBLL PickupConfirmationBLL = new BLL.PickupConfirmationBLL(li);
                        PickupConfirmation PickupConfirmation = PickupConfirmationBLL.Select(IdDocument);
                        if (PickupConfirmation != null)
                        {
                            SupplyTrack.BLL.PickupRequestBLL PickupRequestBLL = new BLL.PickupRequestBLL(li);
                            // The new PickupRequest is replaced on the next line by the Select
                            // result.
                            PickupRequest PickupRequest = new PickupRequest();
                            PickupRequest = PickupRequestBLL.Select(PickupConfirmation.IdPickupRequest);
                            if (PickupRequest != null)
                                companyId = PickupRequest.IdCompany;
                        }
                    }
                    break;
                // Direct lookup; the PickupConfirmation case reaches the same kind of record one
                // step later.
                case DocumentGeneralType.PickupRequest:
                    {
                        SupplyTrack.BLL.PickupRequestBLL PickupRequestBLL = new BLL.PickupRequestBLL(li);
                        PickupRequest PickupRequest = PickupRequestBLL.Select(IdDocument);
                        if (PickupRequest != null)
                        {
                            companyId = PickupRequest.IdCompany;
                        }
                    }
                    break;
                // MLDprePackingList loads through PrePackingListBLL and reads IdCompany.
                case DocumentGeneralType.MLDprePackingList:
                    {
                        SupplyTrack.BLL.PrePackingListBLL PrePackingListBLL = new BLL.PrePackingListBLL(li);
                        MLDPrePackingList PrePackingList = PrePackingListBLL.Select(IdDocument);
                        if (PrePackingList != null)
                        {
                            companyId = PrePackingList.IdCompany;
                        }
                    }
                    break;
                // Same lookup as the FacturaVenta and FacturaCompra cases, kept under its own case
                // label.
                case DocumentGeneralType.PurchaseInvoice:
                    {
                        factura = facturaB.Select(IdDocument);
                        if (factura != null)
                        {
                            companyId = factura.IdCompania;
                        }
                    }
                    break;
                // All four invoice-detail types load a FacturaDetalle by IdDocument and then its
                // header Factura through IdFactura; the company is read from the header.
                case DocumentGeneralType.FacturaCompraDetalle:
                case DocumentGeneralType.FacturaVentaDetalle:
                // GetDocumentNumber lists only FacturaCompraDetalle and FacturaVentaDetalle, so
                // PurchaseInvoiceDetail and SalesInvoiceDetail get a company here but a null
                // number there.
                case DocumentGeneralType.PurchaseInvoiceDetail:
                case DocumentGeneralType.SalesInvoiceDetail:
                    {
                        SupplyTrack.BLL.FacturaDetalleBLL facturaDetalleBLL = new BLL.FacturaDetalleBLL(li);
                        FacturaDetalle facturaDetalle = facturaDetalleBLL.Select(IdDocument);
                        if (facturaDetalle != null)
                        {
                            factura = facturaB.Select(facturaDetalle.IdFactura);
                            companyId = factura.IdCompania;
                        }
                    }
                    break;
                // Identical to the OrdenCompra case above.
                case DocumentGeneralType.PurchaseOrder:
                    {
                        ordenCompra = OrdenCompraBLL.SelectPurchaseOrderNumberById(IdDocument);
                        if (ordenCompra != null)
                        {
                            companyId = ordenCompra.IdCompania;
                        }
                    }
                    break;
                // Service quotes carry IdCompany; ServiceQuoteDetail is an empty case below, so
                // quote details resolve no company.
                case DocumentGeneralType.ServiceQuote:
                    {
                        SupplyTrack.BLL.ServiceQuoteBLL ServiceQuoteBLL = new BLL.ServiceQuoteBLL(li);
                        ServiceQuote ServiceQuote = ServiceQuoteBLL.Select(IdDocument);
                        if (ServiceQuote != null)
                        {
                            companyId = ServiceQuote.IdCompany;
                        }
                    }
                    break;
                // Release and ReleaseSO both load through ReleaseBLL.Select by IdDocument.
                case DocumentGeneralType.Release:
                    {
                        release = new SupplyTrack.BLL.ReleaseBLL(li).Select(IdDocument);
                        if (release != null)
                        {
                            companyId = release.IdCompany;
                        }
                    }
                    break;
                // Both detail types load the ReleaseDetail by IdDocument, then fetch the header
                // through SelectReleaseById, which takes a Release object rather than an id.
                case DocumentGeneralType.ReleaseDetail:
                case DocumentGeneralType.ReleaseDetailTime:
                    {
                        SupplyTrack.BLL.ReleaseDetailBLL releaseDetailBLL = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetail releaseDetail = new ReleaseDetail();
                        releaseDetail = releaseDetailBLL.Select(IdDocument);
                        SupplyTrack.BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(li);
                        Release release1 = new Release();
                        // release1 is a probe whose only set field is IdRelease, so the header key
                        // is the detail's IdRelease, not IdDocument.
                        release1.IdRelease = releaseDetail.IdRelease;
                        release = releaseBLL.SelectReleaseById(release1);
                        if (release != null)
                        {
                            companyId = release.IdCompany;
                        }
                    }
                    break;
                // Consolidated sales invoices are loaded as ordinary Factura records for this
                // lookup.
                case DocumentGeneralType.FacturaVentaConsolidado:
                    {
                        factura = facturaB.Select(IdDocument);
                        if (factura != null)
                        {
                            companyId = factura.IdCompania;
                        }
                    }
                    break;
                // Sales orders read IdCompania; OrdenVentaDetalle is an empty case, so sales order
                // details resolve no company.
                case DocumentGeneralType.OrdenVenta:
                    {
                        SupplyTrack.BLL.OrdenVentaBLL OrdenVentaBLL = new BLL.OrdenVentaBLL(li);
                        OrdenVenta OrdenVenta = OrdenVentaBLL.Select(IdDocument);
                        if (OrdenVenta != null)
                        {
                            companyId = OrdenVenta.IdCompania;
                        }
                    }
                    break;
                // Same as Release; GetDocumentNumber groups ReleaseSO with Release under one case.
                case DocumentGeneralType.ReleaseSO:
                    {
                        release = new SupplyTrack.BLL.ReleaseBLL(li).Select(IdDocument);
                        if (release != null)
                        {
                            companyId = release.IdCompany;
                        }
                    }
                    break;
                // Shipping notices carry their company in IdCompany.
                case DocumentGeneralType.ShippingNotice:
                    {
                        BLL.ShippingNoticeBLL shippingNoticeBLL = new BLL.ShippingNoticeBLL(li);
                        ShippingNotice shippingNotice = shippingNoticeBLL.Select(IdDocument);
                        Ubicacion ubicacion = UbicacionBLL.Select(shippingNotice.IdDestinationLocation);
                        UbicacionFinder finder = new UbicacionFinder() { IdCompany = li.IdCompany };


                        if (shippingNotice != null)
                        {

                            companyId = shippingNotice.IdCompany;
                        }

                    }
                    break;
                // Transport documents name the company IdCompania.
                case DocumentGeneralType.DocumentoTransporte:
                    {
                        SupplyTrack.BLL.DocumentoTransporteBLL documentoTransporteBLL = new BLL.DocumentoTransporteBLL(li);
                        DocumentoTransporte documentoTransporte1 = documentoTransporteBLL.Select(IdDocument);
                        if (documentoTransporte1 != null)
                        {
                            companyId = documentoTransporte1.IdCompania;
                        }
                    }
                    break;
                // A packing list detail reaches its company in three hops:
                // SelectPackingListByDetalle returns a finder filled with IdPackingList, that
                // PackingList gives IdTransportDocument, and the DocumentoTransporte with that id
                // gives IdCompania.
                case DocumentGeneralType.DetallePackingList:
                    {
                        SupplyTrack.BLL.DetallePackingListBLL detallePackingListBLL = new BLL.DetallePackingListBLL(li);
                        DetallePackingListFinder finder = new DetallePackingListFinder() { IdDetallePackingList = IdDocument };
                        SupplyTrack.BLL.DocumentoTransporteBLL documentoTransporteBLL = new BLL.DocumentoTransporteBLL(li);
                        SupplyTrack.BLL.PackingListBLL packingListBLL = new BLL.PackingListBLL(li);
                        PackingList packingList = new PackingList();
                        finder = detallePackingListBLL.SelectPackingListByDetalle(finder);
                        packingList = packingListBLL.Select(finder.IdPackingList);
                        // IdTransportDocument is nullable and read with .Value, which throws
                        // InvalidOperationException when the packing list has no transport
                        // document.
                        DocumentoTransporte documnetoTransporte = documentoTransporteBLL.Select(packingList.IdTransportDocument.Value);
                        if (documnetoTransporte != null)
                        {
                            companyId = documnetoTransporte.IdCompania;
                        }
                    }
                    break;
                // The YMSReception type loads through ReceptionBLL and a Reception entity, while
                // the YMS type below uses YMSReceptionBLL; GetDocumentNumber and GetDocumentParent
                // follow the same pairing.
                case DocumentGeneralType.YMSReception:
                    {
                        SupplyTrack.BLL.ReceptionBLL receptionBLL = new BLL.ReceptionBLL(li);
                        SupplyTrack.BLL.FacturaBLL FacturaBLL1 = new BLL.FacturaBLL(li);
                        Reception reception = receptionBLL.Select(IdDocument);
                        if (reception != null)
                        {
                            companyId = reception.IdCompany;
                        }
                    }
                    break;
                // YMS documents read IdCompany from the YMSReception entity.
                case DocumentGeneralType.YMS:
                    {
                        BLL.YMSReceptionBLL YMSReceptionBLL = new BLL.YMSReceptionBLL(li);
                        YMSReception YMSReception = YMSReceptionBLL.Select(IdDocument);
                        if (YMSReception != null)
                        {


                            companyId = YMSReception.IdCompany;
                        }
                    }
                    break;
                // Origin certificates hold the company as IdCompania.
                case DocumentGeneralType.OriginCertificate:
                    {
                        BLL.OriginCertificateBLL originCertificateBLL = new BLL.OriginCertificateBLL(li);
                        OriginCertificate originCertificate = new OriginCertificate();
                        originCertificate = originCertificateBLL.Select(IdDocument);
                        if (originCertificate != null)
                        {
                            companyId = originCertificate.IdCompania;
                        }
                    }
                    break;
                // Affidavits of origin hold the company as IdCompany.
                case DocumentGeneralType.AffidavitOfOrigin:
                    {
                        SupplyTrack.BLL.AffidavitOriginBLL affidavitOriginBLL = new BLL.AffidavitOriginBLL(li);
                        AffidavitOrigin affidavitOrigin = new AffidavitOrigin();
                        affidavitOrigin = affidavitOriginBLL.Select(IdDocument);
                        if (affidavitOrigin != null)
                        {
                            companyId = affidavitOrigin.IdCompany;
                        }
                    }
                    break;
                // The movement points at an account entity through IdEntidadCuenta. When that
                // entity's Tipo is 'C' its own IdEntidad is the company; for any other Tipo it is
                // IdEntidadP. For example Tipo 'C' with IdEntidad 42 gives 42, while Tipo 'X' with
                // IdEntidadP 7 gives 7.
                case DocumentGeneralType.Movimiento:
                    {
                        BLL.MovimientoBLL movimientoBLL = new BLL.MovimientoBLL(li);
                        Movimiento movimiento = new Movimiento();
                        movimiento = movimientoBLL.Select(IdDocument);
                        if (movimiento != null)
                        {
                            BLL.EntidadBLL entidadBLL = new BLL.EntidadBLL(li);
                            Entidad entidad = entidadBLL.Select(movimiento.IdEntidadCuenta);
                            if (entidad != null)
                            {
                                if (entidad.Tipo == 'C')
                                {
                                    companyId = entidad.IdEntidad;
                                }
                                else
                                {
                                    companyId = entidad.IdEntidadP;
                                }
                            }
                        }
                    }
                    break;
                // The company is taken from the Pedimento whose id is the remesa's IdPrepedimento,
                // read as IdEntidadOperacion like the other Pedimento-based cases.
                case DocumentGeneralType.Remesa:
                    {
                        BLL.RemesaBLL remesaBLL = new BLL.RemesaBLL(li);
                        Remesa remesa = new Remesa();
                        remesa = remesaBLL.Select(IdDocument);
                        BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(li);
                        Pedimento pedimento = pedimentoBLL.Select(remesa.IdPrepedimento);
                        if (pedimento != null)
                        {
                            companyId = pedimento.IdEntidadOperacion;
                        }
                    }
                    break;
                // DODA records carry IdCompany.
                case DocumentGeneralType.DODA:
                    {
                        BLL.DODABLL dodaBLL = new BLL.DODABLL(li);
                        DODA doda = new DODA();
                        doda = dodaBLL.Select(IdDocument);
                        if (doda != null)
                            companyId = doda.IdCompany;
                    }
                    break;
                // This branch queries CatalogoDAL directly, without li;
                // int.Parse(IdDocument.ToString()) yields IdDocument unchanged.
                case DocumentGeneralType.CatalogoEstudioClasificacion:
                    {
                        SupplyTrack.DAL.CatalogoDAL catalogoDAL = new DAL.CatalogoDAL();
                        CatalogoFinder catalogoFinder = new CatalogoFinder();
                        catalogoFinder.IdCatalogo = int.Parse(IdDocument.ToString());
                        Catalogo catalogo = catalogoDAL.SelectObjectCatalogo(catalogoFinder);
                        if (catalogo != null)
                        {
                            companyId = catalogo.IdCompany;
                        }
                    }
                    break;
                // Empty cases such as this one leave the switch with companyId still null, the
                // same result as a type with no case at all.
                case DocumentGeneralType.Prefactura:
                    {
                        break;
                    }
                case DocumentGeneralType.PrefacturaDetalle:
                    {
                        break;
                    }
                case DocumentGeneralType.PrefacturaDetalleDetalle:
                    {
                        break;
                    }
                // ParteModelo resolves a company here, though GetDocumentNumber leaves its number
                // null.
                case DocumentGeneralType.ParteModelo:
                    {
                        SupplyTrack.BLL.ParteModeloBLL ParteModeloBLL = new BLL.ParteModeloBLL(li);
                        ParteModelo ParteModeloBLL1 = ParteModeloBLL.Select(IdDocument);
                        if (ParteModeloBLL1 != null)
                        {
                            companyId = ParteModeloBLL1.IdCompania;
                        }
                    }
                    break;
                case DocumentGeneralType.PedimentoCierre:
                    {
                        break;
                    }
                case DocumentGeneralType.PedimentoDetalleCierre:
                    {
                        break;
                    }
                case DocumentGeneralType.PedimentoDetalleDetalleCierre:
                    {
                        break;
                    }
                case DocumentGeneralType.ConfiguracionCorreo:
                    {
                        break;
                    }
                // IdDocument is used as IdDetallePrepedimento, so a Pedimento document is named by
                // a prepedimento detail row. Only the first matching detail is used; its
                // IdPrepedimento selects the Pedimento whose IdEntidadOperacion is returned. An
                // empty list leaves null.
                case DocumentGeneralType.Pedimento:
                    {
                        Pedimento pedimento = new Pedimento();
                        BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(li);
                        SupplyTrack.BLL.PrepedimentoDetailBLL prepedimentoDetailBLL = new BLL.PrepedimentoDetailBLL(li);
                        IList<PrepedimentoDetail> detail = new List<PrepedimentoDetail>();
                        PrepedimentoDetailFinder prepedimentoDetailFinder = new PrepedimentoDetailFinder();
                        prepedimentoDetailFinder.IdDetallePrepedimento = IdDocument;
                        detail = prepedimentoDetailBLL.Select(prepedimentoDetailFinder);
                        if (detail.Count > 0)
                        {
                            pedimento = pedimentoBLL.Select(detail[0].IdPrepedimento);
                            if (pedimento != null)
                            {
                                companyId = pedimento.IdEntidadOperacion;
                            }
                        }
                    }
                    break;
                case DocumentGeneralType.PedimentoDetalle:
                    {

                        break;
                    }
                // IdDocument is matched as IdDetalle; the first FacturaDetalleServicio found names
                // the Factura whose IdCompania is returned, and no match leaves null.
                case DocumentGeneralType.FacturaVentaDetallesServicio:
                    {
                        FacturaDetalleFinder fdFinder = new FacturaDetalleFinder();
                        SupplyTrack.BLL.FacturaDetalleServicioBLL fsBLL = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> fs = new List<FacturaDetalleServicio>();
                        fdFinder.IdDetalle = IdDocument;
                        fs = fsBLL.Select(fdFinder);
                        if (fs.Count > 0)
                        {
                            factura = facturaB.Select(fs[0].IdFactura);
                            if (factura != null)
                            {
                                companyId = factura.IdCompania;
                            }
                        }
                    }
                    break;
                // PackingListContainer resolves no company.
                case DocumentGeneralType.PackingListContainer:
                    {
                        break;
                    }
                // These detail types resolve no company, though GetDocumentParent maps each to its
                // header type.
                case DocumentGeneralType.PurchaseOrderDetail:
                case DocumentGeneralType.ServiceQuoteDetail:
                case DocumentGeneralType.OrdenVentaDetalle:
                    {
                        break;
                    }
                // IdDocument is a packing number here, matched through
                // YMSReceptionFinder.IdPackingNumber; when several receptions share it, the first
                // in the returned list decides.
                case DocumentGeneralType.YMSPacking:
                    {
                        YMSReceptionFinder FinderYMSreception = new YMSReceptionFinder();
                        FinderYMSreception.IdPackingNumber = IdDocument;
                        BLL.YMSReceptionBLL yms = new BLL.YMSReceptionBLL(li);
                        IList<YMSReception> list = new List<YMSReception>();
                        list = yms.Select(FinderYMSreception);
                        if (list.Count > 0)
                        {
                            companyId = list[0].IdCompany;
                        }
                    }
                    break;
                case DocumentGeneralType.ConfigLayout:
                    {
                        break;
                    }
                case DocumentGeneralType.ConfigColumn:
                    {
                        break;
                    }
                // A reception detail gets its company from the Reception named by its IdReception.
                case DocumentGeneralType.ReceptionDetail:
                    {
                        SupplyTrack.BLL.ReceptionDetailBLL ofi = new BLL.ReceptionDetailBLL(li);
                        SupplyTrack.BLL.ReceptionBLL oftBLL = new BLL.ReceptionBLL(li);
                        ReceptionDetail detail = ofi.Select(IdDocument);

                        if (detail != null)
                        {
                            Reception reception = oftBLL.Select(detail.IdReception);
                            companyId = reception.IdCompany;
                        }
                    }
                    break;
                
                // YMSReceptionDetail resolves through its header YMSReception, loaded by the
                // detail's IdYMSReception.
                case DocumentGeneralType.YMSReceptionDetail:
                    {
                        SupplyTrack.BLL.YMSReceptionDetailBLL yms = new BLL.YMSReceptionDetailBLL(li);
                        SupplyTrack.BLL.YMSReceptionBLL ymstBLL = new BLL.YMSReceptionBLL(li);
                        YMSReceptionDetail detail = yms.Select(IdDocument);
                        YMSReception yms1 = ymstBLL.Select(detail.IdYMSReception);
                        if (yms1 != null)
                        {
                            companyId = yms1.IdCompany;
                        }
                    }
                    break;
                // The route, packing list detail and confirmation cases are empty, so these types
                // yield null.
                case DocumentGeneralType.RouteCommunicated:
                    {
                        break;
                    }
                case DocumentGeneralType.PackingListDetail:
                    {
                        break;
                    }
                case DocumentGeneralType.DocumentsConfirmation:
                    {
                        break;
                    }
                case DocumentGeneralType.Route:
                    {
                        break;
                    }
                case DocumentGeneralType.RouteDetail:
                    {
                        break;
                    }
                // Shipment tracking documents load through SelectShipmentByID and read IdCompany.
                case DocumentGeneralType.ShippmentTracking:
                    {
                        BLL.ShipmentTraficoBLL shipmentBLL = new BLL.ShipmentTraficoBLL(li);
                        ShipmentTrafico shipment = shipmentBLL.SelectShipmentByID(IdDocument);
                        if (shipment != null)
                        {
                            companyId = shipment.IdCompany;
                        }
                    }
                    break;
                // The AVC entity spells its company field IdCompañia.
                case DocumentGeneralType.AVC:
                    {
                        SupplyTrack.BLL.AVCBLL AVCBLL = new BLL.AVCBLL(li);
                        AVC AVC = AVCBLL.SelectAVCbyIdAVC(IdDocument);
                        if (AVC != null)
                        {
                            companyId = AVC.IdCompañia;
                        }
                    }
                    break;
            }

            // Null when nothing above assigned a value.
            return companyId;
        }

        /// <summary>
        /// Mirrors GetCompany case by case with the same lookups, but returns a display string.
        /// Where no number field is read, a primary key is printed with ToString (MaxMinEvent,
        /// PickupRequest, YMS, YMSPacking, YMSReceptionDetail, CatalogoEstudioClasificacion).
        /// Differences from GetCompany: ParteModelo is empty here, Remesa reads the remesa itself
        /// instead of its Pedimento, and only two of the four invoice-detail types are listed.
        /// </summary>
        private string GetDocumentNumber()
        {
            // Returned as null for unmatched or empty cases and when a lookup returns null.
            string Number = null;
            // Same shared placeholders and BLL objects as in GetCompany, built on every call.
            SupplyTrack.Objects.Factura factura = new Factura();
            SupplyTrack.Objects.Release release = new Release();
            SupplyTrack.Objects.OrdenCompra ordenCompra = new OrdenCompra();
            SupplyTrack.BLL.UbicacionBLL UbicacionBLL = new SupplyTrack.BLL.UbicacionBLL(li);
            SupplyTrack.BLL.FacturaBLL facturaB = new SupplyTrack.BLL.FacturaBLL(li);
            SupplyTrack.BLL.OrdenCompraBLL OrdenCompraBLL = new SupplyTrack.BLL.OrdenCompraBLL(li);

            switch (DocumentType)
            {
                // CargoRelease exposes its own Number field.
                case DocumentGeneralType.CargoRelease:
                    {
                        SupplyTrack.BLL.CargoReleaseBLL cReleaseBLL = new BLL.CargoReleaseBLL(li);
                        BLL.EntidadBLL entidadBLL = new BLL.EntidadBLL(li);
                        CargoRelease cRelease = cReleaseBLL.Select(IdDocument);
                        if (cRelease != null)
                        {
                            Number = cRelease.Number;
                        }
                    }
                    break;
                // Pre-pedimentos show NumeroPedimento.
                case DocumentGeneralType.prePedimento:
                    {
                        SupplyTrack.BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(li);
                        Pedimento pedimento = pedimentoBLL.Select(IdDocument);
                        if (pedimento != null)
                        {
                            Number = pedimento.NumeroPedimento;
                        }
                    }
                    break;
                case DocumentGeneralType.PortEntry:
                    {
                        SupplyTrack.BLL.PortEntryBLL portEntryBLL = new BLL.PortEntryBLL(li);
                        PortEntry portEntry = portEntryBLL.SelectPortEntryById(IdDocument);
                        if (portEntry != null)
                        {
                            Number = portEntry.Number;
                        }
                    }
                    break;
                // CargoOrderNumber is the cargo order's display number.
                case DocumentGeneralType.CargoOrder:
                    {
                        SupplyTrack.BLL.CargoOrderBLL cargoOrderBLL = new BLL.CargoOrderBLL(li);
                        CargoOrder cargoOrder = cargoOrderBLL.SelectCargoOrderById(IdDocument);
                        if (cargoOrder != null)
                        {
                            Number = cargoOrder.CargoOrderNumber;
                        }
                    }
                    break;
                // NumeroFactura of the invoice loaded by IdDocument.
                case DocumentGeneralType.FacturaVenta:
                case DocumentGeneralType.FacturaCompra:
                    {
                        factura = facturaB.Select(IdDocument);
                        if (factura != null)
                        {
                            Number = factura.NumeroFactura;
                        }
                    }
                    break;
                // NumeroOrden via SelectPurchaseOrderNumberById, the same call the PurchaseOrder
                // case uses.
                case DocumentGeneralType.OrdenCompra:
                    {
                        ordenCompra = OrdenCompraBLL.SelectPurchaseOrderNumberById(IdDocument);
                        if (ordenCompra != null)
                        {
                            Number = ordenCompra.NumeroOrden;
                        }
                    }
                    break;
                // The event's own id is printed in decimal, so id 315 becomes "315".
                case DocumentGeneralType.MaxMinEvent:
                    {
                        BLL.MaxMinEventBLL MaxMinEventBLL = new BLL.MaxMinEventBLL(li);
                        MaxMinEvent MaxMinEvent1 = MaxMinEventBLL.Select(IdDocument);
                        if (MaxMinEvent1 != null)
                        {
                            Number = MaxMinEvent1.IdMaxMinEvent.ToString();
                        }
                    }
                    break;
                // A confirmation shows the id of the PickupRequest it points to, not its own id,
                // so it shows the same text as its request: a confirmation whose IdPickupRequest
                // is 55 returns "55".
                case DocumentGeneralType.PickupConfirmation:
                    {
                        SupplyTrack.BLL.PickupConfirmationBLL PickupConfirmationBLL = new BLL.PickupConfirmationBLL(li);
                        PickupConfirmation PickupConfirmation = PickupConfirmationBLL.Select(IdDocument);
                        if (PickupConfirmation != null)
                        {
                            Number = PickupConfirmation.IdPickupRequest.ToString();
                        }
                    }
                    break;
                // Request numbers are the request id as text.
                case DocumentGeneralType.PickupRequest:
                    {
                        SupplyTrack.BLL.PickupRequestBLL PickupRequestBLL = new BLL.PickupRequestBLL(li);
                        PickupRequest PickupRequest = PickupRequestBLL.Select(IdDocument);
                        if (PickupRequest != null)
                        {
                            Number = PickupRequest.IdPickupRequest.ToString();
                        }
                    }
                    break;
                // PrePackingListNumber is read from the MLDPrePackingList record.
                case DocumentGeneralType.MLDprePackingList:
                    {
                        SupplyTrack.BLL.PrePackingListBLL PrePackingListBLL = new BLL.PrePackingListBLL(li);
                        MLDPrePackingList PrePackingList = PrePackingListBLL.Select(IdDocument);
                        if (PrePackingList != null)
                        {
                            Number = PrePackingList.PrePackingListNumber;
                        }
                    }
                    break;
                case DocumentGeneralType.PurchaseInvoice:
                    {
                        factura = facturaB.Select(IdDocument);
                        if (factura != null)
                        {
                            Number = factura.NumeroFactura;
                        }
                    }
                    break;
                // Each of these two detail types shows its header invoice's NumeroFactura, reached
                // through FacturaDetalle.IdFactura.
                case DocumentGeneralType.FacturaCompraDetalle:
                case DocumentGeneralType.FacturaVentaDetalle:
                    {
                        SupplyTrack.BLL.FacturaDetalleBLL facturaDetalleBLL = new BLL.FacturaDetalleBLL(li);
                        FacturaDetalle facturaDetalle = facturaDetalleBLL.Select(IdDocument);
                        if (facturaDetalle != null)
                        {
                            factura = facturaB.Select(facturaDetalle.IdFactura);
                            Number = factura.NumeroFactura;
                        }
                    }
                    break;
                case DocumentGeneralType.PurchaseOrder:
                    {
                        ordenCompra = OrdenCompraBLL.SelectPurchaseOrderNumberById(IdDocument);
                        if (ordenCompra != null)
                        {
                            Number = ordenCompra.NumeroOrden;
                        }
                    }
                    break;
                // QuoteNumber of the service quote.
                case DocumentGeneralType.ServiceQuote:
                    {
                        SupplyTrack.BLL.ServiceQuoteBLL ServiceQuoteBLL = new BLL.ServiceQuoteBLL(li);
                        ServiceQuote ServiceQuote = ServiceQuoteBLL.Select(IdDocument);
                        if (ServiceQuote != null)
                        {
                            Number = ServiceQuote.QuoteNumber;
                        }
                    }
                    break;
                // Release and ReleaseSO share one case here, with the same lookup GetCompany uses
                // for each.
                case DocumentGeneralType.Release:
                case DocumentGeneralType.ReleaseSO:
                    {
                        release = new SupplyTrack.BLL.ReleaseBLL(li).Select(IdDocument);
                        if (release != null)
                        {
                            Number = release.Number;
                        }
                    }
                    break;
                // The header's Number is joined to the detail's date, so details of one release on
                // different dates get different labels.
                case DocumentGeneralType.ReleaseDetail:
                case DocumentGeneralType.ReleaseDetailTime:
                    {
                        SupplyTrack.BLL.ReleaseDetailBLL releaseDetailBLL = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetail releaseDetail = new ReleaseDetail();
                        releaseDetail = releaseDetailBLL.Select(IdDocument);
                        SupplyTrack.BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(li);
                        Release release1 = new Release();
                        release1.IdRelease = releaseDetail.IdRelease;
                        release = releaseBLL.SelectReleaseById(release1);
                        if (release != null)
                        {
                            // Produces Number, a slash, then two-digit day, two-digit month and
                            // four-digit year joined by hyphens; Date is nullable and read with
                            // .Value, which throws InvalidOperationException when the detail has
                            // no date.
                            Number = release.Number + "/" + releaseDetail.Date.Value.ToString("dd-MM-yyyy"); ;
                        }
                    }
                    break;
                // Consolidated sales invoices show NumeroFactura like other invoices.
                case DocumentGeneralType.FacturaVentaConsolidado:
                    {
                        factura = facturaB.Select(IdDocument);

                        BLL.FacturaVentaBLL facturaVentaBLL = new BLL.FacturaVentaBLL(li);

                        if (factura != null)
                        {
                            Number = factura.NumeroFactura;
                        }
                    }
                    break;
                // NumeroOrden of the sales order.
                case DocumentGeneralType.OrdenVenta:
                    {
                        SupplyTrack.BLL.OrdenVentaBLL OrdenVentaBLL = new BLL.OrdenVentaBLL(li);
                        OrdenVenta OrdenVenta = OrdenVentaBLL.Select(IdDocument);
                        if (OrdenVenta != null)
                        {
                            Number = OrdenVenta.NumeroOrden;
                        }
                    }
                    break;

                // Shipping notices show their Folio.
                case DocumentGeneralType.ShippingNotice:
                    {
                        BLL.ShippingNoticeBLL shippingNoticeBLL = new BLL.ShippingNoticeBLL(li);
                        ShippingNotice shippingNotice = shippingNoticeBLL.Select(IdDocument);
                        Ubicacion ubicacion = UbicacionBLL.Select(shippingNotice.IdDestinationLocation);
                        UbicacionFinder finder = new UbicacionFinder() { IdCompany = li.IdCompany };


                        if (shippingNotice != null)
                        {
                            Number = shippingNotice.Folio;
                        }

                    }
                    break;
                // Transport documents show Guia1.
                case DocumentGeneralType.DocumentoTransporte:
                    {
                        SupplyTrack.BLL.DocumentoTransporteBLL documentoTransporteBLL = new BLL.DocumentoTransporteBLL(li);
                        DocumentoTransporte documentoTransporte1 = documentoTransporteBLL.Select(IdDocument);
                        if (documentoTransporte1 != null)
                        {
                            Number = documentoTransporte1.Guia1;
                        }
                    }
                    break;
                // Same three-hop walk as in GetCompany, so a packing list detail shows the Guia1
                // of its transport document; IdTransportDocument.Value throws
                // InvalidOperationException if the packing list has none.
                case DocumentGeneralType.DetallePackingList:
                    {
                        SupplyTrack.BLL.DetallePackingListBLL detallePackingListBLL = new BLL.DetallePackingListBLL(li);
                        DetallePackingListFinder finder = new DetallePackingListFinder() { IdDetallePackingList = IdDocument };
                        SupplyTrack.BLL.DocumentoTransporteBLL documentoTransporteBLL = new BLL.DocumentoTransporteBLL(li);
                        SupplyTrack.BLL.PackingListBLL packingListBLL = new BLL.PackingListBLL(li);
                        PackingList packingList = new PackingList();
                        finder = detallePackingListBLL.SelectPackingListByDetalle(finder);
                        packingList = packingListBLL.Select(finder.IdPackingList);
                        DocumentoTransporte documnetoTransporte = documentoTransporteBLL.Select(packingList.IdTransportDocument.Value);
                        if (documnetoTransporte != null)
                        {
                            Number = documnetoTransporte.Guia1;
                        }
                    }
                    break;
                // Reads Number from the Reception entity, matching the ReceptionBLL choice in
                // GetCompany.
                case DocumentGeneralType.YMSReception:
                    {
                        SupplyTrack.BLL.ReceptionBLL receptionBLL = new BLL.ReceptionBLL(li);
                        SupplyTrack.BLL.FacturaBLL FacturaBLL1 = new BLL.FacturaBLL(li);
                        Reception reception = receptionBLL.Select(IdDocument);
                        if (reception != null)
                        {
                            Number = reception.Number;
                        }
                    }
                    break;
                // YMS documents show their IdYMSReception as text.
                case DocumentGeneralType.YMS:
                    {
                        BLL.YMSReceptionBLL YMSReceptionBLL = new BLL.YMSReceptionBLL(li);
                        YMSReception YMSReception = YMSReceptionBLL.Select(IdDocument);
                        if (YMSReception != null)
                        {

                            Number = YMSReception.IdYMSReception.ToString();
                        }
                    }
                    break;
                // Referencia serves as the certificate's number.
                case DocumentGeneralType.OriginCertificate:
                    {
                        BLL.OriginCertificateBLL originCertificateBLL = new BLL.OriginCertificateBLL(li);
                        OriginCertificate originCertificate = new OriginCertificate();
                        originCertificate = originCertificateBLL.Select(IdDocument);
                        if (originCertificate != null)
                        {
                            Number = originCertificate.Referencia;
                        }
                    }
                    break;
                // Reference serves as the affidavit's number.
                case DocumentGeneralType.AffidavitOfOrigin:
                    {
                        SupplyTrack.BLL.AffidavitOriginBLL affidavitOriginBLL = new BLL.AffidavitOriginBLL(li);
                        AffidavitOrigin affidavitOrigin = new AffidavitOrigin();
                        affidavitOrigin = affidavitOriginBLL.Select(IdDocument);
                        if (affidavitOrigin != null)
                        {
                            Number = affidavitOrigin.Reference;
                        }
                    }
                    break;
                // Movements show Referencia; unlike GetCompany, no account entity is loaded.
                case DocumentGeneralType.Movimiento:
                    {
                        BLL.MovimientoBLL movimientoBLL = new BLL.MovimientoBLL(li);
                        Movimiento movimiento = new Movimiento();
                        movimiento = movimientoBLL.Select(IdDocument);
                        if (movimiento != null)
                        {
                            Number = movimiento.Referencia;
                        }
                    }
                    break;
                // Shows IdCatalog as text; parsing IdDocument's own string gives back the same id.
                case DocumentGeneralType.CatalogoEstudioClasificacion:
                    {
                        SupplyTrack.DAL.CatalogoDAL catalogoDAL = new DAL.CatalogoDAL();
                        CatalogoFinder catalogoFinder = new CatalogoFinder();
                        catalogoFinder.IdCatalogo = int.Parse(IdDocument.ToString());
                        Catalogo catalogo = catalogoDAL.SelectObjectCatalogo(catalogoFinder);
                        if (catalogo != null)
                        {
                            Number = catalogo.IdCatalog.ToString();
                        }
                    }
                    break;
                case DocumentGeneralType.Prefactura:
                    {
                        break;
                    }
                case DocumentGeneralType.PrefacturaDetalle:
                    {
                        break;
                    }
                case DocumentGeneralType.PrefacturaDetalleDetalle:
                    {
                        break;
                    }
                // Empty here, so ParteModelo has a company but a null number.
                case DocumentGeneralType.ParteModelo:
                    {
                        break;
                    }
                case DocumentGeneralType.PedimentoCierre:
                    {
                        break;
                    }
                case DocumentGeneralType.PedimentoDetalleCierre:
                    {
                        break;
                    }
                case DocumentGeneralType.PedimentoDetalleDetalleCierre:
                    {
                        break;
                    }
                case DocumentGeneralType.ConfiguracionCorreo:
                    {
                        break;
                    }
                // Same detail-first walk as GetCompany: IdDocument as IdDetallePrepedimento, the
                // first detail's IdPrepedimento, then NumeroPedimento of that Pedimento.
                case DocumentGeneralType.Pedimento:
                    {

                        Pedimento pedimento = new Pedimento();
                        BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(li);
                        SupplyTrack.BLL.PrepedimentoDetailBLL prepedimentoDetailBLL = new BLL.PrepedimentoDetailBLL(li);
                        IList<PrepedimentoDetail> detail = new List<PrepedimentoDetail>();
                        PrepedimentoDetailFinder prepedimentoDetailFinder = new PrepedimentoDetailFinder();
                        prepedimentoDetailFinder.IdDetallePrepedimento = IdDocument;
                        detail = prepedimentoDetailBLL.Select(prepedimentoDetailFinder);
                        if (detail.Count > 0)
                        {
                            pedimento = pedimentoBLL.Select(detail[0].IdPrepedimento);
                            if (pedimento != null)
                            {
                                Number = pedimento.NumeroPedimento;
                            }
                        }
                    }
                    break;
                case DocumentGeneralType.PedimentoDetalle:
                    {
                        break;
                    }
                // The first service detail with IdDetalle equal to IdDocument names the invoice
                // whose NumeroFactura is returned.
                case DocumentGeneralType.FacturaVentaDetallesServicio:
                    {
                        FacturaDetalleFinder fdFinder = new FacturaDetalleFinder();
                        SupplyTrack.BLL.FacturaDetalleServicioBLL fsBLL = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> fs = new List<FacturaDetalleServicio>();
                        fdFinder.IdDetalle = IdDocument;
                        fs = fsBLL.Select(fdFinder);
                        if (fs.Count > 0)
                        {
                            factura = facturaB.Select(fs[0].IdFactura);
                            if (factura != null)
                            {
                                Number = factura.NumeroFactura;
                            }
                        }
                    }
                    break;
                // PackingListContainer yields a null number, as it yields a null company.
                case DocumentGeneralType.PackingListContainer:
                    {
                        break;
                    }
                // These detail types have no number, though GetDocumentParent maps each to its
                // header type.
                case DocumentGeneralType.PurchaseOrderDetail:
                case DocumentGeneralType.ServiceQuoteDetail:
                case DocumentGeneralType.OrdenVentaDetalle:
                    {
                        break;
                    }
                // Shows the IdYMSReception of the first reception with this packing number.
                case DocumentGeneralType.YMSPacking:
                    {
                        YMSReceptionFinder FinderYMSreception = new YMSReceptionFinder();
                        FinderYMSreception.IdPackingNumber = IdDocument;
                        BLL.YMSReceptionBLL yms = new BLL.YMSReceptionBLL(li);
                        IList<YMSReception> list = new List<YMSReception>();
                        list = yms.Select(FinderYMSreception);
                        if (list.Count > 0)
                        {
                            Number = list[0].IdYMSReception.ToString();
                        }
                    }
                    break;
                case DocumentGeneralType.ConfigLayout:
                    {
                        break;
                    }
                case DocumentGeneralType.ConfigColumn:
                    {
                        break;
                    }
                // Shows the parent Reception's Number, so every detail of one reception shows the
                // same text.
                case DocumentGeneralType.ReceptionDetail:
                    {
                        SupplyTrack.BLL.ReceptionDetailBLL ofi = new BLL.ReceptionDetailBLL(li);
                        SupplyTrack.BLL.ReceptionBLL oftBLL = new BLL.ReceptionBLL(li);
                        ReceptionDetail detail = ofi.Select(IdDocument);

                        if (detail != null)
                        {
                            Reception reception = oftBLL.Select(detail.IdReception);
                            Number = reception.Number;
                        }
                    }
                    break;
                // Shows the header's IdYMSReception, so every detail of one header shows the same
                // text.
                case DocumentGeneralType.YMSReceptionDetail:
                    {
                        SupplyTrack.BLL.YMSReceptionDetailBLL yms = new BLL.YMSReceptionDetailBLL(li);
                        SupplyTrack.BLL.YMSReceptionBLL ymstBLL = new BLL.YMSReceptionBLL(li);
                        YMSReceptionDetail detail = yms.Select(IdDocument);
                        YMSReception yms1 = ymstBLL.Select(detail.IdYMSReception);
                        if (yms1 != null)
                        {
                            Number = yms1.IdYMSReception.ToString();
                        }
                    }
                    break;
                case DocumentGeneralType.RouteCommunicated:
                    {
                        break;
                    }
                case DocumentGeneralType.PackingListDetail:
                    {
                        break;
                    }
                case DocumentGeneralType.DocumentsConfirmation:
                    {
                        break;
                    }
                case DocumentGeneralType.Route:
                    {
                        break;
                    }
                case DocumentGeneralType.RouteDetail:
                    {
                        break;
                    }
                // Shows the remesa's own Number converted with ToString, while GetCompany goes on
                // to the related Pedimento.
                case DocumentGeneralType.Remesa:
                    {
                        BLL.RemesaBLL remesaBLL = new BLL.RemesaBLL(li);
                        Remesa remesa = new Remesa();
                        remesa = remesaBLL.Select(IdDocument);
                        if (remesa != null)
                        {
                            Number = remesa.Number.ToString();
                        }
                    }
                    break;
                // DODA documents show TransactionNumber.
                case DocumentGeneralType.DODA:
                    {
                        BLL.DODABLL dodaBLL = new BLL.DODABLL(li);
                        DODA doda = new DODA();
                        doda = dodaBLL.Select(IdDocument);
                        if (doda != null)
                            Number = doda.TransactionNumber;
                    }
                    break;
                // TrackingNumber of the shipment; the new ShipmentTrafico is replaced by the
                // Select result.
                case DocumentGeneralType.ShippmentTracking:
                    {
                        BLL.ShipmentTraficoBLL shipmentBLL = new BLL.ShipmentTraficoBLL(li);
                        ShipmentTrafico shipment = new ShipmentTrafico();
                        shipment = shipmentBLL.SelectShipmentByID(IdDocument);
                        if (shipment != null)
                        {
                            Number = shipment.TrackingNumber;
                        }
                    }
                    break;
                // NumeroAVC of the AVC record.
                case DocumentGeneralType.AVC:
                    {
                        SupplyTrack.BLL.AVCBLL AVCBLL = new BLL.AVCBLL(li);
                        AVC AVC = AVCBLL.SelectAVCbyIdAVC(IdDocument);
                        if (AVC != null)
                        {
                            Number = AVC.NumeroAVC;
                        }
                    }
                    break;
            }

            // Null when no branch set a value.
            return Number;
        }

        /// <summary>
        /// Leaves the decision to DocumentReferenceDAL, which gets the id and type; nothing in this
        /// class interprets the result.
        /// </summary>
        private bool? GetOperationType()
        {
            try
            {
                // A new DAL object is made on every call and, unlike the BLL classes, takes no
                // login info.
                SupplyTrack.DAL.DocumentReferenceDAL reference = new DAL.DocumentReferenceDAL();
                bool? inbound = reference.GetOperationTypeByDocument(IdDocument, this.DocumentType);
                return inbound;
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller as a plain Exception with this fixed message, so
                // callers cannot catch the DAL's own exception type here.
                throw new Exception("Error in the Method of the class DocumentInfoEngine than gets the operation types", ex.InnerException);
            }
        }

        /// <summary>
        /// LocationType selects which city the DAL returns: CompanyCity passes LocationTypeEnum.C
        /// and DocumentCity passes null.
        /// </summary>
        private int? GetCity(LocationTypeEnum? LocationType)
        {
            try
            {
                SupplyTrack.DAL.DocumentReferenceDAL reference = new DAL.DocumentReferenceDAL();
                int? city = reference.GetCityByDocument(IdDocument, this.DocumentType, LocationType);
                return city;
            }
            catch (Exception ex)
            {
                // Same wrapping as GetOperationType: any error becomes a plain Exception with a
                // fixed message.
                throw new Exception("Error in the Method of the class DocumentInfoEngine than gets the cities", ex.InnerException);
            }
        }

        /// <summary>
        /// Returns the DAL's list as is, with no filtering here.
        /// </summary>
        private IList<int> GetSupplierCustomer()
        {
            try
            {
                SupplyTrack.DAL.DocumentReferenceDAL reference = new SupplyTrack.DAL.DocumentReferenceDAL();
                IList<int> list = reference.GetSupplierCustomerByDocument(IdDocument, this.DocumentType);
                return list;
            }
            catch (Exception ex)
            {
                // Wrapped like the other DAL calls.
                throw new Exception("Error in the Method of the class DocumentInfoEngine than gets the Suppliers or customers", ex.InnerException);
            }
        }

        /// <summary>
        /// Maps a detail type to the type of its header with no database access. Types not listed,
        /// including every header type, map to themselves, so DocTypeParent equal to DocumentType
        /// does not by itself show whether a parent exists. For example FacturaVentaDetalle maps to
        /// FacturaVentaConsolidado, while FacturaCompraDetalle maps to PurchaseInvoice.
        /// </summary>
        private DocumentGeneralType GetDocumentParent()
        {
            // Starting from DocumentType makes identity the result for every unlisted type.
            DocumentGeneralType docType = DocumentType;
            switch (docType)
            {
                // ReceptionDetail points to YMSReception, the type whose GetCompany case loads a
                // Reception, the same entity the detail's own case reads.
                case DocumentGeneralType.ReceptionDetail:
                    docType = DocumentGeneralType.YMSReception;
                    break;
                case DocumentGeneralType.DetallePackingList:
                    docType = DocumentGeneralType.DocumentoTransporte;
                    break;
                case DocumentGeneralType.ReleaseDetail:
                    docType = DocumentGeneralType.Release;
                    break;
                case DocumentGeneralType.FacturaCompraDetalle:
                    docType = DocumentGeneralType.PurchaseInvoice;
                    break;
                case DocumentGeneralType.PurchaseOrderDetail:
                    docType = DocumentGeneralType.PurchaseOrder;
                    break;
                // Pedimento maps to prePedimento: the lookups above resolve a Pedimento through a
                // detail's IdPrepedimento, which the prePedimento case loads directly by id.
                case DocumentGeneralType.Pedimento:
                    docType = DocumentGeneralType.prePedimento;
                    break;
                case DocumentGeneralType.FacturaVentaDetalle:
                    docType = DocumentGeneralType.FacturaVentaConsolidado;
                    break;
                // YMSReceptionDetail maps to YMS, the type whose case loads the same YMSReception
                // entity the detail's case reaches.
                case DocumentGeneralType.YMSReceptionDetail:
                    docType = DocumentGeneralType.YMS;
                    break;
                // PedimentoDetalleDetalleCierre, PedimentoDetalleCierre and PedimentoDetalle map
                // to CargoRelease, OriginCertificate and FacturaCompra; GetCompany and
                // GetDocumentNumber leave all three child types empty.
                case DocumentGeneralType.PedimentoDetalleDetalleCierre:
                    docType = DocumentGeneralType.CargoRelease;
                    break;
                case DocumentGeneralType.PedimentoDetalleCierre:
                    docType = DocumentGeneralType.OriginCertificate;
                    break;
                case DocumentGeneralType.PedimentoDetalle:
                    docType = DocumentGeneralType.FacturaCompra;
                    break;
                case DocumentGeneralType.FacturaVentaDetallesServicio:
                    docType = DocumentGeneralType.FacturaVenta;
                    break;
                // PackingListContainer maps to OrdenCompra; both lookup switches leave
                // PackingListContainer empty.
                case DocumentGeneralType.PackingListContainer:
                    docType = DocumentGeneralType.OrdenCompra;
                    break;
                case DocumentGeneralType.ServiceQuoteDetail:
                    docType = DocumentGeneralType.ServiceQuote;
                    break;
                // ReleaseDetailTime maps to ReleaseSO while ReleaseDetail maps to Release, though
                // both detail types load their header the same way in the lookups above.
                case DocumentGeneralType.ReleaseDetailTime:
                    docType = DocumentGeneralType.ReleaseSO;
                    break;
                case DocumentGeneralType.OrdenVentaDetalle:
                    docType = DocumentGeneralType.OrdenVenta;
                    break;
            }
            return docType;
        }

        /// <summary>
        /// Asks DocumentReferenceDAL for the parent id, passing the child's own type rather than
        /// the mapped parent type; the result pairs with DocTypeParent to name the parent document.
        /// </summary>
        private int GetIdDocumentParent()
        {
            try
            {
                SupplyTrack.DAL.DocumentReferenceDAL reference = new DAL.DocumentReferenceDAL();
                int IdParent = reference.GetIdDocumentParent(IdDocument, this.DocumentType);
                return IdParent;
            }
            catch (Exception ex)
            {
                // Wrapped like the other DAL calls: a plain Exception with a fixed message.
                throw new Exception("Error in the Method of the class DocumentInfoEngine than gets the IdDocumentParent", ex.InnerException);
            }
        }
    }
}
