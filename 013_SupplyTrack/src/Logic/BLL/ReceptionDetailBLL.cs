/*
 * Implements the business rules for reception detail rows: reversing received goods, reading
 * detail data, and building a detail from an XML reception item. Both Delete overloads run in one
 * mapper transaction. Each checks its guard conditions, undoes packing-list and package-identifier
 * state, subtracts stock through UpdateLocationInventory, recomputes the transport document's RTA
 * date and re-evaluates max/min replenishment. Inventory rows touched on the way are buffered in
 * lstUpdatedInventory and written as history just before commit, or discarded on failure. Max/min
 * notifications go out only after commit. LoadXML resolves storehouse, order, release, invoice and
 * packing-list line, logging each failure, before inserting or updating the detail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Events;
using SupplyTrack.Objects;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Every private helper below creates a fresh DAL object and points its Map at the shared
    /// mapper. Reads and writes made during Delete, LoadXML or the Select methods therefore join
    /// whatever transaction mapper has open at that moment. The public entry points are the ones
    /// that begin, commit or roll back.
    /// </summary>
    public class ReceptionDetailBLL : GenericBLL<ReceptionDetail, ReceptionDetailDAL, int, ReceptionDetailFinder>
    {
        /// <summary>
        /// Holds the inventory rows inserted or changed during the current operation.
        /// UpdateLocationInventory adds or refreshes entries by IdInventory.
        /// CreateHistoryEntriesForAllUpdatedInventory writes one history row per entry and then
        /// empties the list. The Delete catch blocks empty it on failure, so the next call on the
        /// same instance starts with nothing buffered.
        /// </summary>
        protected readonly List<Inventory> lstUpdatedInventory;

        /// <summary>
        /// The buffer is created once per instance and reused by every call made on that instance.
        /// </summary>
        public ReceptionDetailBLL(LoginInfo info) : base(info) 
        {
            lstUpdatedInventory = new List<Inventory>();
        }

        /// <summary>
        /// Reverses one received reception detail and returns the IdInventory values that
        /// CheckReceptionDetailForMaxMinConfig reports as under minimum while an open event already
        /// exists; that list can be empty. Any exception clears the inventory buffer, rolls back if
        /// mapper still reports a session, and is rethrown. SupplyTrack exceptions are rethrown as
        /// they are, others wrapped as SupplyTrackUnhandledException. A notification for a newly
        /// created max/min event is sent only after the commit.
        /// </summary>
        public List<int> Delete(int idReceptionDetail)
        {
            try
            {
                // The transaction starts before the guards, so a validation exception thrown by a
                // guard is handled by the same rollback path as a database failure.
                mapper.BeginTransaction();
                // The detail and its reception are loaded first: the guards need the detail's
                // quantities, and the inventory delta later needs reception.IdLocation.
                ReceptionDetail receptionDetail = SelectReceptionDetail(idReceptionDetail);
                Reception reception = SelectReception(receptionDetail.IdReception);

                // Deletion is allowed only while QuantityWithoutStorage still equals QuantityCUM.
                // Example: 20 received with 20 not stored passes; 20 received with 15 not stored
                // throws the validation error coded 1BLL202.
                if (receptionDetail.QuantityWithoutStorage != receptionDetail.QuantityCUM)
                {
                    throw new SupplyTrackValidationException("1BLL202");
                }

                // Any positive QtyImpoExpo blocks the delete with code 1BLL203; zero or a negative
                // value passes.
                if (receptionDetail.QtyImpoExpo > 0)
                {
                    throw new SupplyTrackValidationException("1BLL203");
                }

                // ValidaLORMETO is called with package false, so it matches LORMETO rows on
                // IdReceptionDetail; finding any row blocks the delete with code 1BLL219.
                if (ValidaLORMETO(receptionDetail.IdReceptionDetail, false))
                {
                    throw new SupplyTrackValidationException("1BLL219");
                }

                // The packing list line this detail was received against is loaded through the
                // finder, and its first element is taken; indexing [0] requires the finder to
                // return at least one row.
                PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
                packingListDetailFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                PackingListDetail packingListDetail = SelectPackingListDetail(packingListDetailFinder)[0];
                // The packing list line is marked not received and its DateRTA reset to
                // DateTime.MinValue. That is the value GetDateRTA starts from, so this line can no
                // longer raise the transport document's RTA date when UpdateBL recomputes it
                // below.
                packingListDetail.Recibida = false;
                packingListDetail.DateRTA = DateTime.MinValue;

                // The received quantity goes back into the unpackaged balance. Example:
                // QtyWhitoutPackage 0 with QuantityCUM 20 becomes 20 before the line is saved.
                packingListDetail.QtyWhitoutPackage += receptionDetail.QuantityCUM;
                UpdatePackingListDetail(packingListDetail);

                // A stock delta is built with the same keys as an inventory row: the reception's
                // location, then part plus supplier when IdPart is positive, otherwise model plus
                // customer, and then CUM and WMS status. The keys of the branch not taken keep
                // their default values.
                Inventory inventory = new Inventory();
                inventory.IdLocation = reception.IdLocation;
                if (packingListDetail.IdPart > 0)
                {
                    inventory.IdPart = packingListDetail.IdPart;
                    inventory.IdSupplier = packingListDetail.IdSupplier;
                }
                else
                {
                    inventory.IdModel = packingListDetail.IdModel;
                    inventory.IdCustomer = packingListDetail.IdCustomer;
                }
                inventory.IdCUM = packingListDetail.IdCUM;
                // The stock is negated, so receiving 20 units is undone by adding -20 to the
                // matching inventory row.
                inventory.Stock = receptionDetail.QuantityCUM * -1;
                inventory.IdStatusWMS = receptionDetail.IdStatusWMS;

                // Applies the delta and, when inventory changes are allowed for the company,
                // buffers the touched row for the history entries written before commit.
                UpdateLocationInventory(inventory);

                // Serial-number links of this detail are detached by setting their
                // IdReceptionDetail to -1, not deleted, so the serial records remain after the
                // detail row is gone.
                RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
                relPackageIdentifierSerialNumberFinder.IdReceptionDetail = idReceptionDetail;
                IList<RelPackageIdentifierSerialNumber> lstRpis = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);
                foreach (RelPackageIdentifierSerialNumber rpis in lstRpis)
                {
                    rpis.IdReceptionDetail = -1;
                    UpdateRelPackageIdentifierSerialNumber(rpis);
                }

                // Dependent rows are removed before the detail itself, in this order: sub-maquila
                // movements, cargo-release links, then the physical delete of the reception
                // detail.
                DeleteSubMaquilaMovement(receptionDetail.IdReceptionDetail);

                DeleteRelCargoReleaseDetailReceptionDetail(receptionDetail.IdReceptionDetail);

                DeleteReceptionDetail(receptionDetail.IdReceptionDetail);
                
                // The transport document's RTA date is recomputed only when
                // AllowWMSWithoutTransportDocument is false. UpdateBL takes the first matching
                // document, so with the setting false a transport document must exist for the
                // packing list.
                if (!new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AllowWMSWithoutTransportDocument").BoolResult)
                    UpdateBL(packingListDetail.IdPackingList);
                
                // Re-evaluates max/min replenishment using the detail's WMS status and the packing
                // list line's part or model. ret is the id of a newly inserted MaxMinEvent or 0,
                // and the out list receives the inventory ids already under minimum with an open
                // event.
                List<int> lstIdPackagingListDetail = null;
                int ret = CheckReceptionDetailForMaxMinConfig(receptionDetail, reception, packingListDetail, out lstIdPackagingListDetail);
                
                // When the packing list line belongs to a max/min event, the event's IdReception
                // is set to the reception of the last detail the query returns for that line, or
                // -1 when none is returned. This runs after the physical delete, within the same
                // transaction.
                if (packingListDetail.IdMaxMinEvent > 0)
                {
                    int IdReception = -1;

                    ReceptionDetailFinder finder = new ReceptionDetailFinder();
                    finder.IdPackingListDetail = packingListDetail.IdPackingListDetail;
                    IList<ReceptionDetail> rd = SelectReceptionDetail(finder);
                    if (rd.Count > 0)
                    {
                        IdReception = rd[rd.Count - 1].IdReception;
                    }

                    MaxMinEvent mme = SelectMaxMinEvent(packingListDetail.IdMaxMinEvent);
                    mme.IdReception = IdReception;
                    UpdateMaxMinEvent(mme);
                }
                // History rows are written after every inventory change and before commit, so each
                // buffered row is logged once, with the stock it holds at the end of this
                // operation.
                CreateHistoryEntriesForAllUpdatedInventory();
                // Commit happens before any notification is sent, so an event id passed to
                // SendNotification refers to a row that is already stored.
                mapper.CommitTransaction();

                // A notification is sent only when a new event was created. A fresh LoginInfo is
                // built from this instance's culture, login, company and rights for
                // MaxMinEventBLL, and the site directory comes from the DirSitio app setting. An
                // exception thrown here still reaches the catch blocks below.
                if (ret > 0)
                {
                    LoginInfo objLoginInfo = new LoginInfo();
                    objLoginInfo.Culture = this.Culture;
                    objLoginInfo.Login = login;
                    objLoginInfo.IdCompany = idCompany;
                    objLoginInfo.Rights = rights;
                    MaxMinEventBLL objMaxMinEventBLL = new MaxMinEventBLL(objLoginInfo);
                    objMaxMinEventBLL.SendNotification(ret, "Generar", objLoginInfo.Culture, objLoginInfo.Login, objLoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                }

                // The returned list comes from CheckReceptionDetailForMaxMinConfig and holds
                // IdInventory values, not packing list line ids.
                return lstIdPackagingListDetail;
            }
            catch (SupplyTrackException ex)
            {
                // Buffered inventory is dropped so no history is written for changes that are
                // being rolled back; rollback happens only if mapper still reports an open
                // session.
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex) 
            {
                // Any other exception is wrapped with the connection, the login and the current
                // request URL. Reading HttpContext.Current.Request means this path expects to run
                // inside a web request.
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Writes one history row per buffered entry and then empties the buffer, so a second call
        /// on the same instance does not log the same rows again. The logged stock is the row's
        /// total after the change, not the delta: a row that went from 50 to 30 is logged as 30.
        /// </summary>
        private void CreateHistoryEntriesForAllUpdatedInventory()
        {
            foreach (Inventory inventory in lstUpdatedInventory)
            {
                AddInventoryHistory(inventory);
            }
            lstUpdatedInventory.Clear();
        }
        /// <summary>
        /// The history row takes the inventory id and stock from the buffered entry and is stamped
        /// with DateTime.Now, which is local server time.
        /// </summary>
        private void AddInventoryHistory(Inventory inventory)
        {
            InventoryHistoricalMovement inventoryHistory = new InventoryHistoricalMovement();
            inventoryHistory.IdInventory = inventory.IdInventory;
            inventoryHistory.Stock = inventory.Stock;
            inventoryHistory.Date = System.DateTime.Now;
            int i = InsertInventoryHistoricalMovement(inventoryHistory);
        }
        /// <summary>
        /// Returns the first transport document matching the finder. The [0] index sits inside the
        /// try, so an empty result also surfaces as the prefixed DAL exception rather than as a
        /// bare index error.
        /// </summary>
        private DocumentoTransporte SelectBL(DocumentoTransporteFinder blFinder)
        {
            DocumentoTransporteDAL blDAl = new DocumentoTransporteDAL();
            blDAl.Map = mapper;
            DocumentoTransporte bl = null;
            try
            {
                bl = blDAl.Select(blFinder)[0];
            }
            catch (Exception ex)
            {
                // The message is prefixed with the tier, location, class and method, followed by
                // the original message; the new exception carries only that text and not the
                // original exception object. The same prefix pattern recurs in the wrappers below.
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:DocumentoTransporteDAL; Method:SelectBL;\n" + ex.Message);
            }

            return bl;
        }
        /// <summary>
        /// Finds the transport document of this company linked to the packing list (the finder's
        /// PackingList flag set), sets FechaRTA to the latest RTA date over all of its packing
        /// lists, and saves it. Both Delete paths call it after resetting the relevant DateRTA
        /// values, so GetDateRTA sees them already reset.
        /// </summary>
        private void UpdateBL(int idPackingList)
        {
            DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
            finder.IdCompania = idCompany;
            finder.IdPackingList = idPackingList;
            finder.PackingList = true;

            DocumentoTransporte bl = SelectBL(finder);
            bl.FechaRTA = GetDateRTA(bl.IdDocumentoTransporte);
            Update(bl);
        }
        private void Update(DocumentoTransporte bl)
        {
            DocumentoTransporteDAL blDAL = new DocumentoTransporteDAL();
            blDAL.Map = mapper;

            try
            {
                blDAL.Update(bl);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:DocumentoTransporteDAL; Method:Update;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Returns every packing list matching the finder; GetDateRTA fills IdTransportDocument to
        /// list the packing lists of one document.
        /// </summary>
        private IList<PackingList> SelectPackingList(PackingListFinder packingListFinder)
        {
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;
            IList<PackingList> lisPackingList;
            try
            {
                lisPackingList = packingListDAL.Select(packingListFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackingListDAL; Method:SelectPackingList;\n" + ex.Message);
            }
            return lisPackingList;
        }
        /// <summary>
        /// Loads the bulk packages of a packing list in the current culture and attaches to each
        /// package its identifiers with IdIdentifierP 0, the same parent field
        /// SelectPackageIdentifierChild filters on. One identifier finder is reused for every
        /// package, with only IdBLPackage replaced on each pass. A failure in either query rolls
        /// back the mapper transaction before the prefixed exception is thrown.
        /// </summary>
        private IList<BLPackage> SelectPackages(int idPackingList)
        {
            IList<BLPackage> lstResultsp = new List<BLPackage>();

            BLPackageDAL objBlPackageDAL = new BLPackageDAL();
            BLPackageFinder objBlPackageFinder = new BLPackageFinder();
            objBlPackageFinder.Culture = culture;
            objBlPackageFinder.IdPackingList = idPackingList;
            objBlPackageFinder.BulkPackage = true;

            try
            {
                lstResultsp = objBlPackageDAL.Select(objBlPackageFinder);
            }
            catch (Exception ex)
            {
                // The rollback runs here, before the exception reaches a caller's catch; the catch
                // blocks in the Delete methods roll back again only if mapper still reports an
                // open session.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:BlPackageDAL; Method:SelectPackages;\n" + ex.Message);
            }

            PackageIdentifierDAL objPackageIdentifierDAL = new PackageIdentifierDAL();
            PackageIdentifierFinder objPackageIdentifierFinder = new PackageIdentifierFinder();

            try
            {
                foreach (var blPackage in lstResultsp)
                {
                    objPackageIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
                    objPackageIdentifierFinder.IdIdentifierP = 0;
                    blPackage.LstPackageIdentifier = objPackageIdentifierDAL.Select(objPackageIdentifierFinder);
                }
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:packageIdentifierDAL; Method:SelectPackages;\n" + ex.Message);
            }
            return lstResultsp;
        }
        /// <summary>
        /// Returns the packing list's detail lines flagged WithoutPackage, with YMSReception false,
        /// in the current culture. These are the loose lines whose DateRTA GetDateRTA compares
        /// alongside the package identifiers.
        /// </summary>
        private IList<PackingListDetail> SelectDetailsWithoutPackage(int idPackingList)
        {
            PackingList objPackingList = new PackingList();
            PackingListDetailDAL objPackingListDetailDAL = new PackingListDetailDAL();
            objPackingListDetailDAL.Map = mapper;
            PackingListDetailFinder objPackingListDetailFinder = new PackingListDetailFinder();
            objPackingListDetailFinder.IdPackingList = idPackingList;
            objPackingListDetailFinder.Culture = culture;
            objPackingListDetailFinder.WithoutPackage = true;
            objPackingListDetailFinder.YMSReception = false;
            return objPackingListDetailDAL.Select(objPackingListDetailFinder);
        }
        /// <summary>
        /// Reloads a package by id. Delete by package uses it to obtain the IdPackingList that it
        /// passes to UpdateBL.
        /// </summary>
        private BLPackage SelectBLPackage(int idBLPackage)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = mapper;
            BLPackage blPackage;
            try
            {
                blPackage = blPackageDAL.Select(idBLPackage);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:BLPackageDAL; Method:SelectBLPackage;\n" + ex.Message);
            }
            return blPackage;
        }
        /// <summary>
        /// Computes a transport document's latest RTA date. It starts from DateTime.MinValue, walks
        /// every packing list of the document, and keeps the greatest DateRTA among the loose
        /// detail lines and the top-level identifiers of the bulk packages. Example: lines at T1
        /// and T3 and an identifier at T2, with T1 &lt; T2 &lt; T3, give T3. When nothing is later
        /// than the starting value, DateTime.MinValue is returned, the same value the Delete
        /// methods write into reset rows.
        /// </summary>
        private DateTime? GetDateRTA(int idBL)
        {
            DateTime? dateRTA = DateTime.MinValue;
            PackingListFinder packingListFinder = new PackingListFinder();
            packingListFinder.IdTransportDocument = idBL;
            IList<PackingList> lstPackingList = SelectPackingList(packingListFinder);

            foreach (PackingList packingList in lstPackingList)
            {
                IList<PackingListDetail> lstpackingListDetail = SelectDetailsWithoutPackage(packingList.IdPackingList);
                IList<BLPackage> lstBlPackage = SelectPackages(packingList.IdPackingList);

                foreach (PackingListDetail detail in lstpackingListDetail)
                {
                    // The comparison is lifted to nullable values; the running value is never
                    // null, so a null DateRTA, where the type allows one, compares false and never
                    // becomes the maximum.
                    if (detail.DateRTA > dateRTA) dateRTA = detail.DateRTA;
                }

                foreach (BLPackage blPackage in lstBlPackage)
                {
                    foreach (PackageIdentifier packageIdentifier in blPackage.LstPackageIdentifier)
                    {
                        if (packageIdentifier.DateRTA > dateRTA) dateRTA = packageIdentifier.DateRTA;
                    }
                }
            }
            return dateRTA;
        }
        /// <summary>
        /// Returns true when at least one LORMETO row references the identifier. With package true
        /// the finder matches on IdPackageIdentifier, otherwise on IdReceptionDetail. On failure it
        /// rolls back the open session itself before rethrowing, with the same exception handling
        /// as the public methods.
        /// </summary>
        private bool ValidaLORMETO(int identifier, bool package)
        {
            try
            {
                LORMETOFinder LORMETOFinder = new LORMETOFinder();
                if (package)
                    LORMETOFinder.IdPackageIdentifier = identifier;
                else
                    LORMETOFinder.IdReceptionDetail = identifier;
                if (!(SelectLORMETO(LORMETOFinder).Count > 0)) return false;
                return true;
            }
            catch (SupplyTrackException exyw)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exyw;
            }
            catch (Exception exip)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exip, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Reverses the reception of one package within a reception. It selects the package's
        /// identifiers for this reception, YMS location and equipment flag, and refuses the whole
        /// operation if any identifier has a storage assignment (1BLL202) or LORMETO rows
        /// (1BLL219). It then un-receives each identifier and all its descendants, shrinks or
        /// deletes the reception details they fed, subtracts each package content's received
        /// quantity from inventory, and re-evaluates max/min per content row. Finally it deletes
        /// the reception-package-content link, refreshes the transport document and the affected
        /// events, writes history, commits, and notifies each new event.
        /// </summary>
        public List<int> Delete(int idReception, BLPackage blPackage)
        {
            try
            {
                int ret;
                List<int> lstIntRet = new List<int>();
                // All work up to CommitTransaction runs in this transaction, so a guard failing in
                // the loop below undoes nothing because nothing has been written yet.
                mapper.BeginTransaction();

                List<int> lstIdPackagingListDetail = null;
                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                packageIdentifierFinder.IdReception = idReception;
                packageIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
                packageIdentifierFinder.IdYMSLocation = blPackage.IdYMSLocation;
                packageIdentifierFinder.InEquipment = blPackage.InEquipment;
                IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);

                // Every identifier is checked in a first pass before any update, so an identifier
                // blocked late in the list stops the operation before earlier identifiers are
                // changed.
                foreach (PackageIdentifier packageIdentifier in lstPackageIdentifier)
                {
                    // A positive IdStorageWMS stops the delete with 1BLL202, the same code the
                    // single-detail Delete uses when part of the quantity has been stored.
                    if (packageIdentifier.IdStorageWMS > 0)
                    {
                        throw new SupplyTrackValidationException("1BLL202");
                    }
                    if (ValidaLORMETO(packageIdentifier.IdPackageIdentifier, true))
                    {
                        throw new SupplyTrackValidationException("1BLL219");
                    }
                }

                // The reception is needed for its IdLocation, which keys both the reception-detail
                // reduction and the inventory deltas below.
                Reception reception = SelectReception(idReception);
                // Collects the distinct IdPackingListDetail values touched by
                // UpdateReceptionDetail; UpdateMaxMinEvent walks this list before commit.
                List<int> lstUpdatedPackingListDetail = new List<int>();
                foreach (PackageIdentifier packageIdentifier in lstPackageIdentifier)
                {
                    // Un-receives the identifier: Recived false, IdReception and IdStatusWMS -1,
                    // and DateRTA DateTime.MinValue, so GetDateRTA no longer counts it when
                    // UpdateBL runs.
                    packageIdentifier.Recived = false;
                    packageIdentifier.IdReception = -1;
                    packageIdentifier.IdStatusWMS = -1;
                    packageIdentifier.DateRTA = DateTime.MinValue;
                    UpdatePackageIdentifier(packageIdentifier);

                    // Reduces the reception details this identifier contributed to, before moving
                    // on to its descendants, and records their packing list lines in
                    // lstUpdatedPackingListDetail.
                    UpdateReceptionDetail(idReception, packageIdentifier.IdPackageIdentifier, blPackage.IdYMSLocation, reception.IdLocation, lstUpdatedPackingListDetail);

                    // SelectPackageIdentifierChild returns every descendant, not only direct
                    // children, so nested identifiers at any depth are reset the same way and
                    // their reception quantities removed.
                    IList<PackageIdentifier> lstChild = SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
                    foreach (PackageIdentifier item in lstChild)
                    {
                        item.IdReception = -1;
                        item.Recived = false;
                        item.IdStatusWMS = -1;
                        item.DateRTA = DateTime.MinValue;
                        UpdatePackageIdentifier(item);
                        UpdateReceptionDetail(idReception, item.IdPackageIdentifier, blPackage.IdYMSLocation, reception.IdLocation, lstUpdatedPackingListDetail);
                    }
                }


                // Package contents are selected with the same four keys as the identifiers above:
                // reception, package, YMS location and equipment flag.
                PackageContentFinder packageContentFinder = new PackageContentFinder();
                packageContentFinder.IdReception = idReception;
                packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                packageContentFinder.IdYMSLocation = blPackage.IdYMSLocation;
                packageContentFinder.InEquipment = blPackage.InEquipment;
                IList<PackageContent> lstPackagingContent = SelectPackageContent(packageContentFinder);

                // One Inventory object is reused as the stock delta for every content row; each
                // pass overwrites its part, model, supplier, customer, CUM, stock and status. Part
                // rows set model and customer to -1, and model rows set part and supplier to -1.
                Inventory inventoryFinder = new Inventory();
                inventoryFinder.IdLocation = reception.IdLocation;

                // These are scratch objects holding only the fields
                // CheckReceptionDetailForMaxMinConfig reads: quantity and WMS status on the
                // detail; part or model and supplier on the line. They are reused across content
                // rows.
                ReceptionDetail receptionDetail = new ReceptionDetail();
                PackingListDetail packingListDetail = new PackingListDetail();

                // An empty content list skips inventory and max/min work entirely, leaving
                // lstIdPackagingListDetail null for the return.
                foreach (PackageContent packageContent in lstPackagingContent)
                {
                    if (packageContent.IdPart > 0)
                    {
                        inventoryFinder.IdPart = packageContent.IdPart;
                        inventoryFinder.IdModel = -1;
                        inventoryFinder.IdSupplier = packageContent.IdSupplier;
                        inventoryFinder.IdCustomer = -1;

                        packingListDetail.IdPart = packageContent.IdPart;
                        packingListDetail.IdSupplier = packageContent.IdSupplier;
                    }
                    else
                    {
                        inventoryFinder.IdPart = -1;
                        inventoryFinder.IdModel = packageContent.IdModel;
                        inventoryFinder.IdSupplier = -1;
                        inventoryFinder.IdCustomer = packageContent.IdCustomer;

                        packingListDetail.IdModel = packageContent.IdModel;
                        // For model rows the customer id goes into IdSupplier, because
                        // CheckReceptionDetailForMaxMinConfig copies IdSupplier into the
                        // configuration finder's IdSupplierCustomer for parts and models alike.
                        packingListDetail.IdSupplier = packageContent.IdCustomer;
                    }

                    inventoryFinder.IdCUM = packageContent.IdCUM;
                    // The delta is negative: a ReceivedQuantity of 12 removes 12 units from the
                    // matching inventory row.
                    inventoryFinder.Stock = (packageContent.ReceivedQuantity) * -1;
                    inventoryFinder.IdStatusWMS = packageContent.IdStatusWMS;

                    // Applies the delta and buffers the touched row for history, subject to the
                    // company's AllowAlterInventory setting.
                    UpdateLocationInventory(inventoryFinder);

                    //Update Reception detail LOCATION for maximnun-mimimun verification
                    receptionDetail.ReceivedQuantity = packageContent.ReceivedQuantity;
                    receptionDetail.IdStatusWMS = packageContent.IdStatusWMS;

                    // Each content row may create its own max/min event, and positive ids are
                    // queued for notification. lstIdPackagingListDetail is replaced on every pass,
                    // so the method returns only the list produced for the last content row.
                    ret = CheckReceptionDetailForMaxMinConfig(receptionDetail, reception, packingListDetail, out lstIdPackagingListDetail);
                    if (ret > 0) lstIntRet.Add(ret);
                }

                // The links between this reception and the package are deleted by the same four
                // keys used to select the identifiers and contents.
                RelReceptionPackageContent relReceptionPackageContent = new RelReceptionPackageContent();
                relReceptionPackageContent.IdReception = idReception;
                relReceptionPackageContent.IdBLPackage = blPackage.IdBLPackage;
                relReceptionPackageContent.IdYMSLocation = blPackage.IdYMSLocation;
                relReceptionPackageContent.InEquipment = blPackage.InEquipment;
                DeleteRelReceptionPackageContent(relReceptionPackageContent);

                // Reloads the package to read its IdPackingList, then recomputes the transport
                // document's RTA date. Unlike the single-detail Delete, this call does not depend
                // on the AllowWMSWithoutTransportDocument setting.
                BLPackage blChangedPackageBlPackage = SelectBLPackage(blPackage.IdBLPackage);
                UpdateBL(blChangedPackageBlPackage.IdPackingList);

                // Refreshes IdReception on every max/min event linked to the packing list lines
                // touched by the reductions above.
                UpdateMaxMinEvent(lstUpdatedPackingListDetail);
                // History is written after all inventory deltas, so a row touched by several
                // content rows is logged once with its final stock.
                CreateHistoryEntriesForAllUpdatedInventory();
                mapper.CommitTransaction();

                // Each new event id is notified separately after commit, with a fresh LoginInfo
                // and the DirSitio app setting; a failure here reaches the catch blocks after the
                // data is already committed.
                if (lstIntRet != null)
                {
                    foreach (int retVar in lstIntRet)
                    {
                        LoginInfo objLoginInfo = new LoginInfo();
                        objLoginInfo.Culture = this.Culture;
                        objLoginInfo.Login = login;
                        objLoginInfo.IdCompany = idCompany;
                        objLoginInfo.Rights = rights;
                        MaxMinEventBLL objMaxMinEventBLL = new MaxMinEventBLL(objLoginInfo);
                        objMaxMinEventBLL.SendNotification(retVar, "Generar", objLoginInfo.Culture, objLoginInfo.Login, objLoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                    }
                }

                // Returns the IdInventory values reported for the last content row, or null when
                // the package had no content rows.
                return lstIdPackagingListDetail;
            }
            catch (SupplyTrackException ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }

            catch (Exception ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Physically deletes a reception detail by id. Both callers remove its sub-maquila
        /// movements first, and the single-detail Delete also removes its cargo-release links
        /// first.
        /// </summary>
        private void DeleteReceptionDetail(int idReceptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try
            {
                receptionDetailDAL.PhysicalDelete(idReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDetailDAL; Method:PhysicalDelete;\n"+ex.Message);
            }
        }

        /// <summary>
        /// Deletes the cargo-release links of a reception detail; the link object passed as the
        /// delete key carries only IdReceptionDetail.
        /// </summary>
        private void DeleteRelCargoReleaseDetailReceptionDetail(int idReceptionDetail)
        {
            RelCargoReleaseDetailReceptionDetailDAL relCargoReleaseDetailReceptionDetailDAL = new RelCargoReleaseDetailReceptionDetailDAL();
            relCargoReleaseDetailReceptionDetailDAL.Map = mapper;
            RelCargoReleaseDetailReceptionDetail finder = new RelCargoReleaseDetailReceptionDetail();
            finder.IdReceptionDetail = idReceptionDetail;
            try
            {
                relCargoReleaseDetailReceptionDetailDAL.PhysicalDelete(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDetailDAL; Method:DeleteRelCargoReleaseDetailReceptionDetail;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the reception-package-content link rows identified by the key fields set on the
        /// object passed in.
        /// </summary>
        private void DeleteRelReceptionPackageContent(RelReceptionPackageContent relReceptionPackageContent)
        {
            RelReceptionPackageContentDAL relReceptionPackageContentDAL = new RelReceptionPackageContentDAL();
            relReceptionPackageContentDAL.Map = mapper;
            try
            {
                relReceptionPackageContentDAL.PhysicalDelete(relReceptionPackageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:RelReceptionPackageContentDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        private void PhysicalDeleteInventory(int idInventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            try
            {
                inventoryDAL.PhysicalDelete(idInventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:InventoryDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Public. It removes the sub-maquila movements of a detail using a SubMaquila carrying
        /// only IdReceptionDetail. Because it runs on the shared mapper, it joins any transaction
        /// already open and opens none itself.
        /// </summary>
        public void DeleteSubMaquilaMovement(int idReceptionDetail)
        {
            SubMaquilaDAL subMaquilaDAL = new SubMaquilaDAL();
            SubMaquila subMaquila = new SubMaquila();
            subMaquila.IdReceptionDetail = idReceptionDetail;
            subMaquilaDAL.Map = mapper;
            try
            {
                subMaquilaDAL.DeleteSubMaquilaMovement(subMaquila);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDetailDAL; Method:DeleteSubMaquilaMovement;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Reads the detail's date data on the shared mapper without opening a transaction of its
        /// own.
        /// </summary>
        public ReceptionDetail SelectReceptionDetailDates(int idReceptionDetail)
        {
             ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
             receptionDetailDAL.Map = mapper;
             ReceptionDetail receptionDetail;
             try
             {
                 receptionDetail = receptionDetailDAL.SelectReceptionDetailDates(idReceptionDetail);
             }
             catch (Exception ex)
             {
                 throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDetailDAL; Method:SelectReceptionDetailDates;\n" + ex.Message);
             }
             return receptionDetail;
        }

        /// <summary>
        /// Looks up the detail matching an invoice-detail finder on the shared mapper; it opens no
        /// transaction and wraps failures with the prefixed message.
        /// </summary>
        public ReceptionDetail SelectReceptionDetailxInvoiceDetail(ReceptionDetailFinder param)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try
            {
                return receptionDetailDAL.SelectReceptionDetailxInvoiceDetail(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Single reception read by id; both Delete paths use the result's IdLocation.
        /// </summary>
        private Reception SelectReception(int idReception)
        {
            ReceptionDAL receptionDAL = new ReceptionDAL();
            receptionDAL.Map = mapper;
            Reception reception = new Reception();
            try
            {
                reception = receptionDAL.Select(idReception);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDAL; Method:Select;\n"+ex.Message);
            }
            return reception;
        }

        /// <summary>
        /// Single detail read by id; the single-detail Delete relies on the result for every guard
        /// and for the quantities it reverses.
        /// </summary>
        private ReceptionDetail SelectReceptionDetail(int idReceptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            ReceptionDetail result = new ReceptionDetail(); 
            try
            {
                result = receptionDetailDAL.Select(idReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }
            return result;
        }

        private IList<RelPartLocationSupplier> SelectRelPartLocationSupplier(RelPartModelLocationFinder relPartModelLocationFinder)
        {
            RelPartLocationSupplierDAL relPartLocationSupplierDAL = new RelPartLocationSupplierDAL();
            relPartLocationSupplierDAL.Map = mapper;
            IList<RelPartLocationSupplier> lstRpls;
            try
            {
                lstRpls = relPartLocationSupplierDAL.Select(relPartModelLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:RelPartLocationSupplierDAL; Method:Select;\n" + ex.Message);
            }
            return lstRpls;
        }

        private IList<RelModelLocationCustomer> SelectRelModelLocationCustomer(RelPartModelLocationFinder relPartModelLocationFinder)
        {
            RelModelLocationCustomerDAL relModelLocationCustomerDAL = new RelModelLocationCustomerDAL();
            relModelLocationCustomerDAL.Map = mapper;
            IList<RelModelLocationCustomer> lstRpls;
            try
            {
                lstRpls = relModelLocationCustomerDAL.Select(relPartModelLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:RelModelLocationCustomerDAL; Method:Select;\n" + ex.Message);
            }
            return lstRpls;
        }

        /// <summary>
        /// Finder-based read of packing list lines; the single-detail Delete takes the first
        /// element of the result.
        /// </summary>
        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            IList<PackingListDetail> lstPackingListDetail;
            try
            {
                lstPackingListDetail = packingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackingListDetail;
        }

        private PackingList SelectPackingList(int idPackingList)
        {
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;
            PackingList packingList = new PackingList();
            try
            {
                packingList = packingListDAL.Select(idPackingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackingListDAL; Method:Select;\n" + ex.Message);
            }
            return packingList;
        }

        private IList<StatusWMS> SelectStatusWMS(StatusWMSFinder statusWMSFinder)
        {
            StatusWMSDAL statusWMSDAL = new StatusWMSDAL();
            statusWMSDAL.Map = mapper;

            IList<StatusWMS> lstStatusWMS;

            try
            {
                lstStatusWMS = statusWMSDAL.Select(statusWMSFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:StatusWMSDAL; Method:Select;\n" + ex.Message);
            }
            return lstStatusWMS;
        }

        /// <summary>
        /// Returns every identifier matching the finder. It serves both the package-level selection
        /// in Delete and the one-level child queries of SelectPackageIdentifierChild.
        /// </summary>
        private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            IList<PackageIdentifier> lstPackageIdentifier;
            try
            {
                lstPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackageIdentifier;
        }

        /// <summary>
        /// Collects all descendants of an identifier depth-first: each child is added and
        /// immediately followed by its own descendants. Example: A has children B and C, and B has
        /// child D, so the result for A is B, D, C. Each level costs one query, and the recursion
        /// ends only if the parent links contain no cycle.
        /// </summary>
        private List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
        {
            List<PackageIdentifier> lstResult = new List<PackageIdentifier>();
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            packageIdentifierFinder.IdIdentifierP = idPackageIdentifier;
            IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);

            foreach (PackageIdentifier packageIdentifier in lstPackageIdentifier)
            {
                lstResult.Add(packageIdentifier);
                foreach (PackageIdentifier _packageIdentifier in SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier))
                {
                    lstResult.Add(_packageIdentifier);
                }
            }
            return lstResult;
        }

        /// <summary>
        /// Lists the links from a package identifier (RelFinder.MainId) to packing list lines. Each
        /// link carries the QtyCUM and JustifiedQuantity that UpdateReceptionDetail subtracts.
        /// </summary>
        private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
        {
            RelPackageIdentifierPackingListDetailDAL relPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPackageIdentifierPackingListDetailDAL.Map = mapper;
            IList<RelPackageIdentifierPackingListDetail> lstRelPackageIdentifierPackingListDetail;
            try
            {
                lstRelPackageIdentifierPackingListDetail = relPackageIdentifierPackingListDetailDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
            return lstRelPackageIdentifierPackingListDetail;
        }

        /// <summary>
        /// Finder-based read of reception details; the Delete paths, UpdateMaxMinEvent and the
        /// public Select override all use it.
        /// </summary>
        private IList<ReceptionDetail> SelectReceptionDetail(ReceptionDetailFinder receptionDetailFinder)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            IList<ReceptionDetail> lstReceptionDetail;
            try
            {
                lstReceptionDetail = receptionDetailDAL.Select(receptionDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDAL; Method:Select;\n" + ex.Message);
            }
            return lstReceptionDetail;
        }

        /// <summary>
        /// Returns serial-number links matching the finder, either by reception detail or by
        /// packing list line and identifier.
        /// </summary>
        private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder)
        {
            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();

            relPackageIdentifierSerialNumberDAL.Map = mapper;

            IList<RelPackageIdentifierSerialNumber> lstRpis;

            try
            {
                lstRpis = relPackageIdentifierSerialNumberDAL.Select(relPackageIdentifierSerialNumberFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + ex.Message);
            }
            return lstRpis;
        }

        /// <summary>
        /// Reads LORMETO rows through DRMDAL; ValidaLORMETO only checks whether the result has any
        /// rows, while the public overload attaches the rows to the detail.
        /// </summary>
        private IList<LORMETO> SelectLORMETO(LORMETOFinder lormetoFinder)
        {
            DRMDAL DRMDAL = new DRMDAL();

            DRMDAL.Map = mapper;

            IList<LORMETO> lstLormeto;

            try
            {
                lstLormeto = DRMDAL.Select(lormetoFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:DRMDAL; Method:Select;\n" + ex.Message);
            }
            return lstLormeto;
        }

        /// <summary>
        /// Finder-based inventory read, used for the seven-key match in UpdateLocationInventory and
        /// the narrower match in the max/min check.
        /// </summary>
        private IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            IList<Inventory> lstInventory;
            try
            {
                lstInventory = inventoryDAL.Select(inventoryFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:InventoryDAL; Method:Select;\n" + ex.Message);
            }
            return lstInventory;
        }

        /// <summary>
        /// Returns the package contents matching the finder, each with the received quantity and
        /// keys that Delete by package turns into an inventory delta.
        /// </summary>
        private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = mapper;
            IList<PackageContent> lstPackageContent;
            try
            {
                lstPackageContent = packageContentDAL.Select(packageContentFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackageContent;
        }

        /// <summary>
        /// Single event read; the caller changes IdReception on the result and writes it back.
        /// </summary>
        private MaxMinEvent SelectMaxMinEvent(int id)
        {
            MaxMinEventDAL mme = new MaxMinEventDAL();
            mme.Map = mapper;
            try { return mme.Select(id); }
            catch (Exception ex) { throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:MaxMinEventDAL; Method:Select;\n" + ex.Message); }
        }

        /// <summary>
        /// Single packing list line read by id, used per entry of the touched-lines list in
        /// UpdateMaxMinEvent.
        /// </summary>
        private PackingListDetail SelectPackingListDetail(int id)
        {
            PackingListDetailDAL mme = new PackingListDetailDAL();
            mme.Map = mapper;
            try { return mme.Select(id); }
            catch (Exception ex) { throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message); }
        }

        /// <summary>
        /// Loads one reception detail in the current culture and attaches its serial-number links
        /// (matched by its packing list line with IdPackageIdentifier 0) and its LORMETO rows. The
        /// work runs in a transaction opened and committed here. Indexing [0] requires the detail
        /// to exist.
        /// </summary>
        public IList<ReceptionDetail> SelectLORMETO(int idReceptionDetail)
        {
            try
            {
                mapper.BeginTransaction();
                ReceptionDetailFinder ReceptionDetailfinder = new ReceptionDetailFinder();
                ReceptionDetailfinder.IdReceptionDetail = idReceptionDetail;
                ReceptionDetailfinder.Culture = culture;
                IList<ReceptionDetail> lstReceptionDetail = SelectReceptionDetail(ReceptionDetailfinder);

                RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
                relPackageIdentifierSerialNumberFinder.IdPackingListDetail = lstReceptionDetail[0].IdPackingListDetail;
                relPackageIdentifierSerialNumberFinder.IdPackageIdentifier = 0;
                lstReceptionDetail[0].LstRPISerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);

                LORMETOFinder LORMETOFinder = new LORMETOFinder();
                LORMETOFinder.IdReceptionDetail = idReceptionDetail;
                LORMETOFinder.Culture = culture;
                lstReceptionDetail[0].LstLORMETO = SelectLORMETO(LORMETOFinder);

                mapper.CommitTransaction();
                return lstReceptionDetail;
            }
            catch (SupplyTrackException exyw)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exyw;
            }
            catch (Exception exip)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exip, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns the matching details with LORMETOComplete set to whether Difference equals
        /// JustifiedQuantity: 5 and 5 give true, 5 and 3 give false. A transaction is opened only
        /// when mapper has none running, and commit follows the read.
        /// </summary>
        public override IList<ReceptionDetail> Select(ReceptionDetailFinder receptionDetailFinder)
        {
            try
            {
                if (!mapper.IsSessionStarted) { mapper.BeginTransaction(); }
                
                IList<ReceptionDetail> lstResultset = SelectReceptionDetail(receptionDetailFinder);
                
                foreach (ReceptionDetail item in lstResultset)
                {
                    item.LORMETOComplete = item.Difference == item.JustifiedQuantity;
                    ReleaseFinder rf = new ReleaseFinder();
                    rf.IdOrder = item.IdOrder;
                }
                mapper.CommitTransaction();
                return lstResultset;
            }
            catch (SupplyTrackException exyw)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exyw;
            }
            catch (Exception exip)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exip, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private IList<Release> SelectRelease(ReleaseFinder releaseFinder)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            IList<Release> lstRelease = new List<Release>();
            try
            {
                lstRelease = releaseDAL.Select(releaseFinder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
            return lstRelease;
        }


        /// <summary>
        /// Marked with DataObjectMethod as a Select method, so object data sources can bind to it.
        /// The DAL read runs in its own transaction, with the usual rollback and wrapping on
        /// failure.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<ReceptionDetail> SelectAllFromReception(ReceptionDetailFinder param)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            IList<ReceptionDetail> lst = null;
            try
            {
                mapper.BeginTransaction();
                lst = receptionDetailDAL.SelectAllFromReception(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exyw)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exyw;
            }
            catch (Exception exip)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exip, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lst;
        }

        /// <summary>
        /// Returns the single detail matching the finder inside its own transaction; errors roll
        /// back and are rethrown or wrapped like the other public methods.
        /// </summary>
        public virtual ReceptionDetail SelectReceptionDetailAll(ReceptionDetailFinder param)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            ReceptionDetail data = null;
            try
            {
                mapper.BeginTransaction();
                data = receptionDetailDAL.SelectReceptionDetailAll(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exyw)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exyw;
            }
            catch (Exception exip)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exip, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return data;
        }

        private void UpdateRelPartLocationSupplier(RelPartLocationSupplier relPartLocationSupplier)
        {
            RelPartLocationSupplierDAL relPartLocationSupplierDAL = new RelPartLocationSupplierDAL();
            relPartLocationSupplierDAL.Map = mapper;

            try
            {
                relPartLocationSupplierDAL.Update(relPartLocationSupplier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:RelPartLocationSupplierDAL; Method:Update;\n" + ex.Message);
            }
        }

        private void UpdateRelModelLocationCustomer(RelModelLocationCustomer relModelLocationCustomer)
        {
            RelModelLocationCustomerDAL relModelLocationCustomerDAL = new RelModelLocationCustomerDAL();
            relModelLocationCustomerDAL.Map = mapper;

            try
            {
                relModelLocationCustomerDAL.Update(relModelLocationCustomer);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:RelModelLocationCustomerDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the packing list line through the shared mapper; the single-detail Delete calls
        /// it after restoring the unpackaged quantity and clearing the received flag.
        /// </summary>
        private void UpdatePackingListDetail(PackingListDetail packingListDetail)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;

            try
            {
                packingListDetailDAL.Update(packingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackingListDetailDAL; Method:Update;\n" + ex.Message);
            }
        }

        private void UpdatePackingList(PackingList packingList)
        {
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;

            try
            {
                packingListDAL.Update(packingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackingListDAL; Method:Update;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Saves a reception detail whose QuantityCUM was reduced but not to the point of deletion.
        /// </summary>
        private void UpdateReceptionDetail(ReceptionDetail receptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;

            try
            {
                receptionDetailDAL.Update(receptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDetailDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Saves an identifier after it has been reset to the not-received state.
        /// </summary>
        private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;

            try
            {
                packageIdentifierDAL.Update(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Reduces every reception detail of this reception that one package identifier fed. For
        /// each link to a packing list line, the detail is found by reception, line, YMS location
        /// and WithoutPackage false. The first match has the link's QtyCUM plus JustifiedQuantity
        /// subtracted. A detail with positive QtyImpoExpo aborts with 1BLL203. Links without a
        /// matching detail are skipped.
        /// </summary>
        private void UpdateReceptionDetail(int idReception, int idPackageIdentifier, int idYMSLocation, int idLocation, List<int> lstIdPackingListDetail)
        {
            RelFinder relFinderPL = new RelFinder();
            relFinderPL.MainId = idPackageIdentifier;
            IList<RelPackageIdentifierPackingListDetail> lstRelPackingListDetails = SelectRelPackageIdentifierPackingListDetail(relFinderPL);

            ReceptionDetailFinder receptionDetailSelectFinder = new ReceptionDetailFinder();
            receptionDetailSelectFinder.IdReception = idReception;
            // One finder is reused for every link; only IdPackingListDetail changes between
            // passes.
            ReceptionDetail receptionDetail = new ReceptionDetail();

            foreach (RelPackageIdentifierPackingListDetail item in lstRelPackingListDetails)
            {
                receptionDetailSelectFinder.IdPackingListDetail = item.IdPackingListDetail;
                receptionDetailSelectFinder.IdYMSLocation = idYMSLocation;
                receptionDetailSelectFinder.WithoutPackage = false;
                IList<ReceptionDetail> lstReceptionDetails = SelectReceptionDetail(receptionDetailSelectFinder);
                if (lstReceptionDetails.Count > 0)
                {
                    receptionDetail = lstReceptionDetails[0];
                    
                    if (receptionDetail.QtyImpoExpo > 0)
                    {
                        throw new SupplyTrackValidationException("1BLL203");
                    }

                    // Example: QuantityCUM 30 with a link of QtyCUM 10 and JustifiedQuantity 2
                    // leaves 18.
                    receptionDetail.QuantityCUM -= item.QtyCUM + item.JustifiedQuantity;

                    // The detail is deleted when nothing remains (QuantityCUM and Difference both
                    // 0) or when the remainder equals Difference. Example: 18 remaining with
                    // Difference 18 is deleted, while 18 with Difference 5 is saved with the new
                    // quantity. Its sub-maquila movements are removed before the row.
                    if ((receptionDetail.QuantityCUM == 0 && receptionDetail.Difference == 0)
                        || (receptionDetail.QuantityCUM == receptionDetail.Difference))
                    {
                        DeleteSubMaquilaMovement(receptionDetail.IdReceptionDetail);
                        DeleteReceptionDetail(receptionDetail.IdReceptionDetail);
                    }
                    else
                    {
                        UpdateReceptionDetail(receptionDetail);
                    }
                    // A packing list line already in the list is not added again, so
                    // UpdateMaxMinEvent handles each line once.
                    if (!lstIdPackingListDetail.Exists(idPackingListDetail => idPackingListDetail == receptionDetail.IdPackingListDetail)) lstIdPackingListDetail.Add(receptionDetail.IdPackingListDetail);
                }
            }
        }

        /// <summary>
        /// Applies a stock delta to the inventory row matching all seven keys: location, part,
        /// model, supplier, customer, CUM and WMS status. With no match, the delta object itself is
        /// inserted as a new row. With a match, the delta is added to the first row: 50 plus -20
        /// saves 30. Both paths act only when SettingsBLL.AllowAlterInventory is true for the
        /// company; otherwise nothing is written or buffered.
        /// </summary>
        private void UpdateLocationInventory(Inventory inventory)
        {
            InventoryFinder inventoryFinder = new InventoryFinder();
            inventoryFinder.IdLocation = inventory.IdLocation;
            inventoryFinder.IdPart = inventory.IdPart;
            inventoryFinder.IdModel = inventory.IdModel;
            inventoryFinder.IdSupplier = inventory.IdSupplier;
            inventoryFinder.IdCustomer = inventory.IdCustomer;
            inventoryFinder.IdCUM = inventory.IdCUM;
            inventoryFinder.IdStatusWMS = inventory.IdStatusWMS;

            IList<Inventory> lisInventory = SelectInventory(inventoryFinder);
            if (lisInventory.Count == 0)
            {
                if (SettingsBLL.AllowAlterInventory(li.IdCompany))
                {
                    inventory.IdInventory = InsertInventory(inventory);
                    // The inserted object, now carrying its new IdInventory, is buffered for
                    // history with the delta as its stock.
                    lstUpdatedInventory.Add(inventory);
                }
            }
            else
            {
                if (SettingsBLL.AllowAlterInventory(li.IdCompany))
                {
                    lisInventory[0].Stock += inventory.Stock;
                    UpdateInventory(lisInventory[0]);

                    // If this IdInventory was already touched during the operation, its buffered
                    // stock is refreshed to the new total; otherwise the row is added. Each row
                    // therefore gets one history entry per operation. A matched row without a
                    // positive IdInventory is not buffered.
                    if(lisInventory[0].IdInventory > 0)
                    {
                        int index = lstUpdatedInventory.FindIndex(inv => inv.IdInventory == lisInventory[0].IdInventory);
                        if (index >= 0)
                        {
                            lstUpdatedInventory[index].Stock = lisInventory[0].Stock;
                        }
                        else
                        {
                            lstUpdatedInventory.Add(lisInventory[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the matched inventory row after its stock has been changed by the delta.
        /// </summary>
        private void UpdateInventory(Inventory inventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            try
            {
                inventoryDAL.Update(inventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:InventoryDAL; Method:Update;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Saves a serial-number link after its IdReceptionDetail has been set to -1.
        /// </summary>
        private void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
        {

            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = mapper;

            try
            {
                relPackageIdentifierSerialNumberDAL.Update(relPackageIdentifierSerialNumber);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts the history row, stores the generated id on the object and returns it.
        /// </summary>
        private int InsertInventoryHistoricalMovement(InventoryHistoricalMovement inventoryHistory)
        {
            InventoryHistoricalMovementDAL inventoryHistoryDAL = new InventoryHistoricalMovementDAL();
            inventoryHistoryDAL.Map = mapper;
            try
            {
                inventoryHistory.IdInventoryHistoricalMovement = inventoryHistoryDAL.Insert(inventoryHistory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:InventoryHistoricalMovementDAL; Method:Insert;\n" + ex.Message);
            }
            return inventoryHistory.IdInventoryHistoricalMovement;
        }

        /// <summary>
        /// For each touched packing list line that belongs to a max/min event, sets the event's
        /// IdReception to the reception of the last detail still returned for that line, or -1 when
        /// none is returned. The reception-detail finder is reused, with only IdPackingListDetail
        /// changing.
        /// </summary>
        private void UpdateMaxMinEvent(List<int> lstIdPackingListDetail)
        {
            PackingListDetail packingListDetail;

            ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
            int IdReception = -1;
            foreach (int idPackingListDetail in lstIdPackingListDetail)
            {
                packingListDetail = SelectPackingListDetail(idPackingListDetail);

                if (packingListDetail.IdMaxMinEvent > 0)
                {
                    // Reset for each line, so a reception found for an earlier line never carries
                    // over to a line with no remaining details.
                    IdReception = -1;
                    receptionDetailFinder.IdPackingListDetail = idPackingListDetail;
                    IList<ReceptionDetail> rd = SelectReceptionDetail(receptionDetailFinder);
                    if (rd.Count > 0)
                    {
                        IdReception = rd[rd.Count - 1].IdReception;
                    }

                    MaxMinEvent mme = SelectMaxMinEvent(packingListDetail.IdMaxMinEvent);
                    mme.IdReception = IdReception;
                    UpdateMaxMinEvent(mme);
                }
            }
        }

        private void UpdateMaxMinEvent(MaxMinEvent obj)
        {
            MaxMinEventDAL mme = new MaxMinEventDAL();
            mme.Map = mapper;
            try { mme.Update(obj); }
            catch (Exception ex) { throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:MaxMinEventDAL; Method:Update;\n" + ex.Message); }
        }

        private int InsertInventory(Inventory inventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            try
            {
                return inventoryDAL.Insert(inventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:InventoryDAL; Method:Insert;\n" + ex.Message);
            }
        }

        #region Send Notification

        /// <summary>
        /// Decides whether stock at the reception's location has fallen to or below a configured
        /// minimum and, if so, opens a replenishment event. It proceeds only when the detail's WMS
        /// status equals the first status of the type W catalog, a max/min configuration exists for
        /// the part or model and supplier at the reception date, that configuration has a link for
        /// the reception's location, and the link has a previous location. Returns the new event
        /// id, or 0 when no event was created.
        /// </summary>
        public Int32 CheckReceptionDetailForMaxMinConfig(ReceptionDetail objReceptionDetail, Reception objReception, PackingListDetail objPackingListDetail, out List<int> lstInventoryUnderMinimumWithActiveEvents)
        {
            Int32 result = 0;
            // The out list is always a new list; it stays empty unless an open event already
            // exists for an inventory at or below minimum.
            lstInventoryUnderMinimumWithActiveEvents = new List<int>();
            MaxMinConfig ObjMaxMinConfig = new MaxMinConfig();
            RelMaxMinConfigLocationFinder ObjRelMaxMinConfigLocationFinder = new RelMaxMinConfigLocationFinder();
            RelMaxMinConfigLocation ObjRelMaxMinConfigLocation = new RelMaxMinConfigLocation();
            MaxMinConfigFinder ObjMaxMinConfigFinder = new MaxMinConfigFinder();
            
            CatalogFinder objCatalogFinder = new CatalogFinder();
            objCatalogFinder.Culture = base.Culture;
            objCatalogFinder.Type = "W";
            // Only the first catalog entry is compared; a null or empty catalog skips every check
            // and returns 0.
            IList<CatStatusWMS> lstCatStatusWMS = SelectCatStatusWMS(objCatalogFinder);
            if (lstCatStatusWMS != null && lstCatStatusWMS.Count > 0)
            {
                if (objReceptionDetail.IdStatusWMS == (int)lstCatStatusWMS[0].IdCatalog)
                {
                    ObjMaxMinConfigFinder.StartDate = ObjMaxMinConfigFinder.EndDate = objReception.Date;
                    // Part lines look up the configuration by part, and other lines by model,
                    // through the same IdPartModel field.
                    if (objPackingListDetail.IdPart > 0)
                    {
                        ObjMaxMinConfigFinder.IdPartModel = objPackingListDetail.IdPart;
                    }
                    else
                    {
                        ObjMaxMinConfigFinder.IdPartModel = objPackingListDetail.IdModel;
                    }
                    // IdSupplier is used for parts and models alike; Delete by package stores the
                    // customer id in that field for model rows.
                    ObjMaxMinConfigFinder.IdSupplierCustomer = objPackingListDetail.IdSupplier;
                    ObjMaxMinConfig = FindMaxMinConfig(ObjMaxMinConfigFinder);
                    if (ObjMaxMinConfig != null)
                    {
                        ObjRelMaxMinConfigLocationFinder.IdLocation = objReception.IdLocation;
                        ObjRelMaxMinConfigLocationFinder.IdMaxMinConfig = ObjMaxMinConfig.IdMaxMinConfig;
                        IList<RelMaxMinConfigLocation> lstRelMaxMinConfigLocation = FindRelMaxMinConfigLocation(ObjRelMaxMinConfigLocationFinder);
                        // Only the first location link is used. FindRelMaxMinConfigLocation
                        // returns null instead of an empty list when nothing matches, which this
                        // null check covers.
                        if (lstRelMaxMinConfigLocation != null && lstRelMaxMinConfigLocation.Count > 0)
                        {
                            ObjRelMaxMinConfigLocation = lstRelMaxMinConfigLocation[0];
                            if (ObjRelMaxMinConfigLocation.IdRelMaxMinConfigLocation > 0)
                            {
                                // Events are created only for links that have a previous location,
                                // which becomes the new event's origin.
                                if (ObjRelMaxMinConfigLocation.IdPreviousLocation > 0)
                                {
                                    Inventory ObjInventory = new Inventory();

                                    // Inventory is matched by part or model, location and status
                                    // only, and the first row is taken. Supplier, customer and CUM
                                    // are not part of this key, and indexing [0] requires at least
                                    // one row.
                                    InventoryFinder objInventoryFinder = new InventoryFinder();
                                    if (objPackingListDetail.IdPart > 0)
                                    {
                                        objInventoryFinder.IdPart = objPackingListDetail.IdPart;
                                    }
                                    else
                                    {
                                        objInventoryFinder.IdModel = objPackingListDetail.IdModel;
                                    }
                                    objInventoryFinder.IdLocation = objReception.IdLocation;
                                    objInventoryFinder.IdStatusWMS = objReceptionDetail.IdStatusWMS;
                                    IList<Inventory> lstInventory = SelectInventory(objInventoryFinder);
                                    ObjInventory = lstInventory[0];
                                    // Trigger is stock at or below MinimumQty. Example: minimum
                                    // 100, maximum 500 and stock 80 create an event with a
                                    // required quantity of 500 - 80 = 420; stock 120 does nothing.
                                    if (ObjInventory.Stock <= ObjRelMaxMinConfigLocation.MinimumQty)
                                    {
                                        MaxMinEventFinder objMaxMinEventFinder = new MaxMinEventFinder();
                                        objMaxMinEventFinder.IdRelMaxMinConfigLocation = ObjRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
                                        objMaxMinEventFinder.Received = false;
                                        IList<MaxMinEvent> lstMaxMinEvent = SelectMaxMinEvent(objMaxMinEventFinder);
                                        // A new event is created only when the link has no event
                                        // with Received false. Otherwise the inventory id is
                                        // reported in the out list, at most once.
                                        if (lstMaxMinEvent == null || lstMaxMinEvent.Count == 0)
                                        {
                                            result = CreateMaxMinEvent(objReceptionDetail, ObjRelMaxMinConfigLocation, ObjMaxMinConfig, ObjRelMaxMinConfigLocation.MaximumQty - ObjInventory.Stock);
                                            if (result > 0)
                                            {
                                                using (MaxMinEventPartMinimumLevel maxMinEventPartMinimumLevel = new MaxMinEventPartMinimumLevel())
                                                {
                                                    maxMinEventPartMinimumLevel.IdMaxMinEvent = result;
                                                    maxMinEventPartMinimumLevel.IdPart = ObjMaxMinConfig.IdPartModel;
                                                    maxMinEventPartMinimumLevel.IdSupplier = ObjMaxMinConfig.IdSupplierCustomer;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (!lstInventoryUnderMinimumWithActiveEvents.Exists(idInv => idInv == ObjInventory.IdInventory)) lstInventoryUnderMinimumWithActiveEvents.Add(ObjInventory.IdInventory);
                                            if (ObjInventory.Stock >= ObjRelMaxMinConfigLocation.MaximumQty)
                                            {
                                                using (MaxMinEventPartMaximumLevel maxMinEventPartMaximumLevel = new MaxMinEventPartMaximumLevel())
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the status catalog filtered by the finder's culture and type; the caller compares
        /// the detail's WMS status with the first entry.
        /// </summary>
        private IList<CatStatusWMS> SelectCatStatusWMS(CatalogFinder catalogFinder)
        {
            CatStatusWMSDAL catOriginStatusDAL = new CatStatusWMSDAL();
            catOriginStatusDAL.Map = mapper;
            IList<CatStatusWMS> lstResults;
            try
            {
                lstResults = catOriginStatusDAL.Select(catalogFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalBLL.cs; Class:CatStatusWMSDAL; Method:Select;\n" + ex.Message);
            }
            return lstResults;
        }

        /// <summary>
        /// Returns the first configuration the finder matches, or null when none matches.
        /// </summary>
        private MaxMinConfig FindMaxMinConfig(MaxMinConfigFinder ObjMaxMinConfigFinder)
        {
            MaxMinConfigDAL objMaxMinConfigDAL = new MaxMinConfigDAL();
            objMaxMinConfigDAL.Map = mapper;
            try
            {
                IList<MaxMinConfig> objMaxMinConfig = objMaxMinConfigDAL.Select(ObjMaxMinConfigFinder);
                if (objMaxMinConfig.Count > 0) return objMaxMinConfig[0];
                else return null;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:MaxMinConfigDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the matching location links, or null instead of an empty list when there are
        /// none.
        /// </summary>
        private IList<RelMaxMinConfigLocation> FindRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder ObjRelMaxMinConfigLocationFinder)
        {
            RelMaxMinConfigLocationDAL objRelMaxMinConfigLocationDAL = new RelMaxMinConfigLocationDAL();
            objRelMaxMinConfigLocationDAL.Map = mapper;
            try
            {
                IList<RelMaxMinConfigLocation> objRelMaxMinConfigLocation = objRelMaxMinConfigLocationDAL.Select(ObjRelMaxMinConfigLocationFinder);
                if (objRelMaxMinConfigLocation.Count > 0) return objRelMaxMinConfigLocation;
                else return null;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelMaxMinConfigLocationDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Builds and inserts a max/min event from the configuration and its location link. The
        /// origin is the link's previous location and the destination is the link's location.
        /// Delivery is now plus TotalLeadTime hours: a TotalLeadTime of 48 gives a delivery 48
        /// hours after creation. Status is 'N', ConfirmedQty is 0 and the default transport
        /// supplier flag is set. Returns the inserted id.
        /// </summary>
        private Int32 CreateMaxMinEvent(ReceptionDetail ObjReceptionDetail, RelMaxMinConfigLocation ObjRelMaxMinConfigLocation, MaxMinConfig ObjMaxMinConfig, decimal requiredQuantity)
        {
            Int32 result;
            RelMaxMinConfigLocationTransportSupplierFinder objRelMaxMinConfigLocationTransportSupplierFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
            objRelMaxMinConfigLocationTransportSupplierFinder.IdRelMaxMinConfigLocation = ObjRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
            // The transport suppliers and shipping schedules are read before the try. The first
            // transport supplier is required by the [0] index below, while a shipping schedule is
            // optional and only the first is used.
            IList<RelMaxMinConfigLocationTransportSupplier> lstRelMaxMinConfigLocationTransportSupplier = SelectRelMaxMinConfigLocationTransportSupplier(objRelMaxMinConfigLocationTransportSupplierFinder);

            ShippingScheduleFinder ObjShippingScheduleFinder = new ShippingScheduleFinder();
            ObjShippingScheduleFinder.IdRelMaxMinConfigLocation = ObjRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
            IList<ShippingSchedule> lstShippingSchedule = SelectShippingSchedule(ObjShippingScheduleFinder);
            try
            {
                MaxMinEvent ObjMaxMinEvent = new MaxMinEvent();
                {
                    ObjMaxMinEvent.IdPartModel = ObjMaxMinConfig.IdPartModel;
                    ObjMaxMinEvent.IdSupplierCustomer = ObjMaxMinConfig.IdSupplierCustomer;
                    ObjMaxMinEvent.IdOriginLocation = ObjRelMaxMinConfigLocation.IdPreviousLocation;
                    ObjMaxMinEvent.IdDestinationLocation = ObjRelMaxMinConfigLocation.IdLocation;
                    ObjMaxMinEvent.Date = DateTime.Now;
                    ObjMaxMinEvent.DeliveryDate = DateTime.Now.AddHours(Convert.ToDouble(ObjRelMaxMinConfigLocation.TotalLeadTime));
                    // RequiredQty is the gap to maximum computed by the caller, MaximumQty minus
                    // current stock.
                    ObjMaxMinEvent.RequiredQty = requiredQuantity;
                    ObjMaxMinEvent.ConfirmedQty = 0;
                    ObjMaxMinEvent.PackingLot = ObjRelMaxMinConfigLocation.Quantity;
                    // CUM and package are copied only when the link's values are positive;
                    // otherwise the event keeps its default values.
                    if (ObjRelMaxMinConfigLocation.IdCUM > 0) ObjMaxMinEvent.IdCUM = ObjRelMaxMinConfigLocation.IdCUM;
                    if (ObjRelMaxMinConfigLocation.IdPackage > 0) ObjMaxMinEvent.IdPackage = ObjRelMaxMinConfigLocation.IdPackage;
                    ObjMaxMinEvent.LeadTime1 = ObjRelMaxMinConfigLocation.LeadTime1;
                    // LeadTime2 and LeadTime3 take the link's TransitTime and HandlingTime, and
                    // TotalLeadTime is copied unchanged.
                    ObjMaxMinEvent.LeadTime2 = ObjRelMaxMinConfigLocation.TransitTime;
                    ObjMaxMinEvent.LeadTime3 = ObjRelMaxMinConfigLocation.HandlingTime;
                    ObjMaxMinEvent.TotalLeadTime = ObjRelMaxMinConfigLocation.TotalLeadTime;
                    ObjMaxMinEvent.IdTransportSupplier = lstRelMaxMinConfigLocationTransportSupplier[0].IdTransportSupplier;
                    ObjMaxMinEvent.Status = 'N';
                    if (lstShippingSchedule.Count > 0)
                    {
                        ObjMaxMinEvent.IdShippingSchedule = lstShippingSchedule[0].IdShippingSchedule;
                    }
                    ObjMaxMinEvent.IdRelMaxMinConfigLocation = ObjRelMaxMinConfigLocation.IdRelMaxMinConfigLocation;
                    ObjMaxMinEvent.TransportSupplierDefault = true;
                    result = InsertMaxMinEvent(ObjMaxMinEvent);
                }
            }
            catch (SupplyTrackException exyw)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exyw;
            }
            catch (Exception exip)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exip, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Inserts the event, stores the generated id on the object and returns it;
        /// CreateMaxMinEvent passes that id back up as the result of the max/min check.
        /// </summary>
        private Int32 InsertMaxMinEvent(MaxMinEvent ObjMaxMinEvent)
        {
            MaxMinEventDAL objMaxMinEventDAL = new MaxMinEventDAL();
            objMaxMinEventDAL.Map = mapper;
            try
            {
                ObjMaxMinEvent.IdMaxMinEvent = objMaxMinEventDAL.Insert(ObjMaxMinEvent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:MaxMinEventDAL; Method:Insert;\n" + ex.Message);
            }
            return ObjMaxMinEvent.IdMaxMinEvent;
        }

        /// <summary>
        /// Lists the transport suppliers configured for a location link; CreateMaxMinEvent takes
        /// the first.
        /// </summary>
        private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder ObjRelMaxMinConfigLocationTransportSupplierFinder)
        {
            RelMaxMinConfigLocationTransportSupplierDAL objRelMaxMinConfigLocationTransportSupplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();
            objRelMaxMinConfigLocationTransportSupplierDAL.Map = mapper;
            try
            {
                return objRelMaxMinConfigLocationTransportSupplierDAL.Select(ObjRelMaxMinConfigLocationTransportSupplierFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:Select;\n" + ex.Message);
            }
        }
        
        /// <summary>
        /// Lists the shipping schedules of a location link; only the first, if any, is attached to
        /// a new event.
        /// </summary>
        private IList<ShippingSchedule> SelectShippingSchedule(ShippingScheduleFinder ObjShippingScheduleFinder)
        {
            ShippingScheduleDAL objShippingScheduleDAL = new ShippingScheduleDAL();
            objShippingScheduleDAL.Map = mapper;
            IList<ShippingSchedule> lstShippingSchedule;
            try
            {
                lstShippingSchedule = objShippingScheduleDAL.Select(ObjShippingScheduleFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ObjShippingScheduleDAL; Method:Select;\n" + ex.Message);
            }
            return lstShippingSchedule;
        }

        /// <summary>
        /// Lists events matching the finder; the max/min check uses it to look for an event with
        /// Received false on the same location link.
        /// </summary>
        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder)
        {
            MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
            maxMinEventDAL.Map = mapper;
            try
            {
                return maxMinEventDAL.Select(maxMinEventFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: CargoReleaseBLL; Class: MaxMinEventDAL; Method: Select; Error: " + ex.Message);
            }
        }
        #endregion
        #region Other BLL'S Methods

        /// <summary>
        /// Unlike the DAL wrappers above, a failure here is wrapped directly as
        /// SupplyTrackUnhandledException with the connection, login and request URL.
        /// </summary>
        public bool IsReceptionDetailNational(ReceptionDetailFinder receptionDetailfinder)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try { return receptionDetailDAL.IsReceptionDetailNational(receptionDetailfinder); }
            catch (Exception ex) { throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri); }
        }
        /// <summary>
        /// Returns the DAL's quantity and price comparison for the finder; failures are wrapped as
        /// SupplyTrackUnhandledException.
        /// </summary>
        public ReceptionDetail GetReceptionDetailQtyAndPriceCompare(ReceptionDetailFinder receptionDetailFinder)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try { return receptionDetailDAL.GetReceptionDetailQtyAndPriceCompare(receptionDetailFinder); }
            catch (Exception ex) { throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri); }
        }
        #endregion

        /// <summary>
        /// Returns the DAL's invoice quantity for a packing list line at one location; the finder
        /// carries only those two keys.
        /// </summary>
        public int SelectInvoiceQtyFromIdPackingListDetail(int IdPackingListDetail, int idLocation)
        {
            ReceptionDetailFinder ReceptionDetailFind = new ReceptionDetailFinder();
            ReceptionDetailFind.IdPackingListDetail = IdPackingListDetail;
            ReceptionDetailFind.IdLocation = idLocation;
            ReceptionDetailDAL ReceptionDetailDal = new ReceptionDetailDAL();

            return ReceptionDetailDal.SelectInvoiceQtyFromIdPackingListDetail(ReceptionDetailFind);
        }

        /// <summary>
        /// Returns the DAL's invoice quantity for an invoice detail; the finder carries only
        /// IdInvoiceDetail.
        /// </summary>
        public int SelectInvoiceQtyFromIdInvoiceDetail(int IdInvoiceDetail)
        {
            ReceptionDetailFinder ReceptionDetailFind = new ReceptionDetailFinder();
            ReceptionDetailFind.IdInvoiceDetail = IdInvoiceDetail;
            ReceptionDetailDAL ReceptionDetailDal = new ReceptionDetailDAL();

            return ReceptionDetailDal.SelectInvoiceQtyFromIdInvoiceDetail(ReceptionDetailFind);
        }

        public ReceptionDetail SelectIdDocumentoTransporte(ReceptionDetailFinder finder)
        {
            ReceptionDetailDAL ReceptionDetailDal = new ReceptionDetailDAL();

            return ReceptionDetailDal.SelectIdDocumentoTransporte(finder);
        }

        public ReceptionDetailFinder SelectReceptionDetailId(ReceptionDetailFinder finder)
        {
            ReceptionDetailDAL ReceptionDetailDal = new ReceptionDetailDAL();

            return ReceptionDetailDal.SelectReceptionDetailId(finder);
        }

        /// <summary>
        /// Runs on the shared mapper without opening a transaction; failures get the prefixed DAL
        /// message.
        /// </summary>
        public ReceptionDetail SelectIdReceptionByDetail(ReceptionDetail param)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try
            {
                return receptionDetailDAL.SelectIdReceptionByDetail(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDetailDAL; Method:SelectIdReceptionByDetail;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Passes the detail to the DAL's updateImpoExpoQty on the shared mapper; exceptions are
        /// rethrown as they are.
        /// </summary>
        public void updateImpoExpoQty(ReceptionDetail objReceptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try
            {
                receptionDetailDAL.updateImpoExpoQty(objReceptionDetail);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the DAL's joined detail, reception and packing list rows for the finder, with
        /// prefixed error wrapping.
        /// </summary>
        public IList<ReceptionDetail> SelectReceptionDetailXReceptionXPackingList(ReceptionDetailFinder param)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try
            {
                return receptionDetailDAL.SelectReceptionDetailXReceptionXPackingList(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionDetailBLL.cs; Class:ReceptionDetailDAL; Method:SelectReceptionDetailXReceptionXPackingList;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a comma-terminated list of reception detail ids whose storehouse has
        /// StatusWMSName exactly SUBMAQUILA. Reception detail ids are checked through their own
        /// IdStorehouse. Packing list line ids are checked through their first package identifier's
        /// storehouse and, when it qualifies, contribute the first reception detail found for that
        /// line. Example: qualifying ids 12 and 15 give "12,15,"; no match gives an empty string.
        /// Both lists can lead to the same id, which then appears twice.
        /// </summary>
        public string SelectDetailsSubmaquila(IList<int> receptionDetails, IList<int> packingListDetails)
        {
            String packingReception = string.Empty;
            
            ReceptionDetail receptionDetail = new ReceptionDetail();
            IList<Storehouse> lstSH = new List<Storehouse>();
            Storehouse storehouse = new Storehouse();
            StorehouseBLL shBLL = new StorehouseBLL(li);

            RelFinder relFinderPL = new RelFinder();
            RelPackageIdentifierPackingListDetailBLL relBLL = new RelPackageIdentifierPackingListDetailBLL(li);
            IList<RelPackageIdentifierPackingListDetail> lstRel = new List<RelPackageIdentifierPackingListDetail>();
            PackageIdentifierBLL piBLL = new PackageIdentifierBLL(li);
            PackageIdentifier pi = new PackageIdentifier();

            ReceptionDetailFinder receptionDetailSelectFinder = new ReceptionDetailFinder();
            IList<ReceptionDetail> lstReceptionDetails = new List<ReceptionDetail>();
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();

            int IdPackageIdentifier = -1;
            int IdReceptionDetail = -1;

            // A null or empty receptionDetails list skips this pass without error.
            if (receptionDetails != null && receptionDetails.Count > 0)
            {
                
                foreach (var item in receptionDetails)
                {
                    receptionDetail = Select(item);
                    // Details without a positive IdStorehouse are skipped; one Storehouse object
                    // is reused as the query key.
                    if (receptionDetail.IdStorehouse > 0)
                    {
                        storehouse.IdStorehouse = receptionDetail.IdStorehouse;
                        lstSH = shBLL.Select(storehouse);
                        if (lstSH.Count > 0)
                        {
                            // The comparison uses string equality, so it is exact and
                            // case-sensitive.
                            if (lstSH[0].StatusWMSName == "SUBMAQUILA")
                            {
                                packingReception = packingReception + receptionDetail.IdReceptionDetail.ToString() + ",";
                            }
                        }
                    }
                }
            }

            if (packingListDetails != null && packingListDetails.Count > 0)
            {
                
                foreach (var item in packingListDetails)
                {
                    // Only the first package identifier linked to the line decides whether the
                    // line qualifies.
                    relFinderPL.SecondaryId = item;
                    lstRel = relBLL.Select(relFinderPL);
                    if (lstRel.Count > 0)
                    {
                        IdPackageIdentifier = lstRel[0].IdPackageIdentifier;
                        pi = piBLL.Select(IdPackageIdentifier);
                        if (pi.IdStorehouse > 0)
                        {
                            storehouse.IdStorehouse = pi.IdStorehouse;
                            lstSH = shBLL.Select(storehouse);
                            if (lstSH.Count > 0)
                            {
                                if (lstSH[0].StatusWMSName == "SUBMAQUILA")
                                {
                                    receptionDetailSelectFinder.IdPackingListDetail = item;
                                    lstReceptionDetails = receptionDetailDAL.SelectReceptionDetailXPackingListDetail(receptionDetailSelectFinder);
                                    // Only the first reception detail returned for a qualifying
                                    // line is appended.
                                    if (lstReceptionDetails.Count > 0)
                                    {
                                        IdReceptionDetail = lstReceptionDetails[0].IdReceptionDetail;
                                        packingReception = packingReception + IdReceptionDetail.ToString() + ",";
                                    }
                                }
                            }
                        }
                    }
                }
            } 

            return packingReception;
        }

        /// <summary>
        /// Este metodo carga el xml
        /// </summary>
        public ResultObjects LoadXML(int idReception, int idCompany, XmlV2Class.WMS_Reception_Item.WMSReceptionItem item_ReceptionItem, int idLogWebService, WSTransferParam wsTransferParam, XmlV2Class.WMS_Reception_Item.Log objLog)
        {
            // Builds or refreshes one reception detail from an XML reception item in numbered
            // stages: storehouse and YMS location, purchase order line, release, invoice,
            // automatic creation of a missing release, invoice and packing list according to
            // settings, packing list line, and finally insert or update. Each failure is appended
            // to objLog and registered against idLogWebService when that id is positive. Most
            // failures also set wsTransferParam.ErrorFlag and EXITFLAG so later stages are
            // skipped. The method still returns a result, so callers must read ErrorFlag.
            StorehouseBLL objStorehouseBLL = new StorehouseBLL(li);

            YMSLocationBLL objYMSLocationBLL = new YMSLocationBLL(li);

            PackingListDetailBLL objPackingListDetailBLL = new PackingListDetailBLL(li);

            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(li);
            ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(li);
            ReleaseBLL objReleaseBLL = new ReleaseBLL(li);
            OrdenCompraBLL objOrdenCompraBLL = new OrdenCompraBLL(li);
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(li);
            PackingListBLL PackingListBLL = new PackingListBLL(li);
            PackingListDetailBLL PackingListDetailBLL = new PackingListDetailBLL(li);
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);

            ResultObjects result = new ResultObjects();
            ResultObjects objResult = new ResultObjects();

            ReleaseFinder releaseFinder = new ReleaseFinder();
            PackingList packingListNew = new PackingList();
            PackingListDetail packingListDetailNew = new PackingListDetail();

            IList<PackingListDetail> lstPackingListDetail = new List<PackingListDetail>();

            Orden ordenStructNew = new Orden();
            OrdenDAL ordenStructDAL = new OrdenDAL();

            ReleaseFinder newReleaseFinderByNumber = new ReleaseFinder();
            IList<Release> lstReleaseNew = new List<Release>();
            ReleaseDAL releaseDAL = new ReleaseDAL();

            ReleaseDetail releaseDetailNew = new ReleaseDetail();
            IList<ReleaseDetail> lstReleaseDetailNew = new List<ReleaseDetail>();
            ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();

            OrdenDetalle ordenDetalle = new OrdenDetalle();
            ReceptionDetail receptionDetailx = new ReceptionDetail();

            // EXITFLAG and wsTransferParam.ErrorFlag together gate every stage after the header;
            // an ErrorFlag already set on entry skips all of them.
            bool EXITFLAG = false;

            int idReleaseDetailNew2 = -1;
            int idOrdenDetalleNew2 = -1;
            int idOrdenNew = -1; 
            int idOrdenDetalleNew = -1;
            int idReleaseNew = -1;
            int idReleaseDetailNew = -1;
            int idFacturaNew = -1;
            int idDetalleFacturaNew = -1;
            int idPackingListNew = -1;
            int idReleaseDetailExistNew = -1;
            int idPackingListNewx = -1;

            // Each flag is set as soon as the XML carries a release item or an invoice item, even
            // if the lookup then fails; stage 05 uses them to decide what to create automatically.
            bool ReleaseWasSet = false;
            bool InvoiceWasSet = false;

            ReleaseDAL rd = new ReleaseDAL();

            IList<OrdenDetalle> lstOrdenDetalle = new List<OrdenDetalle>();

            IList<OrdenCompra> lstOrdenCompra = new List<OrdenCompra>();

            ReceptionBLL receptionBLL = new ReceptionBLL(li);
            Reception objReception = new Reception();

            try
            {
                // -------------------------------------01 AGREGAR DATOS DEL HEADER----------------------------------
                receptionDetailx.IdReception = idReception;
                // The reception is loaded first because its Number labels every log registration
                // below.
                objReception = receptionBLL.Select(idReception);
                receptionDetailx.QuantityCUM = item_ReceptionItem.QuantityCUM.Value;
                receptionDetailx.WithoutInspection = item_ReceptionItem.WithoutInspection.Value;
                receptionDetailx.WithoutPackage = item_ReceptionItem.WithoutPackage.Value;
                // The storehouse is resolved or created from the first StoreHouse2 node; a null
                // result or IdObject -1 is a hard failure that stops all later stages.
                objResult = objStorehouseBLL.LoadXML(((Altova.Xml.TypeBase)item_ReceptionItem.StoreHouse2.First).Node, idLogWebService, wsTransferParam, objLog);

                if (objResult == null || objResult.IdObject == -1)
                {
                    string ErrorText = string.Concat(SupplyTrack.Resources.SupplyTrack.Storehouse, " ",
                        item_ReceptionItem.StoreHouse2.First.StoreHouseName.Value, " ", SupplyTrack.Resources.SupplyTrack.No, " ", SupplyTrack.Resources.SupplyTrack.Created);
                    objLog.LogText.Append().Value = ErrorText;
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem.StoreHouse2.First).Node, ErrorText, "WMS: " + objReception.Number);
                    wsTransferParam.ErrorFlag = true;
                    EXITFLAG = true;
                }
                else
                {
                    receptionDetailx.IdStorehouse = objResult.IdObject;

                    // The YMS location is optional. When present but unresolved, only a log entry
                    // is written and no flag is set, so processing continues without an
                    // IdYMSLocation from the XML.
                    if (item_ReceptionItem.YMSLocation.Exists)
                    {
                        objResult = objYMSLocationBLL.LoadXML(((Altova.Xml.TypeBase)item_ReceptionItem.YMSLocation.First).Node, idLogWebService, wsTransferParam, objLog);
                        if (objResult != null && objResult.IdObject > 0)
                        {
                            receptionDetailx.IdYMSLocation = objResult.IdObject;
                        }
                        else
                        {
                            string ErrorText = SupplyTrack.Resources.LogMessages.InvalidYMSLocation;
                            objLog.LogText.Append().Value = ErrorText;
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem.YMSLocation.First).Node, ErrorText, "WMS: " + objReception.Number);
                        }
                    }
                }

                packingListDetailNew = new PackingListDetail();

                // -------------------------------------02 INICIO SOBRE DatosOrdenLLenarDatos----------------------------------
                if (EXITFLAG == false && wsTransferParam.ErrorFlag == false)
                {
                    // Only the first order item of the first nested packing list item is read.
                    XmlV2Class.WMS_Reception_Item.Purchase_Order_Item_Reference PoItem = item_ReceptionItem.PackingListItem2.First.PackingListItem2.First.OrderItem.First;
                    OrdenCompraFinder finderByNumber = new OrdenCompraFinder
                    {
                        NumeroOrden = PoItem.Purcharse_Order_Item.First.OrderNumber.First.Value,
                        IdCompania = idCompany
                    };
                    // The order is looked up by number within idCompany; no match is a hard
                    // failure.
                    lstOrdenCompra = new OrdenCompraBLL(li).SelectByNumber(finderByNumber);

                    if (lstOrdenCompra.Count == 0)
                    {
                        string ErrorText = String.Concat(SupplyTrack.Resources.LogMessages.OrderNumberNotFound, ": ", PoItem.Purcharse_Order_Item.First.OrderNumber.First.Value);
                        objLog.LogText.Append().Value = ErrorText;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)PoItem).Node, ErrorText, "WMS: " + objReception.Number);
                        wsTransferParam.ErrorFlag = true;
                        EXITFLAG = true;
                    }
                    else
                    {
                        idOrdenNew = lstOrdenCompra[0].IdOrden;

                        // The item text goes through Int32.Parse, so a non-numeric item throws and
                        // leaves the method through its catch.
                        OrdenDetalleFinder finderOrdenDetalleByItem = new OrdenDetalleFinder
                        {
                            Item = Int32.Parse(PoItem.Purcharse_Order_Item.First.Item.Value),
                            IdCompania = idCompany,
                            IdOrden = lstOrdenCompra[0].IdOrden
                        };
                        lstOrdenDetalle = new OrdenDetalleBLL(li).SelectByItem(finderOrdenDetalleByItem);

                        // Exactly one order line sets the order detail ids. Several matches are
                        // neither chosen nor reported, leaving them at -1, while no match is a
                        // hard failure.
                        if (lstOrdenDetalle.Count > 0)
                        {
                            if (lstOrdenDetalle.Count == 1)
                            {
                                packingListDetailNew.IdOrderDetail = lstOrdenDetalle[0].IdPartesXOrdenCompra;
                                idOrdenDetalleNew2 = lstOrdenDetalle[0].IdPartesXOrdenCompra;
                                idOrdenDetalleNew = lstOrdenDetalle[0].IdPartesXOrdenCompra;
                            }
                        }
                        else
                        {
                            string ErrorText = string.Concat(SupplyTrack.Resources.SupplyTrack.Order, " ", SupplyTrack.Resources.SupplyTrack.Details, " ", SupplyTrack.Resources.SupplyTrack.NotFound);
                            objLog.LogText.Append().Value = ErrorText;
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)PoItem).Node, ErrorText, "WMS: " + objReception.Number);
                            wsTransferParam.ErrorFlag = true;
                            EXITFLAG = true;
                        }
                    }
                }
                // -------------------------------------03 INICIO-----------------------------
                if (EXITFLAG == false && wsTransferParam.ErrorFlag == false)
                {
                    // In this release stage, errors are logged but set no flag, so processing
                    // continues without a release detail.
                    if (item_ReceptionItem.PackingListItem2.First.PackingListItem2.First.ReleaseItem.Exists)
                    {
                        ReleaseWasSet = true;
                        XmlV2Class.WMS_Reception_Item.Release_ItemReference ReleaseItem = item_ReceptionItem.PackingListItem2.First.PackingListItem2.First.ReleaseItem.First;
                        // The release is searched in the company that
                        // WebServiceValidation.ValidCompany returns for the XML company number,
                        // not in idCompany; a non-positive result only logs.
                        int companyId = WebServiceValidation.ValidCompany(ReleaseItem.CompanyNumber.Value);
                        if (companyId > 0)
                        {
                            ReleaseFinder finderReleaseByNumber = new ReleaseFinder
                            {
                                IdCompany = companyId,
                                ReleaseNumber = ReleaseItem.ReleaseNumber.Value
                            };
                            IList<Release> lstRelease = new ReleaseBLL(li).Select(finderReleaseByNumber);

                            if (lstRelease.Count > 0)
                            {
                                // Several releases with the same number are logged as repeated and
                                // none is chosen.
                                if (lstRelease.Count == 1)
                                {
                                    receptionDetailx.IdRelease = lstRelease[0].IdRelease;
                                    idReleaseNew = lstRelease[0].IdRelease;

                                    ReleaseDetailFinder finderReleaseDetailByRelease = new ReleaseDetailFinder
                                    {
                                        IdRelease = lstRelease[0].IdRelease,
                                        Date = lstRelease[0].Date
                                    };
                                    IList<ReleaseDetail> lstReleaseDetail = new ReleaseDetailBLL(li).Select(finderReleaseDetailByRelease);

                                    if (lstReleaseDetail.Count > 0)
                                    {
                                        // A single release detail is taken directly. With several,
                                        // only those of this release whose Date string contains
                                        // the release's short date string are kept, and exactly
                                        // one must remain. Both strings follow the current
                                        // culture's date format.
                                        if (lstReleaseDetail.Count == 1)
                                        {
                                            idReleaseDetailNew2 = lstReleaseDetail[0].IdReleaseDetail;
                                            idReleaseDetailNew = lstReleaseDetail[0].IdReleaseDetail;
                                        }
                                        else
                                        {
                                            string FiltrarFechaReleaseDetail = lstRelease[0].Date.Value.ToShortDateString();
                                            List<ReleaseDetail> NuevoFiltroDateRelease = new List<ReleaseDetail>();
                                            foreach (ReleaseDetail item in lstReleaseDetail)
                                            {
                                                if (item.IdRelease == lstRelease[0].IdRelease && item.Date.ToString().Contains(FiltrarFechaReleaseDetail))
                                                {
                                                    NuevoFiltroDateRelease.Add(item);
                                                }
                                            }

                                            if (NuevoFiltroDateRelease.Count == 1)
                                            {
                                                idReleaseDetailNew2 = NuevoFiltroDateRelease[0].IdReleaseDetail;
                                                idReleaseDetailNew = NuevoFiltroDateRelease[0].IdReleaseDetail;
                                            }
                                            else 
                                            {
                                                if (NuevoFiltroDateRelease.Count == 0)
                                                {
                                                    // The log text comes from a resource template whose
                                                    // #DATE# and #RELEASENUMBER# placeholders are
                                                    // replaced with the release's date and number.
                                                    string ErrorText = SupplyTrack.Resources.LogMessages.ReleaseEventNotFound.Replace("#DATE#", lstRelease[0].Date.Value.ToString()).Replace("#RELEASENUMBER#", lstRelease[0].Number);
                                                    objLog.LogText.Append().Value = ErrorText;
                                                    if (idLogWebService > 0)
                                                        WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)ReleaseItem).Node, ErrorText, "WMS: " + objReception.Number);
                                                }
                                                else
                                                {
                                                    string ErrorText = String.Concat(SupplyTrack.Resources.SupplyTrack.Release, " ", SupplyTrack.Resources.SupplyTrack.Item, " ", SupplyTrack.Resources.SupplyTrack.Repeated, " ");
                                                    objLog.LogText.Append().Value = ErrorText;
                                                    if (idLogWebService > 0)
                                                        WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)ReleaseItem).Node, ErrorText, "WMS: " + objReception.Number);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        string ErrorText = SupplyTrack.Resources.LogMessages.ReleaseEventNotFound.Replace("#DATE#", lstRelease[0].Date.Value.ToString()).Replace("#RELEASENUMBER#", lstRelease[0].Number);
                                        objLog.LogText.Append().Value = ErrorText;
                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)ReleaseItem).Node, ErrorText, "WMS: " + objReception.Number);
                                    }
                                }
                                else
                                {
                                    string ErrorText = String.Concat(SupplyTrack.Resources.SupplyTrack.Release, " ", SupplyTrack.Resources.SupplyTrack.Repeated);
                                    objLog.LogText.Append().Value = ErrorText;
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)ReleaseItem).Node, ErrorText, "WMS: " + objReception.Number);
                                }
                            }
                            else
                            {
                                string ErrorText = SupplyTrack.Resources.LogMessages.ReleaseNotFound.Replace("#RELEASENUMBER#", ReleaseItem.ReleaseNumber.Value);
                                objLog.LogText.Append().Value = ErrorText;
                                if (idLogWebService > 0)
                                    WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)ReleaseItem).Node, ErrorText, "WMS: " + objReception.Number);
                            }
                        }
                        else
                        {
                            string ErrorText = SupplyTrack.Resources.LogMessages.CompanyNumberNotValid;
                            objLog.LogText.Append().Value = ErrorText;
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)ReleaseItem).Node, ErrorText, "WMS: " + objReception.Number);
                        }

                        receptionDetailx.IdRelease = idReleaseDetailNew2;
                    }
                }
                // -------------------------------------04 INICIO-----------------------------
                if (EXITFLAG == false && wsTransferParam.ErrorFlag == false)
                {
                    // In this invoice stage, the invoice is searched by number within idCompany,
                    // and no invoice is a hard failure. A missing invoice line or more than one
                    // line sets only ErrorFlag, which is enough to skip the later stages.
                    if (item_ReceptionItem.PackingListItem2.First.PackingListItem2.First.InvoiceItem.Exists)
                    {
                        InvoiceWasSet = true;
                        XmlV2Class.WMS_Reception_Item.PurchaseInvoiceMaterialItem InvoiceItem = item_ReceptionItem.PackingListItem2.First.PackingListItem2.First.InvoiceItem.First.PurchaseInvoiceMaterialItem2.First;
                        FacturaFinder invoiceFinderByNumber = new FacturaFinder
                        {
                            NumeroFactura = InvoiceItem.InvoiceNumber.Value,
                            IdCompania = idCompany
                        };
                        IList<Factura> lstInvoice = new FacturaBLL(li).SelectByFinder(invoiceFinderByNumber);
                        if (lstInvoice.Count == 0)
                        {
                            // The resource template's {0} placeholder is replaced with the invoice
                            // number from the XML.
                            string ErrorText = SupplyTrack.Resources.LogMessages.InvoiceNumberNotFound.Replace("{0}",InvoiceItem.InvoiceNumber.Value);
                            objLog.LogText.Append().Value = ErrorText;
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)InvoiceItem).Node, ErrorText, "WMS: " + objReception.Number);
                            wsTransferParam.ErrorFlag = true;
                            EXITFLAG = true;
                        }
                        else
                        {
                            idFacturaNew = lstInvoice[0].IdFactura;
                            FacturaDetalleFinder finderInvoiceDetailByItem = new FacturaDetalleFinder
                            {
                                Item = Int32.Parse(InvoiceItem.Item.Value),
                                IdFactura = lstInvoice[0].IdFactura
                            };
                            IList<FacturaDetalle> lstInvoiceDetail = new FacturaDetalleBLL(li).Select(finderInvoiceDetailByItem);

                            if (lstInvoiceDetail.Count == 0)
                            {
                                string ErrorText = string.Concat(SupplyTrack.Resources.SupplyTrack.Invoice, " ", SupplyTrack.Resources.SupplyTrack.Details, " ", SupplyTrack.Resources.SupplyTrack.NotFound);
                                objLog.LogText.Append().Value = ErrorText;
                                if (idLogWebService > 0)
                                    WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)InvoiceItem).Node, ErrorText, "WMS: " + objReception.Number);
                                wsTransferParam.ErrorFlag = true;
                            }
                            else
                            {
                                if (lstInvoiceDetail.Count > 1)
                                {
                                    string ErrorText = SupplyTrack.Resources.LogMessages.ItemsInvoiceDetail;
                                    objLog.LogText.Append().Value = ErrorText;
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)InvoiceItem).Node, ErrorText, "WMS: " + objReception.Number);
                                    wsTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    // A single invoice line fills both the packing list line
                                    // template and the reception detail.
                                    packingListDetailNew.IdDetalleFactura = lstInvoiceDetail[0].IdDetalleFactura;
                                    receptionDetailx.IdInvoiceDetail = lstInvoiceDetail[0].IdDetalleFactura;
                                    idDetalleFacturaNew = lstInvoiceDetail[0].IdDetalleFactura;
                                }
                            }
                        }
                    }
                }
                // -------------------------------------05:IdReleaseDetail INICIO-----------------------------
                if (EXITFLAG == false && wsTransferParam.ErrorFlag == false)
                {
                    // Stage 05 without a release item: with AutoCreateReleaseOrderOpenPO on, a
                    // release is created from the order line for the XML quantity. Otherwise an
                    // invoice is created straight from the order line if AutoCreateInvoiceOfOrder
                    // is on. With both settings off the item fails.
                    if (ReleaseWasSet == false)//NO IDRelease
                    {
                        if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AutoCreateReleaseOrderOpenPO").BoolResult)
                        {
                            decimal Quantity = 0;
                            Quantity = item_ReceptionItem.PackingListItem2.First.PackingListItem2.First.Quantity.Value;
                            int DatosOrdenPontLineItemVARIABLE = 0;
                            DatosOrdenPontLineItemVARIABLE = Int32.Parse(item_ReceptionItem.PackingListItem2.First.PackingListItem2.First.OrderItem.First.Purcharse_Order_Item.First.Item.Value);
                            idReleaseNew = objOrdenCompraBLL.CreateRelease(idOrdenDetalleNew, Quantity, DatosOrdenPontLineItemVARIABLE, null);
                            // A positive result from CreateRelease is used directly. Otherwise an
                            // existing release named order number, hyphen, item is looked up:
                            // order 4500 with item 3 looks for 4500-3.
                            if (idReleaseNew > 0)
                            {
                                receptionDetailx.IdRelease = idReleaseNew;
                                ReleaseDetailFinder finderRDByIdRelease = new ReleaseDetailFinder();
                                finderRDByIdRelease.IdRelease = idReleaseNew;
                                lstReleaseDetailNew = objReleaseDetailBLL.Select(finderRDByIdRelease);

                                // The first release detail of the release becomes
                                // idReleaseDetailNew; no detail leaves it at -1.
                                if (lstReleaseDetailNew.Count > 0)
                                {
                                    idReleaseDetailNew = lstReleaseDetailNew[0].IdReleaseDetail;
                                }
                            }
                            else
                            {
                                ordenStructNew = ordenStructDAL.SelectInfoPurchaseOrder(idOrdenDetalleNew);
                                newReleaseFinderByNumber.IdCompany = ordenStructNew.IdCompania;
                                newReleaseFinderByNumber.ReleaseNumber = String.Concat(ordenStructNew.NumeroOrden, "-", DatosOrdenPontLineItemVARIABLE.ToString());
                                lstReleaseNew = releaseDAL.SelectReleaseByNumber(newReleaseFinderByNumber);
                                if (lstReleaseNew.Count > 0)
                                {
                                    idReleaseNew = lstReleaseNew[0].IdRelease;
                                    receptionDetailx.IdRelease = idReleaseNew;
                                }

                                ReleaseDetailFinder finderRDByIdRelease = new ReleaseDetailFinder();
                                finderRDByIdRelease.IdRelease = idReleaseNew;
                                lstReleaseDetailNew = objReleaseDetailBLL.Select(finderRDByIdRelease);
                                if (lstReleaseDetailNew.Count > 0)
                                {
                                    idReleaseDetailNew = lstReleaseDetailNew[0].IdReleaseDetail;
                                }
                            }
                            // -------------------------------------06:IdReleaseDetail SI ELSE-----------------------------
                            
                            if (EXITFLAG == false && wsTransferParam.ErrorFlag == false)
                            {
                                // Stage 06 needs a release id. With AutoConfirmReleaseOrder on,
                                // every detail of the release is confirmed first, and the first
                                // release detail is then read again for the invoice step.
                                if (receptionDetailx.IdRelease > 0)
                                {
                                    if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AutoConfirmReleaseOrder").BoolResult)
                                    {
                                        bool Flag1 = objReleaseBLL.ConfirmAuthorizeAllReleaseDetail(idReleaseNew);
                                    }
                                    IList<ReleaseDetail> lstReleaseFiltered2 = new List<ReleaseDetail>();
                                    ReleaseDetailFinder finderByRelease = new ReleaseDetailFinder
                                    {
                                        IdRelease = idReleaseNew
                                    };
                                    lstReleaseFiltered2 = objReleaseDetailBLL.Select(finderByRelease);
                                    if (lstReleaseFiltered2.Count > 0)
                                    {
                                        idReleaseDetailNew = lstReleaseFiltered2[0].IdReleaseDetail;
                                    }
                                    else
                                    {
                                        string ErrorText = SupplyTrack.Resources.LogMessages.WMSNotCreatedInvoiceNotExist.Replace("{0}", objReception.Number);
                                        objLog.LogText.Append().Value = ErrorText;
                                        if (idLogWebService > 0)
                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                                        wsTransferParam.ErrorFlag = true;
                                        EXITFLAG = true;
                                    }


                                    // The invoice is created from the release detail only with
                                    // AutoCreateInvoiceOfReleaseOrder on; a result of -1 or the
                                    // setting off fails the item. On success the first invoice
                                    // line is taken, which requires at least one, and
                                    // CreatePackingList builds a packing list for the invoice,
                                    // kept only when its result is not negative.
                                    if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AutoCreateInvoiceOfReleaseOrder").BoolResult)
                                    {
                                        idFacturaNew = objFacturaCompraBLL.
                                        AutoCreateInvoiceOfReleaseOrderDetail(idReleaseDetailNew);
                                        if (idFacturaNew == -1)
                                        {
                                            string ErrorText = SupplyTrack.Resources.LogMessages.WMSNotCreatedInvoiceNotExist.Replace("{0}", objReception.Number);
                                            objLog.LogText.Append().Value = ErrorText;
                                            if (idLogWebService > 0)
                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                                            wsTransferParam.ErrorFlag = true;
                                            EXITFLAG = true;
                                        }
                                        else
                                        {
                                            FacturaDetalleFinder finderIDRelease = new FacturaDetalleFinder();
                                            finderIDRelease.IdFactura = idFacturaNew;
                                            IList<FacturaDetalle> lstInvoiceDetail = new FacturaDetalleBLL(li).Select(finderIDRelease);
                                            idDetalleFacturaNew = lstInvoiceDetail[0].IdDetalleFactura;

                                            idPackingListNewx = PackingListBLL.CreatePackingList(idFacturaNew);
                                            if (idPackingListNewx >= 0)
                                            {
                                                idPackingListNew = idPackingListNewx;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        string ErrorText = SupplyTrack.Resources.LogMessages.WMSNotCreatedInvoiceNotExist.Replace("{0}", objReception.Number);
                                        objLog.LogText.Append().Value = ErrorText;
                                        if (idLogWebService > 0)
                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                                        wsTransferParam.ErrorFlag = true;
                                        EXITFLAG = true;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Without automatic releases, an invoice can be created directly from
                            // the order line for the XML quantity, followed by the same first-line
                            // and packing list steps.
                            if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AutoCreateInvoiceOfOrder").BoolResult)
                            {
                                decimal Quantity = 0;
                                Quantity = item_ReceptionItem.PackingListItem2.First.PackingListItem2.First.Quantity.Value;

                                idFacturaNew = objFacturaCompraBLL.AutoCreateInvoiceOfOrderDetail(idOrdenDetalleNew, Quantity);
                                if (idFacturaNew == -1)
                                {
                                    
                                    string ErrorText = SupplyTrack.Resources.LogMessages.WMSNotCreatedInvoiceNotExist.Replace("{0}", objReception.Number);
                                    objLog.LogText.Append().Value = ErrorText;
                                    if (idLogWebService > 0)
                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                                    wsTransferParam.ErrorFlag = true;
                                    EXITFLAG = true;
                                }
                                else
                                {
                                    FacturaDetalleFinder finderIDFactura = new FacturaDetalleFinder();
                                    finderIDFactura.IdFactura = idFacturaNew;
                                    IList<FacturaDetalle> lstInvoiceDetail = new FacturaDetalleBLL(li).Select(finderIDFactura);
                                    idDetalleFacturaNew = lstInvoiceDetail[0].IdDetalleFactura;

                                    idPackingListNewx = PackingListBLL.CreatePackingList(idFacturaNew);
                                    if (idPackingListNewx >= 0)
                                    {
                                        idPackingListNew = idPackingListNewx;
                                    }
                                }
                            }
                            else
                            {

                                string ErrorText = SupplyTrack.Resources.LogMessages.WMSNotCreatedInvoiceNotExist.Replace("{0}", objReception.Number);
                                objLog.LogText.Append().Value = ErrorText;
                                if (idLogWebService > 0)
                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                                wsTransferParam.ErrorFlag = true;
                                EXITFLAG = true;
                            }
                        }
                    } 
                    else if (InvoiceWasSet == false)//SI IDRELEASE & NO IDFACTURA
                    {
                        if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool("AutoCreateInvoiceOfReleaseOrder").BoolResult)
                        {
                            idFacturaNew = objFacturaCompraBLL.
                                AutoCreateInvoiceOfReleaseOrderDetail(idReleaseDetailNew);
                            if (idFacturaNew == -1)
                            {
                                string ErrorText = SupplyTrack.Resources.LogMessages.WMSNotCreatedInvoiceNotExist.Replace("{0}", objReception.Number);
                                objLog.LogText.Append().Value = ErrorText;
                                if (idLogWebService > 0)
                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                                wsTransferParam.ErrorFlag = true;
                                EXITFLAG = true;
                            }
                            else
                            {
                                // -------------------------------------07: IF IDFACTIONDETALLE INICIO-----------------------------
                                ordenDetalle = objOrdenDetalleBLL.Select(idOrdenDetalleNew);
                                FacturaDetalleFinder finderFD = new FacturaDetalleFinder();
                                finderFD.IdFactura = idFacturaNew;
                                finderFD.Item = ordenDetalle.Item;
                                finderFD.IdPart = ordenDetalle.IdParte;
                                IList<FacturaDetalle> lstInvoiceDetail = new FacturaDetalleBLL(li).Select(finderFD);
                                // The first invoice line returned is used; indexing [0] requires
                                // at least one match.
                                idDetalleFacturaNew = lstInvoiceDetail[0].IdDetalleFactura;
                                idPackingListNewx = PackingListBLL.CreatePackingList(idFacturaNew);
                                if (idPackingListNewx >= 0)
                                {
                                    idPackingListNew = idPackingListNewx;
                                }
                            }
                        }
                        else
                        {
                            string ErrorText = SupplyTrack.Resources.LogMessages.WMSNotCreatedInvoiceNotExist.Replace("{0}", objReception.Number);
                            objLog.LogText.Append().Value = ErrorText;
                            if (idLogWebService > 0)
                                SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                            wsTransferParam.ErrorFlag = true;
                            EXITFLAG = true;
                        }
                    }
                    // -------------------------------------08 INICIO------------------------
                    if (ReleaseWasSet == false || InvoiceWasSet == false)//NO IDRELEASE OR NO IDFACTURA
                    {
                        // -------------------------------------09: IF NO IDRELEASE & NO IDFACTION INICIO-----------------------------
                        if (EXITFLAG == false && wsTransferParam.ErrorFlag == false)
                        {
                            PackingListDetailFinder packingListDetailFinderByAll = new PackingListDetailFinder();
                            packingListDetailFinderByAll.IdPackingList = idPackingListNew;
                            packingListDetailFinderByAll.IdReleaseDetail = idReleaseDetailNew;
                            packingListDetailFinderByAll.IdDetalleFactura = idDetalleFacturaNew;
                            lstPackingListDetail = PackingListDetailBLL.Select(packingListDetailFinderByAll);
                            if (lstPackingListDetail.Count > 0)
                            {
                                if (lstPackingListDetail.Count == 1)
                                {
                                    receptionDetailx.IdPackingListDetail = lstPackingListDetail[0].IdPackingListDetail;
                                }
                            }
                            else
                            {
                                idPackingListNew = PackingListBLL.CreatePackingList(idFacturaNew);
                                if (idPackingListNew >= 0)
                                {
                                    receptionDetailx.IdPackingListDetail = idPackingListNew;
                                }
                                else
                                {
                                    string ErrorText = SupplyTrack.Resources.LogMessages.InvalidPackingListDetail;
                                    objLog.LogText.Append().Value = ErrorText;
                                    if (idLogWebService > 0)
                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                                    wsTransferParam.ErrorFlag = true;
                                    EXITFLAG = true;
                                }

                            }
                        }
                    }
                    else
                    {
                        // -------------------------------------10: IF SI IDRELEASE & SI IDFACTURA INICIO-----------------------------
                        if (EXITFLAG == false && wsTransferParam.ErrorFlag == false)
                        {
                            PackingListDetail buscaridOrdenDetalle = new PackingListDetail();
                            buscaridOrdenDetalle.IdOrderDetail = idOrdenDetalleNew2;
                            IList<PackingListDetail> packingbuscandoidOrdenDetalle = new PackingListDetailBLL(li).SelectPackingListDetails(buscaridOrdenDetalle);
                            if (packingbuscandoidOrdenDetalle.Count > 0)
                            {
                                if (packingbuscandoidOrdenDetalle.Count == 1)
                                {
                                    receptionDetailx.IdPackingListDetail = packingbuscandoidOrdenDetalle[0].IdPackingListDetail;
                                }
                            }
                            else
                            {
                                PackingListDetailFinder packingListDetailFinderByAll = new PackingListDetailFinder();
                                packingListDetailFinderByAll.IdPackingList = idPackingListNew;
                                packingListDetailFinderByAll.IdReleaseDetail = idReleaseDetailNew;
                                packingListDetailFinderByAll.IdDetalleFactura = idDetalleFacturaNew;
                                lstPackingListDetail = PackingListDetailBLL.Select(packingListDetailFinderByAll);
                                if (lstPackingListDetail.Count > 0)
                                {
                                    if (lstPackingListDetail.Count == 1)
                                    {
                                        receptionDetailx.IdPackingListDetail = lstPackingListDetail[0].IdPackingListDetail;
                                    }
                                    else
                                    {
                                        string ErrorText = SupplyTrack.Resources.LogMessages.InvalidPackingListDetail;
                                        objLog.LogText.Append().Value = ErrorText;
                                        if (idLogWebService > 0)
                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, ((Altova.Xml.TypeBase)item_ReceptionItem).Node, ErrorText, "WMS: " + objReception.Number);
                                        wsTransferParam.ErrorFlag = true;
                                        EXITFLAG = true;
                                    }
                                }
                            }
                        }
                    }
                    // obtener el resto de los valores de ObtenerDatosRecepcionDetailLLenarDatos
                    if (EXITFLAG == false && wsTransferParam.ErrorFlag == false)
                    {
                        // In the final stage, existing details are searched by reception, YMS
                        // location, packing list line and invoice line.
                        ReceptionDetailFinder searchReceptionDetail = new ReceptionDetailFinder();
                        searchReceptionDetail.IdReception = receptionDetailx.IdReception;
                        searchReceptionDetail.IdYMSLocation = receptionDetailx.IdYMSLocation;
                        searchReceptionDetail.IdPackingListDetail = receptionDetailx.IdPackingListDetail;
                        searchReceptionDetail.IdInvoiceDetail = receptionDetailx.IdInvoiceDetail;

                        IList<ReceptionDetail> lstResultReceptionDetail = SelectReceptionDetailByFinder(searchReceptionDetail);
                        if (lstResultReceptionDetail.Count > 0)
                        {
                            // With exactly one existing detail, the new values are saved over it,
                            // keeping its id and packing list line. Several matches mean neither
                            // update nor insert happens.
                            if (lstResultReceptionDetail.Count == 1)
                            {
                                receptionDetailx.IdReceptionDetail = lstResultReceptionDetail[0].IdReceptionDetail;
                                receptionDetailx.IdPackingListDetail = lstResultReceptionDetail[0].IdPackingListDetail;
                                Update(receptionDetailx);
                            }
                        }
                        else
                        {
                            // No match inserts a new detail, and its id becomes the method's
                            // result.
                            receptionDetailx.IdReceptionDetail = Insert(receptionDetailx);
                        }
                    }
                }

                // IdObject is the detail id only after a successful insert or update; after a
                // failed stage it is whatever IdReceptionDetail held, so ErrorFlag must be checked
                // as well.
                result.IdObject = receptionDetailx.IdReceptionDetail;
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Any DAL error is replaced by a fixed message naming this method; the original message is
        /// not kept.
        /// </summary>
        public IList<ReceptionDetail> SelectReceptionDetailByFinder(ReceptionDetailFinder finder)
        {
            try
            {
                ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
                receptionDetailDAL.Map = mapper;
                IList<ReceptionDetail> lst = receptionDetailDAL.SelectReceptionDetailByFinder(finder);
                return lst;
            }
            catch (Exception ex)
            {
                ex = new Exception("Error class: ReceptionDetailBLL method: SelectReceptionDetailByFinder");
                throw ex;
            }
        }

        /// <summary>
        /// Saves the detail through the DAL's UpdateNewReceptionDetail on the shared mapper; errors
        /// are replaced by a fixed message.
        /// </summary>
        public void UpdateNewReceptionDetail(ReceptionDetail param)
        {
            try
            {
                ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
                receptionDetailDAL.Map = mapper;
                receptionDetailDAL.UpdateNewReceptionDetail(param);
            }
            catch (Exception ex)
            {
                ex = new Exception("Error class: ReceptionDetailBLL method: UpdateNewReceptionDetail");
                throw ex;
            }
        }

        /// <summary>
        /// Builds the V2 web service view of a detail: quantities and flags are copied, while the
        /// storehouse and the packing list item reference come from their BLLs. Returns null when
        /// the detail is not found. The read goes through a separate ReceptionDetailBLL instance.
        /// </summary>
        public SupplyTrack.Objects.WSV2.WMSReceptionItem GetWMSReceptionItem(int IdReceptionDetail)
        {
            ReceptionDetailBLL ReceptionDetailBLL = new ReceptionDetailBLL(li);
            Objects.ReceptionDetail objReceptionDetail = ReceptionDetailBLL.Select(IdReceptionDetail);

            PackingListDetailBLL PackingListDetailBLL = new PackingListDetailBLL(li);
            StorehouseBLL objStorehouseBLL = new StorehouseBLL(li);

            if (objReceptionDetail == null)
            {
                return null;
            }

            return new SupplyTrack.Objects.WSV2.WMSReceptionItem()
            {
                QuantityCUM = objReceptionDetail.QuantityCUM,
                WithoutInspection = objReceptionDetail.WithoutInspection,
                WithoutPackage = objReceptionDetail.WithoutPackage,
                StoreHouse = objStorehouseBLL.GetStoreHouse(objReceptionDetail.IdStorehouse),
                PackingListItem = PackingListDetailBLL.GetPackingListItemReferenceWSV2(objReceptionDetail.IdPackingListDetail)
            };
        }

        /// <summary>
        /// Lists the details matching the given id through the DAL on the shared mapper; errors are
        /// replaced by a fixed message.
        /// </summary>
        public IList<ReceptionDetail> SelectReceptionDetailByIdPrepedimento(int param)
        {
            try
            {
                ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
                receptionDetailDAL.Map = mapper;
                IList<ReceptionDetail> lst = receptionDetailDAL.SelectReceptionDetailByIdPrepedimento(param);
                return lst;
            }
            catch (Exception ex)
            {
                ex = new Exception("Error class: ReceptionDetailBLL method: SelectReceptionDetailByIdPrepedimento");
                throw ex;
            }
        }

        /// <summary>
        /// Inserts directly through the DAL on the shared mapper, with no transaction, validation
        /// or error wrapping here, and returns the DAL's insert result.
        /// </summary>
        public int InsertReceptionDetailFromFromWMS(ReceptionDetail detail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            return receptionDetailDAL.Insert(detail);
        }
    }
}
