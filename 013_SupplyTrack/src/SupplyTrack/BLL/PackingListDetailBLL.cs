/*
 * Business logic for packing list detail rows. It reads the details waiting for WMS reception or
 * held in WMS storage, deletes a single detail together with the quantities, serial-number links,
 * package identifiers and BL packages that depend on it, runs several pass-through queries and
 * updates, and builds web service item objects from a detail and its related records. Public
 * methods that write usually call mapper.BeginTransaction, do their work through private helpers
 * and then commit, rolling back in their catch blocks when the mapper reports an open session.
 * Each private helper creates a DAL, hands it the shared mapper through Map and wraps any failure
 * in a plain Exception with a tier and class label. Delete runs ValidateDelete before any write,
 * so a rejected delete throws before anything is changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Common;
using SupplyTrack.DAL;
using SupplyTrack.DAL.AdoNetHelper;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Transactions;
using SupplyTrack.Objects.ADT;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Extends GenericBLL keyed by int, with PackingListDetailFinder as the filter type. The class
    /// is not partial, so mapper, li, culture, Culture, Connection and Select, which are used here
    /// but not declared, are inherited. The mapper is the object whose BeginTransaction,
    /// CommitTransaction and RollBackTransaction the public methods call. The private helpers hand
    /// the same mapper to every DAL they create.
    /// </summary>
    public class PackingListDetailBLL : GenericBLL<PackingListDetail, PackingListDetailDAL, int, PackingListDetailFinder>
    {

        #region "Constructores"

        /// <summary>
        /// Only forwards the login information. Every other BLL created inside this class is built
        /// from the same li, so all of them run for the same company and login.
        /// </summary>
        public PackingListDetailBLL(LoginInfo info)
                : base(info)
        {
        }

        #endregion

        #region "PackingListDetail"

        /// <summary>
        /// Default Storehouse selection
        /// </summary>
        protected bool DefaultStorehouse
        {
            // Nothing is cached. Each read builds a new SettingsBLL and asks it for the company's
            // default-storehouse setting, so every access costs a lookup and always reflects the
            // stored setting at that moment.
            get
            {
                Settings st = new Settings(li.IdCompany);
                SettingsBLL bll = new SettingsBLL(li);
                return bll.SelectDefaultStorehouse(li.IdCompany);
            }
        }

        /// <summary>
        /// Regresa el Id de la Factura-Detalle de la cuál viene un Packing List Detail, cuando el packing list es resultante de un Cross-Docking o Redirección
        /// </summary>
        /// <param name="idPackingList"></param>
        /// <returns></returns>
        public int GetIdInvoiceDetailRelatedToPackingListDetail(int idPackingList)
        {

            // This DAL gets no Map, and no transaction is begun in this method. The catch blocks
            // still roll back whenever the mapper reports that a session is open.
            PackingListDetailDAL pldDAL = new PackingListDetailDAL();

            try
            {
                return pldDAL.SelectIdInvoiceDetailRelatedToPackingListDetail(idPackingList);
            }
            catch (SupplyTrackException exc)
            {
                // A SupplyTrackException is rethrown unchanged after the rollback. Any other
                // exception is wrapped below with the connection, the login and the request URL.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // The wrapper reads System.Web.HttpContext.Current. Outside an ASP.NET request
                // Current is null, so building the wrapper would itself throw a
                // NullReferenceException instead of the intended exception.
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Selecciona la información de los packinglistdetails pendientes a recibir para la interfaz IPView
        /// </summary>
        /// <param name="packingListDetailFinder">Finder para filtrar los packing lists details</param>
        /// <returns></returns>
        public IList<PackingListDetail> SelectPendingForWMS(PackingListDetailFinder packingListDetailFinder)
        {
            // This check runs before the try and before any transaction starts, so no rollback is
            // needed. Any destination location id below 1, including 0 or a negative value, is
            // rejected with this validation code.
            if (packingListDetailFinder.IdDestinationLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL139");
            }

            // Stays null only when an exception escapes, and in that case the method throws
            // instead of returning it.
            IList<PackingListDetail> packingListDetails = null;
            try
            {
                // The storehouse object works as a filter. IdLocation limits it to the destination
                // location, and IsDefault is set only when the company setting for a default
                // storehouse is on; otherwise IsDefault is left as constructed.
                Storehouse storehouse = new Storehouse();
                StorehouseBLL storehouseBLL = new StorehouseBLL(li);
                IList<Storehouse> lstStorehouses = new List<Storehouse>();
                // Configurar Almacén Default (Configuración Configurar Entrada de Material)
                storehouse.IdLocation = packingListDetailFinder.IdDestinationLocation;
                if (DefaultStorehouse)
                {
                    storehouse.IsDefault = true;
                }
                // This runs before BeginTransaction, through a separate StorehouseBLL built from
                // the same login. The list it returns is attached to every detail in the loop
                // further down.
                lstStorehouses = storehouseBLL.Select(storehouse);
                // From here until the commit, every private helper uses this mapper, so the
                // location, status and detail reads all belong to this one transaction.
                mapper.BeginTransaction();

                // Loads the destination location. Its YMS flag goes into the finder, and its WMS
                // flag decides whether the statuses come from the location's own configuration or
                // from the catalog.
                Ubicacion ubicacion = SelectUbicacion(packingListDetailFinder.IdDestinationLocation);

                // These assignments change the caller's finder object, so after the call it still
                // carries the location's YMS flag and has PendingForWMS and WithoutPackage set to
                // true.
                packingListDetailFinder.YMSPendingForWMS = ubicacion.YMS;
                packingListDetailFinder.PendingForWMS = true;
                packingListDetailFinder.WithoutPackage = true;

                // int.MinValue means that no status of this kind was found. The later checks
                // compare against it, not against 0.
                int idWaitingReceptionStatus = int.MinValue;
                int idEquipmentsWaitingReceptionStatus = int.MinValue;
                int idPendingStatus = int.MinValue;
                // Configurar estatus WMS
                if (ubicacion.WMS)
                {
                    // A WMS location uses its own configured status rows, filtered by the location
                    // id and the current culture.
                    StatusWMSFinder statusWMSFinder = new StatusWMSFinder();
                    statusWMSFinder.IdLocation = ubicacion.IdUbicacion;
                    statusWMSFinder.Culture = culture;
                    ubicacion.LstStatusWMS = SelectStatusWMS(statusWMSFinder);

                    // Types I, E and W fill the waiting-reception, equipment-waiting-reception and
                    // pending ids. If two rows share a type, the later row overwrites the earlier
                    // one. Rows of any other type are removed from the location's list, so only
                    // these three types are shown on each detail.
                    for (int i = 0; i < ubicacion.LstStatusWMS.Count; i++)
                    {
                        switch (ubicacion.LstStatusWMS[i].Type)
                        {
                            case "I":
                                idWaitingReceptionStatus = ubicacion.LstStatusWMS[i].IdStatusWMS;
                                break;
                            case "E":
                                idEquipmentsWaitingReceptionStatus = ubicacion.LstStatusWMS[i].IdStatusWMS;
                                break;
                            case "W":
                                idPendingStatus = ubicacion.LstStatusWMS[i].IdStatusWMS;
                                break;
                            default:
                                // Removing a row shifts the next row into slot i, so i is stepped
                                // back to check that slot again. For example, with types [I, X,
                                // W]: X is removed at index 1, i goes back to 0 and then to 1,
                                // where W now sits, and the loop ends with two rows.
                                ubicacion.LstStatusWMS.RemoveAt(i);
                                i--;
                                break;
                        }
                    }
                }
                else
                {
                    // A location without WMS takes one W status and one E status from the catalog,
                    // using the first row of each query. An empty result makes the index throw,
                    // and the general catch turns that into SupplyTrackUnhandledException.
                    // idWaitingReceptionStatus is never set on this path, so the visit-frequency
                    // check below is skipped for non-WMS locations.
                    CatalogFinder catalogFinder = new CatalogFinder();
                    catalogFinder.Culture = Culture;
                    catalogFinder.Type = "W";
                    IList<CatStatusWMS> lstCatStatusWMS = SelectCatStatusWMS(catalogFinder);

                    StatusWMS statusWMS = new StatusWMS();
                    statusWMS.IdStatusWMS = (int)lstCatStatusWMS[0].IdCatalog;
                    statusWMS.StatusWMSDescription = lstCatStatusWMS[0].Name;
                    // The list is rebuilt from scratch and holds the W status first, then the E
                    // status.
                    ubicacion.LstStatusWMS = new List<StatusWMS>();
                    ubicacion.LstStatusWMS.Add(statusWMS);
                    idPendingStatus = (int)lstCatStatusWMS[0].IdCatalog;

                    // The same catalog finder is reused, and only its Type is changed.
                    catalogFinder.Type = "E";
                    lstCatStatusWMS = SelectCatStatusWMS(catalogFinder);
                    statusWMS = new StatusWMS();
                    statusWMS.IdStatusWMS = (int)lstCatStatusWMS[0].IdCatalog;
                    statusWMS.StatusWMSDescription = lstCatStatusWMS[0].Name;
                    ubicacion.LstStatusWMS.Add(statusWMS);
                    idEquipmentsWaitingReceptionStatus = (int)lstCatStatusWMS[0].IdCatalog;
                }

                // Buscando Packing List Details
                packingListDetails = SelectPackingListDetail(packingListDetailFinder);

                // One relation finder is reused for every detail. IdLocation is fixed here, while
                // the part, supplier, model and customer ids are overwritten for each detail
                // before its query.
                RelPartModelLocationFinder relPartModelLocationFinder = new RelPartModelLocationFinder();
                relPartModelLocationFinder.IdLocation = packingListDetailFinder.IdDestinationLocation;
                // Asignando Estatus y Almacén, respectivamente a cada Packing List Detail
                foreach (PackingListDetail packingListDetail in packingListDetails)
                {
                    // Every detail receives the same list objects, not copies. Changing the status
                    // or storehouse list through one detail changes it for all of them.
                    packingListDetail.LstStatusWMS = ubicacion.LstStatusWMS;
                    packingListDetail.LstStorehouses = lstStorehouses;
                    // Determinando el estatus de cada registro: In Waiting Reception
                    // ó Transfer in Waiting Reception ó Pending(Standard)
                    if (idWaitingReceptionStatus != int.MinValue)
                    {
                        relPartModelLocationFinder.IdPart = packingListDetail.IdPart;
                        relPartModelLocationFinder.IdSupplier = packingListDetail.IdSupplier;
                        relPartModelLocationFinder.IdModel = packingListDetail.IdModel;
                        relPartModelLocationFinder.IdCustomer = packingListDetail.IdCustomer;
                        // A detail with a positive IdPart is checked against the part, location
                        // and supplier relation. Any other detail is checked against the model,
                        // location and customer relation.
                        if (packingListDetail.IdPart > 0)
                        {
                            // Para validar solamente los de parte
                            IList<RelPartLocationSupplier> lstRelPartLocationSupplier = this.SelectRelPartLocationSupplier(relPartModelLocationFinder);
                            // Si la frecuencia de visita está completa
                            if (lstRelPartLocationSupplier.Count > 0
                                    && lstRelPartLocationSupplier[0].ReceptionCounter + 1 >= lstRelPartLocationSupplier[0].Frequency)
                            {
                                // Only the first relation row counts. The status is set when this
                                // reception reaches the visit frequency. With ReceptionCounter 2
                                // and Frequency 3, 2 + 1 >= 3 holds and the detail gets the
                                // waiting-reception status. With a counter of 1 it does not, and
                                // the fallback below applies. An empty relation list never sets
                                // this status.
                                packingListDetail.IdStatusWMS = idWaitingReceptionStatus;
                            }
                        }
                        else
                        {
                            // Para validar solamente los de Caja Negra
                            IList<RelModelLocationCustomer> lstRelModelLocationCustomer = this.SelectRelModelLocationCustomer(relPartModelLocationFinder);
                            // Same frequency rule as for parts, applied to the first model
                            // relation row.
                            if (lstRelModelLocationCustomer.Count > 0
                                    && lstRelModelLocationCustomer[0].ReceptionCounter + 1 >= lstRelModelLocationCustomer[0].Frequency)
                            {
                                packingListDetail.IdStatusWMS = idWaitingReceptionStatus;
                            }
                        }
                    }
                    // A value below 1 means neither the frequency check nor the loaded data gave a
                    // status. An in-equipment detail gets the E status when one exists. Every
                    // other detail gets the W status, which stays int.MinValue if a WMS location
                    // had no W row.
                    if (packingListDetail.IdStatusWMS < 1)
                    {
                        if (packingListDetail.InEquipment && idEquipmentsWaitingReceptionStatus != int.MinValue)
                        {
                            packingListDetail.IdStatusWMS = idEquipmentsWaitingReceptionStatus;
                        }
                        else
                        {
                            packingListDetail.IdStatusWMS = idPendingStatus;
                        }
                    }
                }
                // Commits even though only reads took place, which closes the session opened
                // above.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exc)
            {
                // The rollback is guarded by IsSessionStarted because a failure can happen before
                // BeginTransaction, for example in the storehouse lookup.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return packingListDetails;

        }

        /// <summary>
        /// Selecciona la información de los packinglistdetails que actualmente se encuentran seleccionados con una etiqueta de Relocalización WMS para la interfaz IPView
        /// </summary>
        /// <param name="packingListDetailFinder">Finder para filtrar los packing lists details</param>
        /// <returns></returns>
        public IList<PackingListDetail> SelectWMSRelocation(PackingListDetailFinder packingListDetailFinder)
        {
            // This overload checks IdLocation, not IdDestinationLocation, but raises the same
            // validation code when the id is below 1.
            if (packingListDetailFinder.IdLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL139");
            }
            // Sets the WMS storage flag, the grouping flag and the culture on the caller's finder,
            // overwriting whatever it carried.
            packingListDetailFinder.StorageWMS = true;
            packingListDetailFinder.GroupByWMSLocation = true;
            packingListDetailFinder.Culture = culture;

            IList<PackingListDetail> packingListDetails;
            try
            {
                // Only one read happens inside this transaction. The catch blocks follow the same
                // rollback and wrapping pattern as the pending query.
                mapper.BeginTransaction();

                // Buscando Packing List Details
                packingListDetails = SelectPackingListDetail(packingListDetailFinder);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return packingListDetails;
        }

        /// <summary>
        /// Selecciona la información de los packinglistdetails que actualmente se encuentren en una ubicación WMS
        /// </summary>
        public IList<PackingListDetail> SelectWMSRelocation(int idWMSLocation)
        {
            // Builds its own finder, so unlike the overload above it validates nothing and does
            // not ask for grouping by WMS location. Any id, including 0, is passed to the query as
            // it is.
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            packingListDetailFinder.IdWMSLocation = idWMSLocation;
            packingListDetailFinder.StorageWMS = true;
            packingListDetailFinder.Culture = culture;
            IList<PackingListDetail> packingListDetails;
            try
            {
                mapper.BeginTransaction();

                // Buscando Packing List Details
                packingListDetails = SelectPackingListDetail(packingListDetailFinder);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return packingListDetails;
        }

        /// <summary>
        /// Pass-through query on the shared mapper, with no transaction of its own. Any failure,
        /// including a SupplyTrackException, is caught by the general catch and wrapped as
        /// SupplyTrackUnhandledException. The empty list created below is replaced by the DAL
        /// result.
        /// </summary>
        public IList<PackingListDetail> SelectPackingListDetailsAsException(PackingListDetail finder)
        {
            try
            {
                PackingListDetailDAL manager = new PackingListDetailDAL();
                IList<PackingListDetail> _List = new List<PackingListDetail>();
                manager.Map = this.mapper;
                _List = manager.SelectPackingListDetailsAsException(finder);
                return _List;
            }
            catch (Exception exc)
            {
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Same pass-through pattern, filtered by a finder and calling the DAL's transport-document
        /// query.
        /// </summary>
        public IList<PackingListDetail> SelectPackingListDetailOfTransportDocument(PackingListDetailFinder finder)
        {
            try
            {
                PackingListDetailDAL manager = new PackingListDetailDAL();
                IList<PackingListDetail> _List = new List<PackingListDetail>();
                manager.Map = this.mapper;
                _List = manager.SelectPackingListDetailOfTransportDocument(finder);
                return _List;
            }
            catch (Exception exc)
            {
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Separate from SelectPackingListDetailsAsException: this method takes a finder rather
        /// than a detail and calls a different DAL method, with the same wrapping.
        /// </summary>
        public IList<PackingListDetail> SelectPackingListDetailException(PackingListDetailFinder finder)
        {
            try
            {
                PackingListDetailDAL manager = new PackingListDetailDAL();
                IList<PackingListDetail> _List = new List<PackingListDetail>();
                manager.Map = this.mapper;
                _List = manager.SelectPackingListDetailException(finder);
                return _List;
            }
            catch (Exception exc)
            {
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        

        /// <summary>
        /// Selecciona la información de los packinglistdetails relacionados con una AWB o BL.
        /// </summary>
        /// <param name="idPackingListDetail">Id del packing list detail</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public PackingListDetail SelectObjectPackingListDetailWithDocuments(int idPackingListDetail)
        {
            // The DataObjectMethod attribute above marks this method as a Select for data-source
            // designers. After a rollback, any exception is rethrown as it is, without the
            // SupplyTrackUnhandledException wrapping that most public methods add.
            PackingListDetailDAL manager = new PackingListDetailDAL();
            manager.Map = this.mapper;

            // The placeholder object is discarded when the DAL result is assigned. If the DAL
            // returns null, the method returns null.
            PackingListDetail _PackingListDetail = new PackingListDetail();
            try
            {
                mapper.BeginTransaction();
                _PackingListDetail = manager.SelectObjectPackingListDetailWithDocuments(idPackingListDetail);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            return _PackingListDetail;
        }


        /// <summary>
        /// Runs the finder query on the shared mapper. Like every private helper below, it wraps a
        /// DAL failure in a plain Exception whose text names the tier, file, class and method. Only
        /// the inner message is kept, not the original exception object.
        /// </summary>
        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            IList<PackingListDetail> lPackingListDetail;
            try
            {
                lPackingListDetail = packingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackingListDetailDAL; Method:Select;\n" + exc.Message);
            }
            return lPackingListDetail;
        }

        /// <summary>
        /// Reads the part, location and supplier relation rows that carry ReceptionCounter and
        /// Frequency, used by the visit-frequency check in the pending query.
        /// </summary>
        private IList<RelPartLocationSupplier> SelectRelPartLocationSupplier(RelPartModelLocationFinder relPartModelLocationFinder)
        {
            RelPartLocationSupplierDAL relPartLocationSupplierDAL = new RelPartLocationSupplierDAL();
            relPartLocationSupplierDAL.Map = mapper;
            IList<RelPartLocationSupplier> lRelPartLocationSupplier;
            try
            {
                lRelPartLocationSupplier = relPartLocationSupplierDAL.Select(relPartModelLocationFinder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPartLocationSupplierDAL; Method:Select;\n" + exc.Message);
            }
            return lRelPartLocationSupplier;
        }

        /// <summary>
        /// Reads the model, location and customer relation rows used by the same frequency check
        /// for details without a part.
        /// </summary>
        private IList<RelModelLocationCustomer> SelectRelModelLocationCustomer(RelPartModelLocationFinder relPartModelLocationFinder)
        {
            RelModelLocationCustomerDAL relModelLocationCustomerDAL = new RelModelLocationCustomerDAL();
            relModelLocationCustomerDAL.Map = mapper;
            IList<RelModelLocationCustomer> lsRelModelLocationCustomer;
            try
            {
                lsRelModelLocationCustomer = relModelLocationCustomerDAL.Select(relPartModelLocationFinder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelModelLocationCustomerDAL; Method:Select;\n" + exc.Message);
            }
            return lsRelModelLocationCustomer;
        }

        /// <summary>
        /// Loads one location by id. The new Ubicacion created first is replaced by the DAL result,
        /// so a null from the DAL would reach the caller, and reading its flags there would throw.
        /// </summary>
        private Ubicacion SelectUbicacion(int idUbicacion)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            ubicacionDAL.Map = mapper;
            Ubicacion ubicacion = new Ubicacion();
            try
            {
                ubicacion = ubicacionDAL.Select(idUbicacion);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs;"
                    + " Class:UbicacionDAL; Method:Select;\n" + exc.Message);
            }
            return ubicacion;
        }

        /// <summary>
        /// Reads the status rows configured for a location. The pending query keeps only the rows
        /// of types I, E and W.
        /// </summary>
        private IList<StatusWMS> SelectStatusWMS(StatusWMSFinder statusWMSFinder)
        {
            StatusWMSDAL statusWMSDAL = new StatusWMSDAL();
            statusWMSDAL.Map = mapper;
            IList<StatusWMS> lsStatusWMS;
            try
            {
                lsStatusWMS = statusWMSDAL.Select(statusWMSFinder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:BLPackageBLL.cs;"
                    + " Class:StatusWMSDAL; Method:Select;\n" + exc.Message);
            }
            return lsStatusWMS;
        }

        /// <summary>
        /// Reads the catalog status rows for a culture and a type. Used when the location has no
        /// WMS.
        /// </summary>
        private IList<CatStatusWMS> SelectCatStatusWMS(CatalogFinder catalogFinder)
        {
            CatStatusWMSDAL catStatusWMSDAL = new CatStatusWMSDAL();
            catStatusWMSDAL.Map = this.mapper;
            IList<CatStatusWMS> lsCatStatusWMS;
            try
            {
                lsCatStatusWMS = catStatusWMSDAL.Select(catalogFinder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:CatStatusWMSDAL; Method:Select;\n" + exc.Message);
            }
            return lsCatStatusWMS;
        }

        /// <summary>
        /// Deletes object
        /// </summary>
        /// <param name="id">Packing List Detail's id to delete</param>
        public void Delete(int id)
        {
            // The lookup, the validation and every write share one transaction, so a failure at
            // any step, including a validation rejection, rolls back whatever was already written.
            try
            {
                mapper.BeginTransaction();

                // Uses the private overload that takes an id, not the inherited Select.
                PackingListDetail pld = SelectPackingListDetail(id);

                // An id that is not found, or a row whose id is not positive, is skipped without
                // an error, and the transaction is committed with no changes.
                if (pld != null)
                {
                    if (pld.IdPackingListDetail > 0)
                    {
                        // Throws before any write, so a rejected delete leaves the data as it was.
                        ValidateDelete(pld);
                        //Si es una mercancía re-embarcada
                        if (pld.IdPackingListDetailO > 0)
                        {
                            // A positive IdPackingListDetailO marks re-shipped merchandise. That
                            // removal restores the records the O ids point to, instead of
                            // adjusting the invoice and order link.
                            DeleteReshippedMerchandise(pld);
                        }
                        else
                        {
                            // Looks up the invoice-detail and order-detail link for this detail's
                            // invoice line and order line. Only the first match is used. An empty
                            // result makes the index throw, and that ends as
                            // SupplyTrackUnhandledException after the rollback.
                            FacturaDetalleOrdenDetalleFinder fdodFinder = new FacturaDetalleOrdenDetalleFinder();
                            fdodFinder.IdDetalleFactura = pld.IdInvoiceDetail;
                            fdodFinder.IdPartesXOrdenCompra = pld.IdOrderDetail;

                            FacturaDetalleOrdenDetalle fdod = this.SelectFacturaDetalleOrdenDetalle(fdodFinder)[0];
                            fdod.CantidadEmbarcadaUMP -= (decimal)pld.Quantity * ((decimal)pld.Quantity / pld.QtyCUM);
                            this.UpdateFacturaDetalleOrdenDetalle(fdod);

                            // The serial-number links are removed by packing list detail id before
                            // the detail row itself is physically deleted.
                            RelPackageIdentifierSerialNumber rpisn = new RelPackageIdentifierSerialNumber();
                            rpisn.IdPackingListDetail = id;
                            PhysicalDeleteRelPackageIdentifierSerialNumber(rpisn);

                            PhysicalDeletePackingListDetail(pld.IdPackingListDetail);
                        }
                    }
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Deletes the serial-number links that match the fields set on the object; Delete sets
        /// only IdPackingListDetail. An overload further down deletes a single link by its id.
        /// </summary>
        private void  PhysicalDeleteRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber rpisn)
        {
            RelPackageIdentifierSerialNumberDAL rpisnDAL = new RelPackageIdentifierSerialNumberDAL();

            rpisnDAL.Map = mapper;
            try
            {
                rpisnDAL.PhysicalDelete(rpisn);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                        + " Class:RelPackageIdentifierSerialNumberDAL; Method:PhysicalDeleteObject;\n" + exc.Message);
            }
        }

        /// <summary>
        /// The inner catch turns a DAL failure into a plain Exception. The outer general catch then
        /// rolls back and wraps that exception as SupplyTrackUnhandledException, so callers see the
        /// tier text inside the unhandled wrapper.
        /// </summary>
        public void UpdatePackingListDetailbyPrePackingDetail(PackingListDetail param)
        {
            PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
            _PackingListDetailDAL.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    _PackingListDetailDAL.UpdatePackingListDetailbyPrePackingDetail(param);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                        + " Class:PackingListDetailDAL; Method:UpdatePackingListDetailbyPrePackingDetail;\n" + exc.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Runs three read-only checks, each throwing a validation exception with its own code. The
        /// first one that fails stops the delete.
        /// </summary>
        private void ValidateDelete(PackingListDetail pld)
        {
            // Package identifier links are checked only for a detail without a cargo release. A
            // detail with IdCargoRelease of 1 or more skips this check.
            if (pld.IdCargoRelease < 1)
            {
                RelFinder relFinder = new RelFinder();
                // SecondaryId filters by the packing list detail side of the link.
                // DeleteReshippedMerchandise uses the same RelFinder type with MainId set to a
                // package identifier.
                relFinder.SecondaryId = pld.IdPackingListDetail;
                IList<RelPackageIdentifierPackingListDetail> relPackageIdentifierPackingListDetails = this.SelectRelPackageIdentifierPackingListDetail(relFinder);
                if (relPackageIdentifierPackingListDetails.Count > 0)
                {
                    throw new SupplyTrackValidationException("1BLL194");
                }
            }

            // A packing list already received through YMS blocks the delete, whatever the state of
            // the detail.
            PackingList packingList = SelectPackingList(pld.IdPackingList);
            if (packingList.ReceptionYMS)
            {
                throw new SupplyTrackValidationException("1BLL195");
            }

            // Any reception detail that refers to this packing list detail blocks the delete, even
            // a single one.
            ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
            receptionDetailFinder.IdPackingListDetail = pld.IdPackingListDetail;
            IList<ReceptionDetail> receptionDetails = SelectReceptionDetail(receptionDetailFinder);
            if (receptionDetails.Count > 0)
            {
                throw new SupplyTrackValidationException("1BLL196");
            }
        }

        /// <summary>
        /// Undoes a re-shipment in four stages: release and reception quantities, the detail's own
        /// serial-number copies, the detail's quantities, then each package identifier with its
        /// serial numbers, links, origin flag and BL package. Wherever an O id is followed, the
        /// record it points to has its ReShipped flag cleared before the current copy is physically
        /// deleted. Every step runs inside Delete's transaction.
        /// </summary>
        private void DeleteReshippedMerchandise(PackingListDetail pld)
        {
            // Adds up the quantity shipped over all release and reception links. The total is
            // subtracted from this detail in one step after the serial-number stage.
            decimal totalQty = 0.0M;

            //eliminando relación con release y recepción
            RelFinder relFinder = new RelFinder();
            // Here MainId filters by the packing list detail side of the link.
            relFinder.MainId = pld.IdPackingListDetail;
            IList<RelPackingListDetailRelCargoReleaseDetailReceptionDetail> lstRelPLDRelCRDRD = this.SelectRelPLDRelCRDRD(relFinder);
            RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail;
            foreach (RelPackingListDetailRelCargoReleaseDetailReceptionDetail relPLDRelCRDRD in lstRelPLDRelCRDRD)
            {
                // Each linked release and reception record is reloaded, its QuantityReShipped is
                // lowered by the link's QuantityShipped and it is saved, and then the link is
                // deleted. For example, QuantityReShipped 10 and QuantityShipped 4 give 6, and
                // totalQty grows by 4.
                relCargoReleaseDetailReceptionDetail = SelectRelCargoReleaseDetailReceptionDetail(relPLDRelCRDRD.IdRelCargoReleaseDetailReceptionDetail);
                relCargoReleaseDetailReceptionDetail.QuantityReShipped -= relPLDRelCRDRD.QuantityShipped;
                UpdateRelCargoReleaseDetailReceptionDetail(relCargoReleaseDetailReceptionDetail);
                totalQty += relPLDRelCRDRD.QuantityShipped;
                PhysicalDeleteRelPLDRelCRDRD(relPLDRelCRDRD);
            }

            //eliminando relación con package identifier serial number de físico principal
            RelPackageIdentifierSerialNumberFinder finderRPISN = new RelPackageIdentifierSerialNumberFinder();
            // Only the serial-number links tied directly to this detail are handled here. Those
            // under package identifiers follow in the package loop.
            finderRPISN.IdPackingListDetail = pld.IdPackingListDetail;
            IList<RelPackageIdentifierSerialNumber> lstMainRpisn = this.SelectRelPackageIdentifierSerialNumber(finderRPISN);
            RelPackageIdentifierSerialNumber rpisn;
            foreach (RelPackageIdentifierSerialNumber ri in lstMainRpisn)
            {
                // Reloads the record named by the O id, clears its ReShipped flag and saves it,
                // then deletes this link by its own id.
                rpisn = SelectRelPackageIdentifierSerialNumber(ri.IdRelPackageIdentifierSerialNumberO);
                rpisn.ReShipped = false;
                UpdateRelPackageIdentifierSerialNumber(rpisn);
                PhysicalDeleteRelPackageIdentifierSerialNumber(ri.IdRelPackageIdentifierSerialNumber);
            }

            //Actualizando principal
            UpdatePackingListDetail(pld, totalQty, false);

            //eliminando logicos
            relFinder = new RelFinder();
            // By this point the main detail has been reduced by totalQty with packageQty false, so
            // QtyWhitoutPackage dropped as well, and it was physically deleted if its QtyCUM
            // reached zero or less.
            RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber;
            IList<RelPackageIdentifierPackingListDetail> lstRelPackageIdentifierPackingListDetail;
            PackageIdentifier packageIdentifier;
            BLPackage blPackage;
            // This finder and rpcio are created once and reused, with only the BL package id or
            // the package content id changed on each pass.
            PackageContentFinder packageContentFinder = new PackageContentFinder();
            IList<PackageContent> lstPackageContent;
            RelPackageContentInvoiceOrder rpcio = new RelPackageContentInvoiceOrder();
            PackageSettings packageSettings;
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            packageIdentifierFinder.IdPackingListDetail = pld.IdPackingListDetail;
            packageIdentifierFinder.AllLevels = true;
            // Each package identifier found drives one pass of the loop below.
            IList<PackageIdentifier> lstPackageIdentifier = this.SelectPackageIdentifier(packageIdentifierFinder);
            foreach (PackageIdentifier pi in lstPackageIdentifier)
            {
                // finderRPISN still carries the IdPackingListDetail set earlier, so this query
                // receives both that id and the package identifier id.
                finderRPISN.IdPackageIdentifier = pi.IdPackageIdentifier;
                lstMainRpisn = this.SelectRelPackageIdentifierSerialNumber(finderRPISN);
                foreach (RelPackageIdentifierSerialNumber ri in lstMainRpisn)
                {
                    // Same restore-then-delete step as for the detail's own serial numbers.
                    relPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(ri.IdRelPackageIdentifierSerialNumberO);
                    relPackageIdentifierSerialNumber.ReShipped = false;
                    UpdateRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumber);
                    PhysicalDeleteRelPackageIdentifierSerialNumber(ri.IdRelPackageIdentifierSerialNumber);
                }
                // relFinder now filters the package-identifier links by package identifier through
                // MainId.
                relFinder.MainId = pi.IdPackageIdentifier;
                lstRelPackageIdentifierPackingListDetail = this.SelectRelPackageIdentifierPackingListDetail(relFinder);
                foreach (RelPackageIdentifierPackingListDetail rpipld in lstRelPackageIdentifierPackingListDetail)
                {
                    // Each link is deleted first. Then the detail it names is reloaded by id and
                    // reduced by the link's QtyCUM with packageQty true, so that detail's
                    // QtyWhitoutPackage is not changed.
                    PhysicalDeleteRelPackageIdentifierPackingListDetail(rpipld);
                    pld = SelectPackingListDetail(rpipld.IdPackingListDetail);
                    UpdatePackingListDetail(pld, rpipld.QtyCUM, true);
                }

                // The package identifier named by the O id is reloaded and its ReShipped flag
                // cleared before this package identifier is physically deleted.
                packageIdentifier = SelectPackageIdentifier(pi.IdPackageIdentifierO);
                packageIdentifier.ReShipped = false;
                UpdatePackageIdentifier(packageIdentifier);
                PhysicalDeletePackageIdentifier(pi.IdPackageIdentifier);

                // Each deleted package identifier lowers its BL package's BulkQuantity and
                // Quantity by one. For example, Quantity 3 becomes 2 and the package is updated;
                // Quantity 1 becomes 0 and the package is removed together with its contents.
                blPackage = SelectBLPackage(pi.IdBLPackage);
                blPackage.BulkQuantity -= 1;
                blPackage.Quantity -= 1;

                // Only Quantity decides between update and removal; BulkQuantity is lowered but
                // never checked.
                if (blPackage.Quantity > 0)
                {
                    UpdateBLPackage(blPackage);
                }
                else
                {
                    // For each content row, its invoice-order link is deleted before the content
                    // row itself. The BL package is deleted after all of its contents.
                    packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                    lstPackageContent = this.SelectPackageContent(packageContentFinder);
                    foreach (PackageContent packageContent in lstPackageContent)
                    {
                        rpcio.IdPackageContent = packageContent.IdPackageContent;
                        PhysicalDeleteRelPackageContentInvoiceOrder(rpcio);
                        PhysicalDeletePackageContent(packageContent.IdPackageContent);
                    }
                    PhysicalDeleteBLPackage(blPackage.IdBLPackage);

                    // The package settings row is deleted only when its SettingNumber is 0; any
                    // other value keeps it.
                    packageSettings = SelectPackageSettings(blPackage.IdPackageSetting);
                    if (packageSettings.SettingNumber == 0)
                    {
                        PhysicalDeletePackageSettings(packageSettings.IdPackageSetting);
                    }
                }
            }
        }

        /// <summary>
        /// Reduces a detail by a CUM quantity, scales Quantity and TotalValue by the same ratio,
        /// and deletes the row when nothing remains. For example, with QtyCUM 10, Quantity 20,
        /// TotalValue 50 and qtyShipped 4: the unit value is 5 and the quantity is 4 × (20 / 10) =
        /// 8, so QtyCUM becomes 6, Quantity 12 and TotalValue 30. A QtyCUM of 0 on entry makes the
        /// decimal division throw DivideByZeroException.
        /// </summary>
        private void UpdatePackingListDetail(PackingListDetail pld, decimal qtyShipped, bool packageQty)
        {
            // The per-CUM value is taken before QtyCUM changes, so the new total is priced at the
            // old unit value.
            decimal totalValue = pld.TotalValue / pld.QtyCUM;
            decimal quantity = qtyShipped * ((decimal)pld.Quantity / pld.QtyCUM);
            pld.QtyCUM -= qtyShipped;
            pld.Quantity -= (double)quantity;
            // packageQty true means the quantity came from a package link, so QtyWhitoutPackage is
            // left unchanged.
            if (!packageQty)
                pld.QtyWhitoutPackage -= qtyShipped;
            pld.TotalValue = pld.QtyCUM * totalValue;
            // A result of zero or less leads to a physical delete instead of an update.
            if (pld.QtyCUM > 0.0M)
            {
                UpdatePackingListDetail(pld);
            }
            else
            {
                PhysicalDeletePackingListDetail(pld.IdPackingListDetail);
            }
        }

        /// <summary>
        /// Returns whatever the DAL gives for the id. Delete treats a null result as nothing to
        /// delete.
        /// </summary>
        private PackingListDetail SelectPackingListDetail(int id)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            PackingListDetail packingListDetail;
            try
            {
                packingListDetail = packingListDetailDAL.Select(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackingListDetailDAL; Method:Select;\n" + exc.Message);
            }
            return packingListDetail;
        }

        /// <summary>
        /// Loads one release and reception relation by id, so the re-shipment undo can lower its
        /// QuantityReShipped.
        /// </summary>
        private RelCargoReleaseDetailReceptionDetail SelectRelCargoReleaseDetailReceptionDetail(int id)
        {
            RelCargoReleaseDetailReceptionDetailDAL relCargoReleaseDetailReceptionDetailDAL = new RelCargoReleaseDetailReceptionDetailDAL();
            relCargoReleaseDetailReceptionDetailDAL.Map = mapper;
            RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail;
            try
            {
                relCargoReleaseDetailReceptionDetail = relCargoReleaseDetailReceptionDetailDAL.Select(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelCargoReleaseDetailReceptionDetailDAL; Method:Select;\n" + exc.Message);
            }
            return relCargoReleaseDetailReceptionDetail;
        }

        /// <summary>
        /// Loads one serial-number link by id. It is used to reach the record named by an O id,
        /// whose ReShipped flag is then cleared.
        /// </summary>
        private RelPackageIdentifierSerialNumber SelectRelPackageIdentifierSerialNumber(int id)
        {
            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = mapper;
            RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber;
            try
            {
                relPackageIdentifierSerialNumber = relPackageIdentifierSerialNumberDAL.Select(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + exc.Message);
            }
            return relPackageIdentifierSerialNumber;
        }

        /// <summary>
        /// Loads one package identifier by id. The list overload further down uses a finder
        /// instead.
        /// </summary>
        private PackageIdentifier SelectPackageIdentifier(int id)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            PackageIdentifier packageIdentifier;
            try
            {
                packageIdentifier = packageIdentifierDAL.Select(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackageIdentifierDAL; Method:Select;\n" + exc.Message);
            }
            return packageIdentifier;
        }

        /// <summary>
        /// Loads one BL package by id, so its quantities can be lowered.
        /// </summary>
        private BLPackage SelectBLPackage(int id)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = mapper;
            BLPackage blPackage;
            try
            {
                blPackage = blPackageDAL.Select(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:BLPackageDAL; Method:Select;\n" + exc.Message);
            }
            return blPackage;
        }

        /// <summary>
        /// Loads the package settings that a BL package refers to.
        /// </summary>
        private PackageSettings SelectPackageSettings(int id)
        {
            PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
            packageSettingsDAL.Map = mapper;
            PackageSettings packageSettings;
            try
            {
                packageSettings = packageSettingsDAL.Select(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackageSettingsDAL; Method:Select;\n" + exc.Message);
            }
            return packageSettings;
        }

        /// <summary>
        /// Loads the packing list of a detail, for the YMS reception check.
        /// </summary>
        private PackingList SelectPackingList(int id)
        {
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;
            PackingList packingList;
            try
            {
                packingList = packingListDAL.Select(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackingListDAL; Method:Select;\n" + exc.Message);
            }
            return packingList;
        }

        /// <summary>
        /// Returns every invoice and order link that matches the finder; Delete uses only the first
        /// one.
        /// </summary>
        private IList<FacturaDetalleOrdenDetalle> SelectFacturaDetalleOrdenDetalle(FacturaDetalleOrdenDetalleFinder finder)
        {
            FacturaDetalleOrdenDetalleDAL fdodDAL = new FacturaDetalleOrdenDetalleDAL();
            fdodDAL.Map = mapper;
            IList<FacturaDetalleOrdenDetalle> lFacturaDetalleOrdenDetalle;
            try
            {
                lFacturaDetalleOrdenDetalle = fdodDAL.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:FacturaDetalleOrdenDetalleDAL; Method:Select;\n" + exc.Message);
            }
            return lFacturaDetalleOrdenDetalle;
        }

        /// <summary>
        /// Reads the release and reception links of a packing list detail, each with its
        /// QuantityShipped.
        /// </summary>
        private IList<RelPackingListDetailRelCargoReleaseDetailReceptionDetail> SelectRelPLDRelCRDRD(RelFinder finder)
        {
            RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL rpldRcRdDAL = new RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL();
            rpldRcRdDAL.Map = mapper;
            IList<RelPackingListDetailRelCargoReleaseDetailReceptionDetail> lRelPLDRelCRDRD;
            try
            {
                lRelPLDRelCRDRD = rpldRcRdDAL.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL; Method:Select;\n" + exc.Message);
            }
            return lRelPLDRelCRDRD;
        }

        /// <summary>
        /// Finder overload returning every matching serial-number link; the id overload above loads
        /// a single link.
        /// </summary>
        private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder finder)
        {
            RelPackageIdentifierSerialNumberDAL rpisnDAL = new RelPackageIdentifierSerialNumberDAL();
            rpisnDAL.Map = mapper;
            IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber;
            try
            {
                lstRelPackageIdentifierSerialNumber = rpisnDAL.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + exc.Message);
            }
            return lstRelPackageIdentifierSerialNumber;
        }

        /// <summary>
        /// Returns every package identifier that matches the finder, including the AllLevels flag
        /// set by the caller.
        /// </summary>
        private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder finder)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            IList<PackageIdentifier> lstPackageIdentifier;
            try
            {
                lstPackageIdentifier = packageIdentifierDAL.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackageIdentifierDAL; Method:Select;\n" + exc.Message);
            }
            return lstPackageIdentifier;
        }

        /// <summary>
        /// Returns the package-identifier-to-detail links that match a RelFinder, through either
        /// MainId or SecondaryId.
        /// </summary>
        private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder finder)
        {
            RelPackageIdentifierPackingListDetailDAL rsiDAL = new RelPackageIdentifierPackingListDetailDAL();
            rsiDAL.Map = mapper;
            IList<RelPackageIdentifierPackingListDetail> lstRelPackageIdentifierPackingListDetail;
            try
            {
                lstRelPackageIdentifierPackingListDetail = rsiDAL.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + exc.Message);
            }
            return lstRelPackageIdentifierPackingListDetail;
        }

        /// <summary>
        /// Reads the content rows of a BL package, which are deleted when the package reaches zero.
        /// </summary>
        private IList<PackageContent> SelectPackageContent(PackageContentFinder finder)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = mapper;
            IList<PackageContent> lstPackageContent;
            try
            {
                lstPackageContent = packageContentDAL.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackageContentDAL; Method:Select;\n" + exc.Message);
            }
            return lstPackageContent;
        }

        /// <summary>
        /// Reads the reception details that match the finder, for the delete validation.
        /// </summary>
        private IList<ReceptionDetail> SelectReceptionDetail(ReceptionDetailFinder finder)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            IList<ReceptionDetail> lstReceptionDetail;
            try
            {
                lstReceptionDetail = receptionDetailDAL.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:ReceptionDetailDAL; Method:Select;\n" + exc.Message);
            }
            return lstReceptionDetail;
        }

        /// <summary>
        /// Saves the invoice and order link after Delete lowers its shipped quantity.
        /// </summary>
        private void UpdateFacturaDetalleOrdenDetalle(FacturaDetalleOrdenDetalle obj)
        {
            FacturaDetalleOrdenDetalleDAL fdodDAL = new FacturaDetalleOrdenDetalleDAL();
            fdodDAL.Map = mapper;
            try
            {
                fdodDAL.Update(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:FacturaDetalleOrdenDetalleDAL; Method:Update;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Saves a release and reception relation after its QuantityReShipped is lowered.
        /// </summary>
        private void UpdateRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailReceptionDetail obj)
        {
            RelCargoReleaseDetailReceptionDetailDAL relCargoReleaseDetailReceptionDetailDAL = new RelCargoReleaseDetailReceptionDetailDAL();
            relCargoReleaseDetailReceptionDetailDAL.Map = mapper;
            try
            {
                relCargoReleaseDetailReceptionDetailDAL.Update(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelCargoReleaseDetailReceptionDetailDAL; Method:Update;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Saves a serial-number link after its ReShipped flag is cleared.
        /// </summary>
        private void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber obj)
        {
            RelPackageIdentifierSerialNumberDAL rpisnDAL = new RelPackageIdentifierSerialNumberDAL();
            rpisnDAL.Map = mapper;
            try
            {
                rpisnDAL.Update(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Saves a package identifier after its ReShipped flag is cleared.
        /// </summary>
        private void UpdatePackageIdentifier(PackageIdentifier obj)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            try
            {
                packageIdentifierDAL.Update(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackageIdentifierDAL; Method:Update;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Saves a BL package whose Quantity is still above zero.
        /// </summary>
        private void UpdateBLPackage(BLPackage obj)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = mapper;
            try
            {
                blPackageDAL.Update(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:BLPackageDAL; Method:Update;\n" + exc.Message);
            }
        }

        /// <summary>
        /// The single-argument overload saves a detail. The three-argument overload above computes
        /// the reduced quantities and then calls this one.
        /// </summary>
        private void UpdatePackingListDetail(PackingListDetail obj)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            try
            {
                packingListDetailDAL.Update(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackingListDetailDAL; Method:Update;\n" + exc.Message);
            }
        }


        /// <summary>
        /// Physical delete by id. Used as the last step of a normal delete and when a reduced
        /// detail reaches zero CUM.
        /// </summary>
        private void PhysicalDeletePackingListDetail(int id)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            try
            {
                packingListDetailDAL.PhysicalDelete(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackingListDetailDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Deletes one release and reception link after its quantity has been given back.
        /// </summary>
        private void PhysicalDeleteRelPLDRelCRDRD(RelPackingListDetailRelCargoReleaseDetailReceptionDetail obj)
        {
            RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL relPLDRelCRDRDDAL = new RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL();
            relPLDRelCRDRDDAL.Map = mapper;
            try
            {
                relPLDRelCRDRDDAL.PhysicalDelete(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Deletes one serial-number link by its id. The object overload further up deletes by the
        /// fields set on the object.
        /// </summary>
        private void PhysicalDeleteRelPackageIdentifierSerialNumber(int id)
        {
            RelPackageIdentifierSerialNumberDAL rpisnDAL = new RelPackageIdentifierSerialNumberDAL();
            rpisnDAL.Map = mapper;
            try
            {
                rpisnDAL.PhysicalDelete(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackageIdentifierSerialNumberDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Deletes one package-identifier-to-detail link before the detail it names is reduced.
        /// </summary>
        private void PhysicalDeleteRelPackageIdentifierPackingListDetail(RelPackageIdentifierPackingListDetail obj)
        {
            RelPackageIdentifierPackingListDetailDAL rsiDAL = new RelPackageIdentifierPackingListDetailDAL();
            rsiDAL.Map = mapper;
            try
            {
                rsiDAL.PhysicalDelete(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackageIdentifierPackingListDetailDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Deletes the invoice-order links for the IdPackageContent currently set on the reused
        /// object.
        /// </summary>
        private void PhysicalDeleteRelPackageContentInvoiceOrder(RelPackageContentInvoiceOrder obj)
        {
            RelPackageContentInvoiceOrderDAL relPackageContentInvoiceOrderDAL = new RelPackageContentInvoiceOrderDAL();
            relPackageContentInvoiceOrderDAL.Map = mapper;
            try
            {
                relPackageContentInvoiceOrderDAL.PhysicalDelete(obj);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:RelPackageContentInvoiceOrderDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Deletes one content row of a BL package, after its invoice-order links.
        /// </summary>
        private void PhysicalDeletePackageContent(int id)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = mapper;
            try
            {
                packageContentDAL.PhysicalDelete(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackageContentDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Deletes a BL package whose Quantity has reached zero, after its contents.
        /// </summary>
        private void PhysicalDeleteBLPackage(int id)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = mapper;
            try
            {
                blPackageDAL.PhysicalDelete(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:BLPackageDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Deletes a package settings row, reached only when SettingNumber is 0.
        /// </summary>
        private void PhysicalDeletePackageSettings(int id)
        {
            PackageSettingsDAL packageSettingsDAL = new PackageSettingsDAL();
            packageSettingsDAL.Map = mapper;
            try
            {
                packageSettingsDAL.PhysicalDelete(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackageSettingsDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Deletes the package identifier after the record named by its O id has been restored.
        /// </summary>
        private void PhysicalDeletePackageIdentifier(int id)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            try
            {
                packageIdentifierDAL.PhysicalDelete(id);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                    + " Class:PackageIdentifierDAL; Method:PhysicalDelete;\n" + exc.Message);
            }
        }


        /// <summary>
        /// The detail object carries only IdPackingList and serves as the filter for the DAL call,
        /// run in its own transaction. After a rollback, failures are rethrown as they are, not
        /// wrapped.
        /// </summary>
        public void PhysicalDeletePackingListDetailByIdPackingList(int idPackingList)
        {
            PackingListDetailDAL manager = new PackingListDetailDAL();
            PackingListDetail _PackingListDetail = new PackingListDetail();
            manager.Map = this.mapper;
            _PackingListDetail.IdPackingList = idPackingList;

            try
            {
                mapper.BeginTransaction();
                manager.PhysicalDeletePackingListDetailByIdPackingList(_PackingListDetail);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
        }
               

        /// <summary>
        /// No try block and no transaction, so DAL exceptions reach the caller unwrapped. The empty
        /// list created here is replaced by the DAL result.
        /// </summary>
        public IList<PackingListDetail> SelectPackingListDetailXPartXInvoice(PackingListDetailFinder finder)
        {
            PackingListDetailDAL manager = new PackingListDetailDAL();
            IList<PackingListDetail> _List = new List<PackingListDetail>();
            manager.Map = this.mapper;    
            _List = manager.SelectPackingListDetailXPartXInvoice(finder);
            return _List;
        }

        /// <summary>
        /// Same transaction and double-wrapping pattern as the pre-packing update: a DAL failure
        /// becomes a plain Exception, which is then rolled back and wrapped as
        /// SupplyTrackUnhandledException.
        /// </summary>
        public void UpdatePackingListDetailPackLocation(PackingListDetail param)
        {
            PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
            _PackingListDetailDAL.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();

                try
                {
                    _PackingListDetailDAL.UpdatePackingListDetailPackLocation(param);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                        + " Class:PackingListDetailDAL; Method:UpdatePackingListDetailPackLocation;\n" + exc.Message);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Same pattern as the pack-location update, calling the DAL's unpack-location method.
        /// </summary>
        public void UpdatePackingListDetailUnpackLocation(PackingListDetail param)
        {
            PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
            _PackingListDetailDAL.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();

                try
                {
                    _PackingListDetailDAL.UpdatePackingListDetailUnpackLocation(param);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:PackingListDetailBLL.cs;"
                        + " Class:PackingListDetailDAL; Method:UpdatePackingListDetailUnpackLocation;\n" + exc.Message);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Seleccionar los Packing List Detail de una Guía de Transporte marítima con Pedido del Cliente
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<PackingListDetail> SelectPLDByTransportDocumentOrdernumber(PackingListDetail param)
        {
            // Pass-through query on the shared mapper with no transaction; every failure is
            // wrapped as SupplyTrackUnhandledException.
            try
            {
                PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
                IList<PackingListDetail> _List = new List<PackingListDetail>();
                _PackingListDetailDAL.Map = this.mapper;
                _List = _PackingListDetailDAL.SelectPLDByTransportDocumentOrdernumber(param);
                return _List;
            }
            catch (Exception exc)
            {
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Selecciona los Packing List Detail de nuevo Embarque, para agregar a la Recepción.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<PackingListDetail> GetPackingListDetailWReception(PackingListDetail param)
        {
            // The DAL gets no Map here and no transaction is begun. Failures are wrapped as
            // SupplyTrackUnhandledException.
            try
            {
                PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
                IList<PackingListDetail> _List = _PackingListDetailDAL.SelectPackingListDetailWReception(param);
                return _List;
            }
            catch (Exception exc)
            {
                throw new SupplyTrackUnhandledException(exc, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// The catch rethrows the exception unchanged, so callers receive it as thrown. No Map is
        /// assigned to the DAL.
        /// </summary>
        public IList<PackingListDetail> SelectPackingListDetails(PackingListDetail finder)
        {
            try
            {
                PackingListDetailDAL dal = new PackingListDetailDAL();
                return dal.SelectPackingListDetails(finder);
            }
            catch (Exception exc)
            {
                throw exc;
            }            
        }
        /// <summary>
        /// Actualiza el CRId  en null de la packinglistdetail que es reshipped
        /// </summary>
        /// <param name="p_PackingListDetail"></param>
        public void UpdatePackingListDetailUnlinkCargoReleaseInvoice(PackingListDetail p_PackingListDetail)
        {
            // Starts no transaction and never rolls back. A DAL failure is only wrapped in a plain
            // Exception with the label text.
            PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
            _PackingListDetailDAL.Map = this.mapper;
            try
            {
                _PackingListDetailDAL.UpdatePackingListDetailUnlinkCargoReleaseInvoice(p_PackingListDetail);
            }
            catch (Exception exc)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs;"
                                        + " Class:CargoReleaseDAL; Method:UpdatePackingListDetailUnlinkCargoReleaseInvoice;\n" + exc.Message);
            }
        }

        /// <summary>
        /// Direct DAL call with no Map, no transaction and no exception wrapping.
        /// </summary>
        public void UpdateReceptionDetail(PackingListDetail _Detalle)
        {
            PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
            _PackingListDetailDAL.UpdateReceptionDetail(_Detalle);
        }

        /// <summary>
        /// Direct DAL lookup that passes the argument straight to SelectDetails, with no Map and no
        /// wrapping.
        /// </summary>
        public PackingListDetail SelectDetails(int IdPacking)
        {
            PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
            return _PackingListDetailDAL.SelectDetails(IdPacking);
        }
        #endregion

        #region "Resource Transfer"

        /// <summary>
        /// Builds a reference object for the web service. The equipment number comes from the
        /// packing list, the way bill number from the transport document's Guia1, and the item from
        /// GetPackingListItemWSV2. Both numbers start as empty strings, so a missing detail,
        /// packing list or document leaves them empty rather than null.
        /// </summary>
        public PackingListItemReference GetPackingListItemReferenceWSV2(int IdPackingListDetail)
        {
            PackingListItemReference tmp = new PackingListItemReference();
            tmp.EquipmentNumber = "";
            tmp.WayBillNumber = "";
            //------------------------------------------------
            //NEGOCIO - IDPackingListDetail
            //------------------------------------------------
            PackingListDetailBLL pldBll = new PackingListDetailBLL(this.li);
            // Uses a second PackingListDetailBLL built from the same login rather than this
            // instance. The item method below then loads the same detail again through this
            // instance.
            PackingListDetail pDetail = pldBll.Select(IdPackingListDetail);
            if (pDetail != null)
            {                
                //------------------------------------------------
                //NEGOCIO - Packing List
                //------------------------------------------------
                PackingListBLL plBll = new PackingListBLL(this.li);
                PackingList pkList = plBll.Select(pDetail.IdPackingList);
                if (pkList != null)
                {
                    tmp.EquipmentNumber = pkList.EquipmentNumber;
                   
                    //------------------------------------------------
                    //NEGOCIO - IdTransportDocument
                    //------------------------------------------------
                    if (pkList.IdTransportDocument.HasValue)
                    {
                        // Reached only when the packing list has a transport document id. A
                        // document that is not found leaves WayBillNumber empty.
                        DocumentoTransporteBLL dtbll = new DocumentoTransporteBLL(this.li);
                        DocumentoTransporte objDoc = dtbll.Select(pkList.IdTransportDocument.Value);
                        if (objDoc != null)
                        {
                            tmp.WayBillNumber = objDoc.Guia1;
                        }
                    }
                }                
            }
            //------------------------------------------------
            //NEGOCIO - PackingListItem
            //------------------------------------------------
            tmp.PackingListItem = GetPackingListItemWSV2(IdPackingListDetail);
            // PackingListItem is set even when the detail was not found, and in that case it is
            // null, because GetPackingListItemWSV2 returns null for an unknown id.
            return tmp;
        }
        /// <summary>
        /// Maps one detail to a web service item and returns null when the id is not found.
        /// Optional fields are copied only when they have a value. Each related lookup, for
        /// country, part model, units, invoice, order, origin and destination, goes through its own
        /// BLL built from the same login.
        /// </summary>
        public PackingListItem GetPackingListItemWSV2(int IdPackingListDetail)
        {
            PackingListDetail p = this.Select(IdPackingListDetail);
            if (p == null) return null;
            PackingListItem tmp = new PackingListItem();
            // Quantity is a double on the detail. The explicit decimal conversion throws
            // OverflowException for NaN, infinity or values outside the decimal range.
            tmp.Quantity = (decimal)p.Quantity;
            tmp.UnpackagedQuantity = p.QtyWhitoutPackage;
            tmp.CUMQuantity = p.QtyCUM;
            // Left at the item's default when CantidadXEmpaque has no value. DateRTA below works
            // the same way.
            if (p.CantidadXEmpaque.HasValue)
            {
                tmp.QuantityPerPackage = (decimal)p.CantidadXEmpaque.Value;
            }
            if (p.DateRTA.HasValue)
            {
                tmp.RTA = p.DateRTA.Value;
            }            
            tmp.CrossDocking = p.CrossDocking;
            tmp.InEquipment = p.InEquipment;
            tmp.Recevied = p.Recibida;
            tmp.Total = p.TotalValue;
            tmp.TrackingNumber = p.TrackingNumber;
            tmp.ControlNumber = p.ControlNumber;

            //------------------------------------------------
            //NEGOCIO - IdCountryOfOrigin
            //------------------------------------------------
            if (p.CountryOfOrigin.HasValue)
            {
                // The country value is taken from the catalog row's StringVar3. A catalog row that
                // is not found leaves CountryOfOrigin unset.
                CatalogoBLL cBll = new CatalogoBLL(this.li);
                Catalogo catalogo = cBll.Select(p.CountryOfOrigin.Value);
                if (catalogo != null)
                {
                    tmp.CountryOfOrigin = catalogo.StringVar3;
                }
            }
            //------------------------------------------------
            //NEGOCIO - Part Model 2
            //------------------------------------------------
            ParteModeloBLL pmBll = new ParteModeloBLL(this.li);
            // IdPart is passed without a check, while the WMS logic above treats an IdPart of 0 or
            // less as a model-only detail.
            tmp.Material = pmBll.GetPartModelWSV2(p.IdPart);
            //------------------------------------------------
            //NEGOCIO - MeasurementUnit 
            //------------------------------------------------
            MeasurementUnitBLL mBll = new MeasurementUnitBLL(this.li);
            // The same MeasurementUnitBLL is reused further down for the CUM unit, with IdCUM
            // instead of IdMeasureUnit.
            tmp.MeasureUnit = mBll.GetMeasureUnitWSV2(p.IdMeasureUnit);            
            //------------------------------------------------
            //NEGOCIO - Invoice
            //------------------------------------------------
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(this.li);
            // Both the invoice item and the order item below are looked up through
            // IdInvoiceDetail. The order item is wrapped in a new Purchase_Order_Item_Reference.
            tmp.InvoiceItem = facturaDetalleBLL.GetPurchaseInvoiceDetailWSV2(p.IdInvoiceDetail);
            //------------------------------------------------
            //NEGOCIO - Purcharse Order
            //------------------------------------------------            
            OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(this.li);
            tmp.OrderItem = new Purchase_Order_Item_Reference();
            tmp.OrderItem.Purcharse_Order_Item = ordenDetalleBLL.GetOrderDetailXInvoiceDetailWSV2(p.IdInvoiceDetail);
            //------------------------------------------------
            //NEGOCIO - Destination
            //------------------------------------------------
            EntidadBLL eBLL = new EntidadBLL(this.li);
            // One EntidadBLL and one UbicacionBLL serve both the destination and the origin.
            UbicacionBLL ubicacionBll = new UbicacionBLL(this.li);
            Ubicacion ubc = ubicacionBll.Select(p.IdLocation);
            // Destination is built only when the location IdLocation exists; otherwise it stays
            // unset.
            if (ubc != null)
            {
                tmp.Destination = new CompanyLocation();
                tmp.Destination.Company = eBLL.GetEntityWSV2(ubc.IdEntidad);
                tmp.Destination.Location = ubicacionBll.GetLocationWSV2(ubc.IdUbicacion);
            }
            //------------------------------------------------
            //NEGOCIO - Origin
            //------------------------------------------------
            Ubicacion ubc2 = ubicacionBll.Select(p.IdOriginLocation);
            // Origin follows the same rule, using IdOriginLocation.
            if (ubc2 != null)
            {
                tmp.Origin = new CompanyLocation();
                tmp.Origin.Company = eBLL.GetEntityWSV2(ubc2.IdEntidad);
                tmp.Origin.Location = ubicacionBll.GetLocationWSV2(ubc2.IdUbicacion);
            }
            //------------------------------------------------
            //NEGOCIO - CUM Mearsurement
            //------------------------------------------------
            tmp.CUM = mBll.GetMeasureUnitWSV2(p.IdCUM);
            //------------------------------------------------

            return tmp;
        }


        //Sirve para insertar el Pakinglistdetail proveniente de Migración Ubicación - Ubicación
        public int InsertPackingListFromWMS(PackingListDetail _Detalle)
        {
            // Inserts through a DAL with no Map and no transaction, and returns the integer that
            // the DAL Insert gives back.
            PackingListDetailDAL _PackingListDetailDAL = new PackingListDetailDAL();
            return _PackingListDetailDAL.Insert(_Detalle);
        }

        #endregion

    }
}
