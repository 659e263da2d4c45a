/*
 * Assembles purchase invoices (FacturaCompra) in memory, each with numbered service detail lines,
 * from three sources: transport documents and their surcharges and insurances, prepedimento
 * contributions, or a single global Insurance record. Each builder opens a transaction on the
 * shared mapper and fills the header: currency and factor, supplier, client and locations. It then
 * appends detail lines numbered 10, 20, 30… and commits. The builders only read through DAL
 * objects and return the assembled object. The private Select helpers at the end give each DAL the
 * same mapper, so every query runs in the open session, and they wrap or roll back on failure.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        #region invoice creation

        /// <summary>
        /// Builds one invoice covering several transport documents. The header (currency, supplier,
        /// client, route) comes from the first id only, while surcharge and insurance lines are
        /// collected for every id. A surcharge line is added only when both its service and annex
        /// catalog rows are found. The supplier is either the document's carrier or, for extra
        /// charges, the user's entity.
        /// </summary>
        [Obsolete("Not used")]
        public FacturaCompra CreateInvoiceFromBL(IList<int> lstBL, bool extraCharges, int idUserEntity,
            string userProfile)
        {
            #region CreateInvoice

            FacturaCompra factura = new FacturaCompra();
            DocumentoTransporte documento = new DocumentoTransporte();
            // Opens the transaction before any read, so all of the lookups below share one session
            // until the commit at the end.
            mapper.BeginTransaction();

            // Only the first id feeds the header, and an empty lstBL fails on this index before
            // anything else is read.
            documento = SelectDocumentoTransporte(lstBL[0]);

            factura.IdMoneda = documento.IdMoneda;
            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.CodigoISO3 = "USD";
            CatCurrency moneda = this.SelectCurrency(catalogFinder);
            // The factor is 1.0 when the document is already in the currency whose ISO3 code is
            // "USD". Otherwise it is today's rate from the document currency to that currency, and
            // 0.0 when no rate row exists or IdMoneda is -1. Example: a document in a currency
            // with rate row 0.05 to USD gives FactorMoneda 0.05.
            if ((int) moneda.IdCatalog == factura.IdMoneda)
            {
                factura.FactorMoneda = 1.0M;
            }
            else
            {
                if (factura.IdMoneda != -1)
                {
                    TipoCambioDAL tipoCambioDAL = new TipoCambioDAL();
                    TipoCambioFinder tipoCambioFinder = new TipoCambioFinder();
                    // Converts the catalog id through its text form, because the finder needs an
                    // int.
                    tipoCambioFinder.IdMonedaDestino = int.Parse(moneda.IdCatalog.ToString());
                    tipoCambioFinder.IdCompania = this.idCompany;
                    tipoCambioFinder.IdMonedaOrigen = factura.IdMoneda;
                    // Both ends of the range are the current moment, so the rate lookup asks for
                    // the rate valid right now.
                    tipoCambioFinder.FechaInicial = DateTime.Now;
                    tipoCambioFinder.FechaFinal = DateTime.Now;
                    var tipoCambioForInvoice = tipoCambioDAL.Select(tipoCambioFinder);
                    if (tipoCambioForInvoice != null && tipoCambioForInvoice.Count > 0)
                        factura.FactorMoneda = tipoCambioForInvoice[0].TipoDeCambio;
                    else
                        factura.FactorMoneda = 0.0M;
                }
                else
                    factura.FactorMoneda = 0.0M;
            }

            factura.Activo = true;
            // Without extra charges the carrier of the document is the supplier. With extra
            // charges the user's own entity is used only when the profile is neither "C" nor empty
            // and the id is positive; otherwise the supplier is -1.
            if (!extraCharges)
            {
                factura.IdProveedor = documento.IdTransportista;
            }
            else
            {
                if (userProfile != "C" && userProfile != string.Empty && idUserEntity > 0)
                    factura.IdProveedor = idUserEntity;
                else
                    factura.IdProveedor = -1;
            }

            // The supplier's default location is loaded only for a positive id, so a -1 supplier
            // leaves IdUbicacionProveedor at its default.
            if (factura.IdProveedor > 0)
            {
                Entidad entidadProv = this.SelectEntidad(factura.IdProveedor);
                factura.IdUbicacionProveedor = entidadProv.IdDefaultLocation;
            }

            factura.IdCliente = documento.IdCompania;

            // The client is the company that owns the first document, and its default location
            // becomes the company location on the invoice.
            Entidad entidad = this.SelectEntidad(factura.IdCliente);
            factura.IdUbicacionCompania = entidad.IdDefaultLocation;
            factura.IdUbicacion = documento.IdUbicacionFinal;

            RutaLogisticaDAL rutaLogisticaDAL = new RutaLogisticaDAL();
            // The route's distance becomes the quantity of fuel surcharge lines further down.
            RutaLogistica ruta = rutaLogisticaDAL.Select(documento.IdRutaLogistica);
            factura.DetallesServicios = new List<FacturaDetalleServicio>();


            // The line counter runs across all documents and both loops. Example: three surcharge
            // lines and one insurance line are numbered 10, 20, 30 and 40.
            int i = 10;
            foreach (var item in lstBL)
            {
                BLSurchargesFinder blSurchargesFinder = new BLSurchargesFinder();
                blSurchargesFinder.IdBL = item;
                blSurchargesFinder.IdServiceDetail = 0;
                // Surcharges are requested with service detail 0 and transport type "C".
                blSurchargesFinder.TransportType = "C";
                IList<BLSurcharges> blSurchargesList = this.SelectBLSurcharges(blSurchargesFinder);

                CatalogFinder catFinder = new CatalogFinder();
                CatalogFinder catFinder2 = new CatalogFinder();
                DocumentoTransporteFinder docFinder = new DocumentoTransporteFinder();
                catFinder.Culture = this.culture;
                IList<CatService> catService = new List<CatService>();
                IList<CatAnnexe> catAnnexe = new List<CatAnnexe>();
                foreach (BLSurcharges blSurcharges in blSurchargesList)
                {
                    // Only surcharges with a positive Total produce a line; zero or negative ones
                    // are skipped silently.
                    if (blSurcharges.Total > 0)
                    {
                        FacturaDetalleServicio detalle = new FacturaDetalleServicio();

                        // The service and annex lookups use separate finders, so the two IdCatalog
                        // values do not overwrite each other.
                        catFinder.IdCatalog = blSurcharges.IdService;
                        catFinder2.IdCatalog = blSurcharges.IdAnnex;
                        catService = this.SelectServicio(catFinder);
                        catAnnexe = this.SelectCatAnnexe(catFinder2);
                        // A surcharge whose service or annex is missing from the catalog is
                        // skipped instead of failing.
                        if (catService.Count > 0 && catAnnexe.Count > 0)
                        {
                            CatService servicio = catService[0];
                            CatAnnexe anexo = catAnnexe[0];

                            detalle.IdServicio = blSurcharges.IdService;
                            detalle.NumeroServicio = servicio.ServiceNumber;
                            // A "FuelSur" service with surcharge type "C" is priced per distance
                            // unit: Amount, converted into the invoice currency when it differs,
                            // times the route distance as quantity. Example: Amount 2 at rate 20
                            // and distance 150 gives PrecioUnitario 40 and Cantidad 150. Total
                            // still takes the surcharge Total unchanged.
                            if (servicio.ServiceNumber == "FuelSur" && blSurcharges.Type == "C")
                            {
                                if (blSurcharges.IdCurrency != factura.IdMoneda)
                                {
                                    TipoCambioDAL tipoCambioDAL = new TipoCambioDAL();
                                    TipoCambioFinder tipoCambioFinder = new TipoCambioFinder();
                                    // The conversion here goes from the surcharge currency to the
                                    // invoice currency, which is the opposite direction from the
                                    // header lookup toward USD.
                                    tipoCambioFinder.IdMonedaDestino = factura.IdMoneda;
                                    tipoCambioFinder.IdCompania = this.idCompany;
                                    tipoCambioFinder.IdMonedaOrigen = blSurcharges.IdCurrency;
                                    tipoCambioFinder.FechaInicial = DateTime.Now;
                                    tipoCambioFinder.FechaFinal = DateTime.Now;
                                    var tipoCambioForInvoice = tipoCambioDAL.Select(tipoCambioFinder);
                                    if (tipoCambioForInvoice != null && tipoCambioForInvoice.Count > 0)
                                        detalle.PrecioUnitario = blSurcharges.Amount*
                                                                 tipoCambioForInvoice[0].TipoDeCambio;
                                    else
                                        detalle.PrecioUnitario = blSurcharges.Amount;
                                }
                                else
                                    detalle.PrecioUnitario = blSurcharges.Amount;
                                detalle.Cantidad = ruta.Distancia;
                            }
                            else
                            {
                                // All other surcharges become a single unit priced at their Total.
                                detalle.PrecioUnitario = blSurcharges.Total;
                                detalle.Cantidad = 1;
                            }
                            detalle.Descripcion = servicio.Name;
                            detalle.Anexo = anexo.Description;
                            detalle.IdAnexo = blSurcharges.IdAnnex;
                            detalle.Own = true;
                            // Domestic compares the supplier's country with the country of
                            // this.idCompany, not with the invoice client.
                            Entidad entidadProveedor = this.SelectEntidad(factura.IdProveedor);
                            Entidad entidadCompania = this.SelectEntidad(this.idCompany);
                            detalle.Domestic = entidadProveedor.IdPais == entidadCompania.IdPais;
                            detalle.Total = blSurcharges.Total;
                            detalle.Item = i;
                            // The detail id takes the same value as the item number, so the two
                            // stay paired (10 with 10, 20 with 20).
                            detalle.IdDetalleFacturaServicio = i;
                            i += 10;
                            // Keeps the surcharge row id so the line can be traced back to its
                            // source in the document.
                            detalle.IdServiceInDocument = blSurcharges.IdBLSurcharge;
                            //Obtiene los BLs relacionados a la factura
                            docFinder.IdCompania = this.idCompany;
                            docFinder.IdDocumentoTransporte = item;
                            // Attaches the documents matching this id and company to the line; the
                            // finder object is reused for every surcharge of the same document.
                            detalle.DocumentosTransporte = this.SelectBL(docFinder);

                            factura.DetallesServicios.Add(detalle);
                        }
                    }
                }
                InsuranceXBillLadingFinder insXBillLadingFinder = new InsuranceXBillLadingFinder();
                insXBillLadingFinder.IdDocumentoTransporte = item;
                // Insurances linked to the current document each produce one extra line after its
                // surcharges.
                IList<InsuranceXBillLading> insBillLadingList = this.SelectInsuranceXBillLading(insXBillLadingFinder);

                // A fresh finder is needed so that the IdCatalog values from the surcharge loop do
                // not filter the insurance catalog queries.
                catFinder = new CatalogFinder();
                IList<DocumentoTransporte> blList = new List<DocumentoTransporte>();
                docFinder = new DocumentoTransporteFinder();
                catFinder.Culture = this.culture;
                foreach (InsuranceXBillLading insBL in insBillLadingList)
                {
                    FacturaDetalleServicio detalle = new FacturaDetalleServicio();
                    catFinder.AnnexType = "INSURANCE";
                    // Takes the first annex of type "INSURANCE", then clears the type and looks up
                    // the first service attached to that annex. Either query returning no rows
                    // fails on the [0] index.
                    CatAnnexe anexo = this.SelectCatAnnexe(catFinder)[0];
                    catFinder.AnnexType = string.Empty;
                    catFinder.IdAnnex = (int) anexo.IdCatalog;
                    CatService servicio = this.SelectServicio(catFinder)[0];

                    detalle.IdServicio = (int) servicio.IdCatalog;
                    detalle.IdInsurance = insBL.IdInsurance;
                    detalle.NumeroServicio = servicio.ServiceNumber;

                    docFinder.IdCompania = this.idCompany;
                    docFinder.IdDocumentoTransporte = item;
                    // Filtering by insurance as well gives the documents tied to this insurance.
                    // The first one's Cost is used as both unit price and total.
                    docFinder.IdInsurance = insBL.IdInsurance;
                    blList = this.SelectBL(docFinder);
                    detalle.DocumentosTransporte = blList;

                    detalle.PrecioUnitario = blList[0].Cost;
                    detalle.Cantidad = 1;
                    detalle.Descripcion = servicio.Name;
                    detalle.Anexo = anexo.Description;
                    detalle.IdAnexo = (int) anexo.IdCatalog;
                    detalle.Own = true;
                    Entidad entidadProveedor = this.SelectEntidad(factura.IdProveedor);
                    Entidad entidadCompania = this.SelectEntidad(this.idCompany);
                    detalle.Domestic = entidadProveedor.IdPais == entidadCompania.IdPais;
                    detalle.Total = blList[0].Cost;
                    detalle.Item = i;
                    i += 10;
                    factura.DetallesServicios.Add(detalle);
                }
            }
            #endregion
            // Commits the read-only transaction; the invoice is returned without being stored
            // here.
            mapper.CommitTransaction();
            return factura;
        }

        /// <summary>
        /// Builds an invoice for a single transport document. Unlike the list version, the supplier
        /// is always the carrier and the client location depends on TipoOperacion. Surcharge
        /// descriptions use the service Description instead of Name, and catalog lookups take row
        /// [0] directly, so a missing service or annex throws instead of being skipped.
        /// </summary>
        public FacturaCompra CreateInvoiceFromBL(int idDocumentoTransporte)
        {
            FacturaCompra factura = new FacturaCompra();
            DocumentoTransporte documento = new DocumentoTransporte();
            // Everything up to the commit at the end reads inside this transaction.
            mapper.BeginTransaction();

            documento = SelectDocumentoTransporte(idDocumentoTransporte);
            #region CreateInvoice



            factura.IdMoneda = documento.IdMoneda;
            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.CodigoISO3 = "USD";
            CatCurrency moneda = this.SelectCurrency(catalogFinder);
            // Same factor rule as the other builders: 1.0 for the "USD" currency, the current rate
            // toward it otherwise, and 0.0 when no rate exists or IdMoneda is -1.
            if ((int) moneda.IdCatalog == factura.IdMoneda)
            {
                factura.FactorMoneda = 1.0M;
            }
            else
            {
                if (factura.IdMoneda != -1)
                {
                    TipoCambioDAL tipoCambioDAL = new TipoCambioDAL();
                    TipoCambioFinder tipoCambioFinder = new TipoCambioFinder();
                    tipoCambioFinder.IdMonedaDestino = int.Parse(moneda.IdCatalog.ToString());
                    tipoCambioFinder.IdCompania = this.idCompany;
                    tipoCambioFinder.IdMonedaOrigen = factura.IdMoneda;
                    tipoCambioFinder.FechaInicial = DateTime.Now;
                    tipoCambioFinder.FechaFinal = DateTime.Now;
                    var tipoCambioForInvoice = tipoCambioDAL.Select(tipoCambioFinder);
                    if (tipoCambioForInvoice != null && tipoCambioForInvoice.Count > 0)
                        factura.FactorMoneda = tipoCambioForInvoice[0].TipoDeCambio;
                    else
                        factura.FactorMoneda = 0.0M;
                }
                else
                    factura.FactorMoneda = 0.0M;
            }

            factura.Activo = true;

            // The supplier is loaded unconditionally, so the carrier id must point at an existing
            // entity for IdDefaultLocation to be read.
            factura.IdProveedor = documento.IdTransportista;
            Entidad entidadProv = this.SelectEntidad(factura.IdProveedor);
            factura.IdUbicacionProveedor = entidadProv.IdDefaultLocation;

            factura.IdCliente = documento.IdCompania;

            Entidad entidad = this.SelectEntidad(factura.IdCliente);
            factura.IdUbicacionCompania = entidad.IdDefaultLocation;
            factura.IdUbicacion = documento.IdUbicacionFinal;
            // When TipoOperacion is 2, the client location is the company's default location; for
            // any other value it is the document's final location.
            if (documento.TipoOperacion == 2)
            {
                factura.IdUbicacionCliente = factura.IdUbicacionCompania;
            }
            else
            {
                factura.IdUbicacionCliente = factura.IdUbicacion;
            }

            RutaLogisticaDAL rutaLogisticaDAL = new RutaLogisticaDAL();
            // Supplies the distance used as quantity for the fuel surcharge lines.
            RutaLogistica ruta = rutaLogisticaDAL.Select(documento.IdRutaLogistica);

            #region InvoiceBLss

            BLSurchargesFinder blSurchargesFinder = new BLSurchargesFinder();
            blSurchargesFinder.IdBL = idDocumentoTransporte;
            blSurchargesFinder.IdServiceDetail = 0;
            blSurchargesFinder.TransportType = "C";
            // Same surcharge query as the list version: service detail 0 and transport type "C".
            IList<BLSurcharges> blSurchargesList = this.SelectBLSurcharges(blSurchargesFinder);

            factura.DetallesServicios = new List<FacturaDetalleServicio>();
            // Line numbering starts at 10 and steps by 10 through both the surcharge and insurance
            // loops.
            int i = 10;

            CatalogFinder catFinder = new CatalogFinder();
            DocumentoTransporteFinder docFinder = new DocumentoTransporteFinder();
            catFinder.Culture = this.culture;
            foreach (BLSurcharges blSurcharges in blSurchargesList)
            {
                // Surcharges with a Total of zero or less add no line.
                if (blSurcharges.Total > 0)
                {
                    FacturaDetalleServicio detalle = new FacturaDetalleServicio();

                    // One finder serves both lookups. IdCatalog is set to the service id for the
                    // first query and then overwritten with the annex id, so the order of these
                    // four lines matters.
                    catFinder.IdCatalog = blSurcharges.IdService;
                    CatService servicio = this.SelectServicio(catFinder)[0];
                    catFinder.IdCatalog = blSurcharges.IdAnnex;
                    CatAnnexe anexo = this.SelectCatAnnexe(catFinder)[0];
                    detalle.IdServicio = blSurcharges.IdService;
                    detalle.NumeroServicio = servicio.ServiceNumber;
                    // A "FuelSur" service with type "C" gets Amount, converted to the invoice
                    // currency when needed, as unit price and the route distance as quantity.
                    // Other surcharges are one unit at Total.
                    if (servicio.ServiceNumber == "FuelSur" && blSurcharges.Type == "C")
                    {
                        if (blSurcharges.IdCurrency != factura.IdMoneda)
                        {
                            TipoCambioDAL tipoCambioDAL = new TipoCambioDAL();
                            TipoCambioFinder tipoCambioFinder = new TipoCambioFinder();
                            tipoCambioFinder.IdMonedaDestino = factura.IdMoneda;
                            tipoCambioFinder.IdCompania = this.idCompany;
                            tipoCambioFinder.IdMonedaOrigen = blSurcharges.IdCurrency;
                            tipoCambioFinder.FechaInicial = DateTime.Now;
                            tipoCambioFinder.FechaFinal = DateTime.Now;
                            // Conversion from the surcharge currency to the invoice currency.
                            // Without a rate row the raw Amount is used unconverted.
                            var tipoCambioForInvoice = tipoCambioDAL.Select(tipoCambioFinder);
                            if (tipoCambioForInvoice != null && tipoCambioForInvoice.Count > 0)
                                detalle.PrecioUnitario = blSurcharges.Amount*
                                                         tipoCambioForInvoice[0].TipoDeCambio;
                            else
                                detalle.PrecioUnitario = blSurcharges.Amount;
                        }
                        else
                            detalle.PrecioUnitario = blSurcharges.Amount;
                        detalle.Cantidad = ruta.Distancia;
                    }
                    else
                    {
                        detalle.PrecioUnitario = blSurcharges.Total;
                        detalle.Cantidad = 1;
                    }
                    detalle.Descripcion = servicio.Description;
                    detalle.Anexo = anexo.Description;
                    detalle.IdAnexo = blSurcharges.IdAnnex;
                    detalle.Own = true;
                    // Domestic is true when the supplier and the company of this.idCompany share a
                    // country.
                    Entidad entidadProveedor = this.SelectEntidad(factura.IdProveedor);
                    Entidad entidadCompania = this.SelectEntidad(this.idCompany);
                    detalle.Domestic = entidadProveedor.IdPais == entidadCompania.IdPais;
                    detalle.Total = blSurcharges.Total;
                    detalle.Item = i;
                    // The provisional detail id mirrors the item number (10, 20, …).
                    detalle.IdDetalleFacturaServicio = i;
                    i += 10;
                    detalle.IdServiceInDocument = blSurcharges.IdBLSurcharge;

                    //Obtiene los BLs relacionados a la factura
                    docFinder.IdCompania = this.idCompany;
                    // Every surcharge line gets the same document list, filtered by this document
                    // id and company.
                    docFinder.IdDocumentoTransporte = idDocumentoTransporte;
                    detalle.DocumentosTransporte = this.SelectBL(docFinder);

                    factura.DetallesServicios.Add(detalle);
                }
            }

            InsuranceXBillLadingFinder insXBillLadingFinder = new InsuranceXBillLadingFinder();
            insXBillLadingFinder.IdDocumentoTransporte = idDocumentoTransporte;
            IList<InsuranceXBillLading> insBillLadingList = this.SelectInsuranceXBillLading(insXBillLadingFinder);

            // New finders are created so the IdCatalog left over from the surcharge loop does not
            // constrain the insurance annex and service queries.
            catFinder = new CatalogFinder();
            IList<DocumentoTransporte> blList = new List<DocumentoTransporte>();
            docFinder = new DocumentoTransporteFinder();
            catFinder.Culture = this.culture;
            foreach (InsuranceXBillLading insBL in insBillLadingList)
            {
                FacturaDetalleServicio detalle = new FacturaDetalleServicio();
                catFinder.AnnexType = "INSURANCE";
                // First "INSURANCE" annex, then the first service attached to it after clearing
                // AnnexType; an empty result throws on the index.
                CatAnnexe anexo = this.SelectCatAnnexe(catFinder)[0];
                catFinder.AnnexType = string.Empty;
                catFinder.IdAnnex = (int) anexo.IdCatalog;
                CatService servicio = this.SelectServicio(catFinder)[0];

                detalle.IdServicio = (int) servicio.IdCatalog;
                detalle.IdInsurance = insBL.IdInsurance;
                detalle.NumeroServicio = servicio.ServiceNumber;

                docFinder.IdCompania = this.idCompany;
                docFinder.IdDocumentoTransporte = idDocumentoTransporte;
                docFinder.IdInsurance = insBL.IdInsurance;
                // Documents tied both to this document id and to this insurance. The first one's
                // Cost sets price and total.
                blList = this.SelectBL(docFinder);
                detalle.DocumentosTransporte = blList;

                detalle.PrecioUnitario = blList[0].Cost;
                detalle.Cantidad = 1;
                detalle.Descripcion = servicio.Name;
                detalle.Anexo = anexo.Description;
                detalle.IdAnexo = (int) anexo.IdCatalog;
                detalle.Own = true;
                Entidad entidadProveedor = this.SelectEntidad(factura.IdProveedor);
                Entidad entidadCompania = this.SelectEntidad(this.idCompany);
                detalle.Domestic = entidadProveedor.IdPais == entidadCompania.IdPais;
                detalle.Total = blList[0].Cost;
                // Insurance lines continue the shared numbering but do not set
                // IdDetalleFacturaServicio.
                detalle.Item = i;
                i += 10;
                factura.DetallesServicios.Add(detalle);
            }

            #endregion
            #endregion
            // Commits and hands back the assembled invoice.
            mapper.CommitTransaction();
            return factura;
        }

        /// <summary>
        /// Builds an invoice from prepedimento ids. With an empty list the invoice is returned with
        /// only Activo unset and no detail collection, and no transaction is opened. The header
        /// comes from the first pedimento, in the "MXN" currency with the pedimento's exchange
        /// rate. Detail lines are created only when the LoadPedimentConcepts setting is "1" and
        /// extraCharges is false.
        /// </summary>
        public FacturaCompra CreateInvoiceFromPrepedimento(IList<int> lstPedimento, bool extraCharges, int idUserEntity,
            string userProfile)
        {
            #region  CreateInvoice

            FacturaCompra invoice = new FacturaCompra();

            if (lstPedimento.Count > 0)
            {
                Pedimento pedimento = new Pedimento();
                invoice.DetallesServicios = new List<FacturaDetalleServicio>();

                // The transaction starts only after the list is known to be non-empty, and the
                // commit is inside the same branch.
                mapper.BeginTransaction();
                int idPrepedimento = lstPedimento[0];
                pedimento = SelectPedimento(idPrepedimento);
                CatalogFinder catalogFinder = new CatalogFinder();
                catalogFinder.CodigoISO3 = "MXN";
                CatCurrency moneda = this.SelectCurrency(catalogFinder);
                // The currency is fixed to the "MXN" catalog entry. FactorMoneda is the catalog
                // Factor of that currency and not an exchange-rate lookup.
                invoice.IdMoneda = (int) moneda.IdCatalog;
                invoice.TipoCambio = pedimento.TipoCambio;
                invoice.FactorMoneda = moneda.Factor;
                invoice.Activo = true;
                // Same supplier rule as the transport-document builder: the dispatch entity
                // normally, and the user's entity only for extra charges with a profile other than
                // "C" or empty and a positive id. Otherwise -1.
                if (!extraCharges)
                {
                    invoice.IdProveedor = pedimento.IdEntidadDespacho;
                }
                else
                {
                    if (userProfile != "C" && userProfile != string.Empty && idUserEntity > 0)
                        invoice.IdProveedor = idUserEntity;
                    else
                        invoice.IdProveedor = -1;
                }

                invoice.IdCliente = pedimento.IdEntidadOperacion;
                // Client location and invoice location both take the pedimento's location.
                invoice.IdUbicacionCliente = pedimento.IdUbicacionPedimento;
                invoice.IdUbicacion = pedimento.IdUbicacionPedimento;

                // A supplier of -1 gets location -1 explicitly, so the header never keeps an unset
                // supplier location here.
                if (invoice.IdProveedor > 0)
                {
                    Entidad entidadProv = this.SelectEntidad(invoice.IdProveedor);
                    invoice.IdUbicacionProveedor = entidadProv.IdDefaultLocation;
                }
                else
                    invoice.IdUbicacionProveedor = -1;

                // A missing LoadPedimentConcepts key makes Equals run on null and throw. Any value
                // other than "1" leaves the invoice without detail lines.
                if (ConfigurationSettings.AppSettings["LoadPedimentConcepts"].Equals("1"))
                {
                    if (!extraCharges)
                    {
                        // The counter is shared across every pedimento, so lines from the second
                        // pedimento continue after those of the first.
                        int i = 10;
                        // Agrega los detalles de servicio de la factura
                        foreach (int item in lstPedimento)
                        {
                            PedimentoContributionFinder fPedimentoContrib = new PedimentoContributionFinder();
                            fPedimentoContrib.IdPedimento = item;
                            fPedimentoContrib.Culture = this.culture;
                            // First query: all contributions of this pedimento in the current
                            // culture.
                            IList<PedimentoContribution> lPedimentoContrib =
                                this.SelectPedimentoContribution(fPedimentoContrib);
                            PedimentoContribution collect = new PedimentoContribution();
                            CatalogFinder catFinder = new CatalogFinder();
                            catFinder.Culture = this.culture;
                            // The foreach enumerates the list obtained before the loop.
                            // Reassigning lPedimentoContrib inside the body does not change what
                            // is iterated, because foreach evaluates its source once.
                            foreach (var pc in lPedimentoContrib)
                            {
                                // The same finder is narrowed to one contribution with its service
                                // data, so the second query returns at most the details of pc.
                                fPedimentoContrib.IdPedimentoContribution = pc.IdPedimentoContribution;
                                fPedimentoContrib.WithService = true;
                                FacturaDetalleServicio detalle = new FacturaDetalleServicio();
                                lPedimentoContrib = new List<PedimentoContribution>();
                                lPedimentoContrib = this.SelectPedimentoContribution(fPedimentoContrib);
                                // When the narrowed query returns nothing, the line is still added
                                // and i still advances. That line carries only the pedimento lists
                                // and no service, price or item number.
                                if (lPedimentoContrib.Count > 0)
                                {
                                    collect = lPedimentoContrib[0];

                                    // Service and annex ids come from the contribution and feed
                                    // the catalog lookups below, which throw if no row is found.
                                    detalle.IdServicio = collect.IdService;
                                    detalle.IdAnexo = collect.IdAnnex;
                                    detalle.Own = true;

                                    detalle.Item = i;
                                    detalle.IdDetalleFacturaServicio = i;

                                    // One finder is reused: IdCatalog holds the service id for the
                                    // first query and the annex id for the second.
                                    catFinder.IdCatalog = collect.IdService;
                                    CatService servicio = this.SelectServicio(catFinder)[0];
                                    catFinder.IdCatalog = collect.IdAnnex;
                                    CatAnnexe anexo = this.SelectCatAnnexe(catFinder)[0];

                                    detalle.NumeroServicio = servicio.ServiceNumber;
                                    detalle.Descripcion = servicio.Name;
                                    detalle.Anexo = anexo.Description;

                                    Entidad entidadProveedor = this.SelectEntidad(invoice.IdProveedor);
                                    Entidad entidadCompania = this.SelectEntidad(this.idCompany);
                                    // Domestic is true when the supplier shares a country with the
                                    // entity of this.idCompany.
                                    detalle.Domestic = entidadProveedor.IdPais == entidadCompania.IdPais;

                                    detalle.Cantidad = 1;
                                    // Each contribution becomes one unit whose price and total
                                    // equal its Amount; IdServiceInDocument links the line back to
                                    // that contribution.
                                    detalle.PrecioUnitario = collect.Amount;
                                    detalle.Total = collect.Amount;
                                    detalle.IdServiceInDocument = collect.IdPedimentoContribution;
                                }

                                //Obtiene los pedimentos de exportación e importación relacionados
                                PedimentoFinder infoPed = new PedimentoFinder();
                                infoPed.Culture = this.culture;
                                infoPed.IdPrepedimento = item;
                                detalle.PedimentosExpo = this.SelectPedimentoExpo(infoPed);
                                // Export and import pedimentos are looked up by the prepedimento
                                // id, so every line from the same item gets the same two lists.
                                detalle.PedimentosImpo = this.SelectPedimentoImpo(infoPed);
                                invoice.DetallesServicios.Add(detalle);
                                i += 10;
                            }
                        }
                    }
                }
                // Commits only in the non-empty branch, which is the only branch where a
                // transaction was opened.
                mapper.CommitTransaction();
            }

            #endregion
            return invoice;
        }

        /// <summary>
        /// Builds a one-line invoice for a global insurance. The insurance is validated first. The
        /// header gets its currency factor, supplier and company, and a single detail line priced
        /// at the insurance Quantity is added when an "INSURANCE" annex and a matching company
        /// service exist. Any failure rolls back the open session before it propagates.
        /// </summary>
        public FacturaCompra CreateInvoiceFromGlobalInsurance(int idInsurance)
        {
            CatalogFinder catFinder = new CatalogFinder();
            FacturaCompra invoice = new FacturaCompra();
            invoice.Activo = true;
            try
            {
                mapper.BeginTransaction();
                // Computed once from the header entities and reused for the single detail line.
                bool domestic;

                Insurance insurance = this.SelectInsuranceDAL(idInsurance);
                // Throws a validation exception before any header field is set. The catch below
                // then rolls back the transaction opened just above.
                this.validateGlobalInsuranceForInvoice(insurance);

                invoice.IdMoneda = insurance.IdCurrency;
                catFinder.CodigoISO3 = "USD";
                CatCurrency moneda = this.SelectCurrency(catFinder);

                // Factor rule: 1.0 for the "USD" currency, the current rate from the insurance
                // currency toward it otherwise, and 0.0 when no rate is found or IdMoneda is -1.
                if ((int) moneda.IdCatalog == invoice.IdMoneda)
                {
                    invoice.FactorMoneda = 1.0M;
                }
                else
                {
                    if (invoice.IdMoneda != -1)
                    {
                        TipoCambioDAL tipoCambioDAL = new TipoCambioDAL();
                        TipoCambioFinder tipoCambioFinder = new TipoCambioFinder();
                        tipoCambioFinder.IdMonedaDestino = int.Parse(moneda.IdCatalog.ToString());
                        tipoCambioFinder.IdCompania = this.idCompany;
                        tipoCambioFinder.IdMonedaOrigen = invoice.IdMoneda;
                        tipoCambioFinder.FechaInicial = DateTime.Now;
                        tipoCambioFinder.FechaFinal = DateTime.Now;
                        var tipoCambioForInvoice = tipoCambioDAL.Select(tipoCambioFinder);
                        if (tipoCambioForInvoice != null && tipoCambioForInvoice.Count > 0)
                            invoice.FactorMoneda = tipoCambioForInvoice[0].TipoDeCambio;
                        else
                            invoice.FactorMoneda = 0.0M;
                    }
                    else
                        invoice.FactorMoneda = 0.0M;
                }

                invoice.IdProveedor = insurance.IdInsuranceSupplier;
                Entidad entidadProveedor = this.SelectEntidad(invoice.IdProveedor);
                // The supplier's country is kept so that Domestic can be decided once the company
                // entity is loaded.
                int supplierCountry = entidadProveedor.IdPais;
                invoice.IdUbicacionProveedor = entidadProveedor.IdDefaultLocation;
                invoice.IdCliente = insurance.IdCompany;
                Entidad entidadCompania = this.SelectEntidad(invoice.IdCliente);
                invoice.IdUbicacionCompania = entidadCompania.IdDefaultLocation;
                domestic = supplierCountry == entidadCompania.IdPais;
                // A global insurance is tied to no single location, so the invoice location is set
                // to -1.
                invoice.IdUbicacion = -1;

                invoice.DetallesServicios = new List<FacturaDetalleServicio>();

                FacturaDetalleServicio detalle = new FacturaDetalleServicio();
                catFinder = new CatalogFinder();
                // Looks up the "INSURANCE" annex; when none exists, BLL322 is thrown further down.
                catFinder.AnnexType = "INSURANCE";
                IList<CatAnnexe> catAnnexe = this.SelectCatAnnexe(catFinder);
                if (catAnnexe != null && catAnnexe.Count > 0)
                {
                    catFinder.AnnexType = string.Empty;
                    catFinder.IdAnnex = (int) catAnnexe[0].IdCatalog;
                    // Unlike the transport-document builders, the service search is restricted to
                    // this.idCompany. When no service matches, BLL323 is thrown.
                    catFinder.IdCompany = this.idCompany;
                    IList<CatService> catService = this.SelectServicio(catFinder);
                    if (catService != null && catService.Count > 0)
                    {
                        detalle.IdServicio = (int) catService[0].IdCatalog;
                        detalle.IdInsurance = idInsurance;
                        detalle.NumeroServicio = catService[0].ServiceNumber;

                        detalle.LstInsurace = new List<Insurance>();
                        // The line carries the insurance itself in LstInsurace instead of a list
                        // of transport documents.
                        detalle.LstInsurace.Add(insurance);

                        // Quantity of the insurance is used as both unit price and total, with
                        // Cantidad 1.
                        detalle.PrecioUnitario = insurance.Quantity;
                        detalle.Cantidad = 1;
                        detalle.Descripcion = catService[0].Description;
                        // Here Anexo takes the annex type, where the other builders use the annex
                        // Description.
                        detalle.Anexo = catAnnexe[0].AnnexType;
                        detalle.IdAnexo = (int) catAnnexe[0].IdCatalog;
                        detalle.Own = true;
                        detalle.Domestic = domestic;
                        detalle.Total = insurance.Quantity;
                        // The only line, so its item number is fixed at 10.
                        detalle.Item = 10;
                        invoice.DetallesServicios.Add(detalle);
                    }
                    else
                        throw new SupplyTrackValidationException("BLL323");
                }
                else
                    throw new SupplyTrackValidationException("BLL322");

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exception)
            {
                // Domain exceptions, including the validation ones above, are rethrown after the
                // session is rolled back.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exception;
            }
            catch (Exception exception)
            {
                // Any other exception is rolled back and wrapped together with the connection, the
                // user login and the current request URL.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception, this.Connection, li.Login,
                    HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return invoice;
        }

        /// <summary>
        /// Checks run in this order: a null insurance or a type other than "G" gives BLL319, an
        /// IdServiceInvoice above zero gives BLL320, and a currency id of zero or less gives
        /// BLL321. The null test comes first so the later property reads cannot fail.
        /// </summary>
        private void validateGlobalInsuranceForInvoice(Insurance insurance)
        {
            if (insurance == null || insurance.InsuranceType != "G")
                throw new SupplyTrackValidationException("BLL319");
            if (insurance.IdServiceInvoice > 0)
                throw new SupplyTrackValidationException("BLL320");
            if (insurance.IdCurrency <= 0)
                throw new SupplyTrackValidationException("BLL321");
        }

        #endregion

        /// <summary>
        /// Gives the DAL the shared mapper so the query joins the current session. Any failure is
        /// rethrown as a plain Exception that carries location text and the inner message only.
        /// </summary>
        private IList<PedimentoContribution> SelectPedimentoContribution(
            PedimentoContributionFinder pedimentoContributionFinder)
        {
            try
            {
                PedimentoContributionDAL pedimentoContributionDAL = new PedimentoContributionDAL();
                pedimentoContributionDAL.Map = this.mapper;
                return pedimentoContributionDAL.Select(pedimentoContributionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:PedimentoDAL; Method:Select;\n" +
                                    ex.Message);
            }
        }

        /// <summary>
        /// Loads one pedimento by id through the shared mapper; errors are rethrown with location
        /// text and the original message.
        /// </summary>
        private Pedimento SelectPedimento(int idPrepedimento)
        {
            try
            {
                PedimentoDAL pedimentoDAL = new PedimentoDAL();
                pedimentoDAL.Map = this.mapper;
                return pedimentoDAL.Select(idPrepedimento);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:PedimentoDAL; Method:Select;\n" +
                                    ex.Message);
            }
        }

        /// <summary>
        /// Returns the insurance links for the finder's document, using the current session.
        /// Failures are rewrapped the same way as in the other helpers.
        /// </summary>
        private IList<InsuranceXBillLading> SelectInsuranceXBillLading(InsuranceXBillLadingFinder insXBillLadingFinder)
        {
            try
            {
                InsuranceXBillLadingDAL insuranceXBillLadingDAL = new InsuranceXBillLadingDAL();
                insuranceXBillLadingDAL.Map = this.mapper;
                return insuranceXBillLadingDAL.Select(insXBillLadingFinder);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:InsuranceXBillLadingDAL; Method:Select;\n" +
                    ex.Message);
            }
        }

        /// <summary>
        /// Reads one entity by id in the current session and rewraps failures with the original
        /// message.
        /// </summary>
        private Entidad SelectEntidad(int id)
        {
            try
            {
                EntidadDAL entidadDAL = new EntidadDAL();
                entidadDAL.Map = this.mapper;

                return entidadDAL.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:EntidadDAL; Method:Select;\n" +
                                    ex.Message);
            }
        }

        /// <summary>
        /// Returns the first currency matching the finder. When there is no match, it returns a new
        /// empty CatCurrency instead of null, so callers can read IdCatalog without a null check.
        /// </summary>
        private CatCurrency SelectCurrency(CatalogFinder catalogFinder)
        {
            CatCurrencyDAL catCurrencyDAL = new CatCurrencyDAL();
            catCurrencyDAL.Map = mapper;
            IList<CatCurrency> currencyList = null;
            try
            {
                currencyList = catCurrencyDAL.Select(catalogFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:TipoCambioBLL.cs; Class:CatCurrencyDAL; Method:Select;\n" +
                                    ex.Message);
            }

            CatCurrency catCurrency = new CatCurrency();
            if (currencyList != null && currencyList.Count > 0)
            {
                catCurrency = currencyList[0];
            }

            return catCurrency;
        }

        /// <summary>
        /// Searches locations by finder. Unlike the Select helpers above, a failure here rolls back
        /// the open session before rethrowing or wrapping.
        /// </summary>
        private IList<Ubicacion> SelectUbicacion(UbicacionFinder ubicacionFinder)
        {
            IList<Ubicacion> ubicacionList = new List<Ubicacion>();
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            ubicacionDAL.Map = mapper;
            try
            {
                ubicacionList = ubicacionDAL.SelectUbicacion(ubicacionFinder);
            }
            catch (SupplyTrackException exception)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exception;
            }
            catch (Exception exception)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception, this.Connection, li.Login,
                    HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ubicacionList;
        }

        /// <summary>
        /// Loads one location by id. On failure the session is rolled back; domain exceptions are
        /// rethrown and others are wrapped with login and request URL.
        /// </summary>
        private Ubicacion SelectUbicacion(int idUbicacion)
        {
            UbicacionDAL ubicacionDal = new UbicacionDAL();
            ubicacionDal.Map = this.mapper;
            Ubicacion ubicacion = new Ubicacion();
            try
            {
                ubicacion = ubicacionDal.Select(idUbicacion);
            }
            catch (SupplyTrackException exception)
            {
                if (mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw exception;
            }
            catch (Exception exception)
            {
                if (mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception, this.Connection, li.Login,
                    HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ubicacion;
        }
    }
}
