/*
 * Reads and saves the goods lines of a sale invoice, together with their serial numbers, taxes and
 * links to sale-order lines, as part of the partial FacturaVentaBLL class. InsertModelsDetails
 * drives the save in this order: it validates fields and assigns an item number, checks the
 * quantity against the linked sale-order lines, inserts or merges the line, then writes order
 * relations, taxes and serial numbers and recalculates the invoice. Most data access steps run in
 * their own begin/commit pair on the shared mapper, so a failure part way through leaves earlier
 * steps committed. Saving order relations also advances release-detail and release quantities. The
 * release helpers at the end build and insert a follow-on release from an existing one.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Configuration;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Logic Layer for Facturas Venta
    /// </summary>
    public partial class FacturaVentaBLL : GenericBLL<FacturaVenta, FacturaVentaDAL, int, FacturaFinder>
    {
        /// <summary>
        /// Selecciona la parte de la factura. Carga de asociaciones de impuesto y números de serie
        /// </summary>
        /// <param name="idModelDetail">Id de la parte</param>
        /// <returns>Parte de la factura</returns>
        public FacturaDetalleVenta SelectModelDetail(int idModelDetail)
        {
            IList<FacturaDetalleVenta> lstInvoiceModelDetail = null;
            FacturaDetalleVentaDAL invoiceModelDetailDAL = new FacturaDetalleVentaDAL();
            invoiceModelDetailDAL.Map = mapper;
            FacturaDetalleFinder invoiceDetailFinder = new FacturaDetalleFinder();
            PartModelSerialNumberFinder serialNumberFinder = new PartModelSerialNumberFinder();
            PartModelSerialNumberDAL serialNumberDAL = new PartModelSerialNumberDAL();
            serialNumberDAL.Map = mapper;
            TaxDAL taxDAL = new TaxDAL();
            TaxFinder taxFinder = new TaxFinder();
            // Passed unchanged as the second argument of SelectRelationsSaleOrdersDetails for
            // every loaded line.
            int noRelDetailPurchaseOrder = -1;

            // The finder filters on the detail id, but the DAL still returns a list, and only its
            // first element is returned at the end.
            invoiceDetailFinder.IdDetalle = idModelDetail;
            invoiceDetailFinder.Culture = Culture;
            try
            {
                // Each query runs in its own begin/commit on the shared mapper. On failure it is
                // rolled back and rethrown as a plain Exception whose message names the DAL class
                // and method and appends the original message, without keeping the original
                // exception object.
                this.mapper.BeginTransaction();
                lstInvoiceModelDetail = invoiceModelDetailDAL.Select(invoiceDetailFinder);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleVentaDAL; Method:Select;\n" + ex.Message);
            }
            // Every returned line gets its serial numbers, taxes and sale-order relations filled
            // by three more queries, each keyed on that line's IdDetalleFactura.
            foreach (FacturaDetalleVenta part in lstInvoiceModelDetail)
            {
                serialNumberFinder.IdInvoiceDetail = part.IdDetalleFactura;
                try
                {
                    this.mapper.BeginTransaction();
                    part.NumerosSerie = serialNumberDAL.Select(serialNumberFinder);
                    this.mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:PartModelSerialNumberDAL; Method:Select;\n" + ex.Message);
                }
                taxFinder.IdFacturaDetalle = part.IdDetalleFactura;
                try
                {
                    this.mapper.BeginTransaction();
                    part.Impuestos = taxDAL.Select(taxFinder);
                    this.mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
                }
                part.DetallesOrdenes = this.SelectRelationsSaleOrdersDetails(part.IdDetalleFactura, noRelDetailPurchaseOrder);
            }
            // An empty result gives null to the caller. With several results only the first is
            // returned, though all of them were loaded.
            if (lstInvoiceModelDetail == null || lstInvoiceModelDetail.Count <= 0)
            {
                return null;
            }
            else
            {
                return lstInvoiceModelDetail[0];
            }
        }

        /// <summary>
        /// Guarda las partes de la factura
        /// </summary>
        /// <param name="invoiceModelDetail">Detalle de la parte de la factura</param>
        /// <param name="lstRelationsInvoiceDetailPurchaseOrderDetail">Lista de relaciones con partes de la orden de compra</param>
        /// <returns>Id del detalle de la factura</returns>
        public int InsertModelsDetails(FacturaDetalleVenta invoiceModelDetail, IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailPurchaseOrderDetail)
        {
            // Order matters: field validation assigns the final Item and must run before the
            // insert, and quantity validation checks CantidadUMC against the relations and may
            // fill CantidadUMP before the line is stored.
            this.ValidateModelDetailFields(invoiceModelDetail);
            this.ValidateQuantitys(invoiceModelDetail, lstRelationsInvoiceDetailPurchaseOrderDetail);
            // Only the first relation is handed on. When the list is null or empty, null is
            // passed, which sets NoRelDetalleorden on the duplicate lookup in InsertInvoiceDetail.
            invoiceModelDetail.IdDetalleFactura = this.InsertInvoiceDetail(invoiceModelDetail, lstRelationsInvoiceDetailPurchaseOrderDetail != null && lstRelationsInvoiceDetailPurchaseOrderDetail.Count > 0 ? lstRelationsInvoiceDetailPurchaseOrderDetail[0] : null);
            // The id used from here on may belong to an existing line that absorbed this one's
            // quantities, so relations, taxes and serial numbers are then attached to that line.
            InsertRelationSaleOrdersDetails(invoiceModelDetail.IdDetalleFactura, lstRelationsInvoiceDetailPurchaseOrderDetail);
            InsertRelationTaxs(invoiceModelDetail.Impuestos, invoiceModelDetail.IdDetalleFactura, false);
            InsertUpdateSerialNumber(invoiceModelDetail.NumerosSerie, invoiceModelDetail.IdDetalleFactura);
            // The invoice totals are recalculated last, after every part of the line has been
            // written.
            CalculateInvoice(invoiceModelDetail.IdFactura);
            return invoiceModelDetail.IdDetalleFactura;
        }

        /// <summary>
        /// Valida los campos de parte de factura
        /// </summary>
        /// <param name="invoicePartDetail">Detalle de parte de la factura</param>
        public void ValidateModelDetailFields(FacturaDetalleVenta invoicePartDetail)
        {
            // Checks run in a fixed order, and the first failing one throws a validation exception
            // carrying a message code. On success the only change made to the object is the Item
            // assigned at the end.
            int item = 0;

            //Valida CantidadUMC positivo
            if (invoicePartDetail.CantidadUMC <= 0)
            {
                throw new SupplyTrackValidationException("1BLL0023");
            }
            //Valida CantidadUMP positivo
            if (invoicePartDetail.CantidadUMP <= 0)
            {
                throw new SupplyTrackValidationException("1BLL0024");
            }
            //Valida no venga vacío el IdFactura
            if (invoicePartDetail.IdFactura < 1)
            {
                throw new SupplyTrackValidationException("1BLL0025");
            }
            //Valida no venga vacío el IdParte
            if (invoicePartDetail.IdParte < 1)
            {
                throw new SupplyTrackValidationException("1BLL0026");
            }
            //Valida no venga vacía la descripción
            if (invoicePartDetail.Descripcion.Equals(string.Empty))
            {
                throw new SupplyTrackValidationException("1BLL0027");
            }
            //Valida no venga vacío el IdUMC
            if (invoicePartDetail.IdUMC < 1)
            {
                throw new SupplyTrackValidationException("1BLL0028");
            }
            //Valida no venga vacío el IdUMP
            if (invoicePartDetail.IdUMP < 1)
            {
                throw new SupplyTrackValidationException("1BLL0029");
            }
            //Valida el precio unitario esté mayor a cero
            SettingsBLL settingsBLL = new SettingsBLL(this.li);
            Settings company = settingsBLL.SelectCompany(this.li.IdCompany);
            if (invoicePartDetail.PrecioUnitario <= 0 && !company.AllowZeroUnitaryPrice)
            {
                throw new SupplyTrackValidationException("1BLL0030");
            }
            //Valida que si la parte requiere número de serie, venga este no null
            if (this.ValidatePartSerialNumbers(invoicePartDetail.IdParte))
            {
                if (invoicePartDetail.NumerosSerie == null)
                {
                    throw new SupplyTrackValidationException("1BLL0031");
                }
            }
            // CalculateItem returns 0 when the requested Item is already used by another goods
            // line of the same invoice. Any other result replaces the caller's Item, so a new line
            // with an Item of 0 or less receives the next multiple of ten.
            item = this.CalculateItem(invoicePartDetail.IdFactura, false, invoicePartDetail.Item, invoicePartDetail.IdDetalleFactura);
            if (item == 0)
            {
                throw new SupplyTrackValidationException("1BLL0032");
            }
            invoicePartDetail.Item = item;
        }

        /// <summary>
        /// Valida que la parte tenga el check de NumerosSerie activo.
        /// </summary>
        /// <param name="idParteModelo">Id del modelo de la parte</param>
        /// <returns>bool indicando si el check está activo</returns>
        private bool ValidatePartSerialNumbers(int idParteModelo)
        {
            // ParteBLL gets a LoginInfo rebuilt from this instance's culture, login and company.
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = this.culture;
            loginInfo.Login = this.login;
            loginInfo.IdCompany = this.idCompany;

            ParteModelo parteModelo = new ParteModelo();
            ParteBLL parteModeloBLL = new ParteBLL(loginInfo);

            bool returnTypeId = false;

            parteModelo = parteModeloBLL.Select(idParteModelo);

            // A part that cannot be found counts as not requiring serial numbers.
            if (parteModelo != null)
            {
                returnTypeId = parteModelo.NumerosSerieObligatorio;
            }

            return returnTypeId;
        }

        /// <summary>
        /// Calcula el ítem de un detalle de factura
        /// </summary>
        /// <param name="idInvoice">Id de la parte de la factura</param>
        /// <param name="service">Indicador que el detalle te orden es de servicios</param>
        /// <param name="item">Ítem a validar</param>
        /// <param name="idDetail">Id del detalle</param>
        /// <returns>Número de ítem calculado</returns>
        private int CalculateItem(int idInvoice, bool service, int item, int idDetail)
        {
            // maxItem collects the highest Item among the invoice's existing lines. findItem is 0
            // when nothing matched, 1 when the requested Item belongs to a different line, and 2
            // when the line being edited is itself in the list.
            int maxItem = 0;
            int findItem = 0;

            // service picks which detail table is scanned, service lines or goods lines. Both
            // branches apply the same matching rules.
            if (service)
            {
                FacturaDetalleServicioDAL invoiceDetailServiceDAL = new FacturaDetalleServicioDAL();
                invoiceDetailServiceDAL.Map = this.mapper;
                IList<FacturaDetalleServicio> lstInvoiceDetailService = null;
                FacturaDetalleFinder invoiceDetailServiceFinder = new FacturaDetalleFinder();
                invoiceDetailServiceFinder.IdFactura = idInvoice;
                invoiceDetailServiceFinder.Culture = this.culture;
                try
                {
                    this.mapper.BeginTransaction();
                    lstInvoiceDetailService = invoiceDetailServiceDAL.Select(invoiceDetailServiceFinder);
                    this.mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message);
                }

                // An invoice with no lines of this kind leaves both maxItem and findItem at 0.
                if (lstInvoiceDetailService != null && lstInvoiceDetailService.Count > 0)
                {
                    foreach (FacturaDetalleServicio detail in lstInvoiceDetailService)
                    {
                        if (maxItem < detail.Item)
                        {
                            maxItem = detail.Item;
                        }
                        // Matches are checked on every line without stopping, so the last matching
                        // line in list order decides between 1 and 2.
                        if (item == detail.Item && idDetail != detail.IdDetalleFacturaServicio)
                        {
                            findItem = 1;
                        }
                        if (idDetail == detail.IdDetalleFacturaServicio)
                        {
                            findItem = 2;
                        }
                    }
                }
            }
            else
            {
                FacturaDetalleVentaDAL invoiceDetailPartDAL = new FacturaDetalleVentaDAL();
                invoiceDetailPartDAL.Map = this.mapper;
                IList<FacturaDetalleVenta> lstInvoiceDetailPart = null;
                FacturaDetalleFinder invoiceDetailPartFinder = new FacturaDetalleFinder();
                invoiceDetailPartFinder.IdFactura = idInvoice;
                try
                {
                    this.mapper.BeginTransaction();
                    lstInvoiceDetailPart = invoiceDetailPartDAL.Select(invoiceDetailPartFinder);
                    this.mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleVentaDAL; Method:Select;\n" + ex.Message);
                }

                if (lstInvoiceDetailPart != null && lstInvoiceDetailPart.Count > 0)
                {
                    foreach (FacturaDetalleVenta detail in lstInvoiceDetailPart)
                    {
                        if (maxItem < detail.Item)
                        {
                            maxItem = detail.Item;
                        }
                        if (item == detail.Item && idDetail != detail.IdDetalleFactura)
                        {
                            findItem = 1;
                        }
                        if (idDetail == detail.IdDetalleFactura)
                        {
                            findItem = 2;
                        }
                    }
                }
            }

            switch (findItem)
            {
                case 0:
                    // With no conflict, an Item of 0 or less becomes the next multiple of ten
                    // above the current highest. For example, existing Items 10, 20 and 25 give
                    // (25 / 10) * 10 + 10 = 30, and an invoice with no lines gives 10. A positive
                    // requested Item is kept as is.
                    if (item <= 0)
                    {
                        maxItem = ((maxItem / 10) * 10) + 10;
                    }
                    else
                    {
                        maxItem = item;
                    }
                    break;
                // A clash with another line returns 0, which ValidateModelDetailFields turns into
                // a validation error.
                case 1:
                    maxItem = 0;
                    break;
                // The line is already on the invoice, so its requested Item is returned unchanged,
                // even when it is 0 or less.
                case 2:
                    maxItem = item;
                    break;
            }
            return maxItem;
        }

        /// <summary>
        /// Valida que la cantidad de la parte coincida con la cantidad de las partes órden de venta
        /// </summary>
        /// <param name="invoiceModelDetail">Detalle de la parte de la factura</param>
        /// <param name="lstRelationsInvoiceDetailSaleOrderDetail">Lista de relaciones con partes de la orden de venta</param>
        public void ValidateQuantitys(FacturaDetalleVenta invoiceModelDetail, IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailSaleOrderDetail)
        {
            OrdenDetalle saleOrderModelDetail = new OrdenDetalle();
            decimal totalCantUMC = 0;
            // Without relations, the total is set to the line's own CantidadUMC, so the equality
            // check below always passes.
            if (lstRelationsInvoiceDetailSaleOrderDetail == null || lstRelationsInvoiceDetailSaleOrderDetail.Count <= 0)
            {
                totalCantUMC = invoiceModelDetail.CantidadUMC;
            }
            // With relations, their Cantidad values must add up exactly to CantidadUMC. Relations
            // of 4 and 6 pass for a CantidadUMC of 10 and throw for 9.
            if (lstRelationsInvoiceDetailSaleOrderDetail != null && lstRelationsInvoiceDetailSaleOrderDetail.Count > 0)
            {
                foreach (FacturaDetalleOrdenDetalle relationDetail in lstRelationsInvoiceDetailSaleOrderDetail)
                {
                    totalCantUMC += relationDetail.Cantidad;
                }
            }
            if (totalCantUMC != invoiceModelDetail.CantidadUMC)
            {
                throw new SupplyTrackValidationException("1BLL0033");
            }


            // The second pass reuses totalCantUMC to sum the UMP equivalent of each relation,
            // loading each sale-order line once more.
            if (lstRelationsInvoiceDetailSaleOrderDetail != null && lstRelationsInvoiceDetailSaleOrderDetail.Count > 0)
            {
                //Inicializa la cantidad en cero
                totalCantUMC = 0;
                foreach (FacturaDetalleOrdenDetalle relationDetail in lstRelationsInvoiceDetailSaleOrderDetail)
                {
                    //Selecciona el detalle de la orden de venta
                    saleOrderModelDetail = this.SelectSaleOrderDetail(relationDetail.IdPartesXOrdenCompra);

                    //Config SOLOHONDURAS - Valida la cantidad UMC de la orden ya no tenga cantidad pendiente a facturar. 
                    if (ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1"))
                    {
                        // This check runs only when the IsValidUMPLessInvoice app setting equals
                        // "1".
                        if (saleOrderModelDetail.CantidadPorFacturarUMC < relationDetail.Cantidad)
                        {
                            throw new SupplyTrackValidationException("1BLL0034");
                        }
                    }
                    // The conversion uses the order line's own UMP/UMC ratio: a relation of 5
                    // against an order line of 10 UMC and 20 UMP adds 5 * 20 / 10 = 10. An order
                    // line with CantidadUMC of zero or less adds the relation quantity unchanged,
                    // which avoids a division by zero.
                    if (saleOrderModelDetail.CantidadUMC > 0)
                    {
                        //Calcula la cantidad en UMP según la cantidad de la relación, la UMC y UMP del detalle de la orden
                        totalCantUMC += ((relationDetail.Cantidad * saleOrderModelDetail.CantidadUMP) / saleOrderModelDetail.CantidadUMC);
                    }
                    else
                    {
                        totalCantUMC += relationDetail.Cantidad;
                    }
                }
            }
            // The computed UMP total is stored only when the caller left CantidadUMP at zero; a
            // nonzero value is kept even if it differs.
            if (invoiceModelDetail.CantidadUMP == 0)
            {
                invoiceModelDetail.CantidadUMP = totalCantUMC;
            }
        }

        /// <summary>
        /// Selecciona el detalle de la orden de compra de acuerdo a su id
        /// </summary>
        private OrdenDetalle SelectSaleOrderDetail(int idSaleOrderDetail)
        {
            // The finder asks for one order line by its id, with SoloDetalles set and Compra
            // false.
            OrdenDetalleDAL saleOrderModelDetailDAL = new OrdenDetalleDAL();
            saleOrderModelDetailDAL.Map = this.mapper;
            OrdenDetalleFinder saleDetail = new OrdenDetalleFinder();
            saleDetail.IdPartesXOrdenCompra = idSaleOrderDetail;
            saleDetail.Culture = this.culture;
            saleDetail.SoloDetalles = true;
            saleDetail.Compra = false;
            IList<OrdenDetalle> lstSaleOrderModelDetail = null;
            try
            {
                this.mapper.BeginTransaction();
                lstSaleOrderModelDetail = saleOrderModelDetailDAL.Select(saleDetail);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }
            OrdenDetalle saleOrderModelDetail = new OrdenDetalle();
            saleOrderModelDetail = null;
            // Returns the order line only when exactly one row matches; no match or several
            // matches give null.
            if (lstSaleOrderModelDetail != null && lstSaleOrderModelDetail.Count == 1)
            {
                saleOrderModelDetail = lstSaleOrderModelDetail[0];
            }
            return saleOrderModelDetail;
        }

        /// <summary>
        /// Inserta el detalle de la factura
        /// </summary>
        /// <param name="invoiceModelDetail">Detalle de la parte de la factura</param>
        /// <param name="relationsInvoiceDetailSaleOrderDetail">Relacion del detalle de la factura y  detalle de la orden de venta</param>
        /// <returns>Id del detalle de la factura</returns>
        private int InsertInvoiceDetail(FacturaDetalleVenta invoiceModelDetail, FacturaDetalleOrdenDetalle relationsInvoiceDetailSaleOrderDetail)
        {
            try
            {
                IList<FacturaDetalleVenta> lstInvoiceDetailCurrent = null;
                int idInvoiceDetailCurrent = -1;
                // Looks for an existing goods line on the same invoice with the same part and unit
                // price, with NoRelDetalleorden set when no relation was given. A match may absorb
                // the new quantities below.
                FacturaDetalleFinder invoiceDetailSearch = new FacturaDetalleFinder();
                invoiceDetailSearch.Culture = this.Culture;
                invoiceDetailSearch.IdFactura = invoiceModelDetail.IdFactura;
                invoiceDetailSearch.IdPart = invoiceModelDetail.IdParte;
                invoiceDetailSearch.UnitPrice = invoiceModelDetail.PrecioUnitario;
                invoiceDetailSearch.NoRelDetalleorden = relationsInvoiceDetailSaleOrderDetail == null;

                #region Información del Modelo
                // Country of origin and total weight are filled in only when the line has no
                // country yet and names a supplier.
                if (invoiceModelDetail.IdCountryOfOrigin == null && invoiceModelDetail.IdProveedor != 0)
                {
                    PartsXSupplierFinder partModelInformation = new PartsXSupplierFinder();
                    partModelInformation.IdParte = invoiceDetailSearch.IdPart;
                    partModelInformation.IdProveedor = invoiceModelDetail.IdProveedor;
                    PartsXSupplierBLL partSupplierBLL = new PartsXSupplierBLL(li);
                    // The part-by-supplier record supplies the country; when that record is
                    // missing, nothing in this region changes.
                    PartsXSupplier partSupplierModel = partSupplierBLL.SelectPaisUMCFromParteXProveedor(partModelInformation);
                    if (partSupplierModel != null)
                    {
                        invoiceModelDetail.IdCountryOfOrigin = partSupplierModel.Pais;
                        ParteBLL partModelBLL = new ParteBLL(li);
                        Parte part = new Parte();
                        part.IdParte = invoiceModelDetail.IdParte;
                        Parte partModel = partModelBLL.SelectPartById(part)[0];
                        if (partModel != null)
                        {
                            // The part's own country is the fallback when the supplier record
                            // gives -1 or null.
                            if (invoiceModelDetail.IdCountryOfOrigin == -1 || invoiceModelDetail.IdCountryOfOrigin == null)
                                invoiceModelDetail.IdCountryOfOrigin = partModel.IdPais;
                        }
                        // Weight is CantidadUMC times the supplier's weight when that weight is
                        // set and nonzero, else times the part's weight. For example, 12 units at
                        // 0.5 give 6.
                        if (partSupplierModel.Peso != null && partSupplierModel.Peso != 0)
                        {
                            invoiceModelDetail.TotalWeight = invoiceModelDetail.CantidadUMC * partSupplierModel.Peso.Value;
                        }
                        else
                        {
                            if (partModel != null)
                            {
                                invoiceModelDetail.TotalWeight = invoiceModelDetail.CantidadUMC * partModel.Peso;
                            }
                        }
                    }
                }

                #endregion

                // SelectInvoiceDetailDAL does not manage transactions itself, so the lookup is
                // wrapped here.
                this.mapper.BeginTransaction();
                lstInvoiceDetailCurrent = this.SelectInvoiceDetailDAL(invoiceDetailSearch);
                this.mapper.CommitTransaction();

                // Merging happens only when a matching line exists and the company setting
                // UpdateSaleInvoiceItem is true. Otherwise a new line is inserted even if a match
                // exists.
                if (lstInvoiceDetailCurrent != null && lstInvoiceDetailCurrent.Count > 0 && new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameBool("UpdateSaleInvoiceItem").BoolResult)
                {
                    FacturaDetalleVenta invoiceDetailCurrent = lstInvoiceDetailCurrent[0];

                    // The first match absorbs both quantities, for example 5 + 3 = 8 UMC. The new
                    // line's other values, such as its Item and weight, are not stored, and the
                    // existing line's id is returned.
                    invoiceDetailCurrent.CantidadUMC = invoiceDetailCurrent.CantidadUMC + invoiceModelDetail.CantidadUMC;
                    invoiceDetailCurrent.CantidadUMP = invoiceDetailCurrent.CantidadUMP + invoiceModelDetail.CantidadUMP;


                    this.mapper.BeginTransaction();
                    this.UpdateInvoiceDetailDAL(invoiceDetailCurrent);
                    this.mapper.CommitTransaction();

                    idInvoiceDetailCurrent = invoiceDetailCurrent.IdDetalleFactura;
                }
                else
                {
                    // InsertModelDetail writes only when the line has no id yet.
                    // DetailInvoiceHazmat is called for the invoice and part only on this path,
                    // not when lines are merged.
                    idInvoiceDetailCurrent = this.InsertModelDetail(invoiceModelDetail);
                    DetailInvoiceHazmat(invoiceModelDetail.IdFactura, invoiceModelDetail.IdParte);
                }
                return idInvoiceDetailCurrent;
            }
            catch (SupplyTrackException sex)
            {
                // A rollback is attempted only while a session is still open, since the inner
                // steps already commit or roll back their own transactions.
                if (this.mapper.IsSessionStarted)
                {
                    this.mapper.RollBackTransaction();
                }
                throw sex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                {
                    this.mapper.RollBackTransaction();
                }
                // Unexpected errors are wrapped together with the connection, the user login and
                // the URL of the current HTTP request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Selecciona el item de la factura
        /// </summary>
        /// <param name="invoiceDetailFinder">FacturaDetalleFinder con los campos necesarios del filtro</param>
        /// <returns>Detalle de factura seleccionado</returns>
        public IList<FacturaDetalleVenta> SelectInvoiceDetailDAL(FacturaDetalleFinder invoiceDetailFinder)
        {
            try
            {
                // No transaction handling here: callers open and commit one around this call, as
                // InsertInvoiceDetail does.
                FacturaDetalleVentaDAL invoiceDetailVentaDAL = new FacturaDetalleVentaDAL();
                invoiceDetailVentaDAL.Map = mapper;
                return invoiceDetailVentaDAL.Select(invoiceDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaVentaBLL; Method: SelectInvoiceDetailDAL; Class: FacturaDetalleVentaDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Actualiza el item de la factura
        /// </summary>
        /// <param name="invoiceDetailCurrent">Detalle de factura a actualizar</param>
        private void UpdateInvoiceDetailDAL(FacturaDetalleVenta invoiceDetailCurrent)
        {
            try
            {
                // Same rule as the select: the caller owns the transaction.
                FacturaDetalleVentaDAL invoiceDetailVentaDAL = new FacturaDetalleVentaDAL();
                invoiceDetailVentaDAL.Map = mapper;
                invoiceDetailVentaDAL.Update(invoiceDetailCurrent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaVentaBLL; Method: UpdateInvoiceDetailDAL; Class: FacturaDetalleVentaDAL; Method: Update; " + ex.Message);
            }
        }



        /// <summary>
        /// Se inserta el detalle de la factura
        /// </summary>
        /// <param name="invoiceModelDetail">Detalle de la parte de la factura</param>
        /// <returns>Id del detalle de la factura</returns>
        private int InsertModelDetail(FacturaDetalleVenta invoiceModelDetail)
        {
            FacturaDetalleVentaDAL invoiceModelDetailDAL = new FacturaDetalleVentaDAL();
            invoiceModelDetailDAL.Map = this.mapper;
            int idModelDetail = 0;
            // A line that already has a positive id is not written again; its id is simply
            // returned.
            if (invoiceModelDetail.IdDetalleFactura < 1)
            {
                try
                {
                    this.mapper.BeginTransaction();
                    idModelDetail = invoiceModelDetailDAL.Insert(invoiceModelDetail);
                    this.mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleVentaDAL; Method:Insert;\n" + ex.Message);
                }
            }
            else
                idModelDetail = invoiceModelDetail.IdDetalleFactura;
            return idModelDetail;
        }

        /// <summary>
        /// Guarda la relación del detalle de la factura y detalle de la orden de venta
        /// </summary>
        /// <param name="invoiceModelDetail">Id del detalle de la factura</param>
        /// <param name="lstRelationsInvoiceDetailSaleOrderDetail">Lista de relaciones con detalles de ordenes de venta</param>
        public void InsertRelationSaleOrdersDetails(int invoiceModelDetail, IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailSaleOrderDetail)
        {
            OrdenDetalleDAL saleOrderModelDetailDAL = new OrdenDetalleDAL();
            saleOrderModelDetailDAL.Map = this.mapper;
            OrdenDetalle saleOrderModelDetail = new OrdenDetalle();

            IList<ReleaseDetail> lstReleaseDetail = new List<ReleaseDetail>();
            ReleaseDetailFinder search = new ReleaseDetailFinder();
            Release release = new Release();
            ReleaseDetail releaseDetail = new ReleaseDetail();
            int idReleaseDetail = -1;
            decimal cantUMP = 0;
            int idRelDetail = 0;

            // A null or empty list writes nothing.
            if (lstRelationsInvoiceDetailSaleOrderDetail != null && lstRelationsInvoiceDetailSaleOrderDetail.Count > 0)
            {
                foreach (FacturaDetalleOrdenDetalle invoiceDetailSaleOrderDetail in lstRelationsInvoiceDetailSaleOrderDetail)
                {
                    // Each relation reloads its sale-order line, so current quantities are used
                    // and then updated.
                    saleOrderModelDetail = this.SelectSaleOrderDetail(invoiceDetailSaleOrderDetail.IdPartesXOrdenCompra);

                    // Relation quantities are in UMC and are converted to UMP with the order
                    // line's ratio, as in ValidateQuantitys.
                    if (saleOrderModelDetail.CantidadUMC != 0) cantUMP = invoiceDetailSaleOrderDetail.Cantidad * saleOrderModelDetail.CantidadUMP / saleOrderModelDetail.CantidadUMC;
                    else cantUMP = invoiceDetailSaleOrderDetail.Cantidad;

                    search.IdOrderDetail = saleOrderModelDetail.IdPartesXOrdenCompra;
                    search.Type = 'S';

                    //Obtiene el listado de detalles de release
                    if (invoiceDetailSaleOrderDetail.IdMaxMinEvent <= 0)
                    {
                        // Relations without a positive IdMaxMinEvent look up a release detail for
                        // the order line. The invoice's location is used as destination and its
                        // company location as origin, and the invoice line and invoice are
                        // reloaded for each such relation.
                        FacturaDetalleVenta newinvoiceDetail = SelectModelDetail(invoiceModelDetail);
                        Factura invoice = SelectInvoice(newinvoiceDetail.IdFactura);
                        search.IdDestinationLocation = invoice.IdUbicacion;
                        search.IdOriginLocation = invoice.IdUbicacionCompania;
                        lstReleaseDetail = this.SelectReleaseDetail(search);
                        // -1 is stored as the release detail id when none is found.
                        idReleaseDetail = (lstReleaseDetail.Count > 0) ? lstReleaseDetail[0].IdReleaseDetail : -1;
                        if (lstReleaseDetail.Count > 0)
                        {
                            releaseDetail = lstReleaseDetail[0];
                            // The matched release detail's ReceivedQuantity and its release's
                            // FinalAccumulated both grow by the relation quantity in UMC, not the
                            // converted UMP value, and each is saved right away.
                            releaseDetail.ReceivedQuantity += invoiceDetailSaleOrderDetail.Cantidad;
                            this.UpdateReleaseDetail(releaseDetail);
                            release = SelectRelease(releaseDetail.IdRelease);
                            release.FinalAccumulated += invoiceDetailSaleOrderDetail.Cantidad;
                            this.UpdateRelease(release);
                        }
                    }

                    // The relation is stored with the UMP quantity, the release detail id and the
                    // event id.
                    idRelDetail = this.InsertRelationSaleOrderDetail(invoiceModelDetail, saleOrderModelDetail.IdPartesXOrdenCompra, cantUMP, idReleaseDetail, invoiceDetailSaleOrderDetail.IdMaxMinEvent);
                    //Sumar la cantidad ordenada mas la cantUmp que se esta ingrsando
                    saleOrderModelDetail.CantidadOrden += cantUMP;

                    //Actualiza el detalle de la orden de venta
                    try
                    {
                        this.mapper.BeginTransaction();
                        saleOrderModelDetailDAL.Update(saleOrderModelDetail);
                        this.mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        this.mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:OrdenDetalleDAL; Method:Update;\n" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Genera el el número de una nueva orden, la cual su abreviacion es su numero más un guión más el número de orden
        /// </summary>
        /// <param name="number">Número actual</param>
        /// <returns>El nuevo número</returns>
        private string GenerateNumber(string number)
        {
            // A fully numeric number is parsed as a double and incremented, so "41" gives "42".
            double numeric = 0;
            string generatedNumber = number;

            if (double.TryParse(number, out numeric))
            {
                numeric++;
                generatedNumber = numeric.ToString();
            }
            else
            {
                // Otherwise, a numeric suffix after the last hyphen is incremented, so "R-3" gives
                // "R-4". A number with no hyphen, or one ending in a hyphen, gets "-1" appended,
                // so "ABC" gives "ABC-1".
                if (number.Contains("-") && number.LastIndexOf("-") < (number.Length - 1))
                {
                    string abreviationNumber = number.Substring(number.LastIndexOf("-") + 1);
                    bool valid = double.TryParse(abreviationNumber, out numeric);
                    // A non-numeric suffix leaves numeric at 0, so the increment yields 1 and the
                    // whole number is kept: "A-B" gives "A-B-1".
                    numeric++;
                    if (valid)
                        generatedNumber = number.Substring(0, number.LastIndexOf("-"));

                    generatedNumber = generatedNumber + "-" + numeric;
                }
                else
                    generatedNumber = number + "-" + "1";
            }
            return generatedNumber;
        }

        /// <summary>
        /// Generates a new Firm and Forecast release if the quantity in the sale order is greater than Release final accumulated
        /// </summary>
        /// <param name="release">lastRelease for this sale order</param>
        /// <param name="idPart">Model Id</param>
        /// <param name="cantidadOrden">Quantity in the sale order</param>
        private void GenerateNewRelease(Release release, int idPart, decimal cantidadOrden)
        {
            // The configuration is searched with the release's four locations and type, its date
            // as both bounds, plus the part and company.
            decimal qtyPendiente = 0;
            decimal firstUMCEvent = 0;
            ReleaseConfigurationFinder configSearch = new ReleaseConfigurationFinder();
            configSearch.IdSupplierLocation = release.IdSupplierLocation;
            configSearch.IdCustomerLocation = release.IdCustomerLocation;
            configSearch.IdOriginLocation = release.IdOriginLocation;
            configSearch.IdDestinationLocation = release.IdDestinationLocation;
            configSearch.IdPartModel = idPart;
            configSearch.InitialDate = release.Date;
            configSearch.FinalDate = release.Date;
            configSearch.SearchConfiguration = true;
            configSearch.Type = release.Type;
            configSearch.IdCompany = idCompany;
            IList<ReleaseConfiguration> configList = this.SelectReleaseConfiguration(configSearch);
            List<ReleaseDetail> lstReleaseDetails = new List<ReleaseDetail>();
            Release firstRelease = new Release();
            // A new release is built only when a configuration exists, the first one allows new
            // releases, and the release's FinalAccumulated is below the ordered quantity.
            if (configList.Count > 0)
            {
                if (configList[0].GenerateNewRelease)
                {
                    if (release.FinalAccumulated < cantidadOrden)
                    {
                        //Get last release with its details
                        firstRelease = this.SelectReleaseWithLstDetails(release.IdRelease);
                        firstRelease.FinalAccumulated = release.FinalAccumulated;
                        firstRelease.Accumulated = release.FinalAccumulated;
                        firstRelease.Number = GenerateNumber(release.Number);
                        firstRelease.IdPreviousRelease = release.IdRelease;
                        firstRelease.Date = DateTime.Now;
                        firstRelease.AcceptedBy = string.Empty;
                        firstRelease.DateAccepted = null;

                        // The first firm detail is dropped from the copy.
                        if (firstRelease.LstFirmDetails.Count > 0)
                            firstRelease.LstFirmDetails.RemoveAt(0);

                        lstReleaseDetails.AddRange(firstRelease.LstFirmDetails);
                        lstReleaseDetails.AddRange(firstRelease.LstForeCastDetails);
                        if (lstReleaseDetails.Count > 0)
                        {
                            // After reassignEventsAcordingToConfiguration runs, both detail lists
                            // are appended again. The last element of the combined list is
                            // therefore the last forecast detail, or the last firm detail when
                            // there are no forecasts.
                            reassignEventsAcordingToConfiguration(lstReleaseDetails, firstRelease, configList[0]);
                            lstReleaseDetails.AddRange(firstRelease.LstFirmDetails);
                            lstReleaseDetails.AddRange(firstRelease.LstForeCastDetails);

                            // Pending is the ordered quantity minus that last accumulated value:
                            // 500 ordered against 420 gives 80.
                            qtyPendiente = cantidadOrden - lstReleaseDetails[lstReleaseDetails.Count - 1].Accumulated;

                            if (qtyPendiente > 0)
                            {
                                //new release detail with qty pending acumulated to the last release accumulated
                                ReleaseDetail detail = new ReleaseDetail();
                                detail.Firm = false;
                                // The new forecast event is dated one configured interval after
                                // that last detail.
                                detail.Date = lstReleaseDetails[lstReleaseDetails.Count - 1].Date +
                                    getReleaseConfigurationTimeSpan(configList[0]);
                                detail.ConfirmedDate = detail.Date;

                                // The event quantity is the pending quantity capped at
                                // QuantityPerEvent. With 80 pending and 50 per event, the event is
                                // 50 and its accumulated becomes 420 + 50 = 470; only this one
                                // event is added.
                                if (qtyPendiente < configList[0].QuantityPerEvent)
                                    firstUMCEvent = qtyPendiente;
                                else
                                    firstUMCEvent = configList[0].QuantityPerEvent;

                                detail.Quantity = firstUMCEvent;
                                detail.ConfirmedQuantity = detail.Quantity;
                                detail.Accumulated = firstUMCEvent + lstReleaseDetails[lstReleaseDetails.Count - 1].Accumulated;
                                firstRelease.LstForeCastDetails.Add(detail);

                                lstReleaseDetails = new List<ReleaseDetail>();
                                lstReleaseDetails.AddRange(firstRelease.LstFirmDetails);
                                lstReleaseDetails.AddRange(firstRelease.LstForeCastDetails);
                                // Events are reassigned once more over the firm and forecast
                                // lists, now including the new detail.
                                reassignEventsAcordingToConfiguration(lstReleaseDetails, firstRelease, configList[0]);
                            }
                        }
                        // The release is inserted even when its copied detail lists are empty.
                        this.InsertReleaseWithLstDetails(firstRelease);
                    }
                }
            }
        }

        private TimeSpan getReleaseConfigurationTimeSpan(ReleaseConfiguration configuration)
        {
            // MaxTimeBetweenEvents counts hours unless UMTime is 'D' (times 24) or 'W' (times
            // 168), so 2 with 'W' gives 336 hours, 14 days. A null configuration gives zero.
            int timeMultiplier = 1;
            if (configuration != null)
            {
                switch (configuration.UMTime)
                {
                    case 'D':
                        timeMultiplier = 24;
                        break;
                    case 'W':
                        timeMultiplier = 24 * 7;
                        break;
                }
                return TimeSpan.FromHours((double)configuration.MaxTimeBetweenEvents * timeMultiplier);
            }
            else return TimeSpan.Zero;
        }



        /// <summary>
        /// Se inserta el release
        /// </summary>
        /// <param name="obj">Objeto release a insertar</param>
        /// <returns>El Id del release insertado</returns>
        private int InsertRelease(Release obj)
        {
            // No transaction here; InsertReleaseWithLstDetails wraps this call in its own.
            try
            {
                ReleaseDAL dataAccessObject = new ReleaseDAL();
                dataAccessObject.Map = this.mapper;
                return dataAccessObject.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:ReleaseDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Se inserta el release detail
        /// </summary>
        /// <param name="obj">Objeto release detail a insertar</param>
        /// <returns>El Id del release detail insertado</returns>
        private int InsertReleaseDetail(ReleaseDetail obj)
        {
            // Also runs inside the transaction opened by InsertReleaseWithLstDetails.
            try
            {
                ReleaseDetailDAL dataAccessObject = new ReleaseDetailDAL();
                dataAccessObject.Map = this.mapper;
                return dataAccessObject.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:ReleaseDetailDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// This method is used to insert a Release.
        /// It will insert the release with the models input as
        /// parameters
        /// </summary>
        /// <param name="release">Release that contains a list of models</param>
        /// <returns>Returns the release inserted</returns>
        private int InsertReleaseWithLstDetails(Release release)
        {
            // One transaction covers the header and every detail, and company and creator are
            // taken from this instance.
            this.mapper.BeginTransaction();
            release.IdCompany = idCompany;
            release.CreatedBy = login;
            release.IdRelease = InsertRelease(release);
            //Insert Detail in order to they need the ID for the parent.
            ReleaseDetail detail;
            // Firm details are inserted before forecast details, and each insert writes the new id
            // back onto the detail object.
            foreach (ReleaseDetail detail1Loopvariable in release.LstFirmDetails)
            {
                detail = detail1Loopvariable;
                detail.IdRelease = release.IdRelease;
                detail.IdReleaseDetail = InsertReleaseDetail(detail);
            }
            foreach (ReleaseDetail detail2Loopvariable in release.LstForeCastDetails)
            {
                detail = detail2Loopvariable;
                detail.IdRelease = release.IdRelease;
                detail.IdReleaseDetail = InsertReleaseDetail(detail);
            }
            this.mapper.CommitTransaction();
            return release.IdRelease;
        }
    }
}
