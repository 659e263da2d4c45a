/*
 * Business-layer operations for invoice detail rows. Most methods create a FacturaDetalleDAL,
 * point it at the shared mapper from the base class when they need transactional behaviour, and
 * return its result. A few methods call SQL scalar functions directly through DataSetHelper
 * instead. The larger methods build customs-declaration XML nodes from invoice details and their
 * linked order details, looking up each measurement unit's catalog entry and customs code along
 * the way. Other methods flag invoice details that have missing data or an inconsistent weight as
 * exception tracks, and calculateNetWeight converts quantities to a net weight using unit lists
 * read from company settings, leaving a message in ErrorMeasurements while it works.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;


using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using IBatisNet.DataMapper.Exceptions;
using SupplyTrack.Events;
using SupplyTrack.Comunication;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;
using XmlV2Class.Prepedimento;
using MeasureUnit = XmlV2Class.Prepedimento.MeasureUnit;
using PedimentoItem = XmlV2Class.Prepedimento.PedimentoItem;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The generic base binds FacturaDetalle, its DAL, an int key and FacturaDetalleFinder; the
    /// Select(id) that GetPurchaseInvoiceDetailWSV2 calls on another instance of this class is
    /// inherited from that base, as are mapper, li and Connection.
    /// </summary>
    public class FacturaDetalleBLL : GenericBLL<FacturaDetalle, FacturaDetalleDAL, int, FacturaDetalleFinder>
    {
        /// <summary>
        /// Written by calculateNetWeight with the error text naming the unit group it is checking,
        /// and reset to empty when that method finishes without a null reference. After a failed
        /// lookup it keeps the last text assigned, and because it is an instance field, an instance
        /// reused across calls carries the previous value until the next calculateNetWeight call.
        /// </summary>
        public string ErrorMeasurements = "";

        /// <summary>
        /// The login info given here is what later methods read as li for the user login, culture
        /// and company, and it is handed on to every other BLL this class creates.
        /// </summary>
        public FacturaDetalleBLL(LoginInfo info)
            : base(info)
        { }

        /// <summary>
        /// Marks the method as a Select operation for design-time data binding such as
        /// ObjectDataSource; the attribute does not change how the method runs.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<FacturaDetalle> SelectByOrderDetail(FacturaDetalleFinder param)
        {
            // Each call builds a fresh DAL and points it at this BLL's mapper, so the query runs
            // on whatever session or transaction is already open on that mapper.
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            IList<FacturaDetalle> result = null;
            try
            {
                result = dal.SelectByOrderDetail(param);
            }
            catch (SupplyTrackException ste)
            {
                // No transaction is begun in this method, so the rollback only undoes a
                // transaction already open on the shared mapper, such as one a caller started; the
                // application exception is then rethrown.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Any other error is wrapped together with the connection, the user's login and
                // the current request's absolute URL, which requires an active HTTP context at the
                // time of the failure.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // Null only when the DAL returns null; on any error this line is never reached.
            return result;
        }

        /// <summary>
        /// Same handling as SelectByOrderDetail; only the DAL query called with the finder differs.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<FacturaDetalle> SelectAllFromInvoice(FacturaDetalleFinder param)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            IList<FacturaDetalle> result = null;
            try
            {
                result = dal.SelectAllFromInvoice(param);
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        public virtual FacturaDetalle SelectIdDetailInvoice(FacturaDetalle param)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            // The placeholder instance is replaced by whatever the DAL returns, including null, so
            // callers cannot count on a non-null result.
            FacturaDetalle result = new FacturaDetalle();
            try
            {
                result = dal.SelectIdDetailInvoice(param);
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Runs the ERP status update in a transaction that this method opens and commits on the
        /// shared mapper; any failure before the commit is rolled back and rethrown, wrapped or not
        /// by the same rules as the select methods.
        /// </summary>
        public void UpdateIdStatusInvoiceDetailERP(FacturaDetalle param)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dal.UpdateIdStatusInvoiceDetailERP(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            
        }

        /// <summary>
        /// Unlike the methods above, no rollback is attempted, and a SupplyTrackException is
        /// wrapped too because the single catch takes every exception type.
        /// </summary>
        public string SelectStatusERPDescription(FacturaDetalle param)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            try
            {
                return dal.SelectStatusERPDescription(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<FacturaDetalle> SelectInvoiceDetailsforPrePacking(FacturaDetalleFinder factDetalle)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            IList<FacturaDetalle> result = new List<FacturaDetalle>();
            try
            {
                // The inner catch turns every DAL failure, a SupplyTrackException included, into a
                // plain Exception holding a location prefix and the original message. The outer
                // SupplyTrackException branch therefore never runs for DAL errors, and callers
                // receive a SupplyTrackUnhandledException.
                try
                {
                    result = dal.SelectInvoiceDetailsforPrePacking(factDetalle);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaDetalleBLL.cs; Class:FacturaDetalleDAL; Method:SelectInvoiceDetailsforPrePacking;\n" + ex.Message);
                }
                
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            

            // Whatever the DAL returned, including an empty list, replaces the initial empty list.
            return result;
        }

        #region COMMERCIAL INVOICE

        /// <summary>
        /// Map is not assigned on this DAL. Any error is rethrown as a plain Exception whose text
        /// is a location prefix plus the original message; the original exception object is not
        /// attached as an inner exception.
        /// </summary>
        public Entidad SelectCompanyInvoiceDetail(FacturaDetalle param)
        {
            try
            {
                FacturaDetalleDAL dal = new FacturaDetalleDAL();
                return dal.SelectCompanyInvoiceDetail(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:BLL; FacturaDetalleBLL.cs; Class:FacturaDetalleDAL; Method:SelectCompanyInvoiceDetail;\n" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Builds a finder carrying only the cargo-release detail id and returns the single detail
        /// the DAL finds for it, wrapping errors the same way as SelectCompanyInvoiceDetail.
        /// </summary>
        public FacturaDetalle SelectFacturaDetalleFromCargoReleaseDetail(int idCargoReleaseDetail)
        {
            try
            {
                FacturaDetalleFinder finder = new FacturaDetalleFinder();
                FacturaDetalleDAL dal = new FacturaDetalleDAL();
                finder.IdCargoReleaseDetail = idCargoReleaseDetail;
                return dal.SelectFacturaDetalleFromCargoReleaseDetail(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:BLL; FacturaDetalleBLL.cs; Class:FacturaDetalleDAL; Method:SelectFacturaDetalleFromCargoReleaseDetail;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Shares the error handling of SelectStatusERPDescription: every exception is wrapped and
        /// nothing is rolled back.
        /// </summary>
        public string SelectStatusFacturaERP(FacturaDetalle param)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            try
            {
                return dal.SelectStatusFacturaERP(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Wraps the id in a FacturaDetalle because the DAL query takes the entity as its
        /// parameter. There is no try/catch, so DAL errors reach the caller as thrown.
        /// </summary>
        public int SelectIdPartByIdDetalleFactura(int IdDetalleFactura)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            FacturaDetalle param = new FacturaDetalle();
            param.IdDetalleFactura = IdDetalleFactura;
            return dal.SelectIdPartByIdDetalleFactura(param);
        }

        /// <summary>
        /// The empty list created first is always replaced by the DAL result, and errors propagate
        /// unwrapped.
        /// </summary>
        public IList<FacturaDetalle> SelectDetalleFacturaXParte(FacturaDetalleFinder finder)
        {
            FacturaDetalleDAL DAL = new FacturaDetalleDAL();
            IList<FacturaDetalle> lst = new List<FacturaDetalle>();
            DAL.Map = mapper;
            lst = DAL.SelectDetalleFacturaXParte(finder);
            return lst;
        }

        /// <summary>
        /// Runs the select inside a transaction opened and committed here. If the DAL fails, the
        /// inner catch rewraps the error and the commit is skipped. The outer handler then rolls
        /// back and throws a SupplyTrackUnhandledException, as in
        /// SelectInvoiceDetailsforPrePacking.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceDetailsPendingPrePacking(FacturaDetalleFinder factDetalle)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.Map = mapper;
            IList<FacturaDetalle> result = new List<FacturaDetalle>();
            try
            {
                mapper.BeginTransaction();
                try
                {
                    result = dal.SelectInvoiceDetailsPendingPrePacking(factDetalle);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaDetalleBLL.cs; Class:FacturaDetalleDAL; Method:SelectInvoiceDetailsPendingPrePacking;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }


            return result;
        }

        /// <summary>
        /// Map is not assigned. Errors are rewrapped as a plain Exception carrying only the
        /// original message, like SelectCompanyInvoiceDetail.
        /// </summary>
        public IList<FacturaDetalle> SelectIdInvoiceDetailbyInvoice(FacturaDetalle param)
        {
            try
            {
                IList<FacturaDetalle> result = new List<FacturaDetalle>();
                FacturaDetalleDAL dal = new FacturaDetalleDAL();
                result = dal.SelectIdInvoiceDetailbyInvoice(param);
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:BLL; FacturaDetalleBLL.cs; Class:FacturaDetalleDAL; Method:SelectIdInvoiceDetailbyInvoice;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Direct DAL call with no Map assignment and no error handling; exceptions reach the
        /// caller unchanged.
        /// </summary>
        public FacturaDetalle SelectFacturaDetalleByQuantity(FacturaDetalle param)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleByQuantity(param);
        }

        /// <summary>
        /// Passes the typed value to the DAL and returns its ObjectWS matches without filtering or
        /// error handling.
        /// </summary>
        public IList<ObjectWS> AutocompleteReleaseReference(string value)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.AutocompleteReleaseReference(value);
        }


        /// <summary>
        /// Appends one invoice-item node to item for each invoice detail linked to both idPedimento
        /// and idPartida, then returns the same item. A tipoOperacion equal to the exact string "1"
        /// builds purchase-invoice items; any other value, including null, builds sales-invoice
        /// items. With no matching details, item is returned untouched.
        /// </summary>
        public PedimentoItem FacturaPedimento(int idPedimento, int idPartida, string tipoOperacion, PedimentoItem item)
        {
            IList<FacturaDetalle> lstFactDetalle = new List<FacturaDetalle>();
            FacturaDetalleFinder finder = new FacturaDetalleFinder();
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            finder.IdPedimento = idPedimento;
            finder.IdPartida = idPartida;
            // The DAL filters by both ids; the count check below only decides whether any nodes
            // are added.
            lstFactDetalle = dal.SelectInvoiceDetailxPartidaPedimento(finder);//obtenemos resultado esperado
            if (lstFactDetalle.Count > 0)
            {
                //cuadno la operacion sea compra o especial.
                if (tipoOperacion == "1")
                {
                    foreach (FacturaDetalle factDet in lstFactDetalle)
                    {
                        // The cast changes nothing, because the loop variable is already a
                        // FacturaDetalle.
                        FacturaDetalle document = (FacturaDetalle)factDet;
                        // Append creates the child node. The property writes that follow rely on
                        // that node being a PurchaseInvoiceMaterialItem; otherwise the as-cast
                        // gives null and the first Value access throws.
                        PurchaseInvoiceItemType detalle_Factura = item.PurchaseInvoiceItem.Append();
                        (detalle_Factura as PurchaseInvoiceMaterialItem).Item.Value = document.Item.ToString();
                        (detalle_Factura as PurchaseInvoiceMaterialItem).InvoiceNumber.Value = document.NumeroFactura;
                        (detalle_Factura as PurchaseInvoiceMaterialItem).Description2.Value = document.Descripcion;
                        (detalle_Factura as PurchaseInvoiceMaterialItem).PUMQuantity.Value = document.CantidadUMP;
                        (detalle_Factura as PurchaseInvoiceMaterialItem).CUMQuantity.Value = document.CantidadUMC;
                        (detalle_Factura as PurchaseInvoiceMaterialItem).UnitaryPrice.Value = document.PrecioUnitario;
                        (detalle_Factura as PurchaseInvoiceMaterialItem).Amount.Value = document.Importe;
                        (detalle_Factura as PurchaseInvoiceMaterialItem).Taxes.Value = document.Impuesto;
                        (detalle_Factura as PurchaseInvoiceMaterialItem).Total.Value = document.Total;

                        // customCode is shared by both unit lookups of this detail. TryParse
                        // overwrites it each time, and the value is written to a node only when
                        // parsing succeeds.
                        int customCode = 0;
                        string customCodeResult;
                        // A new MeasurementUnitBLL is created for every detail and reused for the
                        // UMC and UMP lookups of that detail.
                        MeasurementUnitBLL measureUnitBLL = new MeasurementUnitBLL(li);
                        //UMC
                        MeasureUnit umc = (detalle_Factura as PurchaseInvoiceMaterialItem).CUM.Append();
                        umc.Name.Value = document.UMC;
                        // UnitMeasureType converts the stored UMC type into the node's type value;
                        // the catalog lookup below does not depend on it.
                        umc.Type2.Value = measureUnitBLL.UnitMeasureType(document.TipoUMC);
                        // Looks the unit up by its name in catalog domain 15. CustomCode is set
                        // only when that lookup returns an entry and its code text parses as an
                        // integer, so an unknown unit name or a non-numeric code leaves CustomCode
                        // unset; for example, code text 06 is written as 6.
                        Catalogo cat = new Catalogo { Name = document.UMC, IdDominio = 15 };
                        cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                        if (cat != null)
                        {
                            CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                            CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                            // selectCustomCodeMX returns the code as text, which is why it is
                            // parsed before being stored.
                            customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                            if (int.TryParse(customCodeResult, out customCode))
                            {
                                umc.CustomCode.Value = customCode;
                            }
                        }
                        //UMP
                        MeasureUnit ump = (detalle_Factura as PurchaseInvoiceMaterialItem).PUM.Append();
                        // The UMP node is filled the same way, reusing cat and customCode from the
                        // UMC step.
                        ump.Name.Value = document.UMP;
                        ump.Type2.Value = measureUnitBLL.UnitMeasureType(document.TipoUMP);
                        cat = new Catalogo { Name = document.UMP, IdDominio = 15 };
                        cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                        if (cat != null)
                        {
                            CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                            CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                            customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                            if (int.TryParse(customCodeResult, out customCode))
                            {
                                ump.CustomCode.Value = customCode;
                            }
                        }

                        //Parte
                        PartModel modelo = (detalle_Factura as PurchaseInvoiceMaterialItem).PartModel2.Append();
                        // The part-model node is appended first and then passed, with the detail's
                        // IdParte, to ParteModeloBLL.PartModel, which receives the node to fill.
                        ParteModeloBLL parteModeloBLL = new ParteModeloBLL(li);
                        //se llena el objeto Parte
                        modelo = parteModeloBLL.PartModel(document.IdParte, modelo);

                        // Each invoice item gets one detail node holding the detail's currency
                        // conversion factor.
                        PedimentoInvoiceDetail detallefactura = detalle_Factura.PurchaseInvoiceItemDetail.Append();
                        detallefactura.CurrencyFactor.Value = document.FactorConversion;

                    }
                }
                else
                {
                    //cuadno la operacion sea exportacion temporal.
                    foreach (FacturaDetalle factDet in lstFactDetalle)
                    {
                        // Mirrors the purchase branch field for field but writes to sales-invoice
                        // nodes, so a change to one branch usually needs the same change in the
                        // other.
                        FacturaDetalle document = (FacturaDetalle)factDet;
                        // Relies on Append returning a SalesInvoiceMaterialItem, in the same way
                        // the purchase branch relies on its own node type.
                        SalesInvoiceItemType detalle_Factura = item.SalesInvoiceItem.Append();
                        (detalle_Factura as SalesInvoiceMaterialItem).Item.Value = document.Item.ToString();
                        (detalle_Factura as SalesInvoiceMaterialItem).InvoiceNumber.Value = document.NumeroFactura;
                        (detalle_Factura as SalesInvoiceMaterialItem).Description2.Value = document.Descripcion;
                        (detalle_Factura as SalesInvoiceMaterialItem).PUMQuantity.Value = document.CantidadUMP;
                        (detalle_Factura as SalesInvoiceMaterialItem).CUMQuantity.Value = document.CantidadUMC;
                        (detalle_Factura as SalesInvoiceMaterialItem).UnitaryPrice.Value = document.PrecioUnitario;
                        (detalle_Factura as SalesInvoiceMaterialItem).Amount.Value = document.Importe;
                        (detalle_Factura as SalesInvoiceMaterialItem).Taxes.Value = document.Impuesto;
                        (detalle_Factura as SalesInvoiceMaterialItem).Total.Value = document.Total;

                        int customCode = 0;
                        string customCodeResult;
                        MeasurementUnitBLL measureUnitBLL = new MeasurementUnitBLL(li);
                        //UMC
                        MeasureUnit umc = (detalle_Factura as SalesInvoiceMaterialItem).CUM.Append();
                        umc.Name.Value = document.UMC;
                        umc.Type2.Value = measureUnitBLL.UnitMeasureType(document.TipoUMC);
                        // Same domain-15 name lookup and integer parse as in the purchase branch;
                        // an unmatched unit leaves CustomCode unset.
                        Catalogo cat = new Catalogo { Name = document.UMC, IdDominio = 15 };
                        cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                        if (cat != null)
                        {
                            CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                            CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                            customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                            if (int.TryParse(customCodeResult, out customCode))
                            {
                                umc.CustomCode.Value = customCode;
                            }
                        }
                        //UMP
                        MeasureUnit ump = (detalle_Factura as SalesInvoiceMaterialItem).PUM.Append();
                        ump.Name.Value = document.UMP;
                        ump.Type2.Value = measureUnitBLL.UnitMeasureType(document.TipoUMP);
                        // The UMP lookup reuses cat, so the UMC catalog entry is no longer held
                        // after this line.
                        cat = new Catalogo { Name = document.UMP, IdDominio = 15 };
                        cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                        if (cat != null)
                        {
                            CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                            CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                            customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                            if (int.TryParse(customCodeResult, out customCode))
                            {
                                ump.CustomCode.Value = customCode;
                            }
                        }

                        //Parte
                        PartModel modelo = (detalle_Factura as SalesInvoiceMaterialItem).PartModel2.Append();
                        // The part model is filled from the detail's IdParte, as in the purchase
                        // branch.
                        ParteModeloBLL parteModeloBLL = new ParteModeloBLL(li);
                        //se llena el objeto Parte
                        modelo = parteModeloBLL.PartModel(document.IdParte, modelo);

                        // Sales items carry their currency factor in SalesInvoiceItemDetail
                        // instead of PurchaseInvoiceItemDetail.
                        PedimentoInvoiceDetail detallefactura = detalle_Factura.SalesInvoiceItemDetail.Append();
                        detallefactura.CurrencyFactor.Value = document.FactorConversion;
                    }
                }
            }
            // The same item object that was passed in is returned, now holding every appended
            // node.
            return item;
        }

        #region WS

        /// <summary>
        /// For each entry in lstDet, appends a sales material item to material and re-reads the
        /// detail through SelectInvoiceDetailPedimentoWS using only its IdDetalleFactura. It then
        /// fills the invoice fields, both measure units and the part model, and appends one order
        /// item for each order detail linked to that invoice detail. The same material object is
        /// returned, and an empty lstDet appends nothing.
        /// </summary>
        public MaterialItemsType3 SaleInvoiceDetailPedimento(IList<FacturaDetalle> lstDet, MaterialItemsType3 material)
        {
            FacturaDetalleFinder finder;
            // A single DAL serves every iteration; Map is never assigned on it.
            FacturaDetalleDAL FactDetalleDAL = new FacturaDetalleDAL();
            foreach (FacturaDetalle detalle in lstDet)
            {
                SalesInvoiceMaterialItem detalle_material = material.MaterialItem.Append();
                // This new instance is discarded as soon as the DAL result is assigned.
                FacturaDetalle detalleResult = new FacturaDetalle();
                finder = new FacturaDetalleFinder();
                // Only the id of the incoming detail is used; every value written below comes from
                // the re-read row.
                finder.IdDetalle = detalle.IdDetalleFactura;
                detalleResult = FactDetalleDAL.SelectInvoiceDetailPedimentoWS(finder);


                // Invoice-level fields are copied in the same order and from the same properties
                // as in FacturaPedimento.
                detalle_material.Item.Value = detalleResult.Item.ToString();
                detalle_material.InvoiceNumber.Value = detalleResult.NumeroFactura;
                detalle_material.Description2.Value = detalleResult.Descripcion;
                detalle_material.PUMQuantity.Value = detalleResult.CantidadUMP;
                detalle_material.CUMQuantity.Value = detalleResult.CantidadUMC;
                detalle_material.UnitaryPrice.Value = detalleResult.PrecioUnitario;
                detalle_material.Amount.Value = detalleResult.Importe;
                detalle_material.Taxes.Value = detalleResult.Impuesto;
                detalle_material.Total.Value = detalleResult.Total;

                // Same per-unit steps as in FacturaPedimento: name lookup in catalog domain 15,
                // then the customs code if it parses as an integer.
                int customCode = 0;
                string customCodeResult;
                MeasurementUnitBLL measureUnitBLL = new MeasurementUnitBLL(li);
                //UMC
                MeasureUnit umc = detalle_material.CUM.Append();
                umc.Name.Value = detalleResult.UMC;
                umc.Type2.Value = measureUnitBLL.UnitMeasureType(detalleResult.TipoUMC);
                Catalogo cat = new Catalogo { Name = detalleResult.UMC, IdDominio = 15 };
                cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                if (cat != null)
                {
                    CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                    CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                    customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                    if (int.TryParse(customCodeResult, out customCode))
                    {
                        umc.CustomCode.Value = customCode;
                    }
                }
                //UMP
                MeasureUnit ump = detalle_material.PUM.Append();
                ump.Name.Value = detalleResult.UMP;
                ump.Type2.Value = measureUnitBLL.UnitMeasureType(detalleResult.TipoUMP);
                cat = new Catalogo { Name = detalleResult.UMP, IdDominio = 15 };
                cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                if (cat != null)
                {
                    CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                    CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                    customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                    if (int.TryParse(customCodeResult, out customCode))
                    {
                        ump.CustomCode.Value = customCode;
                    }
                }

                //Parte
                PartModel modelo = detalle_material.PartModel2.Append();
                // parteModeloBLL is created once for the invoice item and reused for every order
                // item below.
                ParteModeloBLL parteModeloBLL = new ParteModeloBLL(li);
                //se llena el objeto Parte
                modelo = parteModeloBLL.PartModel(detalleResult.IdParte, modelo);


                // Order details are fetched by the incoming invoice detail id. Each one becomes a
                // Sales_Order_Item, and zero matches leave the material item without order items.
                OrdenDetalleDAL orderDetalleDAL = new OrdenDetalleDAL();
                IList<OrdenDetalle> lstOrderDet = orderDetalleDAL.SelectOrderDetailByInvoiceDetail(detalle.IdDetalleFactura);
                foreach (OrdenDetalle det in lstOrderDet)
                {
                    // Each order item is appended to the material item it belongs to, so order
                    // items stay grouped under their invoice detail.
                    Sales_Order_Item detalle_material_id = detalle_material.OrderItem.Append();
                    detalle_material_id.Item.Value = det.Item.ToString();
                    // Each of these fields is created with Append before its value is set, giving
                    // one entry per order item.
                    detalle_material_id.CompanyNumber.Append().Value = det.CompanyNumber;
                    // The sales order node has no supplier field; the order detail's
                    // SupplierNumber is written into CustomerNumber.
                    detalle_material_id.CustomerNumber.Append().Value = det.SupplierNumber;
                    detalle_material_id.OrderNumber.Append().Value = det.NumeroOrden;
                    PartModel partmodel = detalle_material_id.PartModel2.Append();
                    partmodel = parteModeloBLL.PartModel(det.IdParte, partmodel);
                    // DeliveryDate is written only when the order detail has one. The .NET value
                    // is formatted with the sortable "s" pattern (year-month-day, T,
                    // hours:minutes:seconds, no fraction or offset) and parsed back into an
                    // Altova.Types.DateTime.
                    if (det.FechaEntrega != null)
                    {
                        detalle_material_id.DeliveryDate.Append().Value = Altova.Types.DateTime.Parse(det.FechaEntrega.Value.ToString("s"));
                    }
                    detalle_material_id.UnitPrice.Append().Value = det.PrecioUnitario;
                    // At order level the UMP unit is written before the UMC unit, the reverse of
                    // the invoice-level order above, and each unit is followed by its quantity.
                    MeasureUnit umd = detalle_material_id.PUM.Append();
                    umd.Name.Value = det.UMP;
                    // Order details supply their own UMPType and UMCType fields instead of TipoUMP
                    // and TipoUMC.
                    umd.Type2.Value = measureUnitBLL.UnitMeasureType(det.UMPType);
                    detalle_material_id.PUMQuantity.Append().Value = det.CantidadUMP;
                    // The customs code comes from the same domain-15 catalog lookup, using the
                    // order detail's unit name.
                    cat = new Catalogo { Name = det.UMP, IdDominio = 15 };
                    cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                    if (cat != null)
                    {
                        CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                        CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                        customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                        if (int.TryParse(customCodeResult, out customCode))
                        {
                            umd.CustomCode.Value = customCode;
                        }
                    }
                    //cum_d
                    MeasureUnit cum_d = detalle_material_id.CUM.Append();
                    cum_d.Name.Value = det.UMC;
                    cum_d.Type2.Value = measureUnitBLL.UnitMeasureType(det.UMCType);
                    detalle_material_id.CUMQuantity.Append().Value = det.CantidadUMC;
                    // The UMC lookup reuses cat and customCode from the UMP step of this order
                    // item.
                    cat = new Catalogo { Name = det.UMC, IdDominio = 15 };
                    cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                    if (cat != null)
                    {
                        CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                        CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                        customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                        if (int.TryParse(customCodeResult, out customCode))
                        {
                            cum_d.CustomCode.Value = customCode;
                        }
                    }
                    // The order detail's blocked flag is copied last, after both units.
                    detalle_material_id.Blocked.Append().Value = det.Bloqueado;
                }
            }
            // The same material object that was passed in is returned, holding every appended
            // item.
            return material;
        }

        /// <summary>
        /// Purchase counterpart of SaleInvoiceDetailPedimento. It uses the same re-read, unit,
        /// part-model and order-item steps, but appends PurchaseInvoiceMaterialItem and
        /// Purchase_Order_Item nodes and writes SupplierNumber to a supplier field.
        /// </summary>
        public MaterialItemsType PurchaseInvoiceDetailPedimento(IList<FacturaDetalle> lstDet, MaterialItemsType material)
        {
            FacturaDetalleFinder finder;
            FacturaDetalleDAL FactDetalleDAL = new FacturaDetalleDAL();
            foreach (FacturaDetalle detalle in lstDet)
            {
                PurchaseInvoiceMaterialItem detalle_material = material.MaterialItem.Append();
                FacturaDetalle detalleResult = new FacturaDetalle();
                finder = new FacturaDetalleFinder();
                finder.IdDetalle = detalle.IdDetalleFactura;
                // Only the incoming detail's id is used; the node is filled from the row this
                // query returns.
                detalleResult = FactDetalleDAL.SelectInvoiceDetailPedimentoWS(finder);


                detalle_material.Item.Value = detalleResult.Item.ToString();
                detalle_material.InvoiceNumber.Value = detalleResult.NumeroFactura;
                detalle_material.Description2.Value = detalleResult.Descripcion;
                detalle_material.PUMQuantity.Value = detalleResult.CantidadUMP;
                detalle_material.CUMQuantity.Value = detalleResult.CantidadUMC;
                detalle_material.UnitaryPrice.Value = detalleResult.PrecioUnitario;
                detalle_material.Amount.Value = detalleResult.Importe;
                detalle_material.Taxes.Value = detalleResult.Impuesto;
                detalle_material.Total.Value = detalleResult.Total;

                // Unit handling matches the sales version: UMC first, then UMP, each with the
                // optional domain-15 customs code.
                int customCode = 0;
                string customCodeResult;
                MeasurementUnitBLL measureUnitBLL = new MeasurementUnitBLL(li);
                //UMC
                MeasureUnit umc = detalle_material.CUM.Append();
                umc.Name.Value = detalleResult.UMC;
                umc.Type2.Value = measureUnitBLL.UnitMeasureType(detalleResult.TipoUMC);
                Catalogo cat = new Catalogo { Name = detalleResult.UMC, IdDominio = 15 };
                cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                if (cat != null)
                {
                    CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                    CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                    customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                    if (int.TryParse(customCodeResult, out customCode))
                    {
                        umc.CustomCode.Value = customCode;
                    }
                }
                //UMP
                MeasureUnit ump = detalle_material.PUM.Append();
                ump.Name.Value = detalleResult.UMP;
                ump.Type2.Value = measureUnitBLL.UnitMeasureType(detalleResult.TipoUMP);
                cat = new Catalogo { Name = detalleResult.UMP, IdDominio = 15 };
                cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                if (cat != null)
                {
                    CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                    CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                    customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                    if (int.TryParse(customCodeResult, out customCode))
                    {
                        ump.CustomCode.Value = customCode;
                    }
                }

                //Parte
                PartModel modelo = detalle_material.PartModel2.Append();
                ParteModeloBLL parteModeloBLL = new ParteModeloBLL(li);
                //se llena el objeto Parte
                modelo = parteModeloBLL.PartModel(detalleResult.IdParte, modelo);


                // Order details are looked up by the incoming invoice detail id, the same as in
                // the sales version.
                OrdenDetalleDAL orderDetalleDAL = new OrdenDetalleDAL();
                IList<OrdenDetalle> lstOrderDet = orderDetalleDAL.SelectOrderDetailByInvoiceDetail(detalle.IdDetalleFactura);
                foreach (OrdenDetalle det in lstOrderDet)
                {
                    Purchase_Order_Item detalle_material_id = detalle_material.OrderItem.Append();
                    detalle_material_id.Item.Value = det.Item.ToString();
                    detalle_material_id.CompanyNumber.Append().Value = det.CompanyNumber;
                    // The purchase order node has a SupplierNumber field, so the value goes there
                    // instead of into CustomerNumber.
                    detalle_material_id.SupplierNumber.Append().Value = det.SupplierNumber;
                    detalle_material_id.OrderNumber.Append().Value = det.NumeroOrden;
                    PartModel partmodel = detalle_material_id.PartModel2.Append();
                    partmodel = parteModeloBLL.PartModel(det.IdParte, partmodel);
                    if (det.FechaEntrega != null)
                    {
                        // The delivery date is converted through the sortable "s" format, the same
                        // way as in the sales version.
                        detalle_material_id.DeliveryDate.Append().Value = Altova.Types.DateTime.Parse(det.FechaEntrega.Value.ToString("s"));
                    }
                    detalle_material_id.UnitPrice.Append().Value = det.PrecioUnitario;
                    MeasureUnit umd = detalle_material_id.PUM.Append();
                    umd.Name.Value = det.UMP;
                    umd.Type2.Value = measureUnitBLL.UnitMeasureType(det.UMPType);
                    detalle_material_id.PUMQuantity.Append().Value = det.CantidadUMP;
                    // Order-level units are again written UMP first, then UMC, each with its
                    // quantity and optional customs code.
                    cat = new Catalogo { Name = det.UMP, IdDominio = 15 };
                    cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                    if (cat != null)
                    {
                        CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                        CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                        customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                        if (int.TryParse(customCodeResult, out customCode))
                        {
                            umd.CustomCode.Value = customCode;
                        }
                    }
                    //cum_d
                    MeasureUnit cum_d = detalle_material_id.CUM.Append();
                    cum_d.Name.Value = det.UMC;
                    cum_d.Type2.Value = measureUnitBLL.UnitMeasureType(det.UMCType);
                    detalle_material_id.CUMQuantity.Append().Value = det.CantidadUMC;
                    cat = new Catalogo { Name = det.UMC, IdDominio = 15 };
                    cat = measureUnitBLL.SelectCatalogoByNameAndDominio(cat);
                    if (cat != null)
                    {
                        CustomCodeBLL branchBLL = new CustomCodeBLL(li);
                        CustomCode customCodeObject = new CustomCode { IdCatalogo = cat.IdCatalogo };
                        customCodeResult = branchBLL.selectCustomCodeMX(customCodeObject);
                        if (int.TryParse(customCodeResult, out customCode))
                        {
                            cum_d.CustomCode.Value = customCode;
                        }
                    }
                    // The blocked flag closes each purchase order item, as in the sales version.
                    detalle_material_id.Blocked.Append().Value = det.Bloqueado;
                }
            }
            return material;
        }

        /// <summary>
        /// Creates a DAL inline and returns its serial-number list for the detail id unchanged.
        /// </summary>
        public IList<string> SelectSerialNumbersFromIdDetailInvoice(int param)
        {
            return new FacturaDetalleDAL().SelectSerialNumbersFromIdDetailInvoice(param);
        }

        #region V2 - PURCHASE INVOICE
        /// <summary>
        /// Builds the V2 web-service reference for one invoice detail from plain objects instead of
        /// XML nodes. It returns null when no detail has that id. A missing parent invoice leaves
        /// both invoice-number fields null, but the rest is still built.
        /// </summary>
        public SupplyTrack.Objects.WSV2.PurchaseInvoiceMaterialItemReference GetPurchaseInvoiceDetailWSV2(int IdDetalleFactura)
        {
            // A second BLL with the same login is created only to call the inherited Select by
            // key.
            FacturaDetalleBLL bllFacturaD = new FacturaDetalleBLL(li);
            FacturaDetalle facturaDetalle = bllFacturaD.Select(IdDetalleFactura);
            if (facturaDetalle == null)
            {
                return null;
            }

            FacturaBLL bllFactura = new FacturaBLL(li);
            // The parent invoice is loaded through the detail's IdFactura only to read its number.
            Factura factura = bllFactura.Select(facturaDetalle.IdFactura);

            SupplyTrack.Objects.WSV2.PurchaseInvoiceMaterialItemReference result = new SupplyTrack.Objects.WSV2.PurchaseInvoiceMaterialItemReference();

            if(factura != null)
            {
                result.PurchaserInvoiceMaterialNumber = factura.NumeroFactura;
            }

            // The chained assignment attaches the new item to result and keeps a local handle for
            // filling it.
            SupplyTrack.Objects.WSV2.PurchaseInvoiceMaterialItem detalle_Factura = result.PurchaseInvoiceMaterialItem = new SupplyTrack.Objects.WSV2.PurchaseInvoiceMaterialItem();
            detalle_Factura.Item           = facturaDetalle.Item.ToString();
            detalle_Factura.InvoiceNumber  = factura != null ? factura.NumeroFactura : null;
            detalle_Factura.Description    = facturaDetalle.Descripcion;
            detalle_Factura.PUMQuantity    = facturaDetalle.CantidadUMP;
            detalle_Factura.CUMQuantity    = facturaDetalle.CantidadUMC;
            detalle_Factura.UnitaryPrice   = facturaDetalle.PrecioUnitario;
            detalle_Factura.Amount         = facturaDetalle.Importe;
            detalle_Factura.Taxes          = facturaDetalle.Impuesto;
            detalle_Factura.Total          = facturaDetalle.Total;

            //UMS
            MeasurementUnitBLL measureUnitBLL = new MeasurementUnitBLL(li);

            // Units are resolved here by their ids through GetMeasureUnitWSV2, not by name and
            // catalog domain as in the XML builders above.
            detalle_Factura.CUM            = measureUnitBLL.GetMeasureUnitWSV2(facturaDetalle.IdUMC);
            detalle_Factura.PUM            = measureUnitBLL.GetMeasureUnitWSV2(facturaDetalle.IdUMP);

            //Modelo
            ParteModeloBLL partModelBLL = new ParteModeloBLL(li);
            // The part model is resolved from the detail's IdParte by the part-model BLL.
            detalle_Factura.PartModel      = partModelBLL.GetPartModelWSV2(facturaDetalle.IdParte);

            //Orden
            OrdenDetalleBLL ordenD = new OrdenDetalleBLL(li);
            // OrderItem is always a one-element array whose single entry is whatever
            // GetOrderDetailXInvoiceDetailWSV2 returns for this detail id.
            detalle_Factura.OrderItem = new SupplyTrack.Objects.WSV2.Purchase_Order_Item[1];
            detalle_Factura.OrderItem[0] = ordenD.GetOrderDetailXInvoiceDetailWSV2(IdDetalleFactura);

            return result;
        }
        #endregion
        #endregion

        #region "Electronic Invoice"
        /// <summary>
        /// Direct DAL pass-through with no Map assignment or error handling.
        /// </summary>
        public IList<FacturaDetalle> SelectFacturaDetallesForCOVEByIdFactura(int IdFactura)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();

            return dal.SelectFacturaDetallesForCOVEByIdFactura(IdFactura);
        }


        #endregion

        #region COVE Mexico

        /// <summary>
        /// Takes an invoice-level finder instead of a detail finder and returns the DAL's detail
        /// list as is.
        /// </summary>
        public IList<FacturaDetalle> SelectDetailsInvoicesForCOVE(FacturaFinder facturaFinder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();

            return dal.SelectDetailsInvoicesForCOVE(facturaFinder);
        }

        /// <summary>
        /// Writes the COVE document data for the detail and then records a Modify entry in the
        /// action log with the same object; if the DAL throws, no log entry is written.
        /// </summary>
        public void UpdateeDocumentCoveForDetailInvoice(FacturaDetalle facturaDetalle)
        {

            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.UpdateeDocumentCoveForDetailInvoice(facturaDetalle);

            //Inserted record into log
            LogActionBLL.InsertLogAction(BLLAction.Modify, typeof(FacturaDetalle), facturaDetalle);
        }

        /// <summary>
        /// Same update-then-log order as UpdateeDocumentCoveForDetailInvoice, but it writes the
        /// COVE error data.
        /// </summary>
        public void UpdateErrorCoveForDetailInvoice(FacturaDetalle facturaDetalle)
        {

            FacturaDetalleDAL dal = new FacturaDetalleDAL();

            dal.UpdateErrorCoveForDetailInvoice(facturaDetalle);

            //Inserted record into log
            LogActionBLL.InsertLogAction(BLLAction.Modify, typeof(FacturaDetalle), facturaDetalle);
        }

        /// <summary>
        /// Same update-then-log order, for the COVE information-request data.
        /// </summary>
        public void UpdateInformationRequestCoveForDetailInvoice(FacturaDetalle facturaDetalle)
        {

            FacturaDetalleDAL dal = new FacturaDetalleDAL();

            dal.UpdateInformationRequestCoveForDetailInvoice(facturaDetalle);

            //Inserted record into log
            LogActionBLL.InsertLogAction(BLLAction.Modify, typeof(FacturaDetalle), facturaDetalle);
        }

        /// <summary>
        /// Actualiza el num de cantidad solicitada en la unidad de medida configurada para COVE México
        /// </summary>
        /// <param name="objFacturaDetalle"></param>
        public void UpdateCoveReqQtyByDetail(FacturaDetalle objFacturaDetalle)
        {
            // Unlike the three COVE updates above, no action-log entry is written.
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.UpdateCoveReqQtyByDetail(objFacturaDetalle);
        }

        #endregion

        /// <summary>
        /// This method and the Remesa queries that follow are direct DAL pass-throughs with no Map
        /// assignment, transaction or error wrapping; the ToV1 variants call separate DAL queries
        /// that take the same parameter types.
        /// </summary>
        public IList<FacturaDetalle> SelectFacturaDetalleForInvoiceToRemesa(FacturaDetalleFinder finder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleForInvoiceToRemesa(finder);
        }

        public IList<FacturaDetalle> SelectFacturaDetalleForTraficoToRemesa(FacturaDetalleFinder idST)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleForTraficoToRemesa(idST);    
            
        }

        public IList<FacturaDetalle> SelectFacturaDetalleForTraficoToRemesaToV1(FacturaDetalleFinder idST)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleForTraficoToRemesaToV1(idST);

        }

        /// <summary>
        /// Takes a FacturaDetalle as the filter instead of a finder.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceDetailbyIdInvoice(FacturaDetalle finder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectInvoiceDetailbyIdInvoice(finder);
        }


        public IList<FacturaDetalle> SelectFacturaDetalleForInvoiceToRemesaToV1(FacturaDetalleFinder finder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleForInvoiceToRemesaToV1(finder);
        }

        public IList<FacturaDetalle> SelectInvoiceDetailByReferenceNumber(FacturaDetalle finder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectInvoiceDetailByReferenceNumber(finder);
        }

        /// <summary>
        /// No action-log entry is written for this update, unlike the COVE updates.
        /// </summary>
        public void UpdateInvoiceItem(FacturaDetalle facturaDetalle)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.UpdateInvoiceItem(facturaDetalle);
        }

        /// <summary>
        /// Returns the single mass-loading invoice-detail record the DAL finds for the process file
        /// id; SelectDataMassLoading_InvoiceDetailsByIdProcessFile returns the list form.
        /// </summary>
        public DataMassLoading_InvoiceDetail SelectDataMassLoading_InvoiceDetails(int IdProcessFile)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectDataMassLoading_InvoiceDetails(IdProcessFile);
        }

        /// <summary>
        /// Deletes one mass-loading record by its own id, with no logging or error handling.
        /// </summary>
        public void DeleteDataMassLoading_InvoiceDetail(int IdDataMassLoading_InvoiceDetail)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.DeleteDataMassLoading_InvoiceDetail(IdDataMassLoading_InvoiceDetail);
        }

        public IList<DataMassLoading_InvoiceDetail> SelectDataMassLoading_InvoiceDetailsByIdProcessFile(int IdProcessFile)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectDataMassLoading_InvoiceDetailsByIdProcessFile(IdProcessFile);
        }

        /// <summary>
        /// Saves changes to a mass-loading record straight through the DAL.
        /// </summary>
        public void UpdateDataMassLoading_InvoiceDetail(DataMassLoading_InvoiceDetail objDML_InvoiceDetail)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.UpdateDataMassLoading_InvoiceDetail(objDML_InvoiceDetail);
        }


        /// <summary>
        /// Crear Exception por faltas de datos en Invoice
        /// </summary>
        public void CreateExceptionInvoiceDetail(FacturaDetalle objFacturaDetalle, Factura factura)
        {
            // The check fires when any listed amount, quantity or id is zero or negative, or when
            // IdUMT is null; a detail that passes all eight tests gets no exception track. For
            // example, CantidadUMC 0 with every other field valid still builds one.
            if (objFacturaDetalle.PrecioUnitario <= 0 || objFacturaDetalle.IdUMC <= 0 ||
                objFacturaDetalle.Importe <= 0 || objFacturaDetalle.IdUMP <= 0 ||
                objFacturaDetalle.CantidadUMP <= 0 || objFacturaDetalle.IdUMT == null ||
                objFacturaDetalle.CantidadUMC <= 0 || objFacturaDetalle.IdFraccion <= 0 )
            {
                // Uses the cause flagged as default; when none is found, IdCausa stays -1.
                CausaBLL objCaBLL = new CausaBLL(li);
                int causaDefecto = -1;
                Causa causa = objCaBLL.SelectDefaultCause(new Causa { IsDefault = true });
                if (causa != null)
                {
                    causaDefecto = causa.IdCausa;
                }
                ExceptionTrack objExceptionTrack = new ExceptionTrack();
                objExceptionTrack.IdCausa = causaDefecto;
                objExceptionTrack.Login = li.Login;
                objExceptionTrack.Fecha = DateTime.Now;
                // Every track built here is marked critical.
                objExceptionTrack.Critico = true;
                objExceptionTrack.Compania = factura.IdCompania;
                // string.Equals is ordinal and case-sensitive, so only a culture text of exactly
                // "Es-MX" selects the Spanish note; any other value, including "es-MX", gets the
                // English one.
                objExceptionTrack.Observaciones = li.Culture.Equals("Es-MX") ? "Faltan algunos campos" : "Missing some fields";
                // The invoice's company serves as both the track's company and its factor entity,
                // and the invoice's login as the factor user, while Login holds the current user.
                objExceptionTrack.IdFactorEntity = factura.IdCompania;
                objExceptionTrack.IdFactorUser = factura.Login;

                //Compra o Venta
                if (factura.Compra)
                {
                    // A purchase invoice (Compra true) gets document type "PID"; the sale branch
                    // below uses "SED".
                    objExceptionTrack.TipoDocumento = "PID";
                    // The link object ties the invoice detail id to the track and is disposed when
                    // the using block ends.
                    using (ExceptionPurchaseInvoiceDetail objExceptionPIDetail = new ExceptionPurchaseInvoiceDetail())
                    {
                        objExceptionPIDetail.IdPurchaseInvoiceDetail = objFacturaDetalle.IdDetalleFactura;
                        objExceptionPIDetail.exceptionTrack = objExceptionTrack;
                    }
                }
                else
                {
                    // Sale invoices use the sale-detail link type, filled the same way with the
                    // detail id and the track.
                    objExceptionTrack.TipoDocumento = "SED";
                    using (ExceptionSaleInvoiceDetail objExceptionSIDetail = new ExceptionSaleInvoiceDetail())
                    {
                        objExceptionSIDetail.IdSaleInvoiceDetail = objFacturaDetalle.IdDetalleFactura;
                        objExceptionSIDetail.exceptionTrack = objExceptionTrack;
                    }
                }
            }
        }

        /// <summary>
        /// Asks ExceptionTrackBLL for the milestone exceptions of docType on this detail, passing 0
        /// as the third argument, and looks only at the first one returned. It returns true when at
        /// least one exists and sets critical from that first entry alone; with none, it returns
        /// false and critical stays false. For example, results [non-critical, critical] give true
        /// with critical false.
        /// </summary>
        public bool hasException(int IdDetalleFactura, out bool critical, DocumentGeneralType docType)
        {
            ExceptionTrackBLL objEx = new ExceptionTrackBLL(li);

            IList<ExceptionTrack> lstEx = new List<ExceptionTrack>();
            
            ExceptionTrack docExcpetion = new ExceptionTrack();
            IList<ExceptionTrack> exception = new List<ExceptionTrack>();
            IList<ExceptionTrack> lstException = new List<ExceptionTrack>();
          
            // An out parameter must be assigned on every path, so critical is cleared before any
            // lookup.
            critical = false;

            // The cast repeats the type the parameter already has.
            exception = objEx.GetMilestoneException((DocumentGeneralType)docType, IdDetalleFactura, 0);
            if (exception.Count > 0)
            {
                docExcpetion = exception[0];
                lstEx.Add(docExcpetion);
            }

            // lstEx holds at most one entry, so this test is equivalent to exception.Count > 0.
            if (lstEx.Count > 0)
            {
                var lstCritico = lstEx.Where(ex => ex.Critico);
                if (lstCritico.ToList().Count > 0)
                {
                    critical = true;
                }
                else
                {
                    critical = false;
                }
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Crear Exception por diferencia de peso neto
        /// </summary>
        public void CreateExceptionNetWeightInvoiceDetail(FacturaDetalle objFacturaDetalle, Factura factura)
        {
            // Builds the same critical exception track as CreateExceptionInvoiceDetail, differing
            // only in the note and the link types, and only when existsDifferenceNetWeight reports
            // a mismatch. That check reads company settings and catalog data on every call.
            if (existsDifferenceNetWeight(objFacturaDetalle))
            {
                CausaBLL objCaBLL = new CausaBLL(li);
                int causaDefecto = -1;
                Causa causa = objCaBLL.SelectDefaultCause(new Causa { IsDefault = true });
                if (causa != null)
                {
                    causaDefecto = causa.IdCausa;
                }
                ExceptionTrack objExceptionTrack = new ExceptionTrack();
                objExceptionTrack.IdCausa = causaDefecto;
                objExceptionTrack.Login = li.Login;
                objExceptionTrack.Fecha = DateTime.Now;
                objExceptionTrack.Critico = true;
                objExceptionTrack.Compania = factura.IdCompania;
                // The culture test matches CreateExceptionInvoiceDetail: only the exact text
                // "Es-MX" selects the Spanish note.
                objExceptionTrack.Observaciones = li.Culture.Equals("Es-MX") ? "Hay diferencias en el peso neto" : "There are differences in net weight";
                objExceptionTrack.IdFactorEntity = factura.IdCompania;
                objExceptionTrack.IdFactorUser = factura.Login;

                //Compra o Venta
                if (factura.Compra)
                {
                    // Purchase and sale branches use the same "PID" and "SED" document types as
                    // CreateExceptionInvoiceDetail, paired with the net-weight link types.
                    objExceptionTrack.TipoDocumento = "PID";
                    using (ExceptionNetWeightPurchaseInvoiceDetail objExceptionPIDetail = new ExceptionNetWeightPurchaseInvoiceDetail())
                    {
                        objExceptionPIDetail.IdPurchaseInvoiceDetail = objFacturaDetalle.IdDetalleFactura;
                        objExceptionPIDetail.exceptionTrack = objExceptionTrack;
                    }
                }
                else
                {
                    objExceptionTrack.TipoDocumento = "SED";
                    using (ExceptionNetWeigthSaleInvoiceDetail objExceptionSIDetail = new ExceptionNetWeigthSaleInvoiceDetail())
                    {
                        objExceptionSIDetail.IdSaleInvoiceDetail = objFacturaDetalle.IdDetalleFactura;
                        objExceptionSIDetail.exceptionTrack = objExceptionTrack;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the net weight computed from the UMC quantity, or else from the UMP
        /// quantity, falls outside NetWeight plus or minus the company tolerance after both sides
        /// are rounded to the configured precision. The UMP quantity is tested only when the UMC
        /// quantity passes.
        /// </summary>
        public bool existsDifferenceNetWeight(FacturaDetalle objFacturaDetalle)
        {
            Boolean result = false;
            int precisonNetWeight = 0;
            Decimal toleranceNetWeight = 0;

            //Datos configurados de Precison y Tolerance en la pantalla Setting
            Settings objSettins = new SettingsBLL(li).SelectCompany(li.IdCompany);
            // Without company settings, precision and tolerance both stay 0, so values are rounded
            // to whole numbers and must match exactly.
            if (objSettins != null)
            {
                precisonNetWeight = objSettins.PrecisionNetWeight;
                toleranceNetWeight = objSettins.ToleranceNetWeight;
            }

            //Calculo de Peso Neto con respecto a la Cantidad UMC
            decimal calculoNeto = calculateNetWeight(objFacturaDetalle.CantidadUMC, objFacturaDetalle.IdUMC, objFacturaDetalle.NetWeight);

            // decimal.Round uses banker's rounding by default, so a midpoint goes to the even
            // digit. For example, with precision 2, tolerance 0.05, NetWeight 10.00 and 10100 of a
            // unit in the grams list, the computed 10.10 exceeds 10.05 and the result is true. A
            // unit found in no weight list returns NetWeight itself, which never fails with a
            // non-negative tolerance, while the 0 returned after a null reference fails whenever
            // the rounded NetWeight is above the tolerance.
            if (decimal.Round(calculoNeto, precisonNetWeight) > decimal.Round(objFacturaDetalle.NetWeight, precisonNetWeight) + toleranceNetWeight ||
                decimal.Round(calculoNeto, precisonNetWeight) < decimal.Round(objFacturaDetalle.NetWeight, precisonNetWeight) - toleranceNetWeight )
            {
                result = true;
            }
            else
            {
                //Calculo de Peso Neto con respecto a la Cantidad UMP
                calculoNeto = calculateNetWeight(objFacturaDetalle.CantidadUMP, objFacturaDetalle.IdUMP, objFacturaDetalle.NetWeight);

                // Same band test for the UMP quantity and unit.
                if (decimal.Round(calculoNeto, precisonNetWeight) > decimal.Round(objFacturaDetalle.NetWeight, precisonNetWeight) + toleranceNetWeight ||
                    decimal.Round(calculoNeto, precisonNetWeight) < decimal.Round(objFacturaDetalle.NetWeight, precisonNetWeight) - toleranceNetWeight)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Realiza calculo de peso neto a partir de la cantidad
        /// </summary>
        /// <param name="cantidad">Cantidad a convertir</param>
        /// <param name="idUnidadMedida">Unidad de medida en la que esta cantidad</param>
        /// <param name="netWeight">Peso neto que se devuelve si la unidad no es de peso</param>
        /// <returns>Peso Neto DECIMAL</returns>
        public decimal calculateNetWeight(decimal cantidad, int idUnidadMedida, decimal netWeight)
        {
            string unidadMedidaName = "";
            // The unit id is resolved to its catalog entry so that the entry's name can be
            // compared with the names in the settings lists.
            CatalogoBLL catalogoBLL = new CatalogoBLL(li);
            Catalogo unidadMedida = catalogoBLL.Select(idUnidadMedida);

            if (unidadMedida != null)
            {
                unidadMedidaName = unidadMedida.Name;
            }

            Boolean isValidUM = false;

            try
            {
                // The resource text is a template whose {0} is replaced with the name of the unit
                // group being checked, so ErrorMeasurements names the group in progress if a later
                // step fails.
                String errorMeasurements = SupplyTrack.Resources.Errors.ResourceManager.GetString("ErrorMeasurement");
                ErrorMeasurements = errorMeasurements.Replace("{0}", SupplyTrack.Resources.SupplyTrack.ResourceManager.GetString("WeightMeasureUnits"));
                // Each settings value is a comma-separated list of unit names compared by exact,
                // case-sensitive equality without trimming, so a list written with spaces after
                // the commas does not match those names.
                string result = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnits").StringResult;
                string[] weightOz = result.Split(',');
                foreach (string weight in weightOz)
                {
                    if (unidadMedidaName == weight)
                    {
                        // Units in this first list are already in the target weight unit, so the
                        // quantity is taken unchanged.
                        netWeight = cantidad;
                        isValidUM = true;
                        break;
                    }
                }
                // Groups are tried in a fixed order: WeightMeasureUnits, milligrams, grams, tons,
                // pounds, ounces. The first list that contains the name wins, and the settings of
                // later groups are not read.
                if (!isValidUM)
                {
                    ErrorMeasurements = errorMeasurements.Replace("{0}", SupplyTrack.Resources.SupplyTrack.ResourceManager.GetString("WeightMeasureUnitsMiligrams"));
                    string result1 = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitsMiligrams").StringResult;
                    string[] weightMg = result1.Split(',');
                    foreach (string weightValidUM in weightMg)
                    {
                        if (unidadMedidaName == weightValidUM)
                        {
                            // Example: 2,500,000 of a unit in the milligram list becomes 2.5.
                            netWeight = cantidad / 1000000;
                            isValidUM = true;
                            break;
                        }
                    }
                }
                if (!isValidUM)
                {
                    ErrorMeasurements = errorMeasurements.Replace("{0}", SupplyTrack.Resources.SupplyTrack.ResourceManager.GetString("WeightMeasureUnitsGrams"));
                    string result2 = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitsGrams").StringResult;
                    string[] weightGrams = result2.Split(',');
                    foreach (string weightValidUM in weightGrams)
                    {
                        if (unidadMedidaName == weightValidUM)
                        {
                            // Example: 2500 of a unit in the gram list becomes 2.5.
                            netWeight = cantidad / 1000;
                            isValidUM = true;
                            break;
                        }
                    }
                }
                if (!isValidUM)
                {
                    ErrorMeasurements = errorMeasurements.Replace("{0}", SupplyTrack.Resources.SupplyTrack.ResourceManager.GetString("WeightMeasureUnitsTons"));
                    string result3 = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitsTons").StringResult;
                    string[] weightTons = result3.Split(',');
                    foreach (string weightValidUM in weightTons)
                    {
                        if (unidadMedidaName == weightValidUM)
                        {
                            // Example: 2 of a unit in the ton list becomes 2000.
                            netWeight = cantidad * 1000;
                            isValidUM = true;
                            break;
                        }
                    }
                }
                if (!isValidUM)
                {
                    ErrorMeasurements = errorMeasurements.Replace("{0}", SupplyTrack.Resources.SupplyTrack.ResourceManager.GetString("WeightMeasureUnitsPounds"));
                    string result4 = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitsPounds").StringResult;
                    string[] weightPounds = result4.Split(',');
                    foreach (string weightValidUM in weightPounds)
                    {
                        if (unidadMedidaName == weightValidUM)
                        {
                            // The double literal is converted to decimal first, so the product is
                            // computed in decimal arithmetic with that converted factor;
                            // Convert.ToDecimal keeps at most 15 significant digits of a double.
                            netWeight = cantidad * Convert.ToDecimal(0.45454545454545453);
                            isValidUM = true;
                            break;
                        }
                    }
                }
                if (!isValidUM)
                {
                    ErrorMeasurements = errorMeasurements.Replace("{0}", SupplyTrack.Resources.SupplyTrack.ResourceManager.GetString("WeightMeasureUnitsOunces"));
                    string result5 = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("WeightMeasureUnitsOunces").StringResult;
                    string[] weightOunces = result5.Split(',');
                    foreach (string weightValidUM in weightOunces)
                    {
                        if (unidadMedidaName == weightValidUM)
                        {
                            // Same conversion approach as the pounds group, with the ounce factor.
                            netWeight = cantidad * Convert.ToDecimal(0.02834952);
                            isValidUM = true;
                            break;
                        }
                    }
                }

                // Reached only when no null reference occurred, whether or not the unit matched a
                // list; a unit found in no list still returns the netWeight that was passed in.
                ErrorMeasurements = "";
            }
            catch (NullReferenceException)
            {
                // A null resource string, settings result or list value ends up here. The method
                // then returns 0 and ErrorMeasurements keeps the last text assigned to it; other
                // exception types propagate.
                netWeight = 0;
            }
            return netWeight;
        }

        /// <summary>
        /// Returns the DAL's sum of net weights for the invoice id; SelectSumaTotalPesoBruto below
        /// does the same for gross weight.
        /// </summary>
        public decimal SelectSumaTotalPesoNeto(int idFactura)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectSumaTotalPesoNeto(idFactura);
        }

        public decimal SelectSumaTotalPesoBruto(int idFactura)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectSumaTotalPesoBruto(idFactura);
        }

        /// <summary>
        /// Returns the DAL's PartialShipmentDetail rows for the invoice id without further
        /// filtering.
        /// </summary>
        public IList<PartialShipmentDetail> GetInvoiceDetailsAvailablesToShip(int IdFactura)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.GetInvoiceDetailsAvailablesToShip(IdFactura);
        }

        public SupplyTrack.Objects.FacturaDetalleCompra SelectObjectFacturaDetalleCompraDODA(int IdDetalleFactura)
        {
            // Uses FacturaDetalleCompraDAL, a different DAL from the rest of this class, and
            // returns its FacturaDetalleCompra object.
            FacturaDetalleCompraDAL dal = new FacturaDetalleCompraDAL();
            return dal.SelectObjectFacturaDetalleCompraDODA(IdDetalleFactura);
        }

        public SupplyTrack.Objects.FacturaDetalle SelectFacturaDetalleIdDetalleFactura(int IdDetalleFactura)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleIdDetalleFactura(IdDetalleFactura);
        }
        

        public IList<FacturaDetalle> SelectIdInvoiceDetailbyInvoiceId(int IdFactura)
        {
            try
            {
                IList<FacturaDetalle> result = new List<FacturaDetalle>();
                FacturaDetalleDAL dal = new FacturaDetalleDAL();
                result = dal.SelectIdInvoiceDetailbyInvoiceId(IdFactura);
                return result;
            }
            catch (Exception ex)
            {
                // Rewrapped as a plain Exception carrying only the original message, like
                // SelectIdInvoiceDetailbyInvoice.
                throw new Exception("Error - Tier:BLL; FacturaDetalleBLL.cs; Class:FacturaDetalleDAL; Method:SelectIdInvoiceDetailbyInvoiceId;\n" + ex.Message);
            }
        }

        public IList<FacturaDetalle> SelectDetalleFactura(DataMassLoading_ConsumptionsByScrap obj)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            IList<FacturaDetalle> lstFacturaDetalle = new List<FacturaDetalle>();
            // Returns an empty list without querying when either Company or ModelNumber is null or
            // empty.
            if ((!string.IsNullOrEmpty(obj.Company)) && (!string.IsNullOrEmpty(obj.ModelNumber)))
            {
                return lstFacturaDetalle = dal.SelectDetalleFactura(obj);
            }
            else 
            {
                return lstFacturaDetalle;
            }
        }

        public IList<FacturaDetalle> SelectInvoiceDetailByReferenceNumberDataMassLoading(FacturaDetalle obj)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            IList<FacturaDetalle> lstFacturaDetalle = new List<FacturaDetalle>();
            // The empty list is replaced by the DAL result in the same statement that returns it.
            return lstFacturaDetalle = dal.SelectInvoiceDetailByReferenceNumberDataMassLoading(obj);
        }

        /// <summary>
        /// Returns the DAL's items for the invoice id; the catch rethrows the caught exception
        /// object.
        /// </summary>
        public IList<FacturaDetalle> SelectItemByidFactura(int idFactura)
        {
            try
            {
                IList<FacturaDetalle> result = new List<FacturaDetalle>();
                FacturaDetalleDAL dal = new FacturaDetalleDAL();
                result = dal.SelectItemByidFactura(idFactura);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same shape as SelectItemByidFactura, calling the DAL query that returns the detail units
        /// used for COVE.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceDetailUMtoCOVEbyIdInvoice(int idFactura)
        {
            try
            {
                IList<FacturaDetalle> result = new List<FacturaDetalle>();
                FacturaDetalleDAL dal = new FacturaDetalleDAL();
                result = dal.SelectInvoiceDetailUMtoCOVEbyIdInvoice(idFactura);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the detail's SendUMTtoCOVE flag from the DAL; ActualizaSendUMTtoCOVE below writes
        /// it.
        /// </summary>
        public bool SelectSendUMTtoCOVE(int idDetalle)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectSendUMTtoCOVE(idDetalle);
        }

        public void ActualizaSendUMTtoCOVE(bool SendUMTtoCOVE,int idDetalleFactura)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            dal.ActualizaSendUMTtoCOVE(SendUMTtoCOVE,idDetalleFactura);	
        }

        public decimal SelectFactorUMCtoUMT(FacturaDetalle objFacturaDetalle)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            // The DAL returns an untyped object that is unboxed to decimal, so it must be a boxed
            // decimal; null or another numeric type throws at the cast.
            object obj = dal.SelectFactorUMCtoUMT(objFacturaDetalle);

            return (Decimal)obj;
        }

        public Decimal SelectCantidadDisponibleUMCFacturaDetalleToRemesa(int IdFactura, int IdDetalleFactura,Decimal factor)
        {

            // Calls the SQL scalar function through parameterized text on
            // ApplicationSettings.ConnectionString instead of through the mapper, and converts the
            // scalar to decimal through its string form.
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@IDFACTURA", IdFactura);
            param[1] = new SqlParameter("@IDDETALLEFACTURA", IdDetalleFactura);
            param[2] = new SqlParameter("@Factor", factor);

            return decimal.Parse(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "select dbo.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(@IDFACTURA,@IDDETALLEFACTURA,@Factor)", param).ToString());
        }

        public int ExisteDetalleFacturaEnRemesaXPrepedimento(int IdPrepedimento, int IdDetalleFactura)
        {

            // Same direct scalar-function call as the method above, parsed as an int from its
            // string form.
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@IdPrepedimento", IdPrepedimento);
            param[1] = new SqlParameter("@IdDetalleFactura", IdDetalleFactura);

            return int.Parse(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "select dbo.ExisteDetalleFacturaEnRemesaXPrepedimento(@IdPrepedimento,@IdDetalleFactura)", param).ToString());
        }


        public IList<FacturaDetalle> SelectFacturaDetalleForInvoiceToRemesaForDetails(FacturaDetalleFinder finder)
        {

            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleForInvoiceToRemesaForDetails(finder);
        }

        public DataSet CantidadDF(int IdFactura)
        {
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@IdFactura", IdFactura);

            // Returns a DataSet of the invoice's detail ids whose available UMC quantity, computed
            // by the same SQL function with factor 1, is still above zero.
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, @"SELECT DF.IDDETALLEFACTURA 
                FROM FacturaDetalle DF 
                INNER JOIN Factura F 
                ON DF.IDFACTURA = F.IDFACTURA 
                WHERE F.IDFACTURA = @IdFactura 
                AND dbo.SelectCantidadDisponibleUMCFacturaDetalleToRemesa(@IdFactura,DF.IDDETALLEFACTURA,1) > 0", param);

        }

        /// <summary>
        /// Returns the DAL's verdict on whether the detail's UMC quantity is valid; no checks are
        /// added here.
        /// </summary>
        public bool CantidadUMCDetalleFacturaValido(FacturaDetalle objFD)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.CantidadUMCDetalleFacturaValido(objFD);
            
        }

        /// <summary>
        /// Shipment-based Remesa query, passed straight through like the invoice and traffic
        /// variants above.
        /// </summary>
        public IList<FacturaDetalle> SelectFacturaDetalleForShipmentToRemesa(FacturaDetalleFinder finder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleForShipmentToRemesa(finder);
        }

        public IList<FacturaDetalle> SelectFacturaDetalleForShipmentToRemesaToV1(FacturaDetalleFinder finder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();
            return dal.SelectFacturaDetalleForShipmentToRemesaToV1(finder);
        }

        /// <summary>
        /// Returns the DAL's string result for the finder unchanged.
        /// </summary>
        public String GetImportPedimentoByInboundCN(FacturaDetalleFinder objFacturaDetalleFinder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();

            return dal.GetImportPedimentoByInboundCN(objFacturaDetalleFinder);
        }

        /// <summary>
        /// The nullable result is passed through as is; any null comes from the DAL.
        /// </summary>
        public Nullable<int> GetImportPedimentoByICNorPedimento(FacturaDetalleFinder objFacturaDetalleFinder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();

            return dal.GetImportPedimentoByICNorPedimento(objFacturaDetalleFinder);
        }

        /// <summary>
        /// Same pass-through as the method above, using the pedimento-detail query.
        /// </summary>
        public Nullable<int> GetImportPedimentoDetailByPedimento(FacturaDetalleFinder objFacturaDetalleFinder)
        {
            FacturaDetalleDAL dal = new FacturaDetalleDAL();

            return dal.GetImportPedimentoDetailByPedimento(objFacturaDetalleFinder);
        }

    }
}
