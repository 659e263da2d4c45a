/*
 * Maintains withdrawal details. Deleting a detail hands back its reception-detail quantities,
 * storage rows, serial numbers and package identifiers, and returns its quantity to location
 * inventory. The quantity methods recompute required, shipped, pending and missing amounts and
 * move the pending difference into inventory, and Select assembles a detail with its reception
 * details and packages. Each public method opens a transaction on mapper, and every DAL helper is
 * given that same mapper, so all the work commits or rolls back together. Inventory rows changed
 * along the way collect in lstUpdatedInventory and become history rows just before commit.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Data;
using System.Collections.Generic;
using System.Reflection;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Handles the withdrawal detail and has methods to perfom actions in 
    /// the information of withdrawal details or access the data operations
    /// </summary>
    public class WWithdrawalDetailsBLL : GenericBLL<WWithdrawalDetails, WWithdrawalDetailsDAL, int, WWithdrawalDetailFinder>
    {
        #region Fields

        /// <summary>
        /// Inventory rows changed by UpdateLocationInventory during the current public call,
        /// holding their stock after the change; updated rows are merged by IdInventory.
        /// CreateHistoryEntriesForAllUpdatedInventory drains it into history rows before commit.
        /// Every catch block of the writing methods clears it, so a failed call leaves no entries
        /// that a later call on the same instance would record.
        /// </summary>
        protected readonly List<Inventory> lstUpdatedInventory;

        #endregion

        #region Constructor

        /// <summary>
        /// The list is created once per instance and reused across calls, which is why the writing
        /// methods empty it on both success and failure.
        /// </summary>
        public WWithdrawalDetailsBLL(LoginInfo info)
            : base(info)
        {
            lstUpdatedInventory = new List<Inventory>();
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Delete a detail from a withdrawal
        /// </summary>
        /// <param name="idWWithdrawalDetail">Withdrawal detail id</param>
        public void Delete(int idWWithdrawalDetail)
        {
            // An invalid id is rejected before the transaction opens, so no rollback is needed.
            // Inside the transaction each link row is handled in a fixed order: restore the
            // reception detail, delete the link, give storage back to the parent storage row,
            // repoint serial numbers, delete the storage row, then reduce the detail and
            // inventory. Package identifiers are released afterwards.
            if (idWWithdrawalDetail < 1)
                throw new SupplyTrackValidationException("1BLL224");

            try
            {
                // Everything below, including the DAL helpers, runs on this mapper, so a failure
                // at any step undoes the earlier updates and deletes.
                mapper.BeginTransaction();

                WWithdrawalDetails wWithdrawalDetail = SelectWWithdrawalDetail(idWWithdrawalDetail);

                // When the load returns null the whole block is skipped, and the call just writes
                // any pending history and commits with no changes.
                if (wWithdrawalDetail != null)
                {
                    // The parent withdrawal supplies IdLocation, the location whose inventory gets
                    // the quantities back, and IdWWithdrawal, which is used to find sibling
                    // details when package identifiers are released.
                    WWithdrawal wWithdrawal = SelectWWithdrawal(wWithdrawalDetail.IdWWithdrawal);

                    RelWWithdrawalDetailFinder relFinder = new RelWWithdrawalDetailFinder();
                    relFinder.IdWWithdrawalDetail = idWWithdrawalDetail;

                    // Each link row records a Quantity taken from one reception detail and, when
                    // its IdStorageWMS is positive, the storage row that belongs to it.
                    IList<RelWWithdrawalDetailReceptionDetail> lstRelWWithdrawalDetailReceptionDetail = SelectRelWWithdrawalDetailReceptionDetail(relFinder);

                    ReceptionDetail receptionDetail = new ReceptionDetail();

                    // storageWMS is the link's storage row and storageWMSP is its parent, looked
                    // up through IdStorageWMSP; both are read again below when the serial numbers
                    // are moved.
                    StorageWMS storageWMS = new StorageWMS();
                    StorageWMS storageWMSP = new StorageWMS();

                    // One finder instance is reused, and both of its fields are overwritten on
                    // each iteration before the query runs.
                    RelPackageIdentifierSerialNumberFinder finderRPISN = new RelPackageIdentifierSerialNumberFinder();
                    IList<RelPackageIdentifierSerialNumber> lstRelISN;

                    foreach (RelWWithdrawalDetailReceptionDetail relWWithdrawalDetailReceptionDetail in lstRelWWithdrawalDetailReceptionDetail)
                    {
                        receptionDetail = SelectReceptionDetail(relWWithdrawalDetailReceptionDetail.IdReceptionDetail);
                        // Returns the withdrawn amount to the reception detail: a
                        // QuantityWithoutStorage of 40 plus a link Quantity of 10 gives 50.
                        receptionDetail.QuantityWithoutStorage += relWWithdrawalDetailReceptionDetail.Quantity;
                        UpdateReceptionDetail(receptionDetail);
                        // Deletes the link row itself; the in-memory object is still read below
                        // for IdStorageWMS and Quantity.
                        PhysicalDeleteRelWWithdrawalDetailReceptionDetail(relWWithdrawalDetailReceptionDetail);
                        if (relWWithdrawalDetailReceptionDetail.IdStorageWMS > 0)
                        {
                            storageWMS = SelectStorageWMS(relWWithdrawalDetailReceptionDetail.IdStorageWMS);
                            storageWMSP = SelectStorageWMS(storageWMS.IdStorageWMSP);
                            // Adds the negated Quantity of the link's storage row to the parent's
                            // InStock. An InStock of 2 with a Quantity of -3 becomes 5, while a
                            // positive Quantity of 3 would lower 5 to 2.
                            storageWMSP.InStock += storageWMS.Quantity * (-1);
                            UpdateStorageWMS(storageWMSP);
                        }
                        
                        // Serial numbers tied to both this detail and the link's storage row are
                        // found here and then moved to the parent storage row.
                        finderRPISN.IdWWithdrawalDetail = wWithdrawalDetail.IdWWithdrawalDetail;
                        finderRPISN.IdStorageWMS = storageWMS.IdStorageWMS;
                        lstRelISN = SelectRelPackageIdentifierSerialNumber(finderRPISN);
                        foreach (RelPackageIdentifierSerialNumber relISM in lstRelISN)
                        {
                            // The serial number is detached from the detail with -1, the same
                            // value this class writes into IdWWithdrawal when it releases package
                            // identifiers. IdStorageWMS is switched to the parent storage row.
                            relISM.IdWWithdrawalDetail = -1;
                            relISM.IdStorageWMS = storageWMSP.IdStorageWMS;
                            UpdateRelPackageIdentifierSerialNumber(relISM);
                        }

                        // Same test as above, because a storage row exists only for links with a
                        // positive IdStorageWMS.
                        if (relWWithdrawalDetailReceptionDetail.IdStorageWMS > 0)
                        {
                            // The storage row is deleted only after the serial numbers above have
                            // been repointed to the parent, so none of them still carries this
                            // storage id.
                            PhysicalDeleteStorageWMS(storageWMS.IdStorageWMS);
                        }
                        
                        

                        // Reduces the detail by this link's Quantity and returns that quantity to
                        // inventory at the withdrawal's location. The same wWithdrawalDetail
                        // object is passed on each iteration, so the reductions accumulate. Once
                        // shipped minus pending reaches exactly zero, the detail row is physically
                        // deleted.
                        UpdateWWithdrawalDetail(wWithdrawalDetail, relWWithdrawalDetailReceptionDetail.Quantity, wWithdrawal.IdLocation);
                    }

                    PackageIdentifierFinder pkFinder = new PackageIdentifierFinder();
                    pkFinder.IdWWithdrawalDetail = idWWithdrawalDetail;

                    // Package identifiers attached to this detail; each is released together with
                    // all of its descendants.
                    IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(pkFinder);
                    IList<PackageIdentifier> lstPackageIdentifierChild;

                    foreach (PackageIdentifier packageIdentifier in lstPackageIdentifier)
                    {
                        // With child false, the detail-to-identifier link is deleted for this top
                        // identifier; descendants, passed with child true, only get quantities and
                        // storage released. The IdStatusWMS of the deleted detail is used to find
                        // the sibling details to reduce.
                        DeleteRelationWWithdrawalPackageIdentifier(packageIdentifier, wWithdrawal.IdWWithdrawal, wWithdrawal.IdLocation, false, wWithdrawalDetail.IdStatusWMS);

                        // Returns every descendant, not only the direct children, because
                        // SelectPackageIdentifierChild recurses.
                        lstPackageIdentifierChild = SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
                        foreach (PackageIdentifier packageIdentifierChild in lstPackageIdentifierChild)
                        {
                            DeleteRelationWWithdrawalPackageIdentifier(packageIdentifierChild, wWithdrawal.IdWWithdrawal, wWithdrawal.IdLocation, true, wWithdrawalDetail.IdStatusWMS);
                        }
                    }
                }

                // Runs inside the transaction so the history rows commit or roll back together
                // with the inventory changes they record.
                CreateHistoryEntriesForAllUpdatedInventory();

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The pending inventory list is cleared before the rollback, so entries from this
                // failed call never become history rows later.
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Business exceptions are passed on unchanged, so their codes reach the caller.
                throw ex;
            }
            catch (Exception ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Anything else, including the plain exceptions thrown by the DAL helpers, is
                // wrapped with the connection, li.Login and the current request's absolute URI.
                // The URI is read from System.Web.HttpContext.Current, so this path expects to run
                // inside an ASP.NET request.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Releases one package identifier from a withdrawal. For each packing-list detail linked
        /// to the identifier, it finds the withdrawal detail in the same withdrawal with the same
        /// part, model, supplier, customer and given status. It reduces that detail by QtyCUM plus
        /// JustifiedQuantity (for example 8 + 2 = 10), which also returns 10 to the location's
        /// inventory. It then moves the identifier back to its parent storage row, if it has one,
        /// and clears its withdrawal id. With child false, it first deletes the
        /// detail-to-identifier link.
        /// </summary>
        void DeleteRelationWWithdrawalPackageIdentifier(PackageIdentifier packageIdentifier, int idWWithdrawal, int idLocation, bool child, int idStatusWMS)
        {
            RelFinder relFinder = new RelFinder();
            relFinder.MainId = packageIdentifier.IdPackageIdentifier;
            IList<RelPackageIdentifierPackingListDetail> lstRelPackingList = SelectRelPackageIdentifierPackingListDetail(relFinder);

            PackingListDetailFinder plFinder = new PackingListDetailFinder();
            PackingListDetail packingListDetail;

            WWithdrawalDetailFinder wwFinder = new WWithdrawalDetailFinder();
            wwFinder.IdWWithdrawal = idWWithdrawal;
            // Fixed at 0 for every lookup in the loop; only the part, model, supplier, customer
            // and status fields change per packing-list detail.
            wwFinder.IdPackingList = 0;
            IList<WWithdrawalDetails> lstWWithdrawalDetail;

            if (!child)
            {
                // Only IdPackageIdentifier is set on the object handed to the physical delete.
                RelWWithdrawalDetailPackageIdentifier relWWithdrawalDetailPackageIdentifier = new RelWWithdrawalDetailPackageIdentifier();
                relWWithdrawalDetailPackageIdentifier.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier;

                PhysicalDeleteRelWWithdrawalDetailPackageIdentifier(relWWithdrawalDetailPackageIdentifier);
            }

            foreach (RelPackageIdentifierPackingListDetail relPackingListDetail in lstRelPackingList)
            {
                plFinder.IdPackingListDetail = relPackingListDetail.IdPackingListDetail;
                // Only the first returned row is used.
                packingListDetail = SelectPackingListDetail(plFinder)[0];

                wwFinder.IdPart = packingListDetail.IdPart;
                wwFinder.IdModel = packingListDetail.IdModel;
                wwFinder.IdSupplier = packingListDetail.IdSupplier;
                wwFinder.IdCustomer = packingListDetail.IdCustomer;
                wwFinder.IdStatusWMS = idStatusWMS;
                lstWWithdrawalDetail = SelectWWithdrawalDetail(wwFinder);

                // The first matching detail takes the whole reduction, passed as the link's QtyCUM
                // plus JustifiedQuantity.
                UpdateWWithdrawalDetail(lstWWithdrawalDetail[0], relPackingListDetail.QtyCUM + relPackingListDetail.JustifiedQuantity, idLocation);
            }

            if (packageIdentifier.IdStorageWMS > 0)
            {
                StorageWMS storageWMS = SelectStorageWMS(packageIdentifier.IdStorageWMS);
                StorageWMS storageWMSP = SelectStorageWMS(storageWMS.IdStorageWMSP);
                // The parent's InStock is set to 1 outright rather than adjusted by a quantity,
                // unlike the reception-detail path in Delete.
                storageWMSP.InStock = 1;
                UpdateStorageWMS(storageWMSP);
                // The identifier is repointed to the parent storage row and released from the
                // withdrawal before its own storage row is deleted, so it never references a
                // deleted storage id.
                packageIdentifier.IdStorageWMS = storageWMSP.IdStorageWMS;
                packageIdentifier.IdWWithdrawal = -1;
                UpdatePackageIdentifier(packageIdentifier);
                PhysicalDeleteStorageWMS(storageWMS.IdStorageWMS);
            }
            else
            {
                // Without a storage row, only the withdrawal link is cleared.
                packageIdentifier.IdWWithdrawal = -1;
                UpdatePackageIdentifier(packageIdentifier);
            }
        }

        /// <summary>
        /// Like the other DAL wrappers in this class, this binds a new DAL object to the shared
        /// mapper. Any failure becomes a plain Exception whose message names the tier, file, DAL
        /// class and method, followed by the original message. The public methods then wrap that
        /// exception in SupplyTrackUnhandledException.
        /// </summary>
        private void PhysicalDeleteRelWWithdrawalDetailReceptionDetail(RelWWithdrawalDetailReceptionDetail relWWithdrawalDetailReceptionDetail)
        {
            RelWWithdrawalDetailReceptionDetailDAL relWWithdrawalDetailReceptionDetailDAL = new RelWWithdrawalDetailReceptionDetailDAL();
            relWWithdrawalDetailReceptionDetailDAL.Map = this.mapper;

            try
            {
                relWWithdrawalDetailReceptionDetailDAL.PhysicalDelete(relWWithdrawalDetailReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:RelWWithdrawalDetailReceptionDetailDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the link between a withdrawal detail and a package identifier;
        /// DeleteRelationWWithdrawalPackageIdentifier calls it with only IdPackageIdentifier
        /// filled.
        /// </summary>
        private void PhysicalDeleteRelWWithdrawalDetailPackageIdentifier(RelWWithdrawalDetailPackageIdentifier relWWithdrawalDetailPackageIdentifier)
        {
            RelWWithdrawalDetailPackageIdentifierDAL relWWithdrawalDetailPackageIdentifierDAL = new RelWWithdrawalDetailPackageIdentifierDAL();
            relWWithdrawalDetailPackageIdentifierDAL.Map = this.mapper;

            try
            {
                relWWithdrawalDetailPackageIdentifierDAL.PhysicalDelete(relWWithdrawalDetailPackageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:RelWWithdrawalDetailPackageIdentifierDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Removes the detail row itself; it is reached from the three-argument
        /// UpdateWWithdrawalDetail when shipped minus pending drops to exactly zero.
        /// </summary>
        private void PhysicalDeleteWWithdrawalDetail(int idWWithdrawalDetail)
        {
            WWithdrawalDetailsDAL wWithdrawalDetailsDAL = new WWithdrawalDetailsDAL();
            wWithdrawalDetailsDAL.Map = this.mapper;

            try
            {
                wWithdrawalDetailsDAL.PhysicalDelete(idWWithdrawalDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:WWithdrawalDetailsDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes an inventory row by id through the shared mapper.
        /// </summary>
        private void PhysicalDeleteInventory(int idInventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = this.mapper;

            try
            {
                inventoryDAL.PhysicalDelete(idInventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:InventoryDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes a storage row. Delete and DeleteRelationWWithdrawalPackageIdentifier call it
        /// only after whatever pointed at the row has been moved to its parent.
        /// </summary>
        private void PhysicalDeleteStorageWMS(int idStorageWMS)
        {
            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = this.mapper;

            try
            {
                storageWMSDAL.PhysicalDelete(idStorageWMS);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:StorageWMSDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Consult the quantity available to remove, if there is no insufficient inventory generates a new inventory
        /// </summary>
        /// <param name="wWithdrawalDetail"></param>
        /// <returns>Dictionary<Key, Value>, where, in the key 'Case' has the possible cases and value has a code of reference to the translator</returns>
        public Dictionary<string, string> SelectAvailableQuantity(WWithdrawalDetails wWithdrawalDetail, Ubicacion ubicacion)
        {
            // wWithdrawalDetail carries the id and the newly requested RequiredQuantity; the
            // stored row is reloaded and compared with it. Both ids are checked before the
            // transaction opens, so a rejected call leaves nothing to roll back.
            if (wWithdrawalDetail.IdWWithdrawalDetail < 1)
                throw new SupplyTrackValidationException("1BLL224");

            if (ubicacion.IdUbicacion < 1)
                throw new SupplyTrackValidationException("1BLL139");

            try
            {
                // The read-only branch also runs in the transaction, because the other branch
                // updates the detail and inventory.
                mapper.BeginTransaction();
                //get WWithdrawal detail information
                WWithdrawalDetails wWithdrawalDetailI = SelectWWithdrawalDetail(wWithdrawalDetail.IdWWithdrawalDetail);
                // currentPending holds ShippedQuantity minus PendingQuantity of the stored row.
                // For example, shipped 10 and pending 4 give 6, and a new RequiredQuantity below 6
                // is rejected just below.
                decimal currentPending = wWithdrawalDetailI.ShippedQuantity - wWithdrawalDetailI.PendingQuantity;
                decimal currentInventory = 0;
                //the quantity to be withdrawn can not be less than the quantity previously shipped
                if (wWithdrawalDetail.RequiredQuantity < currentPending)
                    throw new SupplyTrackValidationException("1BLL215");
                //if the amount shipped is greater than the amount requested then their remake the pending quantity is zero
                if (wWithdrawalDetailI.ShippedQuantity > wWithdrawalDetail.RequiredQuantity)
                {
                    // Example: with stored shipped 10, pending 4 and a new required of 8, shipped
                    // exceeds required, so the new pending is 0 and the update branch below runs.
                    wWithdrawalDetail.PendingQuantity = 0;
                }
                else
                {
                    // Example: with stored shipped 10, pending 4 and a new required of 12, pending
                    // becomes 12 - 6 = 6, so the inventory is checked instead.
                    wWithdrawalDetail.PendingQuantity = wWithdrawalDetail.RequiredQuantity - currentPending;
                }

                // The dictionary stays empty on the update branch; keys are added only when the
                // new pending is greater than zero.
                Dictionary<string, string> retorno = new Dictionary<string, string>(6);
                // On this branch only the incoming object's PendingQuantity has been set, and the
                // stored row is not changed.
                if (wWithdrawalDetail.PendingQuantity > 0)
                {
                    InventoryFinder inventoryFinder = new InventoryFinder();
                    inventoryFinder.IdLocation = ubicacion.IdUbicacion;
                    inventoryFinder.IdPart = wWithdrawalDetailI.IdPart;
                    inventoryFinder.IdModel = wWithdrawalDetailI.IdModel;
                    inventoryFinder.IdSupplier = wWithdrawalDetailI.IdSupplier;
                    inventoryFinder.IdCustomer = wWithdrawalDetailI.IdCustomer;
                    inventoryFinder.IdCUM = wWithdrawalDetailI.IdCUM;
                    inventoryFinder.IdStatusWMS = wWithdrawalDetailI.IdStatusWMS;
                    // The lookup uses all identity fields of the stored detail at the given
                    // location, and only the first returned row is considered below.
                    IList<Inventory> lisInventory = SelectInventory(inventoryFinder);
                    //Caso 3 - Caso el invetario no exista o el stock del inventario sea menor que la cantidad pendiente, se agrega como faltante
                    if (lisInventory.Count == 0 || lisInventory[0].Stock < wWithdrawalDetail.PendingQuantity)
                        retorno.Add("Caso", "1BLL213");
                    else
                        retorno.Add("Caso", "1BLL214");
                    // Caso 4 - Se consulta la cantidad del inventario para enviarla a la pantalla
                    if (lisInventory.Count == 0 || lisInventory[0].Stock < 0)
                    {
                        // With no inventory or a negative stock, the screen value is "0". A
                        // negative stock still flows into currentInventory and so into "Sobrante":
                        // a stock of -2 gives "0" and "-2.000".
                        retorno.Add("Inventario", "0");
                        if (lisInventory.Count > 0)
                            currentInventory = lisInventory[0].Stock;
                    }
                    else
                    {
                        // Uses default decimal formatting, while the values below are fixed to
                        // three decimals with F3.
                        retorno.Add("Inventario", lisInventory[0].Stock.ToString());
                        currentInventory = lisInventory[0].Stock;
                    }
                    // Shipped, Pending and Missing come from the stored row, not from the
                    // PendingQuantity computed above.
                    retorno.Add("Shipped", wWithdrawalDetailI.ShippedQuantity.ToString("F3"));
                    retorno.Add("Pending", wWithdrawalDetailI.PendingQuantity.ToString("F3"));
                    retorno.Add("Missing", wWithdrawalDetailI.MissingQuantity.ToString("F3"));
                    retorno.Add("Sobrante", currentInventory.ToString("F3"));//cantidad disponible
                }
                else//si se incremento la cantidad pendiente entoces no se consulta la existencia 
                {
                    // Reached when the new pending is 0. The stored row is set to the new
                    // RequiredQuantity, marked as fully shipped with nothing missing, and the
                    // change in pending goes to inventory. Example: with shipped 10, pending 4 and
                    // a new required of 8, shipped becomes 8, pending becomes 8 - 6 = 2, and 4 - 2
                    // = 2 is added to the location's stock.
                    decimal pendingQuantity = wWithdrawalDetailI.PendingQuantity;//respaldo de cantidad pendiente
                    wWithdrawalDetailI.RequiredQuantity = wWithdrawalDetail.RequiredQuantity;
                    wWithdrawalDetailI.ShippedQuantity = wWithdrawalDetailI.RequiredQuantity;
                    wWithdrawalDetailI.MissingQuantity = 0;
                    wWithdrawalDetailI.PendingQuantity = wWithdrawalDetailI.ShippedQuantity - currentPending;
                    UpdateWWithdrawalDetail(wWithdrawalDetailI);//actualiza la información
                    //si hubo cambio en la cantidad pendiente se toma la diferencia y se carga la cantidad al inventario
                    if (pendingQuantity - wWithdrawalDetailI.PendingQuantity != 0)
                    {
                        // Only part with supplier, or model with customer, is filled, depending on
                        // IdPart > 0; UpdateLocationInventory then searches with the other pair at
                        // its default values.
                        Inventory inventory = new Inventory();
                        inventory.IdLocation = ubicacion.IdUbicacion;
                        if (wWithdrawalDetailI.IdPart > 0)
                        {
                            inventory.IdPart = wWithdrawalDetailI.IdPart;
                            inventory.IdSupplier = wWithdrawalDetailI.IdSupplier;
                        }
                        else
                        {
                            inventory.IdModel = wWithdrawalDetailI.IdModel;
                            inventory.IdCustomer = wWithdrawalDetailI.IdCustomer;
                        }
                        inventory.IdStatusWMS = wWithdrawalDetailI.IdStatusWMS;
                        inventory.IdCUM = wWithdrawalDetailI.IdCUM;
                        // A positive difference raises the stock and a negative one lowers it,
                        // both through the addition in UpdateLocationInventory.
                        inventory.Stock = pendingQuantity - wWithdrawalDetailI.PendingQuantity;
                        UpdateLocationInventory(inventory);
                    }                    
                }

                CreateHistoryEntriesForAllUpdatedInventory();

                mapper.CommitTransaction();

                return retorno;
            }
            catch (SupplyTrackException ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Retrieves the WWithdrawalDetail with its reception details, packages and package contents
        /// </summary>
        /// <param name="idWWithdrawalDetail">The withdrawal detail id</param>
        /// <returns>The WithdrawalDetail, or null if it does not exist</returns>
        public override WWithdrawalDetails Select(int idWWithdrawalDetail)
        {
            // All reads run in one transaction on mapper; nothing is written and
            // lstUpdatedInventory is not touched. Unlike the writing methods there is no id check,
            // so the finder result alone decides what is returned.
            try
            {
                mapper.BeginTransaction();

                WWithdrawalDetailFinder wWithdrawalDetailFinder = new WWithdrawalDetailFinder();
                wWithdrawalDetailFinder.IdWWithdrawalDetail = idWWithdrawalDetail;

                WWithdrawalDetails wWithdrawalDetail = null;

                IList<WWithdrawalDetails> lstWWithdrawalDatail = SelectWWithdrawalDetail(wWithdrawalDetailFinder);
                // An empty list leaves wWithdrawalDetail null, which is committed and returned as
                // is.
                if (lstWWithdrawalDatail.Count > 0)
                {
                    wWithdrawalDetail = lstWWithdrawalDatail[0];

                    //get reception details
                    ReceptionDetailFinder finderReceptionDetail = new ReceptionDetailFinder();
                    finderReceptionDetail.IdWWithdrawalDetail = idWWithdrawalDetail;
                    // The finder also carries base.Culture.
                    finderReceptionDetail.Culture = base.Culture;
                    wWithdrawalDetail.LstReceptionDetail = SelectReceptionDetail(finderReceptionDetail);

                    RelPackageIdentifierSerialNumberFinder finderRPISerialNumber = new RelPackageIdentifierSerialNumberFinder();

                    // Serial numbers for each reception detail are limited to those also tied to
                    // this withdrawal detail; the one finder is reused and both fields are
                    // rewritten on each pass.
                    foreach (ReceptionDetail receptionDetail in wWithdrawalDetail.LstReceptionDetail)
                    {
                        //get serial number
                        finderRPISerialNumber.IdReceptionDetail = receptionDetail.IdReceptionDetail;
                        finderRPISerialNumber.IdWWithdrawalDetail = idWWithdrawalDetail;
                        receptionDetail.LstRPISerialNumber = SelectRelPackageIdentifierSerialNumber(finderRPISerialNumber);
                    }

                    //get package
                    BLPackageFinder finderBLPackage = new BLPackageFinder();
                    finderBLPackage.IdWWithdrawalDetail = idWWithdrawalDetail;
                    wWithdrawalDetail.LstBLPackage = SelectBLPackage(finderBLPackage);

                    //get package identifier
                    PackageIdentifierFinder finderPackageIdentifier = new PackageIdentifierFinder();
                    finderPackageIdentifier.IdWWithdrawalDetail = idWWithdrawalDetail;

                    //get package content
                    PackageContentFinder finderPackageContent = new PackageContentFinder();
                    //get Factura
                    FacturaFinder finderFactura = new FacturaFinder();
                    //get orden
                    OrdenFinder finderOrden = new OrdenFinder();
                    //get release
                    ReleaseFinder finderRelease = new ReleaseFinder();

                    // Package identifiers are matched on this detail plus the package's id,
                    // reception, location and status, and the number found becomes the package's
                    // Quantity.
                    foreach (BLPackage blPackage in wWithdrawalDetail.LstBLPackage)
                    {
                        finderPackageIdentifier.IdBLPackage = blPackage.IdBLPackage;
                        finderPackageIdentifier.IdReception = blPackage.IdReception;
                        finderPackageIdentifier.IdWMSLocation = blPackage.IdWMSLocation;
                        finderPackageIdentifier.IdStatusWMS = blPackage.IdStatusWMS;
                        blPackage.LstPackageIdentifier = SelectPackageIdentifier(finderPackageIdentifier);

                        blPackage.Quantity = blPackage.LstPackageIdentifier.Count;

                        finderPackageContent.IdBLPackage = blPackage.IdBLPackage;
                        blPackage.LstPackageContent = SelectPackageContent(finderPackageContent);

                        foreach (PackageContent lstPackageContent in blPackage.LstPackageContent)
                        {
                            // Sums the linked packing-list quantities of each identifier in the
                            // package, and of all their descendants, that match this content's
                            // part, supplier, model and customer.
                            lstPackageContent.ReceivedQuantity = CalculateReceivedQuantity(lstPackageContent, blPackage.LstPackageIdentifier);

                            // Total is scaled in place by the identifier count, so Total 5 with 3
                            // identifiers becomes 15; this relies on Quantity having been set just
                            // above.
                            lstPackageContent.Total *= blPackage.Quantity;

                            //assigns the package content of factura
                            finderFactura.IdPackageContent = lstPackageContent.IdPackageContent;
                            // Invoices, orders and releases are each fetched by the content's
                            // IdPackageContent, with one finder of each kind reused across all
                            // contents.
                            lstPackageContent.LstInvoices = SelectFactura(finderFactura);

                            //assigns the package content of order
                            finderOrden.IdPackageContent = lstPackageContent.IdPackageContent;
                            lstPackageContent.LstOrder = SelectOrden(finderOrden);

                            //assigns the package content of release
                            finderRelease.IdPackageContent = lstPackageContent.IdPackageContent;
                            lstPackageContent.LstRelease = SelectRelease(finderRelease);
                        }
                    }
                }

                // Commits even though nothing was written, which ends the session opened for the
                // reads.
                mapper.CommitTransaction();

                return wWithdrawalDetail;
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

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Like the other Select helpers, this binds a fresh DAL to the shared mapper and rethrows
        /// failures as plain Exceptions with a tier, class and method prefix. The empty list is
        /// replaced by the DAL result on success.
        /// </summary>
        IList<Release> SelectRelease(ReleaseFinder releaseFinder)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = this.mapper;

            IList<Release> lstRelease = new List<Release>();

            try
            {
                lstRelease = releaseDAL.Select(releaseFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:RelWWithdrawalDetailReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelease;
        }

        /// <summary>
        /// Link rows between withdrawal details and reception details; Delete reads each link's
        /// Quantity and IdStorageWMS from them.
        /// </summary>
        IList<RelWWithdrawalDetailReceptionDetail> SelectRelWWithdrawalDetailReceptionDetail(RelWWithdrawalDetailFinder relWWithdrawalDetailFinder)
        {
            RelWWithdrawalDetailReceptionDetailDAL relWWithdrawalDetailReceptionDetailDAL = new RelWWithdrawalDetailReceptionDetailDAL();
            relWWithdrawalDetailReceptionDetailDAL.Map = this.mapper;

            IList<RelWWithdrawalDetailReceptionDetail> lstRelWWithdrawalDetailReceptionDetail;

            try
            {
                lstRelWWithdrawalDetailReceptionDetail = relWWithdrawalDetailReceptionDetailDAL.Select(relWWithdrawalDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:RelWWithdrawalDetailReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelWWithdrawalDetailReceptionDetail;
        }

        /// <summary>
        /// Link rows between withdrawal details and package identifiers, selected with a
        /// withdrawal-detail finder.
        /// </summary>
        IList<RelWWithdrawalDetailPackageIdentifier> SelectRelWWithdrawalDetailPackageIdentifier(RelWWithdrawalDetailFinder relWWithdrawalDetailFinder)
        {
            RelWWithdrawalDetailPackageIdentifierDAL relWWithdrawalDetailPackageIdentifierDAL = new RelWWithdrawalDetailPackageIdentifierDAL();
            relWWithdrawalDetailPackageIdentifierDAL.Map = this.mapper;

            IList<RelWWithdrawalDetailPackageIdentifier> lstRelWWithdrawalDetailPackageIdentifier;

            try
            {
                lstRelWWithdrawalDetailPackageIdentifier = relWWithdrawalDetailPackageIdentifierDAL.Select(relWWithdrawalDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:RelWWithdrawalDetailPackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelWWithdrawalDetailPackageIdentifier;
        }

        /// <summary>
        /// Loads a single reception detail by id. Delete adds the withdrawn quantity back to it and
        /// saves it with UpdateReceptionDetail.
        /// </summary>
        ReceptionDetail SelectReceptionDetail(int idReceptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = this.mapper;

            ReceptionDetail receptionDetail = new ReceptionDetail();

            try
            {
                receptionDetail = receptionDetailDAL.Select(idReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }

            return receptionDetail;
        }

        /// <summary>
        /// Loads a single package identifier by id.
        /// </summary>
        PackageIdentifier SelectPackageIdentifier(int idPackageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;

            PackageIdentifier packageIdentifier = new PackageIdentifier();

            try
            {
                packageIdentifier = packageIdentifierDAL.Select(idPackageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }

            return packageIdentifier;
        }

        /// <summary>
        /// Loads a withdrawal by id; Delete and ActualizaInventario read its IdLocation.
        /// </summary>
        WWithdrawal SelectWWithdrawal(int idWWithdrawal)
        {
            WWithdrawalDAL wWithdrawalDAL = new WWithdrawalDAL();
            wWithdrawalDAL.Map = mapper;

            WWithdrawal wWithdrawal = new WWithdrawal();

            try
            {
                wWithdrawal = wWithdrawalDAL.Select(idWWithdrawal);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:WWithdrawalDAL; Method:Select;\n" + ex.Message);
            }

            return wWithdrawal;
        }

        WWithdrawalDetails SelectWWithdrawalDetail(int idWWithdrawalDetail)
        {
            WWithdrawalDetailsDAL wWithdrawalDetailsDAL = new WWithdrawalDetailsDAL();
            wWithdrawalDetailsDAL.Map = mapper;

            // The new object is only a placeholder. The DAL result replaces it, so a null from the
            // DAL is passed through unchanged, and Delete tests for that.
            WWithdrawalDetails wWithdrawalDetails = new WWithdrawalDetails();

            try
            {
                wWithdrawalDetails = wWithdrawalDetailsDAL.Select(idWWithdrawalDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:WWithdrawalDetailsDAL; Method:Select;\n" + ex.Message);
            }

            return wWithdrawalDetails;
        }

        /// <summary>
        /// Retrieves all the WWithdrawalDetails correspondents to the WWithdrawalDetails finder
        /// </summary>
        /// <param name="wWithdrawalDetailFinder">The finder object</param>
        /// <returns>A list of WWithdrawalDetails</returns>
        IList<WWithdrawalDetails> SelectWWithdrawalDetail(WWithdrawalDetailFinder wWithdrawalDetailFinder)
        {
            // Finder overload, used by Select and by DeleteRelationWWithdrawalPackageIdentifier to
            // find sibling details with the same item fields.
            WWithdrawalDetailsDAL wWithdrawalDetailsDAL = new WWithdrawalDetailsDAL();
            wWithdrawalDetailsDAL.Map = mapper;

            IList<WWithdrawalDetails> lstWWithdrawalDetails;

            try
            {
                lstWWithdrawalDetails = wWithdrawalDetailsDAL.Select(wWithdrawalDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:WWithdrawalDetailsDAL; Method:Select;\n" + ex.Message);
            }

            return lstWWithdrawalDetails;
        }

        /// <summary>
        /// Retrieves the number of parts for location are in the warehouse
        /// </summary>
        /// <param name="inventoryFinder">The finder object</param>
        /// <returns>Number of parts</returns>
        IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
        {
            // Returns every inventory row matching the finder; the callers in this class use only
            // the first row.
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;

            IList<Inventory> lisInventory;

            try
            {
                lisInventory = inventoryDAL.Select(inventoryFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:InventoryDAL; Method:Select;\n" + ex.Message);
            }

            return lisInventory;
        }

        /// <summary>
        /// Retrieves all Serial numbers of the package identifier
        /// </summary>
        /// <param name="relPISNFinder">The finder object</param>
        /// <returns>A list of serial numbers of the package identifier</returns>
        IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPISNFinder)
        {
            // Used with different finder fields set: detail and storage row in Delete, reception
            // detail and detail in Select, and the detail alone in ActualizaInventario.
            RelPackageIdentifierSerialNumberDAL relPISNDAL = new RelPackageIdentifierSerialNumberDAL();
            relPISNDAL.Map = mapper;

            IList<RelPackageIdentifierSerialNumber> lisRelPackageIdentifierSerialNumber;

            try
            {
                lisRelPackageIdentifierSerialNumber = relPISNDAL.Select(relPISNFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + ex.Message);
            }

            return lisRelPackageIdentifierSerialNumber;
        }

        /// <summary>
        /// Reception details found through the finder's IdWWithdrawalDetail and Culture; Select
        /// uses them.
        /// </summary>
        IList<ReceptionDetail> SelectReceptionDetail(ReceptionDetailFinder receptionDetailFinder)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;

            IList<ReceptionDetail> lisReceptionDetail;

            try
            {
                lisReceptionDetail = receptionDetailDAL.Select(receptionDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }

            return lisReceptionDetail;
        }

        /// <summary>
        /// BL packages of a withdrawal detail, loaded by Select.
        /// </summary>
        IList<BLPackage> SelectBLPackage(BLPackageFinder blPackageFinder)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = mapper;

            IList<BLPackage> lstBLPackage;

            try
            {
                lstBLPackage = blPackageDAL.Select(blPackageFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
            }

            return lstBLPackage;
        }

        /// <summary>
        /// Finder overload. Delete and Select filter on IdWWithdrawalDetail, while
        /// SelectPackageIdentifierChild filters on IdIdentifierP.
        /// </summary>
        IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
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
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }

            return lstPackageIdentifier;
        }

        /// <summary>
        /// Contents of one BL package; Select loads one list per package.
        /// </summary>
        IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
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
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
            }

            return lstPackageContent;
        }

        /// <summary>
        /// Packing-list links of a package identifier, looked up with RelFinder.MainId set to the
        /// identifier's id.
        /// </summary>
        IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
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
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelPackageIdentifierPackingListDetail;
        }

        /// <summary>
        /// Callers pass a finder with only IdPackingListDetail set and read element 0 of the
        /// result.
        /// </summary>
        IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;

            IList<PackingListDetail> lisPackingListDetail;

            try
            {
                lisPackingListDetail = packingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }

            return lisPackingListDetail;
        }

        /// <summary>
        /// Factura rows for one package content, selected by IdPackageContent.
        /// </summary>
        IList<Factura> SelectFactura(FacturaFinder facturaFinder)
        {
            FacturaDAL facturaDAL = new FacturaDAL();
            facturaDAL.Map = mapper;

            IList<Factura> lstFactura;

            try
            {
                lstFactura = facturaDAL.Select(facturaFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:FacturaDAL; Method:Select;\n" + ex.Message);
            }

            return lstFactura;
        }

        /// <summary>
        /// Orden rows for one package content, selected by IdPackageContent.
        /// </summary>
        IList<Orden> SelectOrden(OrdenFinder ordenFinder)
        {
            OrdenDAL ordenDAL = new OrdenDAL();
            ordenDAL.Map = mapper;

            IList<Orden> lstOrden;

            try
            {
                lstOrden = ordenDAL.Select(ordenFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:OrdenDAL; Method:Select;\n" + ex.Message);
            }

            return lstOrden;
        }

        /// <summary>
        /// Loads a storage row by id. Delete and DeleteRelationWWithdrawalPackageIdentifier call it
        /// twice in a row, first for the row and then for its parent through IdStorageWMSP.
        /// </summary>
        StorageWMS SelectStorageWMS(int idStorageWMS)
        {
            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = mapper;

            StorageWMS storageWMS;

            try
            {
                storageWMS = storageWMSDAL.Select(idStorageWMS);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:StorageWMSDAL; Method:Select;\n" + ex.Message);
            }

            return storageWMS;
        }

        /// <summary>
        /// Returns the DAL result directly from inside the try, with the same failure wrapping as
        /// the other helpers.
        /// </summary>
        IList<StatusWMS> SelectStatusWMS(StatusWMSFinder statusWMSFinder)
        {
            StatusWMSDAL statusWMSDAL = new StatusWMSDAL();
            statusWMSDAL.Map = mapper;
            try
            {
                return statusWMSDAL.Select(statusWMSFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:StatusWMSDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Adds up, for one package content, the quantities of each identifier and of all its
        /// descendants. For example, an identifier whose matching link gives 4 and a child whose
        /// link gives 6 yield 10. The descendant list is already complete from the recursive
        /// lookup, so the inner loop covers every level once.
        /// </summary>
        decimal CalculateReceivedQuantity(PackageContent packageContent, IList<PackageIdentifier> lisPackageIdentifier)
        {
            decimal value = 0;

            foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
            {
                value += CalculateReceivedQuantity(packageContent, packageIdentifier);

                IList<PackageIdentifier> lstPackageIdentifierChild = SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
                foreach (PackageIdentifier packageIdentifierChild in lstPackageIdentifierChild)
                {
                    value += CalculateReceivedQuantity(packageContent, packageIdentifierChild);
                }
            }

            return value;
        }

        /// <summary>
        /// Sums QtyCUM plus JustifiedQuantity over the identifier's packing-list links whose detail
        /// matches the content; links that do not match add nothing. For example, two matching
        /// links of 3 + 1 and 5 + 0 give 9.
        /// </summary>
        decimal CalculateReceivedQuantity(PackageContent packageContent, PackageIdentifier packageIdentifier)
        {
            decimal value = 0;

            RelFinder relFinder = new RelFinder();
            relFinder.MainId = packageIdentifier.IdPackageIdentifier;
            IList<RelPackageIdentifierPackingListDetail> lstRelPackingList = SelectRelPackageIdentifierPackingListDetail(relFinder);

            PackingListDetailFinder plFinder = new PackingListDetailFinder();
            IList<PackingListDetail> lstPackingListDetail;

            foreach (RelPackageIdentifierPackingListDetail relPackingListDetail in lstRelPackingList)
            {
                plFinder.IdPackingListDetail = relPackingListDetail.IdPackingListDetail;
                lstPackingListDetail = SelectPackingListDetail(plFinder);

                // All four ids must be equal, including unset ones, so a content with only part
                // and supplier matches only details whose model and customer hold the same values.
                if (lstPackingListDetail[0].IdPart == packageContent.IdPart
                        && lstPackingListDetail[0].IdSupplier == packageContent.IdSupplier
                        && lstPackingListDetail[0].IdModel == packageContent.IdModel
                        && lstPackingListDetail[0].IdCustomer == packageContent.IdCustomer)
                {
                    value += relPackingListDetail.QtyCUM + relPackingListDetail.JustifiedQuantity;
                }
            }

            return value;
        }

        /// <summary>
        /// Collects all descendants of an identifier depth first through IdIdentifierP, with each
        /// direct child followed immediately by its own descendants. For example, children A and B,
        /// where A has child C, give A, C, B. An identifier without children yields an empty list.
        /// </summary>
        List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
        {
            List<PackageIdentifier> lstPackageIdentifierChild = new List<PackageIdentifier>();

            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            packageIdentifierFinder.IdIdentifierP = idPackageIdentifier;

            IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);

            foreach (PackageIdentifier packageIdentifier in lstPackageIdentifier)
            {
                lstPackageIdentifierChild.Add(packageIdentifier);

                foreach (PackageIdentifier packageIdentifierChid in SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier))
                {
                    lstPackageIdentifierChild.Add(packageIdentifierChid);
                }
            }

            return lstPackageIdentifierChild;
        }

        /// <summary>
        /// Updates the WWithdrawalDetail that called method, this method is called when there is no DataSet
        /// </summary>
        /// <param name="wWithdrawalDetail">WWithdrawalDetail object</param>
        /// <param name="complete">Informs if the user completed the Storage without available quantity</param>
        /// <param name="availableQuantity">Available quantity informed by the user</param>
        public void Update(WWithdrawalDetails wWithdrawalDetail, bool complete, decimal availableQuantity, Ubicacion ubicacion)
        {
            // Reloads the stored row, copies RequiredQuantity and Remarks from wWithdrawalDetail,
            // and recomputes shipped, missing and pending. It then saves the row and moves the
            // change in pending into the location's inventory, all in one transaction.
            if (wWithdrawalDetail.IdWWithdrawalDetail < 1)
                throw new SupplyTrackValidationException("1BLL224");

            if (ubicacion.IdUbicacion < 1)
                throw new SupplyTrackValidationException("1BLL139");

            try
            {
                mapper.BeginTransaction();
                WWithdrawalDetails wWithdrawalDetailI = SelectWWithdrawalDetail(wWithdrawalDetail.IdWWithdrawalDetail);
                // ShippedQuantity minus PendingQuantity of the stored row, kept fixed while the
                // new shipped quantity is worked out.
                decimal currentPending = wWithdrawalDetailI.ShippedQuantity - wWithdrawalDetailI.PendingQuantity;
                // Saved before the row changes, so the inventory receives the old pending minus
                // the new pending.
                decimal pendingQuantity = wWithdrawalDetailI.PendingQuantity;//common to the existing case quantity do not match the required quantity
                wWithdrawalDetailI.RequiredQuantity = wWithdrawalDetail.RequiredQuantity;
                wWithdrawalDetailI.Remarks = wWithdrawalDetail.Remarks;
                //if you have the complete order delivery means that the required amount is equal to shipped
                if (complete)
                {
                    //the amount shipped is equal to the required
                    wWithdrawalDetailI.ShippedQuantity = wWithdrawalDetailI.RequiredQuantity;
                    //the amount lost is zero
                    wWithdrawalDetailI.MissingQuantity = 0;
                }
                else
                {//update the amount shipped from the amount selected by the user
                    // Example: stored shipped 6 and pending 2 (so currentPending is 4), required
                    // 10, availableQuantity 3 and complete false. Shipped becomes 9, missing 1 and
                    // pending 9 - 4 = 5, so 2 - 5 = -3 goes to inventory and lowers its stock by
                    // 3.
                    wWithdrawalDetailI.ShippedQuantity += availableQuantity;
                    //if the amount shipped is larger than the required quantity its benchmark update the amount shipped is ordered amount
                    if (wWithdrawalDetailI.ShippedQuantity > wWithdrawalDetailI.RequiredQuantity)
                    {
                        // Caps shipped at required: shipped 9 plus 3 with required 10 gives 10 and
                        // missing 0.
                        wWithdrawalDetailI.ShippedQuantity = wWithdrawalDetailI.RequiredQuantity;
                    }
                    //update the amount lost ordered amount minus the amount shipped
                    wWithdrawalDetailI.MissingQuantity = wWithdrawalDetailI.RequiredQuantity - wWithdrawalDetailI.ShippedQuantity;
                }
                // Pending moves one for one with shipped, because currentPending stays fixed.
                wWithdrawalDetailI.PendingQuantity = wWithdrawalDetailI.ShippedQuantity - currentPending;
                UpdateWWithdrawalDetail(wWithdrawalDetailI);//update in database
                //if there was a change in the pending quantity is taken the difference and the amount is loaded to the inventory
                if (pendingQuantity - wWithdrawalDetailI.PendingQuantity != 0)
                {
                    Inventory inventory = new Inventory();
                    inventory.IdLocation = ubicacion.IdUbicacion;
                    // Same part-or-model choice as in SelectAvailableQuantity.
                    if (wWithdrawalDetailI.IdPart > 0)
                    {
                        inventory.IdPart = wWithdrawalDetailI.IdPart;
                        inventory.IdSupplier = wWithdrawalDetailI.IdSupplier;
                    }
                    else
                    {
                        inventory.IdModel = wWithdrawalDetailI.IdModel;
                        inventory.IdCustomer = wWithdrawalDetailI.IdCustomer;
                    }
                    inventory.IdStatusWMS = wWithdrawalDetailI.IdStatusWMS;
                    inventory.IdCUM = wWithdrawalDetailI.IdCUM;
                    inventory.Stock = pendingQuantity - wWithdrawalDetailI.PendingQuantity;
                    UpdateLocationInventory(inventory);
                }

                CreateHistoryEntriesForAllUpdatedInventory();

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            catch (Exception ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Adds the detail's whole ShippedQuantity, not a difference, to the inventory at its
        /// withdrawal's location. It then detaches all serial numbers from the detail by setting
        /// their IdWWithdrawalDetail to -1.
        /// </summary>
        private void ActualizaInventario(WWithdrawalDetails wWithdrawalDetail)
        {
            WWithdrawal wWithdrawal = SelectWWithdrawal(wWithdrawalDetail.IdWWithdrawal);

            Inventory inventory = new Inventory();
            inventory.IdLocation = wWithdrawal.IdLocation;
            if (wWithdrawalDetail.IdPart > 0)
            {
                inventory.IdPart = wWithdrawalDetail.IdPart;
                inventory.IdSupplier = wWithdrawalDetail.IdSupplier;
            }
            else
            {
                inventory.IdModel = wWithdrawalDetail.IdModel;
                inventory.IdCustomer = wWithdrawalDetail.IdCustomer;
            }
            inventory.IdCUM = wWithdrawalDetail.IdCUM;
            inventory.Stock = wWithdrawalDetail.ShippedQuantity;
            inventory.IdStatusWMS = wWithdrawalDetail.IdStatusWMS;

            UpdateLocationInventory(inventory);

            RelPackageIdentifierSerialNumberFinder relFinder = new RelPackageIdentifierSerialNumberFinder();
            relFinder.IdWWithdrawalDetail = wWithdrawalDetail.IdWWithdrawalDetail;
            IList<RelPackageIdentifierSerialNumber> lstRelIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(relFinder);
            foreach (RelPackageIdentifierSerialNumber relIdentifierSerialNumber in lstRelIdentifierSerialNumber)
            {
                relIdentifierSerialNumber.IdWWithdrawalDetail = -1;
                UpdateRelPackageIdentifierSerialNumber(relIdentifierSerialNumber);
            }
        }

        /// <summary>
        /// Reduces a detail by quantityDeleted and returns that quantity to the inventory at
        /// idLocation. The local pendingQuantity is ShippedQuantity minus PendingQuantity, reduced
        /// by the same amount. When it reaches zero, the detail's PendingQuantity is returned too
        /// and the row is deleted; otherwise the reduced row is saved. Example: shipped 10, pending
        /// 4 and quantityDeleted 6 give 6 - 6 = 0, so stock rises by 6 + 4 = 10 and the row is
        /// deleted. With quantityDeleted 2, stock rises by 2 and the row is saved with shipped 8.
        /// </summary>
        private void UpdateWWithdrawalDetail(WWithdrawalDetails wWithdrawalDetail, decimal quantityDeleted, int idLocation)
        {
            decimal pendingQuantity = wWithdrawalDetail.ShippedQuantity - wWithdrawalDetail.PendingQuantity;

            // The object's PendingQuantity is left as it is; only required and shipped fall.
            wWithdrawalDetail.RequiredQuantity -= quantityDeleted;
            wWithdrawalDetail.ShippedQuantity -= quantityDeleted;

            pendingQuantity -= quantityDeleted;

            Inventory inventory = new Inventory();
            inventory.IdLocation = idLocation;
            // All four item ids are copied here, unlike the part-or-model choice in the other
            // methods.
            inventory.IdPart = wWithdrawalDetail.IdPart;
            inventory.IdModel = wWithdrawalDetail.IdModel;
            inventory.IdSupplier = wWithdrawalDetail.IdSupplier;
            inventory.IdCustomer = wWithdrawalDetail.IdCustomer;
            inventory.IdCUM = wWithdrawalDetail.IdCUM;
            inventory.Stock = quantityDeleted;
            // Only exact zero counts; a negative result takes the update branch.
            if (pendingQuantity == 0)
                inventory.Stock += wWithdrawalDetail.PendingQuantity;
            inventory.IdStatusWMS = wWithdrawalDetail.IdStatusWMS;

            UpdateLocationInventory(inventory);

            if (pendingQuantity == 0)
            {
                PhysicalDeleteWWithdrawalDetail(wWithdrawalDetail.IdWWithdrawalDetail);
            }
            else
            {
                // The two-argument overload saves the object's current fields.
                UpdateWWithdrawalDetail(wWithdrawalDetail);
            }
        }

        private void UpdateReceptionDetail(ReceptionDetail receptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = this.mapper;

            try
            {
                receptionDetailDAL.Update(receptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:ReceptionDetailDAL; Method:Update;\n" + ex.Message);
            }
        }

        private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;

            try
            {
                packageIdentifierDAL.Update(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the changed row; UpdateLocationInventory calls it after adding the delta to
        /// Stock.
        /// </summary>
        private void UpdateInventory(Inventory inventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = this.mapper;

            try
            {
                inventoryDAL.Update(inventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:InventoryDAL; Method:Update;\n" + ex.Message);
            }
        }

        private void UpdateWWithdrawalDetail(WWithdrawalDetails wWithdrawalDetail)
        {
            WWithdrawalDetailsDAL wWithdrawalDetailsDAL = new WWithdrawalDetailsDAL();
            wWithdrawalDetailsDAL.Map = this.mapper;

            try
            {
                wWithdrawalDetailsDAL.Update(wWithdrawalDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:WWithdrawalDetailsDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Applies inventory.Stock as a delta to the matching inventory row at the location, or
        /// inserts a new row holding it when none matches. Writing happens only when
        /// SettingsBLL.AllowAlterInventory allows it for li.IdCompany; otherwise nothing is written
        /// and nothing is thrown. Each row written is recorded in lstUpdatedInventory for the
        /// history step.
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

            // The seven fields copied above all go into the search, including those left at their
            // defaults.
            IList<Inventory> lisInventory = SelectInventory(inventoryFinder);

            if (lisInventory.Count == 0)
            {
                if (SettingsBLL.AllowAlterInventory(li.IdCompany))
                {
                    // The new row's stock is the delta itself, so returning 10 to a location
                    // without a row creates one with Stock 10.
                    inventory.IdInventory = InsertInventory(inventory);
                    lstUpdatedInventory.Add(inventory);
                }
            }
            else
            {
                if (SettingsBLL.AllowAlterInventory(li.IdCompany))
                {
                    // Only the first match is adjusted; for example, a stock of 7 plus a delta of
                    // -3 gives 4.
                    lisInventory[0].Stock += inventory.Stock;
                    UpdateInventory(lisInventory[0]);
                    // Rows without a positive id are updated but not recorded for history.
                    if (lisInventory[0].IdInventory > 0)
                    {
                        // Matching by IdInventory merges repeated changes in one call. Deltas of
                        // +3 and then -1 on a stock of 10 leave one entry with stock 12, so a
                        // single history row is written for that inventory row.
                        int tmpPosInventory = lstUpdatedInventory.FindIndex(inv => inv.IdInventory == lisInventory[0].IdInventory);
                        if (tmpPosInventory >= 0)
                        {
                            lstUpdatedInventory[tmpPosInventory].Stock = lisInventory[0].Stock;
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
        /// Writes one history row per changed inventory row, stamped with local DateTime.Now and
        /// holding the stock after all changes in the call. The id returned by the insert is stored
        /// on the local object only.
        /// </summary>
        private void UpdateInventoryHistory(Inventory inventory)
        {
            InventoryHistoricalMovement inventoryHistory = new InventoryHistoricalMovement();
            inventoryHistory.IdInventory = inventory.IdInventory;
            inventoryHistory.Date = DateTime.Now;
            inventoryHistory.Stock = inventory.Stock;

            inventoryHistory.IdInventoryHistoricalMovement = InsertInventoryHistoricalMovement(inventoryHistory);

        }

        void UpdateStorageWMS(StorageWMS storageWMS)
        {
            StorageWMSDAL storageWMDSDAL = new StorageWMSDAL();
            storageWMDSDAL.Map = this.mapper;

            try
            {
                storageWMDSDAL.Update(storageWMS);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:StorageWMSDAL; Method:Update;\n" + ex.Message);
            }
        }

        void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
        {
            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = this.mapper;

            try
            {
                relPackageIdentifierSerialNumberDAL.Update(relPackageIdentifierSerialNumber);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + ex.Message);
            }
        }

        void CreateHistoryEntriesForAllUpdatedInventory()
        {
            foreach (Inventory inventory in lstUpdatedInventory)
            {
                UpdateInventoryHistory(inventory);
            }
            // Cleared after writing, so the next call on this instance starts empty; if an insert
            // fails, the caller's catch block does the clearing.
            lstUpdatedInventory.Clear();
        }

        /// <summary>
        /// Inserts the inventory on the database
        /// </summary>
        /// <param name="inventory">Inventory Object</param>
        /// <returns>The inventory id</returns>
        private int InsertInventory(Inventory inventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = this.mapper;

            try
            {
                // The generated id is written back onto the passed object as well as returned;
                // UpdateLocationInventory then assigns it again and tracks that same object.
                inventory.IdInventory = inventoryDAL.Insert(inventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:InventoryDAL; Method:Insert;\n" + ex.Message);
            }

            return inventory.IdInventory;
        }

        /// <summary>
        /// Inserts the inventory historical movement on the database
        /// </summary>
        /// <param name="inventoryHistory">InventoryHistoricalMovement object</param>
        /// <returns>The inventory historical movement id</returns>
        private int InsertInventoryHistoricalMovement(InventoryHistoricalMovement inventoryHistory)
        {
            InventoryHistoricalMovementDAL inventoryHistoryDAL = new InventoryHistoricalMovementDAL();
            inventoryHistoryDAL.Map = this.mapper;

            try
            {
                // Same pattern for history rows: the generated id is set on the object and also
                // returned.
                inventoryHistory.IdInventoryHistoricalMovement = inventoryHistoryDAL.Insert(inventoryHistory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:WWithdrawalDetailsBLL.cs; Class:InventoryHistoricalMovementDAL; Method:Insert;\n" + ex.Message);
            }

            return inventoryHistory.IdInventoryHistoricalMovement;
        }
        #endregion
    }
}
