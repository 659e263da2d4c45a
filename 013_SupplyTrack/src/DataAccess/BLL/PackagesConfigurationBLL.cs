/*
 * Business-layer operations over pre-packing data: a run of read methods, plus write flows that
 * build or remove pre BL packages, their contents and the relation rows tying each content to an
 * invoice, order, release and release detail. Most methods assign the inherited mapper to each
 * DAL's Map before calling it, then wrap the work in BeginTransaction and CommitTransaction,
 * rolling back only when mapper.IsSessionStarted reports an open session. The write flows work out
 * how many whole packages fit into a quantity and how much stays unpacked, store that remainder in
 * the pre-packing list detail, and link the detail to a master pre-packing list. Other helper BLLs
 * are built from li and called in sequence, so each flow depends on the order in which parents are
 * inserted before children, or children are deleted before parents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Closes GenericBLL over PackagesConfiguration, PackagesConfigurationDAL and int; every method
    /// here reaches its data through mapper and li as inherited from that base.
    /// </summary>
    public class PackagesConfigurationBLL : GenericBLL<PackagesConfiguration, PackagesConfigurationDAL, int, SupplyTrack.Objects.PackagesConfiguration>
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">Login info requierd to done the transaction</param>
        public PackagesConfigurationBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion

        #region Functions
        /// <summary>
        /// Method that select invoice detail
        /// </summary>
        /// <param name="idInvoice">Id Invoice</param>
        /// <returns>Packages Configuration Collection</returns>
        public IList<PackagesConfiguration> selectInvoiceDetail(int idInvoice)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objDAO = new PackagesConfigurationDAL();

            //bll structures
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            // Used only as a filter object: just IdInvoice and the culture are filled in before it
            // is handed to the DAL.
            PackagesConfiguration objPackagesConfiguration = new PackagesConfiguration();

            //Get spMap
            objDAO.Map = mapper;
            // The outer try owns the transaction. A SupplyTrackException is rolled back and
            // rethrown as is; any other exception is rolled back and wrapped in
            // SupplyTrackUnhandledException together with the connection, the login and the
            // current request URL, so it needs a live HTTP request.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                // The inner catch turns every DAL failure, SupplyTrackException included, into a
                // plain Exception that carries only the message text. These failures therefore
                // reach the second outer catch and come out as SupplyTrackUnhandledException.
                try
                {
                    // The invoice id and li.Culture are the only filter inputs, so results come
                    // back in the caller's culture.
                    objPackagesConfiguration.IdInvoice = idInvoice;
                    objPackagesConfiguration.Culture = li.Culture;
                    //To get the object
                    InvoiceDetail = objDAO.selectInvoiceDetail(objPackagesConfiguration);

                }
                catch (Exception ex)
                {
                    //Let upper layer to know something went wrong
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:selectInvoiceDetail;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            //Return the proper value
            return InvoiceDetail;
        }//eoef

        /// <summary>
        /// Method that select package type
        /// </summary>
        /// <param name="objPackConfiguration">Packages Configuration Object</param>
        /// <returns>Packages Configuration Collection</returns>
        public IList<PackagesConfiguration> selectTypePackages(PackagesConfiguration objPackConfiguration)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objDAO = new PackagesConfigurationDAL();

            //Get spMap
            objDAO.Map = mapper;

            //bll structures
            IList<PackagesConfiguration> lstPackages = new List<PackagesConfiguration>();

            // The caller's object goes to the DAL unchanged as the filter. The transaction and
            // error handling follow the same pattern as selectInvoiceDetail.
            try
                {
                //Begin Transaction
                mapper.BeginTransaction();
                // A DAL failure is converted to a plain Exception here, so it leaves the method as
                // SupplyTrackUnhandledException and not as the DAL's own exception type.
                try
                {
                    //To get the object
                    lstPackages = objDAO.selectTypePackages(objPackConfiguration);

                }
                catch (Exception ex)
                {
                    //Let upper layer to know something went wrong
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:selectTypePackages;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            //Return the object
            return lstPackages;
        }//eoef

        /// <summary>
        /// Method Insert a new PrePackage row into the persistence.
        /// </summary>
        /// <param name="PrePackage">Packages Configuration Object</param>
        public override int Insert(PackagesConfiguration PrePackage)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //Get spMap
            objPackageDAO.Map = mapper;
            // The insert runs inside its own transaction. The commit is reached only if the DAL
            // call returns normally.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                //Call DAL to insert a new object into the persistence
                try
                {
                    // The new key from the DAL is written back into the caller's object, so the
                    // caller sees IdPrePackage change even before the method returns.
                    PrePackage.IdPrePackage = objPackageDAO.Insert(PrePackage);
                }
                catch (Exception ex)
                {
                    // The message names the tier, file, class and method and appends the DAL
                    // message. The original exception object is not attached as the inner
                    // exception.
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:Insert;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // Returns the value stored at the DAL call. On any failure an exception is thrown
            // before this point, so no sentinel id is ever returned.
            return PrePackage.IdPrePackage;
        }//eof

        /// <summary>
        /// Method Insert a new PrePacking List row into the persistence.
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public int InsertPrePackingList(PackagesConfiguration obj)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //Get spMap
            objPackageDAO.Map = mapper;
            // No BeginTransaction or CommitTransaction here: the DAL call runs in whatever session
            // the mapper already holds. Nothing is rolled back on failure.
            try
            {
                //Call DAL to insert a new object into the persistence
                return objPackageDAO.InsertPrePackingList(obj);

            }
            catch (Exception ex)
            {
                // Every exception becomes a plain Exception with the location text. Callers cannot
                // tell a SupplyTrackException apart from other failures.
                throw new Exception("Error - Tier:DAL;"
                    + " Location:PackagesConfigurationBLL.cs;"
                    + " Class:PackagesConfigurationDAL;"
                    + " Method:InsertDetallePrePacking;\n" + ex.Message);
            }
        }//eof

        /// <summary>
        /// Method Insert a new Packing Detail row into the persistence.
        /// </summary>
        /// <param name="PrePackageDetail">Packages Configuration Object</param>
        public void InsertDetallePrePacking(PackagesConfiguration PrePackageDetail)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //Get spMap
            objPackageDAO.Map = mapper;
            // Same transaction shape as Insert, except that nothing is returned. The DAL call is
            // expected to change the detail row that PrePackageDetail identifies.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                //Call DAL to insert a new object into the persistence
                try
                {
                    // Any exception from this call is wrapped as a plain Exception, so it reaches
                    // the second outer catch.
                    objPackageDAO.InsertDetallePrePacking(PrePackageDetail);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:InsertDetallePrePacking;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Reached only for SupplyTrackException raised outside the inner try, such as by
                // BeginTransaction or CommitTransaction, because the inner catch re-types DAL
                // errors.
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }//eof

        /// <summary>
        /// Method that returns the invoice ids of a cargo release as a comma separated list.
        /// </summary>
        /// <param name="idCargoRelease">Id Cargo Release</param>
        public string SelectInvoiceFromCargoRelease(int idCargoRelease)
        {
            // Acts as a filter: only IdCargoRelease is set before the DAL select.
            RelPackageContentInvoiceOrder objRelPackageContentInvoiceOrder = new RelPackageContentInvoiceOrder();
            RelPackageContentInvoiceOrderDAL objRelPackageContentInvoiceOrderDAL = new RelPackageContentInvoiceOrderDAL();
            // The DAL shares the mapper's session, but this method opens no transaction of its
            // own.
            objRelPackageContentInvoiceOrderDAL.Map = mapper;

            objRelPackageContentInvoiceOrder.IdCargoRelease = idCargoRelease;
            // Yields one row per relation found for the cargo release. The same invoice id can
            // appear more than once if several rows carry it.
            IList<RelPackageContentInvoiceOrder> lstRelPackageContentInvoiceOrder = objRelPackageContentInvoiceOrderDAL.SelectInvoiceFromCargoRelease(objRelPackageContentInvoiceOrder);
            string IdInvoice = string.Empty;
            // Each id is followed by a comma. For rows with IdInvoice 5 and 9 the result is
            // "5,9,", with a trailing comma that callers must tolerate.
            foreach (RelPackageContentInvoiceOrder row in lstRelPackageContentInvoiceOrder) IdInvoice = IdInvoice + row.IdInvoice + ",";
            // With no rows the result is string.Empty.
            return IdInvoice;
        }//eof

        /// <summary>
        /// Method Insert a new PreBL Package row into the persistence.
        /// </summary>
        /// <param name="paramPreBLPackage">Packages Configuration Object</param>
        public int InsertPreBLPackage(PackagesConfiguration paramPreBLPackage)
        {
            // Every helper BLL and object is created up front from li, including on the path that
            // ends in the validation exception further down.
            PreBLPackageBLL objPreBLPackageBLL = new PreBLPackageBLL(li);
            PreBLPackage objPreBLPackage = new PreBLPackage();
            PrePackingListDetailBLL objPrePackingListDetailBLL = new PrePackingListDetailBLL(li);
            PrePackingListDetail objPrePackingListDetail = new PrePackingListDetail();
            PackagesConfiguration objPackageCapacity = new PackagesConfiguration();
            PackagesConfigurationDAL objPackageCapacityDAL = new PackagesConfigurationDAL();
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(li);
            ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(li);
            ReleaseBLL objReleaseBLL = new ReleaseBLL(li);
            PrePackageContentBLL objPrePackageContentBLL = new PrePackageContentBLL(li);
            RelPrePackageContentInvoiceOrderBLL objRelPrePackageContentInvoiceOrderBLL = new RelPrePackageContentInvoiceOrderBLL(li);
            try
            {
                // Assigned only on the success path, from the PreBLPackage insert. It is both the
                // return value and the parent key for the content row.
                int idPreBLPackage;
                // Holds the quantity that one package of the chosen setting holds. It drives the
                // package count, the unpacked remainder and QtyCUM.
                decimal packageCapacity = 0;

                // Loads the capacity figures and weights for the package setting selected by
                // paramPreBLPackage.IdPackage.
                objPackageCapacity = objPackageCapacityDAL.SelectPackageCapacity(paramPreBLPackage.IdPackage);
                // TotalQuantity wins when it is positive; otherwise Capacity is used. Example:
                // TotalQuantity 0 and Capacity 100 gives packageCapacity 100, while TotalQuantity
                // 120 gives 120 whatever Capacity holds.
                if (objPackageCapacity.TotalQuantity > 0)
                {
                    packageCapacity = objPackageCapacity.TotalQuantity;
                }
                else
                {
                    packageCapacity = objPackageCapacity.Capacity;
                }

                objPrePackingListDetail.CantidadsinEmpaque = paramPreBLPackage.CantidadsinEmpaque;

                // A package is built only when the requested quantity fills at least one whole
                // package. Example: Quantity 250 with capacity 100 passes, and Quantity 80 goes to
                // the validation exception.
                if (paramPreBLPackage.Quantity >= packageCapacity)
                {                   
                    // Integer truncation keeps only whole packages: 250 / 100 gives 2. The zero
                    // guard avoids dividing by zero when capacity is 0, a case this branch allows
                    // for any non-negative Quantity.
                    objPreBLPackage.PackageQuantity = (paramPreBLPackage.Quantity == 0 || packageCapacity == 0) ? 0 : (int)(paramPreBLPackage.Quantity / packageCapacity);
                    // The package's weights come from the package setting record, not from the
                    // quantity being packed.
                    objPreBLPackage.NetWeight = objPackageCapacity.NetWeight;
                    objPreBLPackage.GrossWeight = objPackageCapacity.GrossWeight;
                    objPreBLPackage.IdPackageSetting = paramPreBLPackage.IdPackage;

                    // Reloads the stored detail by IdPrePackageDetail, so every following change
                    // applies to the persisted row's values.
                    objPrePackingListDetail = objPrePackingListDetailBLL.Select(paramPreBLPackage.IdPrePackageDetail);

                    // Only the packed part is removed from the unpacked balance. With 2 packages
                    // of 100 taken from a stored balance of 250, 50 remains.
                    objPrePackingListDetail.CantidadsinEmpaque -= objPreBLPackage.PackageQuantity * packageCapacity;

                    #region insertar Linea Maestra
                    //insertar linea maestra
                    if (objPrePackingListDetail.IdPrePackingList > 0)
                    {
                        // First choice: reuse the master list the detail already belongs to.
                        objPreBLPackage.IdPrePackingList = objPrePackingListDetail.IdPrePackingList;
                    }
                    else if (paramPreBLPackage.IdPrePackage > 0)
                    {
                        // Second choice: the caller-supplied IdPrePackage, used when the detail
                        // has no positive list id.
                        objPreBLPackage.IdPrePackingList = paramPreBLPackage.IdPrePackage;
                    }
                    else
                    {
                        // Last choice: when neither the detail nor the caller gives a list, a new
                        // master pre-packing list is created for the company.
                        MLDPrePackingList objMLDPrePackingList = new MLDPrePackingList();
                        PrePackingListBLL objPrePackingListBLL = new PrePackingListBLL(li);
                        objMLDPrePackingList.IdCompany = li.IdCompany;

                        // Only IdCompany is filled before the insert. The returned id becomes the
                        // list for both the new package and the detail.
                        int IdPrePackingList = objPrePackingListBLL.InsertWithLastIdAsNumber(objMLDPrePackingList);
                        objPreBLPackage.IdPrePackingList = IdPrePackingList;
                        objPrePackingListDetail.IdPrePackingList = IdPrePackingList;
                    }

                    // Ensures the detail is saved with a list id. When the detail had none and the
                    // caller's IdPrePackage was used, this copies that id onto the detail too.
                    if (objPrePackingListDetail.IdPrePackingList < 0 || objPrePackingListDetail.IdPrePackingList == 0)
                    {
                        objPrePackingListDetail.IdPrePackingList = paramPreBLPackage.IdPrePackage;
                    }


                    #endregion insertar Linea Maestra

                    // The package must be inserted before the detail update and before the content
                    // row, because the content row needs idPreBLPackage as its parent key.
                    idPreBLPackage = objPreBLPackageBLL.Insert(objPreBLPackage);
                    // Persists the reduced CantidadsinEmpaque and the list id chosen above.
                    objPrePackingListDetailBLL.Update(objPrePackingListDetail);

                    // Invoice-based packing takes precedence: the release-based branch runs only
                    // when no invoice detail id is given.
                    if (paramPreBLPackage.IdInvoiceDetail > 0)
                    {
                        FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
                        // The part id comes from the invoice detail, and the part or model record
                        // is then read with this id.
                        int idPart = objFacturaDetalleBLL.SelectIdPartByIdDetalleFactura(paramPreBLPackage.IdInvoiceDetail);
                        FacturaDetalle facturaDetalle = objFacturaDetalleBLL.Select(paramPreBLPackage.IdInvoiceDetail);

                        FacturaBLL objFacturaBLL = new FacturaBLL(li);
                        Factura objFactura = new Factura();
                        // The invoice header supplies IdProveedor for the content and IdFactura
                        // for the relation row.
                        objFactura = objFacturaBLL.Select(facturaDetalle.IdFactura);

                        PrePackageContent objPrePackageContent = new PrePackageContent();
                        objPrePackageContent.IdPreBLPackage = idPreBLPackage;

                        ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(li);
                        ParteModelo objParteModelo = new ParteModelo();
                        objParteModelo = objParteModeloBLL.Select(idPart);

                        // Type 'P' fills part and supplier; type 'M' below fills model and
                        // customer, both from the invoice's IdProveedor. Any other type leaves all
                        // four unset.
                        if (objParteModelo.Tipo == 'P')
                        {
                            objPrePackageContent.IdPart = idPart;
                            objPrePackageContent.IdSupplier = objFactura.IdProveedor;
                        }

                        if (objParteModelo.Tipo == 'M')
                        {
                            objPrePackageContent.IdModel = idPart;
                            objPrePackageContent.IdCustomer = objFactura.IdProveedor;
                        }

                        // The description always comes from the part or model record, whatever its
                        // type.
                        objPrePackageContent.Description = objParteModelo.Description;

                        // QtyCUM holds the per-package quantity, not the total packed: with
                        // capacity 100 and 2 packages it is 100.
                        objPrePackageContent.QtyCUM = packageCapacity;
                        objPrePackageContent.IdCUM = facturaDetalle.IdUMC;
                        // Links the content back to the pre-packing list detail it was packed
                        // from.
                        objPrePackageContent.IdPrePackingListDetail = paramPreBLPackage.IdPrePackageDetail;

                        // The new content id becomes the key of the relation row built next.
                        int idPrePackageContent = objPrePackageContentBLL.Insert(objPrePackageContent);

                        RelPrePackageContentInvoiceOrder objRelPrePackageContentInvoiceOrder = new RelPrePackageContentInvoiceOrder();
                        objRelPrePackageContentInvoiceOrder.IdInvoice = objFactura.IdFactura;
                        objRelPrePackageContentInvoiceOrder.IdPrePackageContent = idPrePackageContent;

                        SupplyTrack.DAL.FacturaDetalleOrdenDetalleDAL objFacturaDetalleOrdenDetalle = new SupplyTrack.DAL.FacturaDetalleOrdenDetalleDAL();
                        SupplyTrack.Objects.FacturaDetalleOrdenDetalleFinder objFacturaDetalleOrdenDetalleFinder = new SupplyTrack.Objects.FacturaDetalleOrdenDetalleFinder();

                        // The invoice detail and the caller's release detail together narrow the
                        // invoice-to-order rows.
                        objFacturaDetalleOrdenDetalleFinder.IdDetalleFactura = paramPreBLPackage.IdInvoiceDetail;
                        objFacturaDetalleOrdenDetalleFinder.IdReleaseDetail = paramPreBLPackage.IdReleaseDetail;
                        IList<FacturaDetalleOrdenDetalle> lstFacturaDetalleOrdenDetalle = objFacturaDetalleOrdenDetalle.Select(objFacturaDetalleOrdenDetalleFinder);
                        // When no invoice-to-order row matches, no relation row is inserted for
                        // this content.
                        if (lstFacturaDetalleOrdenDetalle.Count > 0)
                        {
                            // Only the first matching row is used to find the order detail.
                            OrdenDetalle objOrdenDetalle = objOrdenDetalleBLL.Select(lstFacturaDetalleOrdenDetalle[0].IdPartesXOrdenCompra);

                            ReleaseDetailFinder objReleaseDetailFinder = new ReleaseDetailFinder();
                            // A positive release detail on that row is resolved to its release.
                            // Otherwise release and release detail are stored as -1.
                            if (lstFacturaDetalleOrdenDetalle[0].IdReleaseDetail > 0)
                            {
                                objReleaseDetailFinder.IdReleaseDetail = lstFacturaDetalleOrdenDetalle[0].IdReleaseDetail;
                                IList<ReleaseDetail> lstReleaseDetail = objReleaseDetailBLL.Select(objReleaseDetailFinder);
                                // If the release detail lookup returns nothing, both ids fall back
                                // to -1 instead of failing.
                                objRelPrePackageContentInvoiceOrder.IdRelease = lstReleaseDetail.Count > 0 ? lstReleaseDetail[0].IdRelease : -1;
                                objRelPrePackageContentInvoiceOrder.IdReleaseDetail = lstReleaseDetail.Count > 0 ? lstReleaseDetail[0].IdReleaseDetail : -1;
                            }
                            else
                            {
                                objRelPrePackageContentInvoiceOrder.IdRelease = -1;
                                objRelPrePackageContentInvoiceOrder.IdReleaseDetail = -1;
                            }

                            // A missing order detail stores -1 as the order id.
                            objRelPrePackageContentInvoiceOrder.IdOrder = objOrdenDetalle != null ? objOrdenDetalle.IdOrden : -1;
                            objRelPrePackageContentInvoiceOrderBLL.Insert(objRelPrePackageContentInvoiceOrder);
                        }
                    }
                    else if (paramPreBLPackage.IdReleaseDetail > 0)
                    {
                        // Release-based packing: part data comes from the supplier part record
                        // tied to the release detail, not from an invoice.
                        PartsXSupplierBLL objPartXSupplierBLL = new PartsXSupplierBLL(li);
                        PrePackageContent objPrePackageContent = new PrePackageContent();
                        PartsXSupplier objPartsXSupplier = objPartXSupplierBLL.SelectByIdReleaseDetail(paramPreBLPackage.IdReleaseDetail);
                        objPrePackageContent.IdPreBLPackage = idPreBLPackage;

                        // Here Tipo is compared as a string, "P" or "M"; any other value leaves
                        // part, model, supplier and customer unset.
                        if (objPartsXSupplier.Tipo == "P")
                        {
                            objPrePackageContent.IdPart = objPartsXSupplier.IdParte;
                            objPrePackageContent.IdSupplier = objPartsXSupplier.IdProveedor;
                        }

                        if (objPartsXSupplier.Tipo == "M")
                        {
                            objPrePackageContent.IdModel = objPartsXSupplier.IdParte;
                            objPrePackageContent.IdCustomer = objPartsXSupplier.IdProveedor;
                        }

                        objPrePackageContent.Description = objPartsXSupplier.Description;

                        objPrePackageContent.QtyCUM = packageCapacity;
                        // IdUMC is nullable; .Value throws InvalidOperationException when it holds
                        // no value, and the error then goes through the generic catch.
                        objPrePackageContent.IdCUM = objPartsXSupplier.IdUMC.Value;

                        int idPrePackageContent = objPrePackageContentBLL.Insert(objPrePackageContent);

                        RelPrePackageContentInvoiceOrder objRelPrePackageContentInvoiceOrder = new RelPrePackageContentInvoiceOrder();

                        if (paramPreBLPackage.IdInvoiceDetail > 0)
                        {
                            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
                            FacturaDetalle facturaDetalle = objFacturaDetalleBLL.Select(paramPreBLPackage.IdInvoiceDetail);
                            objRelPrePackageContentInvoiceOrder.IdInvoice = facturaDetalle.IdFactura;
                        }

                        // The chain release detail, release, order detail yields the order id
                        // stored on the relation.
                        ReleaseDetail objReleaseDetail = objReleaseDetailBLL.Select(paramPreBLPackage.IdReleaseDetail);
                        Release objRelease = objReleaseBLL.Select(objReleaseDetail.IdRelease);

                        OrdenDetalle objOrdenDetalle = objOrdenDetalleBLL.Select(objRelease.IdOrderDetail);

                        SupplyTrack.DAL.InvoiceXPurchaseOrderDAL objInvoiceXPurchaseOrderDAL = new SupplyTrack.DAL.InvoiceXPurchaseOrderDAL();
                        SupplyTrack.Objects.InvoiceXPurchaseOrder objInvoiceXPurchaseOrder = new SupplyTrack.Objects.InvoiceXPurchaseOrder();
                        SupplyTrack.DAL.ReleaseDetailDAL objReleaseDetailDAL = new SupplyTrack.DAL.ReleaseDetailDAL();
                        SupplyTrack.Objects.ReleaseDetail objRelDetail = new SupplyTrack.Objects.ReleaseDetail();

                        objRelPrePackageContentInvoiceOrder.IdPrePackageContent = idPrePackageContent;
                        objRelPrePackageContentInvoiceOrder.IdOrder = objOrdenDetalle.IdOrden;
                        // The relation keeps the caller's release detail id directly.
                        objRelPrePackageContentInvoiceOrder.IdReleaseDetail = paramPreBLPackage.IdReleaseDetail;

                        objInvoiceXPurchaseOrder.IdOrder = objRelPrePackageContentInvoiceOrder.IdOrder;
                        objRelDetail.IdReleaseDetail = objRelPrePackageContentInvoiceOrder.IdReleaseDetail;

                        // IdRelease is read through the DAL from the release detail id set just
                        // above.
                        objRelPrePackageContentInvoiceOrder.IdRelease = objReleaseDetailDAL.SelectIdRelease(objRelDetail);
                        objRelPrePackageContentInvoiceOrderBLL.Insert(objRelPrePackageContentInvoiceOrder);

                    }

                    // Returns the new pre BL package id once all inserts have completed.
                    return idPreBLPackage;
                }
                else
                {
                    // Reached when Quantity is below one package's capacity, for example 80
                    // against 100. Being a SupplyTrackException, it passes through the first catch
                    // unchanged.
                    throw new SupplyTrackValidationException("BLL339"); 
                }
            }
            catch (SupplyTrackException ex)
            {
                // Rolls back whatever session the mapper holds. This method never opened one
                // itself, so anything the helper BLLs left pending in it is included.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Unlike most wrappers in this class, the original exception is kept as
                // InnerException.
                throw new Exception("Error - Tier:DAL;"
                                  + " Location:PackagesConfigurationBLL.cs;"
                                  + " Class:PackagesConfigurationDAL;"
                                  + " Method:InsertPreBLPackage;\n" + ex.Message, ex);
            }
        }//eof

        /// <summary>
        /// Method that select the pre packages.
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public IList<PackagesConfiguration> selectPrePackage(PackagesConfiguration obj)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //bll structures
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            //Get spMap
            objPackageDAO.Map = mapper;
            // Same transaction and wrapping pattern as selectInvoiceDetail; the caller's object is
            // the DAL filter.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                try
                {
                    //To get the object
                    InvoiceDetail = objPackageDAO.selectPrePackage(obj);

                }
                catch (Exception ex)
                {
                    //Let upper layer to know something went wrong
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:selectPrePackage;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            //Return the proper value
            return InvoiceDetail;
        }//eof

        /// <summary>
        /// Method that select the pre packing for suggested equipment.
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public IList<PackagesConfiguration> SelectPrePackingForSuggestedEquipment(PackagesConfiguration obj)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //bll structures
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            //Get spMap
            objPackageDAO.Map = mapper;
            // Same pattern; the result is whatever list the DAL returns for the given filter.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                try
                {
                    //To get the object
                    InvoiceDetail = objPackageDAO.SelectPrePackingForSuggestedEquipment(obj);

                }
                catch (Exception ex)
                {
                    //Let upper layer to know something went wrong
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:SelectPrePackingForSuggestedEquipment;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            //Return the proper value
            return InvoiceDetail;
        }//eof
       
        /// <summary>
        /// Method SelectBLPrePackageInvoiceOrderOpen.
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public IList<PackagesConfiguration> SelectBLPrePackageInvoiceOrderOpen(PackagesConfiguration obj)
        {            
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();            
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();
            
            objPackageDAO.Map = mapper;
            // The transaction and error handling match the other selects. A DAL error is re-typed
            // to a plain Exception before it reaches the outer catch.
            try
            {                
                mapper.BeginTransaction();
                try
                {                    
                    InvoiceDetail = objPackageDAO.SelectBLPrePackageInvoiceOrderOpen(obj);
                }
                catch (Exception ex)
                {                    
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:SelectBLPrePackageInvoiceOrderOpen;\n" + ex.Message);
                }                
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {                
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {                
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }            
            return InvoiceDetail;
        }//eof

        /// <summary>
        /// Method SelectBLPrePackageRelease.
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public IList<PackagesConfiguration> SelectBLPrePackageRelease(PackagesConfiguration obj)
        {            
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();            
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            objPackageDAO.Map = mapper;
            try
            {                
                mapper.BeginTransaction();
                try
                {                    
                    InvoiceDetail = objPackageDAO.SelectBLPrePackageRelease(obj);

                }
                catch (Exception ex)
                {                    
                    // This wrapper also passes the original exception as InnerException, so the
                    // DAL stack survives inside the SupplyTrackUnhandledException.
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:SelectBLPrePackageRelease;\n" + ex.Message, ex);
                }                
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {                
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {                
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }            
            return InvoiceDetail;
        }//eof

        /// <summary>
        /// Method that select all the pre packing.
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public IList<PackagesConfiguration> selectAllPrePacking(PackagesConfiguration obj)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //bll structures
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            //Get spMap
            objPackageDAO.Map = mapper;
            // Same pattern as selectPrePackage, with a different DAL query.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                try
                {
                    //To get the object
                    InvoiceDetail = objPackageDAO.selectAllPrePacking(obj);

                }
                catch (Exception ex)
                {
                    //Let upper layer to know something went wrong
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:selectPrePackage;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            //Return the proper value
            return InvoiceDetail;
        }//eof

        /// <summary>
        /// Method that select the pre invoice details.
        /// </summary>
        /// <param name="idInvoice">Id Invoice</param>
        public IList<PackagesConfiguration> preInvoiceDetail(int idInvoice)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //bll structures
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            //Get spMap
            objPackageDAO.Map = mapper;
            // The invoice id goes to the DAL directly, with no filter object.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                try
                {
                    //To get the object
                    InvoiceDetail = objPackageDAO.preInvoiceDetails(idInvoice);

                }
                catch (Exception ex)
                {
                    //Let upper layer to know something went wrong
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:preInvoiceDetail;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            //Return the proper value
            return InvoiceDetail;
        }

        /// <summary>
        /// Method that select the invoice details.
        /// </summary>
        /// <param name="idInvoice">Id Invoice</param>
        public IList<PackagesConfiguration> invoiceDetails(int idInvoice)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //bll structures
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            //Get spMap
            objPackageDAO.Map = mapper;
            // Same shape as preInvoiceDetail, calling invoiceDetails on the DAL.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                try
                {
                    //To get the object
                    InvoiceDetail = objPackageDAO.invoiceDetails(idInvoice);

                }
                catch (Exception ex)
                {
                    //Let upper layer to know something went wrong
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:invoiceDetails;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            //Return the proper value
            return InvoiceDetail;
        }

        /// <summary>
        /// Method Select data from PartsXSupplier
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public IList<PackagesConfiguration> selectPartsPackage(PackagesConfiguration obj)
        {
            //Get the proper DAO
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            //bll structures
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();
            //Get spMap
            objPackageDAO.Map = mapper;
            // Same transaction pattern, used for the part-package query.
            try
            {
                //Begin Transaction
                mapper.BeginTransaction();
                try
                {
                    //To get the object
                    InvoiceDetail = objPackageDAO.selectPartsPackage(obj);

                }
                catch (Exception ex)
                {
                    //Let upper layer to know something went wrong
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:selectPartsPackage;\n" + ex.Message);
                }
                //Commit Transaction
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            //Return the proper value
            return InvoiceDetail;
        }

        /// <summary>
        /// Method Delete PrePackage.
        /// </summary>
        /// <param name="prePack">Packages Configuration Object</param>
        public void DeletePrePackage(PackagesConfiguration prePack)
        {
            // Deletes one pre BL package. First every matching pre-packing list detail gets its
            // unpacked quantity back, then relation rows, contents and the package are removed,
            // all in one transaction.
            try
            {
                #region declare
                // The transaction starts inside the try, so a failure anywhere after it is rolled
                // back by the catches.
                mapper.BeginTransaction();
                //PrepackageContent declare
                PrePackageContentDAL objPrePackageContentDAL = new PrePackageContentDAL();
                // Each DAL below shares the mapper so that all reads and deletes run in the same
                // session.
                objPrePackageContentDAL.Map = mapper;
                PrePackageContentFinder objPrePackageContentFinder = new PrePackageContentFinder();
                IList<PrePackageContent> lstPrePackageContent;

                //PrePackingListDetail declare
                PrePackingListDetailDAL objPrePackingListDetailDAL = new PrePackingListDetailDAL();
                objPrePackingListDetailDAL.Map = mapper;
                IList<PrePackingListDetail> lstPrePackingListDetail;
                PrePackingListDetailFinder objPrePackingListDetailFinder;
                PrePackingListDetail objPrePackingListDetail = new PrePackingListDetail();

                //RelPrePackageContentInvoiceOrder declare
                RelPrePackageContentInvoiceOrderDAL objRelPrePackageContentInvoiceOrderDAL = new RelPrePackageContentInvoiceOrderDAL();
                objRelPrePackageContentInvoiceOrderDAL.Map = mapper;
                IList<RelPrePackageContentInvoiceOrder> lstRelPrePackageContentInvoiceOrder;

                //PreBLPackageDAL declare
                PreBLPackageDAL objPreBLPackageDAL = new PreBLPackageDAL();
                objPreBLPackageDAL.Map = mapper;

                //FacturaDetalleDAL declare
                FacturaDetalleDAL objFacturaDetalleDAL = new FacturaDetalleDAL();
                objFacturaDetalleDAL.Map = mapper;
                #endregion declare

                // Finds every content row belonging to the package being deleted.
                objPrePackageContentFinder.IdPreBLPackage = prePack.IdPreBLPackage;
                lstPrePackageContent = objPrePackageContentDAL.Select(objPrePackageContentFinder);

                // Recomputed for each content row and added back to each matching detail.
                decimal objTotalQuantity = 0;

                #region foreach loop
                //foreach loop
                foreach (PrePackageContent row in lstPrePackageContent)
                {
                    RelPrePackageContentInvoiceOrder objRelPrePackageContentInvoiceOrder = new RelPrePackageContentInvoiceOrder();
                    objRelPrePackageContentInvoiceOrder.IdPrePackageContent = row.IdPrePackageContent;
                    // Finds the relation rows of this content; each one points at a release detail
                    // and possibly an invoice.
                    lstRelPrePackageContentInvoiceOrder = objRelPrePackageContentInvoiceOrderDAL.Select(objRelPrePackageContentInvoiceOrder);

                    PackageSettingsDAL objPackageSettingsDAL = new PackageSettingsDAL();
                    PackageSettings objPackageSettings = new PackageSettings();

                    // Reads the package setting totals for the caller's IdPackage.
                    objPackageSettings = objPackageSettingsDAL.SelectPackageTotal(prePack.IdPackage);

                    // The quantity to give back is the per-package amount times the package count.
                    // With Total 0, Capacity 50 and PackageQty 3 it is 150; with Total 40 it is
                    // 120.
                    if (objPackageSettings.Total > 0)
                    {
                        objTotalQuantity = objPackageSettings.Total * prePack.PackageQty;
                    }
                    else
                    {
                        objTotalQuantity = objPackageSettings.Capacity * prePack.PackageQty;
                    }
                    #region sub for loop
                    foreach (RelPrePackageContentInvoiceOrder r in lstRelPrePackageContentInvoiceOrder)
                    {
                        objPrePackingListDetailFinder = new PrePackingListDetailFinder();
                        // The detail is first looked up by the relation's release detail.
                        objPrePackingListDetailFinder.IdReleaseDetail = r.IdReleaseDetail;

                        // For an invoice-linked relation, the invoice detail for this invoice and
                        // part narrows the lookup further, using -1 when no invoice detail
                        // matches.
                        if (r.IdInvoice > 0)
                        {
                            FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();

                            objFacturaDetalleFinder.IdFactura = r.IdInvoice;
                            objFacturaDetalleFinder.IdPart = row.IdPart;
                            IList<FacturaDetalle> lstFacturaDetalle = objFacturaDetalleDAL.Select(objFacturaDetalleFinder);
                            objPrePackingListDetailFinder.IdInvoiceDetail = lstFacturaDetalle.Count > 0 ? lstFacturaDetalle[0].IdDetalleFactura : -1;
                        }

                        // Tries the combined release-detail and invoice-detail filter first.
                        lstPrePackingListDetail = objPrePackingListDetailDAL.Select(objPrePackingListDetailFinder);

                        // Fallback: when nothing matches, the release detail filter is dropped to
                        // -1 and the query is retried; a row found this way has its list id
                        // cleared to 0 before the update.
                        if (lstPrePackingListDetail.Count == 0)
                        {
                            objPrePackingListDetailFinder.IdReleaseDetail = -1;
                            lstPrePackingListDetail = objPrePackingListDetailDAL.Select(objPrePackingListDetailFinder);
                            if (lstPrePackingListDetail.Count > 0)
                                lstPrePackingListDetail[0].IdPrePackingList = 0;
                        }

                        if (lstPrePackingListDetail.Count > 0)
                        {
                            // Adds the package quantity back, for example 50 unpacked plus 150
                            // becomes 200. Only the first matching detail is updated.
                            lstPrePackingListDetail[0].CantidadsinEmpaque = lstPrePackingListDetail[0].CantidadsinEmpaque + objTotalQuantity;
                            objPrePackingListDetailDAL.Update(lstPrePackingListDetail[0]);
                        }
                    }
                    #endregion sub for loop

                    // Relation rows for this content are removed before the content itself,
                    // children before parents.
                    objRelPrePackageContentInvoiceOrderDAL.PhysicalDelete(objRelPrePackageContentInvoiceOrder);
                }
                #endregion foreach loop

                // Removes every content row of the package in one call keyed by IdPreBLPackage.
                PrePackageContent objPrePackageContent = new PrePackageContent();
                objPrePackageContent.IdPreBLPackage = prePack.IdPreBLPackage;
                objPrePackageContentDAL.PhysicalDelete(objPrePackageContent);
                // The package goes last, after everything that references it.
                objPreBLPackageDAL.PhysicalDelete(prePack.IdPreBLPackage);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Non-SupplyTrack failures come out as a plain Exception with location text; no
                // SupplyTrackUnhandledException is built here.
                throw new Exception("Error - Tier:DAL;"
                    + " Location:PackagesConfigurationBLL.cs;"
                    + " Class:PackagesConfigurationDAL;"
                    + " Method:DeletePrePackage;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Method Delete PrePackage.
        /// </summary>
        /// <param name="IdReleaseDetail">Id Release Detail</param>
        public void DeletePrePackage(int IdReleaseDetail)
        {
            // Removes everything packed for one release detail and cascades upward: relation, then
            // content if orphaned, then package if empty, then list if empty, and finally the
            // release detail's pre-packing list detail.
            try
            {
                #region declare
                // One transaction covers the whole cascade, so a failure restores every deletion.
                mapper.BeginTransaction();
                //PrepackageContent declare
                PrePackageContentDAL objPrePackageContentDAL = new PrePackageContentDAL();
                objPrePackageContentDAL.Map = mapper;
                PrePackageContentFinder objPrePackageContentFinder = new PrePackageContentFinder();
                IList<PrePackageContent> lstPrePackageContent;

                //PrePackingListDetail declare
                PrePackingListDetailDAL objPrePackingListDetailDAL = new PrePackingListDetailDAL();
                objPrePackingListDetailDAL.Map = mapper;
                IList<PrePackingListDetail> lstPrePackingListDetail;
                PrePackingListDetailFinder objPrePackingListDetailFinder;


                //RelPrePackageContentInvoiceOrder declare
                RelPrePackageContentInvoiceOrderDAL objRelPrePackageContentInvoiceOrderDAL = new RelPrePackageContentInvoiceOrderDAL();
                objRelPrePackageContentInvoiceOrderDAL.Map = mapper;
                IList<RelPrePackageContentInvoiceOrder> lstRelPrePackageContentInvoiceOrder;

                //PreBLPackageDAL declare
                PreBLPackageDAL objPreBLPackageDAL = new PreBLPackageDAL();
                objPreBLPackageDAL.Map = mapper;

                //PrePackageListDAL declare
                PrePackingListDAL objPrePackingListDAL = new PrePackingListDAL();
                objPrePackingListDAL.Map = mapper;

                //FacturaDetalleDAL declare
                FacturaDetalleDAL objFacturaDetalleDAL = new FacturaDetalleDAL();
                objFacturaDetalleDAL.Map = mapper;
                #endregion declare

                RelPrePackageContentInvoiceOrder objRelPrePackageContentInvoiceOrder = new RelPrePackageContentInvoiceOrder();
                objRelPrePackageContentInvoiceOrder.IdReleaseDetail = IdReleaseDetail;
                // Loads every relation row that points at the given release detail.
                lstRelPrePackageContentInvoiceOrder = objRelPrePackageContentInvoiceOrderDAL.Select(objRelPrePackageContentInvoiceOrder);


                #region foreach loop
                //foreach loop

                foreach (RelPrePackageContentInvoiceOrder row in lstRelPrePackageContentInvoiceOrder)
                {
                    objRelPrePackageContentInvoiceOrderDAL.PhysicalDelete(objRelPrePackageContentInvoiceOrder);

                    // Content and package are read before the orphan checks, because their ids
                    // drive the cascade.
                    PrePackageContent objPrePackageContent = objPrePackageContentDAL.Select(row.IdPrePackageContent);
                    PreBLPackage objPreBLPackage = objPreBLPackageDAL.Select(objPrePackageContent.IdPreBLPackage);

                    objRelPrePackageContentInvoiceOrder = new RelPrePackageContentInvoiceOrder();
                    // Re-queries the content's remaining relations to decide whether the content
                    // is still referenced.
                    objRelPrePackageContentInvoiceOrder.IdPrePackageContent = objPrePackageContent.IdPrePackageContent;

                    IList<RelPrePackageContentInvoiceOrder> lstRId = objRelPrePackageContentInvoiceOrderDAL.Select(objRelPrePackageContentInvoiceOrder);

                    // The content and its parents are deleted only when no relation row still
                    // points at it.
                    if (lstRId.Count == 0)
                    {
                        objPrePackageContentDAL.PhysicalDelete(objPrePackageContent.IdPrePackageContent);

                        objPrePackageContentFinder.IdPreBLPackage = objPrePackageContent.IdPreBLPackage;
                        // After removing the content, the package is deleted only if it has no
                        // content left.
                        lstPrePackageContent = objPrePackageContentDAL.Select(objPrePackageContentFinder);
                        if (lstPrePackageContent.Count == 0)
                        {
                            objPreBLPackageDAL.PhysicalDelete(objPrePackageContent.IdPreBLPackage);
                        }

                        PreBLPackageFinder xPreBLPackageFinder = new PreBLPackageFinder();
                        xPreBLPackageFinder.IdPrePackingList = objPreBLPackage.IdPrePackingList;
                        // The master list is deleted only when no package remains in it.
                        IList<PreBLPackage> lstPreBLPackage = objPreBLPackageDAL.Select(xPreBLPackageFinder);

                        if (lstPreBLPackage.Count == 0)
                        {
                            objPrePackingListDAL.PhysicalDelete(objPreBLPackage.IdPrePackingList);
                        }
                    }

                    decimal packageQuantity = objPrePackageContent.QtyCUM * (decimal)objPreBLPackage.PackageQuantity;

                    objPrePackingListDetailFinder = new PrePackingListDetailFinder();
                    objPrePackingListDetailFinder.IdReleaseDetail = IdReleaseDetail;
                    // Deletes the first pre-packing list detail recorded for the release detail,
                    // once per relation row processed.
                    lstPrePackingListDetail = objPrePackingListDetailDAL.Select(objPrePackingListDetailFinder);

                    if (lstPrePackingListDetail.Count > 0)
                    {
                        objPrePackingListDetailDAL.PhysicalDelete(lstPrePackingListDetail[0].IdPrePackingListDetail);
                    }
                }
                #endregion foreach loop

                // Commits only after every relation row has been processed.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL;"
                    + " Location:PackagesConfigurationBLL.cs;"
                    + " Class:PackagesConfigurationDAL;"
                    + " Method:DeletePrePackage;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Method Create Package.
        /// </summary>
        /// <param name="packageSettings">Package Settings Object</param>
        /// <param name="packConfig">Packages Configuration Object</param>
        /// <param name="lstDetails">Packages Configuration Collection</param>
        public void CreatePackages(PackageSettings packageSettings, PackagesConfiguration packConfig, IList<PackagesConfiguration> lstDetails)
        {
            // Creates one package setting and then one pre BL package per detail line, updating
            // each line's unpacked balance, inside a single transaction.
            try
            {
                mapper.BeginTransaction();

                // Level defaults to 1 when the supplier and package part have no existing setting.
                int id = 1;
                PackagesConfigurationDAL pcDAL = new PackagesConfigurationDAL();
                IList<PackagesConfiguration> lstpc = new List<PackagesConfiguration>();
                PackagesConfiguration objPackagesConfiguration = new PackagesConfiguration();

                objPackagesConfiguration.IdSupplier = packConfig.IdSupplier;
                objPackagesConfiguration.IdPart = packageSettings.IdPackagePartModel;
                lstpc = pcDAL.selectLevel(objPackagesConfiguration);
                if (lstpc.Count > 0)
                {
                    // The new level is one above the first existing row's level: 2 gives 3, and 5
                    // gives 6, which trips the limit below.
                    id = lstpc[0].Level + 1;
                    if (id > 5)
                    {
                        // A SupplyTrackException passes through the first catch and rolls back the
                        // transaction opened above.
                        throw new SupplyTrackValidationException("1BLL171");
                    }
                }

                PackageSettingsDAL dpDAL = new PackageSettingsDAL();
                int idPS = -1;
                // SettingNumber is forced to 0 and Level to the computed value before the insert,
                // overwriting whatever the caller set.
                packageSettings.SettingNumber = 0;
                packageSettings.Level = id;
                try
                {
                    // The new setting id becomes the IdPackage of every pre BL package created
                    // below.
                    idPS = dpDAL.Insert(packageSettings);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackageSettingsDAL;"
                        + " Method:CreatePackages;\n" + ex.Message);
                }

                // A single object is reused for every line; each pass overwrites its line fields
                // before the two DAL calls.
                PackagesConfiguration packagingk = new PackagesConfiguration();
                packagingk.IdPackage = idPS;
                int IdPrePackage = -1;
                try
                {
                    foreach (PackagesConfiguration pk in lstDetails)
                    {
                        packagingk.IdReleaseDetail = pk.IdReleaseDetail;
                        packagingk.IdInvoiceDetail = pk.IdInvoiceDetail;
                        packagingk.IdPrePackageDetail = pk.IdPrePackageDetail;
                        // Whole packages only: 125 to package at 50 per package gives 2.
                        packagingk.PackageQty = (int)(pk.QuantityToPackage / pk.QuantityPerPackage);
                        // The remainder is total minus the requested quantity, so 300 - 125 leaves
                        // 175, including any part that did not fill a package.
                        packagingk.CantidadsinEmpaque = pk.TotalQuantity - pk.QuantityToPackage;

                        // The package row is inserted before the detail's unpacked quantity is
                        // updated, both from the same object.
                        pcDAL.InsertPreBLPackage(packagingk);
                        pcDAL.UpdateDetallePrePacking(packagingk);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackageSettingsDAL;"
                        + " Method:CreatePackages;\n" + ex.Message);
                }
                // Commits the setting and every package together; a failure on any line rolls back
                // all of them.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Method Create Package.
        /// </summary>
        /// <param name="packageSettings">Package Settings Object</param>
        /// <param name="packConfig">Packages Configuration Object</param>        
        public int CreatePackages(PackageSettings packageSettings, PackagesConfiguration packConfig, IList<string> lstIdInvoiceDetail, int idInvoice)
        {
            // Same flow as the list-based overload, but each invoice detail arrives as a
            // comma-separated string and the invoice id is stored on every package.
            try
            {
                mapper.BeginTransaction();

                int id = 1;
                string[] StrArrSplitSplit;
                string idsInvois = string.Empty;
                // All parse arrays are sized to the input count, so index j lines up with
                // lstIdInvoiceDetail[j].
                int[] arrFacId = new int[lstIdInvoiceDetail.Count];
                decimal[] arrQtyMP = new decimal[lstIdInvoiceDetail.Count];
                decimal[] arrQtyXE = new decimal[lstIdInvoiceDetail.Count];
                decimal[] arrEmpQuantity = new decimal[lstIdInvoiceDetail.Count];
                int[] arrPackingDetail = new int[lstIdInvoiceDetail.Count];

                PackagesConfigurationDAL pcDAL = new PackagesConfigurationDAL();
                IList<PackagesConfiguration> lstpc = new List<PackagesConfiguration>();

                PackagesConfiguration objPackagesConfiguration = new PackagesConfiguration();
                objPackagesConfiguration.IdSupplier = packConfig.IdSupplier;
                objPackagesConfiguration.IdPart = packageSettings.IdPackagePartModel;
                lstpc = pcDAL.selectLevel(objPackagesConfiguration);
                if (lstpc.Count > 0)
                {
                    id = lstpc[0].Level + 1;
                    if (id > 5)
                    {
                        throw new SupplyTrackValidationException("1BLL171");
                    }
                }

                PackageSettingsDAL dpDAL = new PackageSettingsDAL();
                int idPS = -1;
                packageSettings.SettingNumber = 0;
                packageSettings.Level = id;
                try
                {
                    idPS = dpDAL.Insert(packageSettings);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackageSettingsDAL;"
                        + " Method:CreatePackages;\n" + ex.Message);
                }

                PackagesConfiguration packagingk = new PackagesConfiguration();
                packagingk.IdPackage = idPS;
                // Set once, so every package created in the loop carries the same invoice.
                packagingk.IdInvoice = idInvoice;
                int IdPrePackage = -1;
                try
                {
                    for (int j = 0; j < lstIdInvoiceDetail.Count; j++)
                    {
                        // Each entry needs at least five fields: invoice detail id, quantity to
                        // package, quantity per package, unpacked quantity and pre-packing detail
                        // id. Fewer fields raise IndexOutOfRangeException.
                        StrArrSplitSplit = lstIdInvoiceDetail[j].Split(',');
                        // Collects the ids with commas between entries and none after the last,
                        // for example "12,13".
                        idsInvois = idsInvois + StrArrSplitSplit[0];
                        packagingk.IdInvoiceDetail = arrFacId[j] = int.Parse(StrArrSplitSplit[0]);
                        if (!j.Equals(lstIdInvoiceDetail.Count - 1)) idsInvois = idsInvois + ",";
                        // decimal.Parse follows the current culture's number format; a malformed
                        // field throws FormatException, which is wrapped below.
                        arrQtyMP[j] = decimal.Parse(StrArrSplitSplit[1].ToString());
                        arrQtyXE[j] = decimal.Parse(StrArrSplitSplit[2].ToString());
                        arrEmpQuantity[j] = decimal.Parse(StrArrSplitSplit[3].ToString());
                        arrPackingDetail[j] = int.Parse(StrArrSplitSplit[4].ToString());
                        packagingk.IdPrePackageDetail = arrPackingDetail[j];
                        // Truncated division: 250 at 100 per package gives 2. A zero per-package
                        // quantity raises DivideByZeroException for decimals.
                        packagingk.PackageQty = (int)(arrQtyMP[j] / arrQtyXE[j]);
                        packagingk.CantidadsinEmpaque = arrEmpQuantity[j];
                        // Subtracts only the quantity in whole packages: 300 - 2 * 100 leaves 100,
                        // so a partial package stays in the unpacked balance.
                        packagingk.CantidadsinEmpaque = packagingk.CantidadsinEmpaque - (packagingk.PackageQty * arrQtyXE[j]);

                        // Inserts the package and then updates the detail from the same reused
                        // object.
                        pcDAL.InsertPreBLPackage(packagingk);
                        pcDAL.UpdateDetallePrePacking(packagingk);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackageSettingsDAL;"
                        + " Method:CreatePackages;\n" + ex.Message);
                }

                // Commits the setting and every parsed line together.
                mapper.CommitTransaction();
                return IdPrePackage;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }//eof

        #region PreBLPackage New 19-DIC-2013
        /// <summary>
        /// Method SelectPrePackagebyInvoice
        /// </summary>
        /// <param name="idInvoice">Id Invoice</param>
        public PackagesConfiguration SelectPrePackagebyInvoice(int idInvoice)
        {
            // Calls the DAL without assigning the mapper and without a transaction.
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            return objPackageDAO.SelectPrePackagebyInvoice(idInvoice);
        }

        /// <summary>
        /// Metodo que permite seleccionar los PrePackingLists
        /// </summary>
        /// <param name="param">PackagesConfiguration object.</param>
        /// <returns>Collection of PackagesConfiguration</returns>
        public IList<PackagesConfiguration> SelectPrePackingDetail(PackagesConfiguration param)
        {
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            objPackageDAO.Map = mapper;
            // Standard transaction pattern around the DAL query.
            try
            {
                mapper.BeginTransaction();
                try
                {
                    InvoiceDetail = objPackageDAO.SelectPrePackingDetail(param);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:SelectPrePackingDetail;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return InvoiceDetail;
        }
        /// <summary>
        /// Buscar las prelistas basados en el release padre
        /// </summary>
        /// <param name="IdRelease">Id del release</param>
        /// <returns>Collection of PackagesConfiguration</returns>
        public IList<PackagesConfiguration> SelectFromRelease(int IdRelease)
        {
            ProveedorBLL objEntidadBLL = new ProveedorBLL(li);
            // The release is used only to find its supplier; everything after this works from that
            // supplier's IdEntidad.
            Proveedor objEntity = objEntidadBLL.SelectSupplierOfRelease(IdRelease);

            ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(li);
            IList<ReleaseDetail> lstReleaseDetail;
            // Lists the supplier's release details that have no pre-packing detail yet.
            lstReleaseDetail = objReleaseDetailBLL.SelectReleaseDetailWithoutPrePackingDetail(objEntity.IdEntidad);

            PrePackingListDetailBLL objPrePackingListDetailBLL = new PrePackingListDetailBLL(li);
            PrePackingListDetail objPrePackingListDetail;
            foreach (ReleaseDetail row in lstReleaseDetail)
            {
                objPrePackingListDetail = new PrePackingListDetail();
                // A new detail starts fully unpacked: CantidadUMP and CantidadsinEmpaque both take
                // FinalConfirmedQuantity.
                objPrePackingListDetail.CantidadUMP = row.FinalConfirmedQuantity;
                objPrePackingListDetail.CantidadsinEmpaque = row.FinalConfirmedQuantity;
                objPrePackingListDetail.IdReleaseDetail = row.IdReleaseDetail;
                // -1 leaves the detail unattached to any master list until a package is created
                // for it.
                objPrePackingListDetail.IdPrePackingList = -1;
                objPrePackingListDetail.IdDetalleOrden = row.IdOrderDetail;
                // Each insert goes through PrePackingListDetailBLL, one per missing detail.
                objPrePackingListDetailBLL.Insert(objPrePackingListDetail);
            }

            PackagesConfiguration objPackagesConfiguration = new PackagesConfiguration();
            objPackagesConfiguration.IdSupplier = objEntity.IdEntidad;
            objPackagesConfiguration.Culture = li.Culture;

            // Returns the supplier's available details in li.Culture, including those just
            // inserted.
            return SelectAvailablePrePackingDetails(objPackagesConfiguration);
        }
        /// <summary>
        /// Busca los detalles de prepackage de un release
        /// </summary>
        /// <returns>Collection of PackagesConfiguration</returns>
        public IList<PackagesConfiguration> SelectAllPrePackingDetailsFromRelase(PackagesConfiguration finder)
        {
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            objPackageDAO.Map = mapper;
            // No inner catch: a SupplyTrackException from the DAL reaches the first catch with its
            // own type.
            try
            {
                mapper.BeginTransaction();
                InvoiceDetail = objPackageDAO.SelectAllPrePackingDetailsFromRelase(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Other failures become a plain Exception with location text, not
                // SupplyTrackUnhandledException.
                throw new Exception("Error - Tier:DAL;"
                    + " Location:PackagesConfigurationBLL.cs;"
                    + " Class:PackagesConfigurationDAL;"
                    + " Method:SelectAllPrePackingDetailsFromRelase;\n" + ex.Message);
            }

            return InvoiceDetail;
        }
        /// <summary>
        /// Busca los detalles de prepackage de un release no empaquetados
        /// </summary>
        public IList<PackagesConfiguration> SelectAvailablePrePackingDetails(PackagesConfiguration finder)
        {
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            objPackageDAO.Map = mapper;
            // Same shape as SelectAllPrePackingDetailsFromRelase.
            try
            {
                mapper.BeginTransaction();
                InvoiceDetail = objPackageDAO.SelectAvailablePrePackingDetails(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL;"
                    + " Location:PackagesConfigurationBLL.cs;"
                    + " Class:PackagesConfigurationDAL;"
                    + " Method:SelectAllPrePackingDetailsFromRelase;\n" + ex.Message);
            }

            return InvoiceDetail;
        }
        /// <summary>
        /// Crea un nuevo prebl asociado a un prepackinglist
        /// </summary>
        public void CreatePackages(PackageSettings packageSettings, PackagesConfiguration packConfig)
        {
            // Creates a package setting with computed weights and one pre BL package with its
            // content and relation, for either an invoice detail or a release detail.
            try
            {
                mapper.BeginTransaction();

                int id = 1;
                PackagesConfigurationDAL pcDAL = new PackagesConfigurationDAL();
                IList<PackagesConfiguration> lstpc = new List<PackagesConfiguration>();
                PackagesConfiguration objPackagesConfiguration = new PackagesConfiguration();

                objPackagesConfiguration.IdSupplier = packConfig.IdSupplier;
                objPackagesConfiguration.IdPart = packageSettings.IdPackagePartModel;
                lstpc = pcDAL.selectLevel(objPackagesConfiguration);
                if (lstpc.Count > 0)
                {
                    id = lstpc[0].Level + 1;
                    if (id > 5)
                    {
                        throw new SupplyTrackValidationException("1BLL171");
                    }
                }

                // Weight per unit looked up from the pre-packing detail's part.
                decimal weight = pcDAL.SelectWeightbyPart(packConfig.IdPrePackageDetail);
                if (weight > 0)
                {
                    // Net weight is per-unit weight times units per package: 50 units at 0.2 gives
                    // 10. Gross adds the package's own weight, 10 + 1.5 = 11.5. A non-positive
                    // weight leaves the caller's figures untouched.
                    packageSettings.NetWeight = packConfig.QuantityPerPackage * weight;
                    packageSettings.GrossWeight = packageSettings.NetWeight + packageSettings.PackageWeight;
                    packConfig.GrossWeight = packageSettings.GrossWeight;
                }

                PackageSettingsDAL dpDAL = new PackageSettingsDAL();
                int idPS = -1;
                packageSettings.SettingNumber = 0;
                packageSettings.Level = id;
                try
                {
                    // The setting id becomes the package's IdPackageSetting.
                    idPS = dpDAL.Insert(packageSettings);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackageSettingsDAL;"
                        + " Method:CreatePackages;\n" + ex.Message);
                }

                int IdPrePackage = -1;
                try
                {
                    PreBLPackage prebl = new PreBLPackage();
                    PrePackingListDetail PrePackingDetail;
                    PrePackingListDetailBLL objPrePackingListDetailBLL = new PrePackingListDetailBLL(li);
                    PreBLPackageBLL objPreBLPackageBLL = new PreBLPackageBLL(li);
                    PrePackageContentBLL objPrePackageContentBLL = new PrePackageContentBLL(li);
                    ReleaseBLL objReleaseBLL = new ReleaseBLL(li);
                    ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(li);
                    OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(li);

                    RelPrePackageContentInvoiceOrder relpk = new RelPrePackageContentInvoiceOrder();
                    RelPrePackageContentInvoiceOrderBLL objRelPrePackageContentInvoiceOrderBLL = new RelPrePackageContentInvoiceOrderBLL(li);
                    PrePackageContent objPrePackageContent = new PrePackageContent();

                    prebl.NetWeight = packageSettings.NetWeight;
                    prebl.GrossWeight = packageSettings.GrossWeight;
                    // Truncated count of whole packages: 125 / 50 gives 2.
                    prebl.PackageQuantity = (int)(packConfig.QuantityToPackage / packConfig.QuantityPerPackage);
                    prebl.IdPackageSetting = idPS;

                    PrePackingDetail = objPrePackingListDetailBLL.Select(packConfig.IdPrePackageDetail);
                    // The stored detail's balance becomes total minus requested, 300 - 125 = 175.
                    PrePackingDetail.CantidadsinEmpaque = packConfig.TotalQuantity - packConfig.QuantityToPackage;

                    // Keeps the detail's own list when it has one; otherwise both detail and
                    // package take the caller's IdPrePackage.
                    if (PrePackingDetail.IdPrePackingList > 0)
                    {
                        prebl.IdPrePackingList = PrePackingDetail.IdPrePackingList;
                    }
                    else
                    {
                        PrePackingDetail.IdPrePackingList = packConfig.IdPrePackage;
                        prebl.IdPrePackingList = packConfig.IdPrePackage;
                    }

                    // Package first, so that its id can be the content's parent key.
                    IdPrePackage = objPreBLPackageBLL.Insert(prebl);
                    objPrePackingListDetailBLL.Update(PrePackingDetail);

                    // Invoice-based content takes precedence over release-based content.
                    if (packConfig.IdInvoiceDetail > 0)
                    {
                        FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
                        int idPart = objFacturaDetalleBLL.SelectIdPartByIdDetalleFactura(packConfig.IdInvoiceDetail);
                        FacturaDetalle facturaDetalle = objFacturaDetalleBLL.Select(packConfig.IdInvoiceDetail);

                        FacturaBLL objFacturaBLL = new FacturaBLL(li);
                        Factura objFactura = new Factura();
                        objFactura = objFacturaBLL.Select(facturaDetalle.IdFactura);

                        objPrePackageContent.IdPreBLPackage = IdPrePackage;

                        ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(li);
                        ParteModelo objParteModelo = new ParteModelo();
                        objParteModelo = objParteModeloBLL.Select(idPart);

                        if (objParteModelo.Tipo == 'P')
                        {
                            objPrePackageContent.IdPart = idPart;
                            objPrePackageContent.IdSupplier = objFactura.IdProveedor;
                        }

                        if (objParteModelo.Tipo == 'M')
                        {
                            objPrePackageContent.IdModel = idPart;
                            objPrePackageContent.IdCustomer = objFactura.IdProveedor;
                        }

                        objPrePackageContent.Description = objParteModelo.Description;

                        // QtyCUM is the quantity per package taken from the caller.
                        objPrePackageContent.QtyCUM = packConfig.QuantityPerPackage;
                        objPrePackageContent.IdCUM = facturaDetalle.IdUMC;

                        int IdPrePackageContent = objPrePackageContentBLL.Insert(objPrePackageContent);

                        relpk = new RelPrePackageContentInvoiceOrder();
                        relpk.IdInvoice = objFactura.IdFactura;
                        relpk.IdPrePackageContent = IdPrePackageContent;

                        SupplyTrack.DAL.FacturaDetalleOrdenDetalleDAL objFacturaDetalleOrdenDetalle = new SupplyTrack.DAL.FacturaDetalleOrdenDetalleDAL();
                        SupplyTrack.Objects.FacturaDetalleOrdenDetalleFinder objFacturaDetalleOrdenDetalleFinder = new SupplyTrack.Objects.FacturaDetalleOrdenDetalleFinder();

                        objFacturaDetalleOrdenDetalleFinder.IdDetalleFactura = packConfig.IdInvoiceDetail;
                        IList<FacturaDetalleOrdenDetalle> lstFacturaDetalleOrdenDetalle = objFacturaDetalleOrdenDetalle.Select(objFacturaDetalleOrdenDetalleFinder);
                        // The relation row is inserted only when exactly one invoice-to-order row
                        // exists; zero or several matches insert none.
                        if (lstFacturaDetalleOrdenDetalle.Count == 1)
                        {
                            OrdenDetalleBLL objInvoiceOrdenDetalleBLL = new OrdenDetalleBLL(li);
                            OrdenDetalle objOrdenDetalle = objInvoiceOrdenDetalleBLL.Select(lstFacturaDetalleOrdenDetalle[0].IdPartesXOrdenCompra);
                            ReleaseDetailBLL objInvoiceReleaseDetailBLL = new ReleaseDetailBLL(li);
                            SupplyTrack.Objects.ReleaseDetailFinder objReleaseDetailFinder = new SupplyTrack.Objects.ReleaseDetailFinder();
                            // The release is found through the order detail; the first result
                            // supplies IdRelease, or -1 when none is found.
                            objReleaseDetailFinder.IdOrderDetail = lstFacturaDetalleOrdenDetalle[0].IdPartesXOrdenCompra;
                            IList<ReleaseDetail> objReldetail = objInvoiceReleaseDetailBLL.SelectByOrderDetail(objReleaseDetailFinder);

                            relpk.IdOrder = objOrdenDetalle != null ? objOrdenDetalle.IdOrden : -1;
                            relpk.IdRelease = objReldetail.Count > 0 ? objReldetail[0].IdRelease : -1;

                            objRelPrePackageContentInvoiceOrderBLL.Insert(relpk);
                        }

                    }
                    else if (packConfig.IdReleaseDetail > 0)
                    {
                        // Release-based path: part, supplier and unit come from the supplier part
                        // record for the release detail.
                        PartsXSupplierBLL objPartXSupplierBLL = new PartsXSupplierBLL(li);
                        objPrePackageContent = new PrePackageContent();
                        PartsXSupplier objPartsXSupplier = objPartXSupplierBLL.SelectByIdReleaseDetail(packConfig.IdReleaseDetail);
                        objPrePackageContent.IdPreBLPackage = IdPrePackage;

                        if (objPartsXSupplier.Tipo == "P")
                        {
                            objPrePackageContent.IdPart = objPartsXSupplier.IdParte;
                            objPrePackageContent.IdSupplier = objPartsXSupplier.IdProveedor;
                        }

                        if (objPartsXSupplier.Tipo == "M")
                        {
                            objPrePackageContent.IdModel = objPartsXSupplier.IdParte;
                            objPrePackageContent.IdCustomer = objPartsXSupplier.IdProveedor;
                        }

                        objPrePackageContent.Description = objPartsXSupplier.Description;

                        objPrePackageContent.QtyCUM = packConfig.QuantityPerPackage;
                        // Throws InvalidOperationException when IdUMC holds no value.
                        objPrePackageContent.IdCUM = objPartsXSupplier.IdUMC.Value;

                        int IdPrePackageContent = objPrePackageContentBLL.Insert(objPrePackageContent);

                        relpk = new RelPrePackageContentInvoiceOrder();

                        if (packConfig.IdInvoiceDetail > 0)
                        {
                            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
                            FacturaDetalle facturaDetalle = objFacturaDetalleBLL.Select(packConfig.IdInvoiceDetail);
                            relpk.IdInvoice = facturaDetalle.IdFactura;
                        }
                        relpk.IdReleaseDetail = packConfig.IdReleaseDetail;
                        relpk.IdPrePackageContent = IdPrePackageContent;

                        // The order id is reached through release detail, release and order
                        // detail.
                        ReleaseDetail objReleaseDetail = objReleaseDetailBLL.Select(packConfig.IdReleaseDetail);
                        Release objRelease = objReleaseBLL.Select(objReleaseDetail.IdRelease);

                        OrdenDetalle objOrdenDetalle = objOrdenDetalleBLL.Select(objRelease.IdOrderDetail);

                        relpk.IdOrder = objOrdenDetalle.IdOrden;
                        objRelPrePackageContentInvoiceOrderBLL.Insert(relpk);

                    }
                }
                catch (Exception ex)
                {
                    // The message names PackageSettingsDAL for any failure in this block,
                    // including the BLL calls.
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackageSettingsDAL;"
                        + " Method:CreatePackages;\n" + ex.Message);
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                //Roll back is required
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Let upper layer to know something went wrong
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login,
                                           System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Elimina todos los prepackages asociados al IdInvoice
        /// </summary>
        public void DeletePrePackagesByIdInvoice(int IdInvoice) 
        {
            // Runs without a mapper assignment or a transaction; only IdInvoice is set on the
            // filter.
            PackagesConfigurationDAL dal = new PackagesConfigurationDAL();
            PackagesConfiguration objPackage = new PackagesConfiguration();
            objPackage.IdInvoice = IdInvoice;
            dal.DeletePrePackagesByIdInvoice(objPackage);
        }//Func

        /// <summary>
        /// Detalle de packing list de la factura
        /// </summary>
        public IList<PackagesConfiguration> SelectFromInvoice(int idInvoice) 
        {
            IList<PackagesConfiguration> lstReturnList = new List<PackagesConfiguration>();

            IList<FacturaDetalleCompra> lstInvoiceDetail = new List<FacturaDetalleCompra>();
            FacturaDetalleFinder objInvoiceDetaliFinder = new FacturaDetalleFinder();
            FacturaDetalleCompraBLL objFacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(li);
            PrePackingListDetailBLL objPrePackingListDetailBLL = new PrePackingListDetailBLL(li);
           
            objInvoiceDetaliFinder.IdFactura = idInvoice; 
            // Finds the invoice lines that have no pre-packing detail yet.
            lstInvoiceDetail = objFacturaDetalleCompraBLL.SelectInvoiceDetailsWithOutPrePacking(objInvoiceDetaliFinder);

            PrePackingListDetail objSavePackDet;

            foreach (FacturaDetalleCompra row in lstInvoiceDetail)
            {
                objSavePackDet = new PrePackingListDetail();
                // Each new detail starts fully unpacked, with both quantities equal to the line's
                // CantidadUMP.
                objSavePackDet.CantidadUMP = row.CantidadUMP;
                objSavePackDet.CantidadsinEmpaque = row.CantidadUMP;
                objSavePackDet.IdInvoiceDetail = row.IdDetalleFactura;
                // -1 means no master list yet; order and release detail ids are copied from the
                // invoice line.
                objSavePackDet.IdPrePackingList = -1;
                objSavePackDet.IdDetalleOrden = row.IdPartesXOrdenCompra;
                objSavePackDet.IdReleaseDetail = row.IdReleaseDetail;
                objPrePackingListDetailBLL.Insert(objSavePackDet);

            }

            // Returns the invoice's detail view, which now includes the rows just inserted.
            lstReturnList = selectInvoiceDetail(idInvoice);
            return lstReturnList;
        }//Func

        /// <summary>
        /// Method SelectPrePackingInvoiceOrderOpen.
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public IList<PackagesConfiguration> SelectPrePackingInvoiceOrderOpen(PackagesConfiguration obj)
        {
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            objPackageDAO.Map = mapper;
            // Standard transaction and wrapping pattern.
            try
            {
                mapper.BeginTransaction();
                try
                {
                    InvoiceDetail = objPackageDAO.SelectPrePackingInvoiceOrderOpen(obj);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:SelectPrePackingInvoiceOrderOpen;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return InvoiceDetail;
        }

        /// <summary>
        /// Method SelectPrePackingReleaseDetailInvoiced.
        /// </summary>
        /// <param name="obj">Packages Configuration Object</param>
        public IList<PackagesConfiguration> SelectPrePackingReleaseDetailInvoiced(PackagesConfiguration obj)
        {
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            IList<PackagesConfiguration> InvoiceDetail = new List<PackagesConfiguration>();

            objPackageDAO.Map = mapper;
            // Same pattern, for release details that have been invoiced.
            try
            {
                mapper.BeginTransaction();
                try
                {
                    InvoiceDetail = objPackageDAO.SelectPrePackingReleaseDetailInvoiced(obj);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:SelectPrePackingReleaseDetailInvoiced;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return InvoiceDetail;
        }

        /// <summary>
        /// Within one transaction, reads the new packing detail for a release detail and then
        /// queries by that row's IdPrePackage.
        /// </summary>
        public void CreateNewPrePacking(int idReleaseDetail)
        {
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            PackagesConfiguration cnfgPkg = new PackagesConfiguration();
            //dalMap
            objPackageDAO.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    cnfgPkg.IdReleaseDetail = idReleaseDetail;
                    //To get the object
                    PackagesConfiguration newPackingDetail = new PackagesConfiguration();

                    // Only IdReleaseDetail is set on the filter.
                    newPackingDetail = objPackageDAO.SelectNewPackingDetail(cnfgPkg);
                    int id = objPackageDAO.SelectNewPacking(newPackingDetail.IdPrePackage);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL;"
                        + " Location:PackagesConfigurationBLL.cs;"
                        + " Class:PackagesConfigurationDAL;"
                        + " Method:CreateNewPrePacking;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion PreBLPackage New 19-DIC-2013
        #region FacturaCompra/PreBL 05-FEB-2014

        /// <summary>
        /// Copies the packages of several release pre-packing lists into one new list for an
        /// invoice, then clears the invoice relation on the old lists. Returns false when the new
        /// list id is not positive.
        /// </summary>
        public bool CreatePrePackingInvoiceFromPrePackingRelease(IList<int> lstPrePacking, int idInvoice) 
        {
            #region Insert New Prepacking
            PrePackingListBLL objPrePackingListBLL = new PrePackingListBLL(li);
            MLDPrePackingList objMLDPrePackingList = new MLDPrePackingList();
            int idNewPrePackingList = -1;
            PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
            PackagesConfiguration cnfgPkg = new PackagesConfiguration();
            PreBLPackageBLL objPreBLPackageBLL = new PreBLPackageBLL(li);
            PreBLPackageFinder objPreBLPackageFinder = new PreBLPackageFinder();
            IList<PreBLPackage> lstPreBLPackage = new List<PreBLPackage>();
            PreBLPackage objNewPreBLPackage = new PreBLPackage();
            PrePackageContentBLL objPrePackageContentBLL = new PrePackageContentBLL(li);
            PrePackageContentFinder objPrePackageContentFinder = new PrePackageContentFinder();
            IList<PrePackageContent> lstOldPrePackage = new List<PrePackageContent>(); 
            PrePackageContent objNewPrePackage = new PrePackageContent();
            #endregion
            objMLDPrePackingList.IdCompany = li.IdCompany;
            // The new master list is created for the company before anything is copied.
            idNewPrePackingList = objPrePackingListBLL.InsertWithLastIdAsNumber(objMLDPrePackingList);
            if (idNewPrePackingList > 0) 
            {
                //First Insert in the PrepackingDetail from Invoice
                cnfgPkg.IdPrePackage = idNewPrePackingList;
                cnfgPkg.IdInvoice = idInvoice;
                // Inserts the invoice's detail rows into the new list through the DAL before
                // packages are copied.
                objPackageDAO.InsertPrePackingDetailsInvoice(cnfgPkg);
                int NewIdPreBLPackeage;
                int NewIdPrePackageContent;

                foreach(int idOldPrePackingList in lstPrePacking)
                {                   
                    objPreBLPackageFinder.IdPrePackingList = idOldPrePackingList;
                    // Loads every package of one old list.
                    lstPreBLPackage = objPreBLPackageBLL.Select(objPreBLPackageFinder);
                    foreach (PreBLPackage row in lstPreBLPackage) 
                    {
                        // The same object is reused for each insert; all five copied fields are
                        // overwritten each time.
                        objNewPreBLPackage.IdPrePackingList = idNewPrePackingList;
                        objNewPreBLPackage.IdPackageSetting = row.IdPackageSetting;
                        objNewPreBLPackage.PackageQuantity = row.PackageQuantity;
                        objNewPreBLPackage.NetWeight = row.NetWeight;
                        objNewPreBLPackage.GrossWeight = row.GrossWeight;
                        NewIdPreBLPackeage = objPreBLPackageBLL.Insert(objNewPreBLPackage);

                        objPrePackageContentFinder.IdPreBLPackage = row.IdPreBLPackage;
                        // The contents of the old package are copied under the new package id.
                        lstOldPrePackage = objPrePackageContentBLL.Select(objPrePackageContentFinder);

                        foreach (PrePackageContent row2 in lstOldPrePackage)
                        {
                            objNewPrePackage = new PrePackageContent();
                            objNewPrePackage.IdPreBLPackage = NewIdPreBLPackeage;
                            // Only positive ids and quantities and a non-null description are
                            // copied; anything else keeps the new object's defaults.
                            if (row2.IdPart > 0)objNewPrePackage.IdPart = row2.IdPart;
                            if(row2.IdModel>0)objNewPrePackage.IdModel=row2.IdModel;
                            if(row2.Description != null)objNewPrePackage.Description=row2.Description;
                            if(row2.QtyCUM > 0)objNewPrePackage.QtyCUM=row2.QtyCUM;
                            if(row2.IdCUM > 0)objNewPrePackage.IdCUM=row2.IdCUM;
                            if(row2.IdCUM > 0)objNewPrePackage.IdCUM=row2.IdCUM;
                            if(row2.Level1Quantity > 0)objNewPrePackage.Level1Quantity=row2.Level1Quantity;
                            if (row2.Level2Quantity > 0) objNewPrePackage.Level2Quantity = row2.Level2Quantity;
                            if (row2.Level3Quantity > 0) objNewPrePackage.Level3Quantity = row2.Level3Quantity;
                            if (row2.Level4Quantity > 0) objNewPrePackage.Level4Quantity = row2.Level4Quantity;
                            if (row2.IdSupplier > 0) objNewPrePackage.IdSupplier = row2.IdSupplier;                            
                            NewIdPrePackageContent = objPrePackageContentBLL.Insert(objNewPrePackage);
                            SupplyTrack.DAL.RelPrePackageContentInvoiceOrderDAL objRelPrePackageContentInvoiceOrderDAL = new SupplyTrack.DAL.RelPrePackageContentInvoiceOrderDAL();
                            SupplyTrack.Objects.RelPrePackageContentInvoiceOrder objNewRelPrePackageContentInvoiceOrder = new SupplyTrack.Objects.RelPrePackageContentInvoiceOrder();
                            // The old content's relation, if any, is copied onto the new content.
                            RelPrePackageContentInvoiceOrder objOldRelPrePackageContentInvoiceOrder = objRelPrePackageContentInvoiceOrderDAL.SelectRelPrePackageContentr(row2.IdPrePackageContent);
                            if (objOldRelPrePackageContentInvoiceOrder != null)
                            {
                                objNewRelPrePackageContentInvoiceOrder.IdPrePackageContent = NewIdPrePackageContent;
                                // The relation now points at the given invoice, or -1 if the id is
                                // not positive; the other ids are kept when positive and set to -1
                                // otherwise.
                                objNewRelPrePackageContentInvoiceOrder.IdInvoice = idInvoice > 0 ? idInvoice : -1;                                
                                objNewRelPrePackageContentInvoiceOrder.IdOrder = objOldRelPrePackageContentInvoiceOrder.IdOrder > 0 ? objOldRelPrePackageContentInvoiceOrder.IdOrder : -1;
                                objNewRelPrePackageContentInvoiceOrder.IdRelease = objOldRelPrePackageContentInvoiceOrder.IdRelease > 0 ? objOldRelPrePackageContentInvoiceOrder.IdRelease : -1;
                                objNewRelPrePackageContentInvoiceOrder.IdReleaseDetail = objOldRelPrePackageContentInvoiceOrder.IdReleaseDetail > 0 ? objOldRelPrePackageContentInvoiceOrder.IdReleaseDetail : -1;
                                objRelPrePackageContentInvoiceOrderDAL.Insert(objNewRelPrePackageContentInvoiceOrder);
                            }
                        }                       
                    }
                }

                // Runs after every copy, so the old lists lose their invoice links only once the
                // new list is filled.
                DeleteRelationInvoicePrePackingOld(lstPrePacking);                
                return true;
            }
            else
                return false;
        }//eof

        /// <summary>
        /// Elimina la relación de la factura en el prepackinglist deseado
        /// </summary>
        public void DeleteRelationInvoicePrePackingOld(IList<int> lstPrePacking) 
        {
            #region Update
            PrePackingListDetailBLL objPrePackingListDetailBLL = new PrePackingListDetailBLL(li);
            PrePackingListDetailDAL objPrePackingListDetailDAL = new PrePackingListDetailDAL();            
            IList<PrePackingListDetail> lstPrePackingListDetail = new List<PrePackingListDetail>();
            PrePackingListDetailFinder objPrePackingListDetailFinder = new PrePackingListDetailFinder();
            PrePackingListDetail objPrePackingListDetail = new PrePackingListDetail();
            PreBLPackageBLL objPreBLPackageBLL = new PreBLPackageBLL(li);
            PreBLPackageFinder objPreBLPackageFinder = new PreBLPackageFinder();
            IList<PreBLPackage> lstPreBLPackage = new List<PreBLPackage>();
            PrePackageContentFinder objPrePackageContentFinder = new PrePackageContentFinder();
            IList<PrePackageContent> lstPrePackageContent = new List<PrePackageContent>();
            PrePackageContentBLL objPrePackageContentBLL = new PrePackageContentBLL(li);
            #endregion

            // For each old list, the detail rows and then the relation rows of its contents are
            // updated.
            foreach (int idOldPrePackingList in lstPrePacking)
            {
                objPrePackingListDetailFinder.IdPrePackingList = idOldPrePackingList;
                lstPrePackingListDetail = objPrePackingListDetailBLL.Select(objPrePackingListDetailFinder);
                foreach (PrePackingListDetail row in lstPrePackingListDetail)
                {
                    // One object is reused; only IdPrePackingListDetail is set before each DAL
                    // update.
                    objPrePackingListDetail.IdPrePackingListDetail = row.IdPrePackingListDetail;
                    objPrePackingListDetailDAL.UpdateDeleteRelationInvoice(objPrePackingListDetail);
                }

                objPreBLPackageFinder.IdPrePackingList = idOldPrePackingList;
                lstPreBLPackage = objPreBLPackageBLL.Select(objPreBLPackageFinder);
                foreach (PreBLPackage row2 in lstPreBLPackage)
                {
                    // Walks from each package of the list down to each content, then to its
                    // relation.
                    objPrePackageContentFinder.IdPreBLPackage = row2.IdPreBLPackage;
                    lstPrePackageContent = objPrePackageContentBLL.Select(objPrePackageContentFinder);
                    foreach (PrePackageContent row3 in lstPrePackageContent)
                    {
                        SupplyTrack.DAL.RelPrePackageContentInvoiceOrderDAL objRelPrePackageContentInvoiceOrderDAL = new SupplyTrack.DAL.RelPrePackageContentInvoiceOrderDAL();
                        SupplyTrack.Objects.RelPrePackageContentInvoiceOrder objRelPrePackageContentInvoiceOrder = new SupplyTrack.Objects.RelPrePackageContentInvoiceOrder();
                        objRelPrePackageContentInvoiceOrder.IdPrePackageContent = row3.IdPrePackageContent;
                        // Only IdPrePackageContent is set on the object passed to the update.
                        objRelPrePackageContentInvoiceOrderDAL.UpdateDeleteInvoice(objRelPrePackageContentInvoiceOrder);
                    }
                }
            }
        }//Void

        /// <summary>
        /// Elimina la relación de la factura en el prepackinglist deseado
        /// </summary>
        public void DeleteRelationInvoicePrePackingOld(int IdOldPrepackingList, SupplyTrack.Objects.FacturaCompra objInvoice)  
        {
            PreBLPackageBLL objPreBLPackageBLL = new PreBLPackageBLL(li);
            PreBLPackageFinder objPreBLPackageFinder = new PreBLPackageFinder();
            // Scopes the removal to one old list and one invoice.
            objPreBLPackageFinder.IdPrePackingList = IdOldPrepackingList;
            objPreBLPackageFinder.IdInvoice = objInvoice.IdFactura;
            // The removal itself is delegated to PreBLPackageBLL.
            objPreBLPackageBLL.DeleteInvoiceRelationInOldPrepacking(objPreBLPackageFinder);
        }//void

        /// <summary>
        /// Crea la prelista desde una factura.
        /// </summary>
        internal IList<PackagesConfiguration> BufferedTransformFromInvoice(int idInvoice)
        {
            List<PackagesConfiguration> lstPackCon = new List<PackagesConfiguration>();
            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
            ParteBLL objParteBLL = new ParteBLL(li);
            ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(li);
            PrePackingListDetailBLL objPrePackingListDetailBLL = new PrePackingListDetailBLL(li);
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
            // A null invoice makes the method return an empty list.
            Factura objInvoice = objFacturaBLL.Select(idInvoice);
            if (objInvoice != null)
            {
                string destiny = string.Empty;
                destiny = objInvoice.ReceptorRazonSocial;
                // Every line of the invoice is turned into one row, with no insert or update
                // calls.
                IList<FacturaDetalle> lstInvoiceDetail = objFacturaDetalleBLL.SelectAllFromInvoice(new FacturaDetalleFinder { IdFactura = idInvoice });
                foreach (FacturaDetalle row in lstInvoiceDetail)
                {
                    PackagesConfiguration objPackCon = new PackagesConfiguration();
                    Parte objPart = objParteBLL.Select(row.IdParte);
                    objPackCon.IdInvoice = row.IdFactura;
                    objPackCon.IdInvoiceDetail = row.IdDetalleFactura;
                    objPackCon.IdSupplier = objInvoice.IdProveedor;
                    objPackCon.IdPart = (int)row.IdParte;
                    objPackCon.IdOrderDetail = row.IdPartesXOrdenCompra;
                    // Release, pre-package and pre-package detail ids are set to -1 because the
                    // rows come from an invoice.
                    objPackCon.IdReleaseDetail = -1;
                    objPackCon.ReleaseNumber = string.Empty;
                    objPackCon.FinalConfirmedReleaseDate = null;
                    objPackCon.IdPrePackage = -1;
                    objPackCon.IdPrePackageDetail = -1;
                    objPackCon.Destiny = destiny;
                    objPackCon.InvoiceNumber = objInvoice.NumeroFactura;
                    objPackCon.Item = row.Item;
                    // Quantity is the line's CantidadUMC.
                    objPackCon.Quantity = row.CantidadUMC;
                    if (objPart != null)
                    {
                        objPackCon.PartModel = objPart.NumeroCompania;
                        objPackCon.Description = objPart.Description;
                        // Net weight is unit weight times quantity: 0.5 times 40 gives 20.
                        objPackCon.NetWeight = objPart.Peso * objPackCon.Quantity;
                        Catalogo cum = objCatalogoBLL.Select(objPart.IdUMC);
                        if (cum != null)
                        {
                            // Culture "es-MX" selects the catalogue's Nombre; any other culture
                            // selects Name.
                            objPackCon.CUM = li.Culture == "es-MX" ? cum.Nombre : cum.Name;
                        }
                    }
                    // Rows for parts that are not found keep the invoice fields but no part data.
                    lstPackCon.Add(objPackCon);
                }
            }
            return lstPackCon;
        }//func

        /// <summary>
        /// Moves the packages of one old list that belong to an invoice into a new list, closes it,
        /// clears the invoice relation on the old list and records history from old to new.
        /// </summary>
        public bool CreateNewPrepackingForInvoice(int IdOldPrepackingList, SupplyTrack.Objects.FacturaCompra objInvoice)
        {
            #region Insert New Prepacking
            PrePackingListBLL objPrePackingListBLL = new PrePackingListBLL(li);
            MLDPrePackingList objMLDPrePackingList = new MLDPrePackingList();
            int idNewPrePackingList = -1;
            #endregion
          
            objMLDPrePackingList.IdCompany = li.IdCompany;
            // A non-positive id leads to false with nothing else done.
            idNewPrePackingList = objPrePackingListBLL.InsertWithLastIdAsNumber(objMLDPrePackingList);
            if (idNewPrePackingList > 0)
            {
                //First Insert in the PrepackingDetail from Invoice
                PackagesConfiguration cnfgPkg = new PackagesConfiguration();
                PackagesConfigurationDAL objPackageDAO = new PackagesConfigurationDAL();
                cnfgPkg.IdPrePackage = idNewPrePackingList;
                cnfgPkg.IdInvoice = objInvoice.IdFactura;
                // Fills the new list's details from the invoice through the full variant of the
                // DAL insert.
                objPackageDAO.InsertPrePackingDetailsInvoiceFull(cnfgPkg);

                #region Move Prepackage DAta
                IList<PreBLPackage> lstPreBLPackage = new List<PreBLPackage>();
                PreBLPackageBLL objPreBLPackageBLL = new PreBLPackageBLL(li);
                PreBLPackageFinder objPreBLPackageFinder = new PreBLPackageFinder();
                objPreBLPackageFinder.IdPrePackingList = IdOldPrepackingList;
                objPreBLPackageFinder.IdInvoice = objInvoice.IdFactura;
                // Only packages of the old list that belong to this invoice are copied.
                lstPreBLPackage = objPreBLPackageBLL.Select(objPreBLPackageFinder);
                foreach (PreBLPackage row in lstPreBLPackage)
                {
                    PreBLPackage objNewPreBLPackage = new PreBLPackage();
                    objNewPreBLPackage.IdPrePackingList = idNewPrePackingList;
                    objNewPreBLPackage.IdPackageSetting = row.IdPackageSetting;
                    objNewPreBLPackage.PackageQuantity = row.PackageQuantity;
                    objNewPreBLPackage.NetWeight = row.NetWeight;
                    objNewPreBLPackage.GrossWeight = row.GrossWeight;
                    // Inserted under the new list; its id is the parent key for the copied
                    // contents.
                    int NewIdPreBLPackeage = objPreBLPackageBLL.Insert(objNewPreBLPackage);

                    PrePackageContentBLL objPrePackageContentBLL = new PrePackageContentBLL(li);
                    PrePackageContentFinder objPrePackageContentFinder = new PrePackageContentFinder();
                    objPrePackageContentFinder.IdPreBLPackage = row.IdPreBLPackage;
                    IList<PrePackageContent> lstOldPrePackage = objPrePackageContentBLL.Select(objPrePackageContentFinder);
                    foreach (PrePackageContent row2 in lstOldPrePackage)
                    {
                        PrePackageContent objNewPrePackage = new PrePackageContent();
                        objNewPrePackage.IdPreBLPackage = NewIdPreBLPackeage;
                        // Same conditional copy as CreatePrePackingInvoiceFromPrePackingRelease.
                        if (row2.IdPart > 0) objNewPrePackage.IdPart = row2.IdPart;
                        if (row2.IdModel > 0) objNewPrePackage.IdModel = row2.IdModel;
                        if (row2.Description != null) objNewPrePackage.Description = row2.Description;
                        if (row2.QtyCUM > 0) objNewPrePackage.QtyCUM = row2.QtyCUM;
                        if (row2.IdCUM > 0) objNewPrePackage.IdCUM = row2.IdCUM;
                        if (row2.IdCUM > 0) objNewPrePackage.IdCUM = row2.IdCUM;
                        if (row2.Level1Quantity > 0) objNewPrePackage.Level1Quantity = row2.Level1Quantity;
                        if (row2.Level2Quantity > 0) objNewPrePackage.Level2Quantity = row2.Level2Quantity;
                        if (row2.Level3Quantity > 0) objNewPrePackage.Level3Quantity = row2.Level3Quantity;
                        if (row2.Level4Quantity > 0) objNewPrePackage.Level4Quantity = row2.Level4Quantity;
                        if (row2.IdSupplier > 0) objNewPrePackage.IdSupplier = row2.IdSupplier;
                        int NewIdPrePackageContent = objPrePackageContentBLL.Insert(objNewPrePackage);
                        SupplyTrack.DAL.RelPrePackageContentInvoiceOrderDAL objRelPrePackageContentInvoiceOrderDAL = new SupplyTrack.DAL.RelPrePackageContentInvoiceOrderDAL();
                        SupplyTrack.Objects.RelPrePackageContentInvoiceOrder objNewRelPrePackageContentInvoiceOrderDAL = new SupplyTrack.Objects.RelPrePackageContentInvoiceOrder();
                        RelPrePackageContentInvoiceOrder objOldRelPrePackageContentInvoiceOrderDAL = objRelPrePackageContentInvoiceOrderDAL.SelectRelPrePackageContentr(row2.IdPrePackageContent);
                        if (objOldRelPrePackageContentInvoiceOrderDAL != null)
                        {
                            objNewRelPrePackageContentInvoiceOrderDAL.IdPrePackageContent = NewIdPrePackageContent;
                            // The relation now points at this invoice; other ids are kept when
                            // positive and set to -1 otherwise.
                            objNewRelPrePackageContentInvoiceOrderDAL.IdInvoice = objInvoice.IdFactura > 0 ? objInvoice.IdFactura : -1;
                            objNewRelPrePackageContentInvoiceOrderDAL.IdOrder = objOldRelPrePackageContentInvoiceOrderDAL.IdOrder > 0 ? objOldRelPrePackageContentInvoiceOrderDAL.IdOrder : -1;
                            objNewRelPrePackageContentInvoiceOrderDAL.IdRelease = objOldRelPrePackageContentInvoiceOrderDAL.IdRelease > 0 ? objOldRelPrePackageContentInvoiceOrderDAL.IdRelease : -1;
                            objNewRelPrePackageContentInvoiceOrderDAL.IdReleaseDetail = objOldRelPrePackageContentInvoiceOrderDAL.IdReleaseDetail > 0 ? objOldRelPrePackageContentInvoiceOrderDAL.IdReleaseDetail : -1;
                            objRelPrePackageContentInvoiceOrderDAL.Insert(objNewRelPrePackageContentInvoiceOrderDAL);
                        }
                    }
                }

                // The new list is closed after all packages are copied.
                objPrePackingListBLL.ClosePrePackingList(idNewPrePackingList);
                #endregion

                // Clears the invoice relation on the old list only after the copy.
                DeleteRelationInvoicePrePackingOld(IdOldPrepackingList, objInvoice);

                // Records that the old list was superseded by the new one.
                objPrePackingListBLL.SetPrePackingListHistory(IdOldPrepackingList, idNewPrePackingList);
                
                return true;
            }
            else
                return false;
        }//eof
        #endregion
        #endregion
    }
}
