/*
 * Business logic for cargo release detail records. Delete undoes a detail's effects on reception
 * details, WMS storage slots, serial numbers, package identifiers, location inventory and release
 * totals. SelectAvailableQuantity and Update recompute shipped, pending and missing quantities and
 * push the pending change into location inventory. Select assembles a detail with its reception,
 * package, invoice, order and release data. Most private helpers create a DAL, attach the shared
 * mapper so the work joins the caller's transaction, and rewrap failures. Inventory changes go
 * through UpdateLocationInventory, which records each touched row in lstUpdatedInventory; the
 * mutating methods write one history row per recorded inventory before committing.
 */
#region Using
using System;
using System.Web;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Objects.DTO;
using WSV2 = SupplyTrack.Objects.WSV2;
#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL for table Cargo_Release_Details
    /// </summary>
    public class CargoReleaseDetailsBLL : GenericBLL<CargoReleaseDetails, CargoReleaseDetailsDAL, Int32, CargoReleaseDetailFinder>
    {

        /// <summary>
        /// Indicates which pieces were added to an inventory, so the history info can be updated at the end of transaction.
        /// </summary>
        protected readonly List<Inventory> lstUpdatedInventory;

        #region Constructor
        /// <summary>
        /// The login info goes to the base class; mapper, li, Connection and Culture, used
        /// throughout, are inherited rather than declared here.
        /// </summary>
        public CargoReleaseDetailsBLL(LoginInfo info)
            : base(info)
        {
            // The list belongs to this instance and lives across calls. It is filled by
            // UpdateLocationInventory and emptied by CreateHistoryEntriesForAllUpdatedInventory,
            // so it only holds the rows touched since the last history write.
            lstUpdatedInventory = new List<Inventory>();
        }
        #endregion

        #region Delete

        /// <summary>
        /// Delete a Cargo_Release_Detail instance.
        /// </summary>
        public void Delete(Int32 idCargoReleaseDetail)
        {
            // Only negative ids are rejected; zero passes this check and reaches the lookup.
            if (idCargoReleaseDetail < 0)
            {
                throw new SupplyTrackValidationException("1BLL211"); // The idCargoReleaseDetail is incorrect.
            }

            // Every step below runs in one mapper transaction, so the reception, storage, package,
            // inventory and release changes are committed or rolled back together.
            try
            {
                // The private helpers attach this same mapper to their DALs, which is what puts
                // their reads and writes inside this transaction.
                mapper.BeginTransaction();

                // If the lookup yields null, the whole block is skipped and the transaction is
                // committed with no changes.
                CargoReleaseDetails cargoReleaseDetails = this.SelectCargoReleaseDetail(idCargoReleaseDetail);
                if (cargoReleaseDetails != null)
                {
                    IList<CargoReleaseDetails> lstcargoReleaseDetails = new List<CargoReleaseDetails>();
                    CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
                    // The parent cargo release supplies IdLocation, the inventory location for
                    // returned quantities, and IdCargoRelease, which is used to find sibling
                    // details when packages are unlinked.
                    CargoRelease cargoRelease = this.SelectCargoRelease(cargoReleaseDetails.IdCargoRelease);

                    #region Reception Detail

                    // The finder is keyed only by this detail. It returns the link rows that
                    // record how much of each reception detail was allocated to it, and in which
                    // storage slot.
                    RelCargoReleaseDetailFinder relCargoReleaseDetailFinder = new RelCargoReleaseDetailFinder();
                    relCargoReleaseDetailFinder.IdCargoReleaseDetail = idCargoReleaseDetail;

                    // Each link row carries a Quantity, a reception detail id and an optional
                    // IdStorageWMS; the loop below reverses them one at a time.
                    IList<RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail = this.SelectRelCargoReleaseDetailReceptionDetail(relCargoReleaseDetailFinder);

                    // Placeholder instances so the serial-number finder and the parent-slot
                    // assignment below have objects to read on the first pass, even for a link
                    // with no storage slot.
                    ReceptionDetail receptionDetail = new ReceptionDetail();

                    StorageWMS storageWMS = new StorageWMS();
                    StorageWMS storageWMSFather = new StorageWMS();

                    // This one finder is reused for every link; both of its fields are overwritten
                    // on each pass.
                    RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
                    IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber;

                    // For each link, the order is: return the quantity to the reception detail,
                    // drop the link, release the storage slot, move the serial numbers, delete the
                    // slot, then reduce the detail and credit inventory.
                    foreach (RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail in lstRelCargoReleaseDetailReceptionDetail)
                    {
                        // Update the quantity of the Reception Detail
                        receptionDetail = this.SelectReceptionDetail(relCargoReleaseDetailReceptionDetail.IdReceptionDetail);
                        // The allocated quantity goes back to the reception detail as unstored
                        // stock. For example, a link of 5 on a reception detail with 2 unstored
                        // leaves 7 unstored.
                        receptionDetail.QuantityWithoutStorage += relCargoReleaseDetailReceptionDetail.Quantity;
                        this.UpdateReceptionDetail(receptionDetail);

                        // Delete the RelCargoReleaseDetailReceptionDetail record
                        this.PhysicalDeleteRelCargoReleaseDetailReceptionDetail(relCargoReleaseDetailReceptionDetail);                        
                        
                        // Delete and update the storageWMS
                        if (relCargoReleaseDetailReceptionDetail.IdStorageWMS > 0)
                        {
                            // A link's storage slot is a child row whose IdStorageWMSP points to
                            // its parent slot. The parent is loaded so that the child's quantity
                            // can be taken off it.
                            storageWMS = this.SelectStorageWMS(relCargoReleaseDetailReceptionDetail.IdStorageWMS);
                            storageWMSFather = this.SelectStorageWMS(storageWMS.IdStorageWMSP);
                            // Adding the negated child quantity lowers the parent's stock. For
                            // example, InStock 10 and a child Quantity of 4 gives 6.
                            storageWMSFather.InStock += storageWMS.Quantity * -1;
                            this.UpdateStorageWMS(storageWMSFather);
                        }

                        // Update the IdStorageWMS and IdCargoReleaseDetail of the RelPackageIdentifierSerialNumber 
                        relPackageIdentifierSerialNumberFinder.IdCargoReleaseDetail = cargoReleaseDetails.IdCargoReleaseDetail;
                        // Serial numbers are matched by this detail and by the slot id. The slot
                        // is still present at this point, and is deleted only after the numbers
                        // have been moved off it.
                        relPackageIdentifierSerialNumberFinder.IdStorageWMS = storageWMS.IdStorageWMS;
                        lstRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumberFinder);
                        
                        // Each serial number is detached from the detail (-1) and reassigned to
                        // the parent slot, so it stays located after the child slot is gone.
                        foreach (RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber in lstRelPackageIdentifierSerialNumber)
                        {
                            // Clear the IdCargoReleaseDetail 
                            relPackageIdentifierSerialNumber.IdCargoReleaseDetail = -1;
                            relPackageIdentifierSerialNumber.IdStorageWMS = storageWMSFather.IdStorageWMS;
                            this.UpdateRelPackageIdentifierSerialNumber(relPackageIdentifierSerialNumber);
                        }

                        // Delete the record of storageWMS
                        if (relCargoReleaseDetailReceptionDetail.IdStorageWMS > 0)
                        {
                            // The child slot is deleted only when the link had one, and only after
                            // its serial numbers were moved.
                            this.PhysicalDeleteStorageWMS(storageWMS.IdStorageWMS);
                        }
                        
                        // Update the CargoReleaseDetail 
                        this.UpdateCargoReleaseDetail(cargoReleaseDetails, relCargoReleaseDetailReceptionDetail.Quantity, cargoRelease.IdLocation);


                    }

                    #endregion

                    #region Package

                    // The second pass handles package identifiers that are assigned to this detail
                    // rather than linked through reception details.
                    PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                    packageIdentifierFinder.IdCargoReleaseDetail = idCargoReleaseDetail;
                    IList<PackageIdentifier> lstPackageIdentifier = this.SelectPackageIdentifier(packageIdentifierFinder);
                    IList<PackageIdentifier> lstPackageIdentifierChild;
                    foreach (PackageIdentifier packageIdentifier in lstPackageIdentifier)
                    {
                        // A top-level package is unlinked with child false, which also deletes its
                        // relation row to the cargo release detail.
                        this.DeleteRelationPackageIdentifier(packageIdentifier, cargoRelease.IdCargoRelease, cargoRelease.IdLocation, cargoReleaseDetails.IdDestinationLocation, false, cargoReleaseDetails.IdStatusWMS);
                        // This returns every descendant, not just direct children, so nested
                        // packages at any depth are unlinked as well.
                        lstPackageIdentifierChild = this.SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);

                        foreach (PackageIdentifier packageIdentifierChild in lstPackageIdentifierChild)
                        {
                            // Descendants are unlinked with child true, so no relation row is
                            // deleted for them. Their packing-list quantities and storage slots
                            // are still reversed.
                            this.DeleteRelationPackageIdentifier(packageIdentifierChild, cargoRelease.IdCargoRelease, cargoRelease.IdLocation, cargoReleaseDetails.IdDestinationLocation, true, cargoReleaseDetails.IdStatusWMS);
                        }
                    }

                    #endregion

                    // History is written only after both passes, so an inventory row touched
                    // several times gets a single entry with its final stock.
                    CreateHistoryEntriesForAllUpdatedInventory();
                    // The detail object was already changed by the quantity reversal, and it still
                    // serves as the key for this lookup of related details.
                    lstcargoReleaseDetails = cargoReleaseDetailsDAL.selectCRDbyItem(cargoReleaseDetails);

                    foreach (CargoReleaseDetails cargoReleaseDetail in lstcargoReleaseDetails)
                    {                       
                        // Each returned detail has its Item lowered by 10 and is written back by
                        // its own DAL call.
                        cargoReleaseDetail.Item -= 10;
                        cargoReleaseDetailsDAL.UpdateCargoReleaseDetailItem(cargoReleaseDetail);
                    }
                }

                // The commit is reached only when every step above has succeeded.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {                
                // Rollback is attempted only when the mapper reports an open session, so a failure
                // before BeginTransaction took effect does not roll back again. Domain exceptions
                // are rethrown as they are.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {             
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Other failures are wrapped with the connection, the user login and the request
                // URL. HttpContext.Current must therefore be available, which ties this path to an
                // HTTP request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This must run before the commit so that the history rows join the same transaction as
        /// the inventory changes.
        /// </summary>
        private void CreateHistoryEntriesForAllUpdatedInventory()
        {
            // Each recorded inventory gets exactly one history row. UpdateLocationInventory keeps
            // the list free of repeated ids for rows that have an id, by updating the entry's
            // Stock in place.
            foreach (var inv in lstUpdatedInventory)
            {
                AddInventoryHistory(inv);
            }
            // Clearing stops a later transaction on the same instance from writing history for
            // these rows again.
            lstUpdatedInventory.Clear();
        }

        /// <summary>
        /// PhysicalDelete a relCargoReleaseDetailReceptionDetail instance.
        /// </summary>
        private void PhysicalDeleteRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailReceptionDetail relCargoReleaseDetailReceptionDetail)
        {
            // The same pattern is used by every private DAL helper: a fresh DAL, the shared mapper
            // attached, and any error rethrown as a plain Exception. That Exception carries the
            // tier, class and method in its message and appends only the original message, not the
            // original exception.
            RelCargoReleaseDetailReceptionDetailDAL relCargoReleaseDetailReceptionDetailDAL = new RelCargoReleaseDetailReceptionDetailDAL();
            relCargoReleaseDetailReceptionDetailDAL.Map = mapper;
            try
            {
                relCargoReleaseDetailReceptionDetailDAL.PhysicalDelete(relCargoReleaseDetailReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:RelCargoReleaseDetailReceptionDetailDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// PhysicalDelete a relCargoReleaseDetailPackageIdentifier instance.
        /// </summary>
        private void PhysicalDeleteRelCargoReleaseDetailPackageIdentifier(RelCargoReleaseDetailPackageIdentifier relCargoReleaseDetailPackageIdentifier)
        {
            // The relation object passed in may be filled only partly.
            // DeleteRelationPackageIdentifier sets just IdPackageIdentifier before calling this.
            RelCargoReleaseDetailPackageIdentifierDAL relCargoReleaseDetailPackageIdentifierDAL = new RelCargoReleaseDetailPackageIdentifierDAL();
            relCargoReleaseDetailPackageIdentifierDAL.Map = mapper;
            try
            {
                relCargoReleaseDetailPackageIdentifierDAL.PhysicalDelete(relCargoReleaseDetailPackageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:RelCargoReleaseDetailPackageIdentifierDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// PhysicalDelete a CargoReleaseDetail instance.
        /// </summary>
        private void PhysicalDeleteCargoReleaseDetail(Int32 idCargoReleaseDetail)
        {
            // This helper removes the detail row itself. UpdateCargoReleaseDetail calls it once
            // nothing remains shipped beyond pending.
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailsDAL.Map = mapper;
            try
            {
                cargoReleaseDetailsDAL.PhysicalDelete(idCargoReleaseDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDetailsDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Physical delete an Inventory instance.
        /// </summary>
        private void PhysicalDeleteInventory(Int32 idInventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            try
            {
                inventoryDAL.PhysicalDelete(idInventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:InventoryDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Physical delete an StorageWMS instance.
        /// </summary>
        private void PhysicalDeleteStorageWMS(Int32 idStorageWMS)
        {
            // Callers first move the dependent serial numbers and packages to the parent slot,
            // then call this.
            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = mapper;
            try
            {
                storageWMSDAL.PhysicalDelete(idStorageWMS);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:StorageWMSDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes a relation in the BR 15.0 
        /// </summary>
        private void DeleteRelationPackageIdentifier(PackageIdentifier packageIdentifier, Int32 idCargoRelease, Int32 idLocation, Int32 idDestinationLocation, Boolean child, Int32 idStatusWMS)
        {
            // The package's packing-list links are found through a generic finder whose MainId is
            // the package id.
            RelFinder relFinder = new RelFinder();
            relFinder.MainId = packageIdentifier.IdPackageIdentifier;

            IList<RelPackageIdentifierPackingListDetail> lstRelPackageIdentifierPackingListDetail = SelectRelPackageIdentifierPackingListDetail(relFinder);
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            PackingListDetail packingListDetail;
            // The finder locates the detail in the same cargo release, destination and WMS status
            // that holds each packing-list item. IdPackingList 0 is fixed, and part, model,
            // supplier and customer are filled in per link.
            CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
            cargoReleaseDetailFinder.IdCargoRelease = idCargoRelease;
            cargoReleaseDetailFinder.IdDestinationLocation = idDestinationLocation;
            cargoReleaseDetailFinder.IdPackingList = 0;
            cargoReleaseDetailFinder.IdStatusWMS = idStatusWMS;
            IList<CargoReleaseDetails> lstCargoReleaseDetails;
            
            RelCargoReleaseDetailPackageIdentifier relCargoReleaseDetailPackageIdentifier;

            // Only a top-level package has its direct relation to the cargo release detail
            // removed; the relation is identified by the package id alone.
            if (!child)
            {
                relCargoReleaseDetailPackageIdentifier = new RelCargoReleaseDetailPackageIdentifier();
                relCargoReleaseDetailPackageIdentifier.IdPackageIdentifier = packageIdentifier.IdPackageIdentifier;
                this.PhysicalDeleteRelCargoReleaseDetailPackageIdentifier(relCargoReleaseDetailPackageIdentifier);
            }

            // For each packing-list item in the package, the matching detail is reduced and its
            // inventory credited, just as the reception-detail links are in Delete.
            foreach (RelPackageIdentifierPackingListDetail relPackageIdentifierPackingListDetail in lstRelPackageIdentifierPackingListDetail)
            {
                packingListDetailFinder.IdPackingListDetail = relPackageIdentifierPackingListDetail.IdPackingListDetail;
                // The packing-list detail and, below, the matching cargo release detail are each
                // taken as the first result, so at least one match is expected for every link.
                packingListDetail = this.SelectPackingListDetail(packingListDetailFinder)[0];
                cargoReleaseDetailFinder.IdPart = packingListDetail.IdPart;
                cargoReleaseDetailFinder.IdModel = packingListDetail.IdModel;
                cargoReleaseDetailFinder.IdSupplier = packingListDetail.IdSupplier;
                cargoReleaseDetailFinder.IdCustomer = packingListDetail.IdCustomer;
                lstCargoReleaseDetails = this.SelectCargoReleaseDetail(cargoReleaseDetailFinder);
                // The quantity returned is the link's QtyCUM plus its JustifiedQuantity. For
                // example, 3 and 1 reduce the detail by 4.
                UpdateCargoReleaseDetail(lstCargoReleaseDetails[0], (relPackageIdentifierPackingListDetail.QtyCUM + relPackageIdentifierPackingListDetail.JustifiedQuantity), idLocation);
            }

            StorageWMS storageWMS;
            StorageWMS storageWMSFather;

            // A package held in a storage slot is moved back to the slot's parent before the child
            // slot is deleted. A package without a slot is only detached.
            if (packageIdentifier.IdStorageWMS > 0)
            {
                storageWMS = this.SelectStorageWMS(packageIdentifier.IdStorageWMS);
                storageWMSFather = this.SelectStorageWMS(storageWMS.IdStorageWMSP);
                // The parent's stock is set to 1, not incremented; this differs from the
                // reception-detail path in Delete, which subtracts the child quantity.
                storageWMSFather.InStock = 1;
                this.UpdateStorageWMS(storageWMSFather);
                // The package is updated to point at the parent slot before the child slot is
                // deleted, so the package never refers to a removed slot.
                packageIdentifier.IdStorageWMS = storageWMSFather.IdStorageWMS;
                // The value -1 clears the cargo release and destination, making the package
                // unassigned.
                packageIdentifier.IdCargoRelease = -1;
                packageIdentifier.IdDestinationLocation = -1;
                this.UpdatePackageIdentifier(packageIdentifier);
                this.PhysicalDeleteStorageWMS(storageWMS.IdStorageWMS);
            }
            else
            {
                packageIdentifier.IdCargoRelease = -1;
                packageIdentifier.IdDestinationLocation = -1;
                this.UpdatePackageIdentifier(packageIdentifier);
            }            
        }
        #endregion

        #region Select
        /// <summary>
        /// Get the available quantity in a location.
        /// </summary>
        public Dictionary<String, String> SelectAvailableQuantity(CargoReleaseDetails cargoReleaseDetail, Ubicacion ubicacion)
        {
            // Unlike Delete, an id of 0 is rejected here as well; both the detail id and the
            // location id must be at least 1.
            if (cargoReleaseDetail.IdCargoReleaseDetail < 1)
            {
                throw new SupplyTrackValidationException("1BLL211"); // Invalid Cargo Release Detail ID.
            }            
            if (ubicacion.IdUbicacion < 1)
            {
                throw new SupplyTrackValidationException("1BLL139"); // Invalid Location ID.
            }
            
            try
            {
                mapper.BeginTransaction();

                
                // The stored record supplies the current quantities and item keys. The caller's
                // object supplies only the proposed RequiredQuantity and receives the computed
                // PendingQuantity.
                CargoReleaseDetails cargoReleaseDetailNew = SelectCargoReleaseDetail(cargoReleaseDetail.IdCargoReleaseDetail);
                // Shipped minus pending is the quantity already settled. For example, Shipped 10
                // and Pending 4 give 6, so any new required quantity must be at least 6.
                Decimal shippedPending = cargoReleaseDetailNew.ShippedQuantity - cargoReleaseDetailNew.PendingQuantity;
                Decimal pendingIventory = 0;

                if (cargoReleaseDetail.RequiredQuantity < shippedPending)
                {
                    throw new SupplyTrackValidationException("1BLL215");//Required Quantity cannot be less than Quantity already received.
                }

                // When the stored shipped quantity already exceeds the new requirement, nothing is
                // pending. Otherwise pending is the requirement minus the settled quantity; for
                // example, required 15 with 6 settled gives 9.
                if (cargoReleaseDetailNew.ShippedQuantity > cargoReleaseDetail.RequiredQuantity)
                {
                    cargoReleaseDetail.PendingQuantity = 0;
                }
                else
                {
                    cargoReleaseDetail.PendingQuantity = cargoReleaseDetail.RequiredQuantity - shippedPending;
                }
                
                
                // The result dictionary is filled only in the positive-pending branch. The other
                // branch saves changes and returns it empty.
                Dictionary<String, String> dic = new Dictionary<string, string>();
                if (cargoReleaseDetail.PendingQuantity > 0)
                {
                    #region Pending > 0

                    // Inventory is looked up by location and every item key. Only the first match
                    // is read below.
                    InventoryFinder inventoryFinder = new InventoryFinder();
                    inventoryFinder.IdLocation = ubicacion.IdUbicacion;
                    inventoryFinder.IdPart = cargoReleaseDetailNew.IdPart;
                    inventoryFinder.IdModel = cargoReleaseDetailNew.IdModel;
                    inventoryFinder.IdSupplier = cargoReleaseDetailNew.IdSupplier;
                    inventoryFinder.IdCustomer = cargoReleaseDetailNew.IdCustomer;
                    inventoryFinder.IdCUM = cargoReleaseDetailNew.IdCUM;
                    inventoryFinder.IdStatusWMS = cargoReleaseDetailNew.IdStatusWMS;
                    IList<Inventory> lstInventory = SelectInventory(inventoryFinder);

                    // "Caso" is 1BLL213 when there is no inventory row or its stock is below
                    // pending, and 1BLL214 otherwise. For example, pending 9 with stock 7 gives
                    // 1BLL213.
                    if (lstInventory.Count == 0 || lstInventory[0].Stock < (cargoReleaseDetail.PendingQuantity))
                    {
                        dic.Add("Caso", "1BLL213"); //The available quantity of the part is less than the Pending Quantity of the Cargo Release Detail. Making re-order procedure...
                    }
                    else
                    {
                        dic.Add("Caso", "1BLL214"); //The available quantity of the part is bigger or equal than the Pending Quantity of the Cargo Release Detail. Making issue procedure...
                    }

                    // "Inventario" never shows a negative number; it is 0 when there is no row or
                    // the stock is negative. "Sobrante" gets the raw stock, which may be negative,
                    // or 0 when there is no row.
                    if (lstInventory.Count == 0 || lstInventory[0].Stock < 0)
                    {
                        dic.Add("Inventario", "0");
                        if (lstInventory.Count > 0) pendingIventory = lstInventory[0].Stock;
                    }
                    else
                    {
                        dic.Add("Inventario", lstInventory[0].Stock.ToString());
                        pendingIventory = lstInventory[0].Stock;
                    }

                    // Shipped, Pending and Missing come from the stored record, not from the
                    // recomputed values, and are formatted with three decimals.
                    dic.Add("Shipped", cargoReleaseDetailNew.ShippedQuantity.ToString("F3"));
                    dic.Add("Pending", cargoReleaseDetailNew.PendingQuantity.ToString("F3"));
                    dic.Add("Missing", cargoReleaseDetailNew.MissingQuantity.ToString("F3"));
                    dic.Add("Sobrante", pendingIventory.ToString("F3"));
                    #endregion
                }
                else
                {
                    #region Pending <= 0

                    // This branch runs when pending came out as zero or less, so the new
                    // requirement is treated as fully shipped and saved straight away.
                    Decimal pendingInventoryOld = cargoReleaseDetailNew.PendingQuantity;

                    cargoReleaseDetailNew.RequiredQuantity = cargoReleaseDetail.RequiredQuantity;
                    cargoReleaseDetailNew.ShippedQuantity = cargoReleaseDetailNew.RequiredQuantity;
                    cargoReleaseDetailNew.MissingQuantity = 0;
                    // Using the earlier example, stored Shipped 10 and Pending 4 with a new
                    // requirement of 6 give Shipped 6, Missing 0 and Pending 6 - 6 = 0.
                    cargoReleaseDetailNew.PendingQuantity = cargoReleaseDetailNew.ShippedQuantity - shippedPending;

                    UpdateCargoReleaseDetail(cargoReleaseDetailNew);

                    // The drop in pending goes into location inventory. In the example, 4 - 0 = 4
                    // units are added back at the given location.
                    if ((pendingInventoryOld - cargoReleaseDetailNew.PendingQuantity) != 0)
                    {
                        Inventory inventory = new Inventory();

                        inventory.IdLocation = ubicacion.IdUbicacion;
                        // A positive IdPart means the item is keyed by part and supplier;
                        // otherwise it is keyed by model and customer. The unused pair is left at
                        // its default.
                        if (cargoReleaseDetailNew.IdPart > 0)
                        {
                            inventory.IdPart = cargoReleaseDetailNew.IdPart;
                            inventory.IdSupplier = cargoReleaseDetailNew.IdSupplier;
                        }
                        else
                        {
                            inventory.IdModel = cargoReleaseDetailNew.IdModel;
                            inventory.IdCustomer = cargoReleaseDetailNew.IdCustomer;
                        }
                        inventory.IdCUM = cargoReleaseDetailNew.IdCUM;
                        // The stock set here is a change to apply, not an absolute level.
                        // UpdateLocationInventory adds it to an existing row or inserts it as the
                        // opening stock.
                        inventory.Stock = (pendingInventoryOld - cargoReleaseDetailNew.PendingQuantity);
                        inventory.IdStatusWMS = cargoReleaseDetailNew.IdStatusWMS;
                        
                        this.UpdateLocationInventory(inventory);
                    }
                    #endregion
                }

                // History runs in both branches. It writes nothing when the positive-pending path
                // touched no inventory.
                CreateHistoryEntriesForAllUpdatedInventory();

                mapper.CommitTransaction();
                return dic;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Select an instance of Cargo_Release_Detail and his detail.
        /// </summary>
        public override CargoReleaseDetails Select(Int32 idCargoReleaseDetail)
        {
            // This is a read-only assembly with no transaction of its own. Each finder below is
            // created once and has its fields overwritten on every loop pass.
            try
            {
                CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
                cargoReleaseDetailFinder.IdCargoReleaseDetail = idCargoReleaseDetail;
                // The first result is taken, so the id must match a detail.
                CargoReleaseDetails cargoReleaseDetail = this.SelectCargoReleaseDetail(cargoReleaseDetailFinder)[0];

                ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
                receptionDetailFinder.IdCargoReleaseDetail = idCargoReleaseDetail;
                // The culture is passed down so that the DAL can return the reception details in
                // the current culture.
                receptionDetailFinder.Culture = Culture;
                cargoReleaseDetail.LstReceptionDetail = this.SelectReceptionDetail(receptionDetailFinder);

                RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
                foreach (var item in cargoReleaseDetail.LstReceptionDetail)
                {
                    // Serial numbers are narrowed to both this reception detail and this cargo
                    // release detail.
                    relPISNFinder.IdReceptionDetail = item.IdReceptionDetail;
                    relPISNFinder.IdCargoReleaseDetail = idCargoReleaseDetail;
                    item.LstRPISerialNumber = SelectRelPackageIdentifierSerialNumber(relPISNFinder);
                }


                BLPackageFinder blPackageFinder = new BLPackageFinder();
                blPackageFinder.IdCargoReleaseDetail = idCargoReleaseDetail;
                cargoReleaseDetail.LstBLPackage = SelectBLPackage(blPackageFinder);

                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                packageIdentifierFinder.IdCargoReleaseDetail = idCargoReleaseDetail;
                PackageContentFinder packageContentFinder = new PackageContentFinder();
                FacturaFinder facturaFinder = new FacturaFinder();
                OrdenFinder ordenFinder = new OrdenFinder();
                ReleaseFinder releaseFinder = new ReleaseFinder();
                releaseFinder.IdCargoRelease = cargoReleaseDetail.IdCargoRelease;
                                
                foreach (BLPackage blPackage in cargoReleaseDetail.LstBLPackage)
                {
                    // Package identifiers are filtered by this detail and by the BL package's id,
                    // reception, WMS location and status.
                    packageIdentifierFinder.IdBLPackage = blPackage.IdBLPackage;
                    packageIdentifierFinder.IdReception = blPackage.IdReception;
                    packageIdentifierFinder.IdWMSLocation = blPackage.IdWMSLocation;
                    packageIdentifierFinder.IdStatusWMS = blPackage.IdStatusWMS;
                    blPackage.LstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
                    // The package quantity is the number of identifiers found, and it scales each
                    // content's total below.
                    blPackage.Quantity = blPackage.LstPackageIdentifier.Count;

                    packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                    blPackage.LstPackageContent = SelectPackageContent(packageContentFinder);

                    foreach (PackageContent packageContent in blPackage.LstPackageContent)
                    {
                       
                        // Received quantity sums packing-list quantities across the identifiers
                        // and all of their nested child packages that match the content's item
                        // keys.
                        packageContent.ReceivedQuantity = CalculateReceivedQuantity(packageContent, blPackage.LstPackageIdentifier);
                        // Total is multiplied by the package count. For example, a per-package
                        // total of 5 across 3 identifiers becomes 15.
                        packageContent.Total = packageContent.Total * blPackage.Quantity; 

                        facturaFinder.IdPackageContent = packageContent.IdPackageContent;
                        packageContent.LstInvoices = SelectFactura(facturaFinder);

                        ordenFinder.IdPackageContent = packageContent.IdPackageContent;
                        packageContent.LstOrder = SelectOrden(ordenFinder);

                        releaseFinder.IdPackageContent = packageContent.IdPackageContent;
                        // Cross-docking releases are excluded, and the search is kept within this
                        // detail's cargo release through the IdCargoRelease set earlier.
                        releaseFinder.CrossDocking = false;
                        packageContent.LstRelease = SelectRelease(releaseFinder);
                    }
                }

                return cargoReleaseDetail;
            }
            catch (SupplyTrackException ex)
            {                
                // Any session open on the mapper, including one started by a caller, is rolled
                // back before the exception propagates.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        /// <summary>
        /// Select the company of a Cargo_Release_Detail by:
        /// </summary>
        public Entidad SelectCompany(CargoReleaseDetailFinder objCargoReleaseDetailFinder)
        {
            try
            {
                // This DAL is used without attaching the shared mapper. Failures lose their type
                // and are rethrown as a plain Exception carrying only the message.
                CargoReleaseDetailsDAL objCargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
                return objCargoReleaseDetailsDAL.SelectCompany(objCargoReleaseDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; CargoReleaseBLL.cs; Class:CargoReleaseDAL; Method:SelectCompany;\n" + ex.Message);
            }
        }
       
        /// <summary>
        /// Select the status of the details of a Cargo Release.
        /// </summary>
        public IList<CargoReleaseDetails> SelectStatus(CargoReleaseDetails idCargoRelease)
        {
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            // Only IdCargoRelease is copied into a fresh object, so no other field of the argument
            // affects the status query.
            CargoReleaseDetails CargoRD = new CargoReleaseDetails();
            CargoRD.IdCargoRelease = idCargoRelease.IdCargoRelease;
            IList<CargoReleaseDetails> listCargoReleaseDetails = cargoReleaseDetailsDAL.SelectStatus(CargoRD);
            return listCargoReleaseDetails;
        }

        /// <summary>
        /// Select an instance of Releaser_Cargo_Release_Detail by:
        /// </summary>
        public IList<RelCargoReleaseDetailReceptionDetail> SelectRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailFinder relCargoReleaseDetailFinder)
        {
            // This helper is public and is also used by Delete to find the link rows it has to
            // reverse.
            RelCargoReleaseDetailReceptionDetailDAL relCargoReleaseDetailReceptionDetailDAL = new RelCargoReleaseDetailReceptionDetailDAL();
            relCargoReleaseDetailReceptionDetailDAL.Map = mapper;
            try
            {
                return relCargoReleaseDetailReceptionDetailDAL.Select(relCargoReleaseDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:RelCargoReleaseDetailReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of RelCargoReleaseDetailPackageIdentifier by:
        /// </summary>
        private IList<RelCargoReleaseDetailPackageIdentifier> SelectRelCargoReleaseDetailPackageIdentifier(RelCargoReleaseDetailFinder relCargoReleaseDetailFinder)
        {
            RelCargoReleaseDetailPackageIdentifierDAL relCargoReleaseDetailPackageIdentifierDAL = new RelCargoReleaseDetailPackageIdentifierDAL();
            relCargoReleaseDetailPackageIdentifierDAL.Map = mapper;
            try
            {
                return relCargoReleaseDetailPackageIdentifierDAL.Select(relCargoReleaseDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:RelCargoReleaseDetailPackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of ReceptionDetail by:
        /// </summary>
        private ReceptionDetail SelectReceptionDetail(Int32 idReceptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            // The placeholder is always replaced by the DAL result when the call succeeds, so what
            // is returned is exactly what the DAL returned.
            ReceptionDetail receptionDetail = new ReceptionDetail();
            try
            {
                receptionDetail = receptionDetailDAL.Select(idReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }
            return receptionDetail;
        }

        /// <summary>
        /// Select an instance of PackageIdentifier by:
        /// </summary>
        private PackageIdentifier SelectPackageIdentifier(Int32 idPackageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            PackageIdentifier packageIdentifier = new PackageIdentifier();
            try
            {
                packageIdentifier = packageIdentifierDAL.Select(idPackageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
            return packageIdentifier;
        }

        /// <summary>
        /// Select an instance of CargoRelease by:
        /// </summary>
        private CargoRelease SelectCargoRelease(Int32 idCargoRelease)
        {
            CargoReleaseDAL cargoReleaseDAL = new CargoReleaseDAL();
            cargoReleaseDAL.Map = mapper;
            CargoRelease cargoRelease = new CargoRelease();
            try
            {
                cargoRelease = cargoReleaseDAL.Select(idCargoRelease);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDAL; Method:Select;\n" + ex.Message);
            }
            return cargoRelease;
        }

        /// <summary>
        /// Select an instance of CargoReleaseDetail by:
        /// </summary>
        private CargoReleaseDetails SelectCargoReleaseDetail(Int32 idCargoReleaseDetail)
        {
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailsDAL.Map = mapper;
            CargoReleaseDetails cargoReleaseDetail = new CargoReleaseDetails();
            try
            {
                cargoReleaseDetail = cargoReleaseDetailsDAL.Select(idCargoReleaseDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDetailsDAL; Method:Select;\n" + ex.Message);
            }
            return cargoReleaseDetail;        
        }

        /// <summary>
        /// Select an instance of CargoReleaseDetail by:
        /// </summary>
        private IList<CargoReleaseDetails> SelectCargoReleaseDetail(CargoReleaseDetailFinder cargoReleaseDetailFinder)
        {
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailsDAL.Map = mapper;
            try
            {
                return cargoReleaseDetailsDAL.Select(cargoReleaseDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDetailsDAL; Method:Select;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Select the Cargo Release Details for carrier assignment by:
        /// </summary>
        public IList<CargoReleaseDetails> SelectCargoReleaseDetailsForCarrierAssignment(CargoReleaseDetailFinder param)
        {
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailsDAL.Map = mapper;
            // The caller's finder is modified: its IdCompany is overwritten with the logged-in
            // user's company, so results stay within that company whatever the caller set.
            param.IdCompany = li.IdCompany;
            try
            {
                return cargoReleaseDetailsDAL.SelectCargoReleaseDetailsForCarrierAssignment(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDetailsDAL; Method:SelectCargoReleaseDetailsForCarrierAssignment;\n" + ex.Message);
            }
        }
        /// <summary>
        /// Select the Cargo Release Details for definite carrier assignment by:
        /// </summary>
        public IList<CargoReleaseDetails> SelectCargoReleaseDetailsForCarrierAssignmentDefinite(CargoReleaseDetailFinder finder)
        {
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailsDAL.Map = mapper;
            // Both company and culture are forced from the login info into the caller's finder.
            finder.IdCompany = li.IdCompany;
            finder.Culture = li.Culture;
            try
            {
                return cargoReleaseDetailsDAL.SelectCargoReleaseDetailsForCarrierAssignmentDefinite(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDetailsDAL; Method:SelectCargoReleaseDetailsForCarrierAssignmentDefinite;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of CargoReleaseDetail.
        /// </summary>
        public CargoReleaseDetails SelectDefaultCarrier(CargoReleaseDetailFinder param)
        {
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailsDAL.Map = mapper;
            CargoReleaseDetails ret;
            try
            {
                ret = cargoReleaseDetailsDAL.SelectDefaultCarrier(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDetailsDAL; Method:SelectDefaultCarrier;\n" + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Returns whatever the DAL's default sale-carrier query yields for the finder. Errors
        /// become a plain Exception naming the DAL method.
        /// </summary>
        public CargoReleaseDetails SelectDefaultSaleCarrierCargoRelease(CargoReleaseDetailFinder param)
        {
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailsDAL.Map = mapper;
            CargoReleaseDetails ret;
            try
            {
                ret = cargoReleaseDetailsDAL.SelectDefaultSaleCarrierCargoRelease(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDetailsDAL; Method:SelectDefaultSaleCarrierCargoRelease;\n" + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Select an instance of Inventory by:
        /// </summary>
        private IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            try
            {
                return inventoryDAL.Select(inventoryFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:InventoryDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of RelPackageIdentifierSerialNumber by: 
        /// </summary>
        private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPISNFinder)
        {
            RelPackageIdentifierSerialNumberDAL relPISNDAL = new RelPackageIdentifierSerialNumberDAL();
            relPISNDAL.Map = mapper;
            try
            {
                return relPISNDAL.Select(relPISNFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of ReceptionDetail by:
        /// </summary>
        private IList<ReceptionDetail> SelectReceptionDetail(ReceptionDetailFinder receptionDetailFinder)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try
            {
                return receptionDetailDAL.Select(receptionDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of BLPackage by:
        /// </summary>
        private IList<BLPackage> SelectBLPackage(BLPackageFinder blPackageFinder)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = mapper;
            try
            {
                return blPackageDAL.Select(blPackageFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:BLPackageDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of PackageIdentifier by:
        /// </summary>
        private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            try
            {
                return packageIdentifierDAL.Select(packageIdentifierFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of PackageContent by:
        /// </summary>
        private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = mapper;
            try
            {
                return packageContentDAL.Select(packageContentFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of RelPackageIdentifier_Packing_List_Detail by: 
        /// </summary>
        private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
        {
            RelPackageIdentifierPackingListDetailDAL relPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPackageIdentifierPackingListDetailDAL.Map = mapper;
            try
            {
                return relPackageIdentifierPackingListDetailDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of PackingListDetail by:
        /// </summary>
        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            try
            {
                return packingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of Factura by:
        /// </summary>
        private IList<Factura> SelectFactura(FacturaFinder facturaFinder)
        {
            FacturaDAL facturaDAL = new FacturaDAL();
            facturaDAL.Map = mapper;
            try
            {
                return facturaDAL.Select(facturaFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:FacturaDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of Orden by:
        /// </summary>
        private IList<Orden> SelectOrden(OrdenFinder ordenFinder)
        {
            OrdenDAL ordenDAL = new OrdenDAL();
            ordenDAL.Map = mapper;
            try
            {
                return ordenDAL.Select(ordenFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:OrdenDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select an instance of StorageWMS by:
        /// </summary>
        private StorageWMS SelectStorageWMS(Int32 idStorageWMS)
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
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:StorageWMSDAL; Method:Select;\n" + ex.Message);
            }
            return storageWMS;
        }

        /// <summary>
        /// Select an instance of Release by:
        /// </summary>
        private IList<Release> SelectRelease(ReleaseFinder finder)
        {
            // Finder-based release search, used by Select for content releases and by
            // UpdateReleaseDetail to find the last matching release.
            ReleaseDAL dal = new ReleaseDAL() { Map = mapper };
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Id-based overload, used to load a release detail's parent release when its
        /// FinalAccumulated is adjusted.
        /// </summary>
        private Release SelectRelease(Int32 id)
        {
            ReleaseDAL dal = new ReleaseDAL() { Map = mapper };
            try
            {
                return dal.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }
        }

        private ReleaseDetail SelectReleaseDetail(Int32 id)
        {
            ReleaseDetailDAL dal = new ReleaseDetailDAL() { Map = mapper };
            try
            {
                return dal.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// The content's received quantity is summed over each identifier and every one of its
        /// descendants. Each package is counted once at its own level.
        /// </summary>
        private Decimal CalculateReceivedQuantity(PackageContent packageContent, IList<PackageIdentifier> lisPackageIdentifier)
        {
            Decimal qty = 0;
                        
            IList<PackageIdentifier> lstPackageIdentifierChild;
            foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
            {
                qty += CalculateReceivedQuantity(packageContent, packageIdentifier);
                // The child lookup is recursive, so this loop covers every level below the
                // identifier, not only direct children.
                lstPackageIdentifierChild = SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);

                foreach (PackageIdentifier packageIdentifierChild in lstPackageIdentifierChild)
                {
                    qty += CalculateReceivedQuantity(packageContent, packageIdentifierChild);
                }
            }

            return qty; 
        }

        /// <summary>
        /// Only packing-list links whose part, supplier, model and customer all equal the content's
        /// count. Each contributes QtyCUM plus JustifiedQuantity; for example, matching links of
        /// 2+0 and 3+1 give 6.
        /// </summary>
        private Decimal CalculateReceivedQuantity(PackageContent packageContent, PackageIdentifier packageIdentifier)
        {
            Decimal qty = 0;

            RelFinder relFinder = new RelFinder();
            relFinder.MainId = packageIdentifier.IdPackageIdentifier;

            IList<RelPackageIdentifierPackingListDetail> lstRelPIPLD = SelectRelPackageIdentifierPackingListDetail(relFinder);
            PackingListDetailFinder packingfinder = new PackingListDetailFinder();
            IList<PackingListDetail> lstPLD;
            foreach (RelPackageIdentifierPackingListDetail relPackIdDetail in lstRelPIPLD)
            {
                packingfinder.IdPackingListDetail = relPackIdDetail.IdPackingListDetail;
                lstPLD = SelectPackingListDetail(packingfinder);

                // The first packing-list detail returned for each link is the one compared.
                if (lstPLD[0].IdPart == packageContent.IdPart && lstPLD[0].IdSupplier == packageContent.IdSupplier && lstPLD[0].IdModel == packageContent.IdModel && lstPLD[0].IdCustomer == packageContent.IdCustomer)
                {
                    qty += (relPackIdDetail.QtyCUM + relPackIdDetail.JustifiedQuantity);
                }
            }

            return qty;
        }

        /// <summary>
        /// Builds a flat, depth-first list: each direct child is followed by all of its own
        /// descendants, and the recursion stops at a package with no children.
        /// </summary>
        private List<PackageIdentifier> SelectPackageIdentifierChild(Int32 idPackageIdentifier)
        {            
            List<PackageIdentifier> lstPackageIdentifier = new List<PackageIdentifier>();
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            // Children are found through their parent pointer, IdIdentifierP.
            packageIdentifierFinder.IdIdentifierP = idPackageIdentifier;
            IList<PackageIdentifier> lstPackageIdentifierTemp = SelectPackageIdentifier(packageIdentifierFinder);
            foreach (PackageIdentifier packageIdentifierItem in lstPackageIdentifierTemp)
            {
                lstPackageIdentifier.Add(packageIdentifierItem);
                foreach (PackageIdentifier packageIdentifierItemChiñd in this.SelectPackageIdentifierChild(packageIdentifierItem.IdPackageIdentifier))
                {
                    lstPackageIdentifier.Add(packageIdentifierItemChiñd);
                }
            }

            return lstPackageIdentifier;

        }

        #endregion

        #region Update

        /// <summary>
        /// Update an instance of Cargo_Release_Detail.
        /// </summary>
        public void Update(CargoReleaseDetails cargoReleaseDetail, Boolean complete, Decimal availableQuantity, Ubicacion ubicacion)
        {
            // As in SelectAvailableQuantity, both the detail id and the location id must be at
            // least 1.
            if (cargoReleaseDetail.IdCargoReleaseDetail < 1)
            {
                throw new SupplyTrackValidationException("1BLL211"); // Invalid Cargo Release Detail ID.
            }
            if (ubicacion.IdUbicacion < 1)
            {
                throw new SupplyTrackValidationException("1BLL139"); // Invalid Location ID.
            }
            try
            {
                mapper.BeginTransaction();

                CargoReleaseDetails cargoReleaseDetailNew = SelectCargoReleaseDetail(cargoReleaseDetail.IdCargoReleaseDetail);

                // Settled quantity and old pending are captured before any change, because both
                // feed the new pending value and the inventory delta.
                Decimal shippedPending = cargoReleaseDetailNew.ShippedQuantity - cargoReleaseDetailNew.PendingQuantity;
                Decimal pendingInventoryOld = cargoReleaseDetailNew.PendingQuantity;

                cargoReleaseDetailNew.RequiredQuantity = cargoReleaseDetail.RequiredQuantity;

                cargoReleaseDetailNew.Remarks = cargoReleaseDetail.Remarks;                                    

                // When complete is true, the item counts as fully shipped and availableQuantity is
                // ignored. Otherwise availableQuantity is added to shipped, capped at the
                // requirement, and the remainder is counted as missing.
                if (complete)
                {
                    cargoReleaseDetailNew.ShippedQuantity = cargoReleaseDetailNew.RequiredQuantity;
                    cargoReleaseDetailNew.MissingQuantity = 0;
                }
                else
                {
                    // For example, stored Shipped 6 and Pending 2 (settled 4) with required 10 and
                    // available 3 give Shipped 9 and Missing 1.
                    cargoReleaseDetailNew.ShippedQuantity += availableQuantity;

                    if (cargoReleaseDetailNew.ShippedQuantity > cargoReleaseDetailNew.RequiredQuantity)
                    {
                        cargoReleaseDetailNew.ShippedQuantity = cargoReleaseDetailNew.RequiredQuantity;                       
                    }
                    cargoReleaseDetailNew.MissingQuantity = cargoReleaseDetailNew.RequiredQuantity - cargoReleaseDetailNew.ShippedQuantity;
                }
                // Continuing the example, pending becomes 9 - 4 = 5.
                cargoReleaseDetailNew.PendingQuantity = cargoReleaseDetailNew.ShippedQuantity - shippedPending;

                UpdateCargoReleaseDetail(cargoReleaseDetailNew);

                // Inventory receives old pending minus new pending, here 2 - 5 = -3, so a rise in
                // pending takes stock out of the location.
                if ((pendingInventoryOld - cargoReleaseDetailNew.PendingQuantity) != 0)
                {
                    Inventory inventory = new Inventory();

                    inventory.IdLocation = ubicacion.IdUbicacion;
                    if (cargoReleaseDetailNew.IdPart > 0)
                    {
                        inventory.IdPart = cargoReleaseDetailNew.IdPart;
                        inventory.IdSupplier = cargoReleaseDetailNew.IdSupplier;
                    }
                    else
                    {
                        inventory.IdModel = cargoReleaseDetailNew.IdModel;
                        inventory.IdCustomer = cargoReleaseDetailNew.IdCustomer;
                    }
                    inventory.IdCUM = cargoReleaseDetailNew.IdCUM;
                    inventory.Stock = (pendingInventoryOld - cargoReleaseDetailNew.PendingQuantity);
                    inventory.IdStatusWMS = cargoReleaseDetailNew.IdStatusWMS;
                    
                    this.UpdateLocationInventory(inventory);                    
                }

                CreateHistoryEntriesForAllUpdatedInventory();

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The list is emptied on failure so that inventory recorded in this rolled-back
                // attempt cannot get history rows in a later call on this instance.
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
        /// Update a Cargo_Release_Detail instance, only the Carrier Field.
        /// </summary>
        public void UpdateCarrierCargoReleaseDeail(CargoReleaseDetails objCargoReleaseDetails)
        {
            // Carrier-only update with no transaction and no shared mapper. Every failure, domain
            // exceptions included, is wrapped as an unhandled exception.
            try
            {
                CargoReleaseDetailsDAL CargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
                CargoReleaseDetailsDAL.UpdateCarrierCargoReleaseDeail(objCargoReleaseDetails);
            }
            catch (Exception ex)
            {                
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Sets IdMaxMinEvent on the detail and saves it. This method starts no transaction of its
        /// own, but the helpers it calls use the shared mapper.
        /// </summary>
        public void UpdateMaxMinEvent(int idCargoReleaseDetail, int idMaxMinEvent)
        {
            try
            {
                CargoReleaseDetails cargoRelDetail = SelectCargoReleaseDetail(idCargoReleaseDetail);
                // When the detail lookup yields null, nothing is written and no error is raised.
                if (cargoRelDetail != null)
                {
                    cargoRelDetail.IdMaxMinEvent = idMaxMinEvent;
                    this.UpdateCargoReleaseDetail(cargoRelDetail); 
                }
                
            }
            catch (SupplyTrackException ex)
            {                
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Update an instance of ReceptionDetail.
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
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:ReceptionDetailDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Update an instance of UpdatePackageIdentifier.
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
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
        }
        
        /// <summary>
        /// Update an instance of Inventory.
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
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:InventoryDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Update an instance of Cargo_Release_Detail.
        /// </summary>
        private void UpdateCargoReleaseDetail(CargoReleaseDetails cargoReleaseDetail)
        {
            CargoReleaseDetailsDAL cargoReleaseDetailDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailDAL.Map = mapper;
            try
            {
                cargoReleaseDetailDAL.Update(cargoReleaseDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:CargoReleaseDetailsDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Update a Inventory instance if the part already exists, only using the received part quantity, otherwise a new instance is created.
        /// </summary>
        private void UpdateLocationInventory(Inventory inventory)
        {
            // The finder copies every key from the change object, including the unused
            // part/supplier or model/customer pair at its default, so the lookup matches the same
            // key shape that the callers set.
            InventoryFinder inventoryFinder = new InventoryFinder();
            
            inventoryFinder.IdLocation = inventory.IdLocation;
            inventoryFinder.IdPart = inventory.IdPart;
            inventoryFinder.IdModel = inventory.IdModel;
            inventoryFinder.IdSupplier = inventory.IdSupplier;
            inventoryFinder.IdCustomer = inventory.IdCustomer;
            inventoryFinder.IdCUM = inventory.IdCUM;
            inventoryFinder.IdStatusWMS = inventory.IdStatusWMS;
            var lisInventory = SelectInventory(inventoryFinder);

            // When no row matches, the change becomes a new row with that stock, but only if the
            // company setting allows altering inventory. The new row is recorded with the id
            // returned by the insert.
            if (lisInventory.Count == 0)
            {
                 if (SettingsBLL.AllowAlterInventory(li.IdCompany))
                 {
                	inventory.IdInventory = InsertInventory(inventory);                    
                    lstUpdatedInventory.Add(inventory);
                 }

            }
            else
            {
                // The delta is added in memory first. For example, stock 20 with a change of -3
                // becomes 17, and it is saved only when the setting allows.
                lisInventory[0].Stock += inventory.Stock;

                if (SettingsBLL.AllowAlterInventory(li.IdCompany))
                {
                    UpdateInventory(lisInventory[0]);

                    // Only rows with a positive id are tracked. A row already in the list gets its
                    // Stock refreshed, so the history entry shows the final level rather than an
                    // intermediate one.
                    if (lisInventory[0].IdInventory > 0)
                    {
                        var index = lstUpdatedInventory.FindIndex(inv => inv.IdInventory == lisInventory[0].IdInventory);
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
        /// Update an instance of StorageWMS.
        /// </summary>
        private void UpdateStorageWMS(StorageWMS storageWMS)
        {
            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = mapper;
            try
            {
                storageWMSDAL.Update(storageWMS);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:StorageWMSDAL; Method:Update;\n" + ex.Message);
            }         
        }

        /// <summary>
        /// Update an instance of RelPackageIdentifierSerialNumber.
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
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + ex.Message);
            }
        }

        private void UpdateReleaseDetail(ReleaseDetail obj)
        {
            try
            {
                new ReleaseDetailDAL() { Map = mapper }.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDetailDAL; Method:Update;\n" + ex.Message);
            }
        }

        private void UpdateRelease(Release obj)
        {
            try
            {
                new ReleaseDAL() { Map = mapper }.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Update an instance of Quantity of Cargo Release Detail. 
        /// </summary>
        private void UpdateCargoReleaseDetail(CargoReleaseDetails cargoReleaseDetail, Decimal quantityDeleted, Int32 idLocation)
        {
            // The deleted quantity is taken off required, shipped and settled alike, and pending
            // is rebuilt from them. For example, Required 10, Shipped 8 and Pending 3 (settled 5),
            // with 5 deleted, give Required 5, Shipped 3, settled 0 and Pending 3.
            Decimal shippedPending = cargoReleaseDetail.ShippedQuantity - cargoReleaseDetail.PendingQuantity;
            cargoReleaseDetail.RequiredQuantity = cargoReleaseDetail.RequiredQuantity - quantityDeleted;
            cargoReleaseDetail.ShippedQuantity = cargoReleaseDetail.ShippedQuantity - quantityDeleted;
            shippedPending = shippedPending - quantityDeleted;
            cargoReleaseDetail.PendingQuantity = cargoReleaseDetail.ShippedQuantity - shippedPending;

            // Inventory at the cargo release location is credited with the deleted quantity, using
            // every key of the detail.
            Inventory inventory = new Inventory();
            inventory.IdLocation = idLocation;
            inventory.IdPart = cargoReleaseDetail.IdPart;
            inventory.IdModel = cargoReleaseDetail.IdModel;
            inventory.IdSupplier = cargoReleaseDetail.IdSupplier;
            inventory.IdCustomer = cargoReleaseDetail.IdCustomer;
            inventory.IdCUM = cargoReleaseDetail.IdCUM;
            inventory.Stock = quantityDeleted;
            inventory.IdStatusWMS = cargoReleaseDetail.IdStatusWMS;
            // When nothing settled remains, the remaining pending is credited as well, because the
            // detail is about to be deleted. In the example, 5 + 3 = 8 units go back.
            if (shippedPending == 0)  inventory.Stock = inventory.Stock + cargoReleaseDetail.PendingQuantity;
            UpdateLocationInventory(inventory);
            
            // A linked release detail has its received quantity lowered by the deleted amount, and
            // the matching last release has its accumulated total lowered too.
            if (cargoReleaseDetail.IdReleaseDetail > 0)
            {
                this.UpdateReleaseDetail(cargoReleaseDetail.IdReleaseDetail, quantityDeleted * -1);
            }


            // A detail with no settled quantity left is physically deleted; otherwise its reduced
            // quantities are saved.
            if (shippedPending == 0)
            {                
                PhysicalDeleteCargoReleaseDetail(cargoReleaseDetail.IdCargoReleaseDetail);
            }
            else
            {
                UpdateCargoReleaseDetail(cargoReleaseDetail);
            }
        }

        /// <summary>
        /// The quantity is signed; the caller passes a negative value to subtract. It is applied to
        /// the release detail's ReceivedQuantity and to the FinalAccumulated of the matching
        /// release.
        /// </summary>
        private void UpdateReleaseDetail(int idReleaseDetail, decimal quantity)
        {
            ReleaseDetail releaseDetail = SelectReleaseDetail(idReleaseDetail);
            releaseDetail.ReceivedQuantity += quantity;
            UpdateReleaseDetail(releaseDetail);

            Release release = SelectRelease(releaseDetail.IdRelease);
            // The release to adjust is the one flagged LastRelease that has the same supplier,
            // customer, origin, destination, order detail and type as the release detail's own
            // release.
            ReleaseFinder finder = new ReleaseFinder();
            finder.IdSupplierLocation = release.IdSupplierLocation;
            finder.IdCustomerLocation = release.IdCustomerLocation;
            finder.IdOriginLocation = release.IdOriginLocation;
            finder.IdDestinationLocation = release.IdDestinationLocation;
            finder.IdOrderDetail = release.IdOrderDetail;
            finder.Type = release.Type;
            finder.LastRelease = true;
            IList<Release> list = SelectRelease(finder);
            // When no last release matches, only the release detail is adjusted.
            if (list.Count > 0)
            {
                list[0].FinalAccumulated += quantity;
                UpdateRelease(list[0]);
            }
        }
        #endregion

        #region Insert

        /// <summary>
        /// Insert an instance of Inventory.
        /// </summary>
        private Int32 InsertInventory(Inventory inventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            try
            {
                // The returned value is the new inventory id, which UpdateLocationInventory stores
                // on the object before recording it for history.
                return inventoryDAL.Insert(inventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseDetailsBLL.cs; Class:InventoryDAL; Method:Insert;\n" + ex.Message);                
            }
            
        }

        private void AddInventoryHistory(Inventory inventory)
        {
            // The history row records the inventory's stock at the time of writing, stamped with
            // the server's local time.
            InventoryHistoricalMovement history = new InventoryHistoricalMovement();
            history.IdInventory = inventory.IdInventory;
            history.Stock = inventory.Stock;
            history.Date = DateTime.Now;

            this.InsertInventoryHistoricalMovement(history);
        }

        /// <summary>
        /// Insert an instance of Inventory_Historical_Movement.
        /// </summary>
        private void InsertInventoryHistoricalMovement(InventoryHistoricalMovement inventoryHistoricalMovement)
        {
            InventoryHistoricalMovementDAL inventoryHistoricalMovementDAL = new InventoryHistoricalMovementDAL();
            inventoryHistoricalMovementDAL.Map = mapper;
            try
            {
                inventoryHistoricalMovementDAL.Insert(inventoryHistoricalMovement);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:InventoryHistoricalMovementDAL; Method:Insert;\n" + ex.Message);
            }
        }
        #endregion

        #region General

        /// <summary>
        /// statusUpdateAutorize
        /// </summary>
        public void statusUpdateAutorize(CargoReleaseDetails param) 
        {
            // Passes the detail straight to the DAL without the shared mapper or any transaction.
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            cargoReleaseDetailsDAL.statusUpdateAutorize(param);
        }

        /// <summary>
        /// get idsBLPacckage from detail
        /// </summary>
        public IList<int> GetIdBLPackageFromDetail(int IdCargoReleaseDetail)
        {
            // Only the detail id is set on the finder, so the DAL lookup is by that id alone.
            CargoReleaseDetailFinder finder = new CargoReleaseDetailFinder();
            CargoReleaseDetailsDAL cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL();
            finder.IdCargoReleaseDetail = IdCargoReleaseDetail;
            return cargoReleaseDetailsDAL.GetIdBLPackageFromDetail(finder);
        }

        /// <summary>
        /// Get Details By Supplier
        /// </summary>
        public IList<CargoReleaseDetails> getDetailsBySupplier(CargoReleaseDetailFinder param)
        {
            // The caller's finder is passed through unchanged, and the DAL is used without the
            // shared mapper.
            CargoReleaseDetailsDAL dal = new CargoReleaseDetailsDAL();


            return dal.getDetailsBySupplier(param);
        }


        /// <summary>
        /// Unlink InvoiceDetail from CargoRelease 
        /// </summary>
        public void UpdateCargoReleaseUnlinkInvoiceDetail(CargoReleaseDetails p_CargoReleaseDetails)
        {
            // Plain pass-through to the DAL, with no transaction and no shared mapper.
            CargoReleaseDetailsDAL rwdal = new CargoReleaseDetailsDAL();
            rwdal.UpdateCargoReleaseUnlinkInvoiceDetail(p_CargoReleaseDetails);
        }

        /// <summary>
        /// Builds the WSV2 cross-dock item through the full Select, so every package, content,
        /// invoice, order and release lookup runs even though only header fields and reception
        /// items are used.
        /// </summary>
        public WSV2.CrossDockItem GetCargoReleaseItemWSV2(int IdCargoReleaseDetail)
        {
            CargoReleaseDetails cargoRelDetail = this.Select(IdCargoReleaseDetail);
            // Returns null when Select yields null.
            if (cargoRelDetail == null)
            {
                return null;
            }

            WSV2.CrossDockItem ret = new WSV2.CrossDockItem();
            ret.Item = cargoRelDetail.Item;
            ret.Description = cargoRelDetail.Description;
            ret.RequiredQuantity = cargoRelDetail.RequiredQuantity;
            ret.ShippedQuantity = cargoRelDetail.ShippedQuantity;
            ret.MissingQuantity = cargoRelDetail.MissingQuantity;
            ret.Remarks = cargoRelDetail.Remarks;
            ret.PendingQuantity = cargoRelDetail.PendingQuantity;
            ret.EquipmentNumber = cargoRelDetail.EquipmentNumber;
            ret.PaymentType = cargoRelDetail.PaymentType;
            // string.Concat turns Status into a string for the WSV2 model.
            ret.Status = string.Concat(cargoRelDetail.Status);


            //Location
            UbicacionBLL locBLL = new UbicacionBLL(li);
            // Location, supplier and part are resolved by separate business objects created with
            // the same login info, each returning its WSV2 form.
            ret.Location = locBLL.GetLocationWSV2(cargoRelDetail.IdDestinationLocation);

            //SUpplier
            EntidadBLL supplierBLL = new EntidadBLL(li);
            ret.Supplier = supplierBLL.GetEntityWSV2(cargoRelDetail.IdSupplier);

            //PArt
            ParteModeloBLL partBLL = new ParteModeloBLL(li);
            ret.PartModel = partBLL.GetPartModelWSV2( cargoRelDetail.IdPart);

            //Reception Items
            RelCargoReleaseDetailReceptionDetailDAL relCargoRelDetailRecDal = new RelCargoReleaseDetailReceptionDetailDAL();
            // The link rows are read directly through a DAL without the shared mapper; each one
            // names a reception detail allocated to this detail.
            IList<RelCargoReleaseDetailReceptionDetail> relCargoRelDetailRecLst = relCargoRelDetailRecDal.Select(new RelCargoReleaseDetailFinder() { IdCargoReleaseDetail=IdCargoReleaseDetail});

            // The reception item array is created only when links exist; with none,
            // WMSReceptionItem keeps its default value.
            if (relCargoRelDetailRecLst.Count>0)
            {
                
            ReceptionDetailBLL recDetailBLL = new ReceptionDetailBLL(li);
            ret.WMSReceptionItem = new WSV2.WMSReceptionItem[relCargoRelDetailRecLst.Count];
            for (int i = 0; i < relCargoRelDetailRecLst.Count; i++)
            {
                // Items are filled in the same order as the link rows, one per link.
                ret.WMSReceptionItem[i] = recDetailBLL.GetWMSReceptionItem(relCargoRelDetailRecLst[i].IdReceptionDetail);
            }
            }
            return ret;
        }
        #endregion
    }
}
