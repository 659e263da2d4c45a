/*
 * Moves received goods and identified packages into warehouse storage locations, keeps per-status
 * inventory in step, and raises and mails replenishment events when a withdrawal leaves stock at
 * or under a configured minimum. The public methods validate their input, open a transaction on
 * the shared mapper, write parent/child StorageWMS rows, relink serial numbers and package
 * identifiers to the new rows, and route every stock change through UpdateLocationInventory. That
 * method records each changed inventory in lstUpdatedInventory, which is turned into history rows
 * just before commit and emptied on failure. Replenishment mails go out only after the commit.
 * Every private DAL helper binds its DAL to this.mapper, so all reads and writes of one call share
 * the open transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.ServerCommunication;
using SupplyTrack.Tools;
using System.Web;
using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using System.Xml;
using System.Configuration;
using System.Net.Mail;
using System.Globalization;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for StorageWMS rows; a row can point to the row it was taken from through
    /// IdStorageWMSP, so stock moves form chains where the source row keeps a reduced or zero
    /// InStock instead of being removed.
    /// </summary>
    public class StorageWMSBLL : GenericBLL<StorageWMS, StorageWMSDAL, int, StorageWMSFinder>
    {
        #region constructor

        /// <summary>
        /// Receives the current object's login information
        /// </summary>
        /// <param name="info"></param>
        public StorageWMSBLL(LoginInfo info)
            :
            base(info)
        {
            // The list belongs to the instance and survives between calls, so every path that
            // fills it must either flush it through CreateHistoryEntriesForAllUpdatedInventory or
            // clear it in a catch block, or stale inventories would get history rows in a later
            // call.
            lstUpdatedInventory = new List<Inventory>();
        }

        

        #endregion

        //Tracks all requests for inventory during an assignment and creates history entries for all inventories at the end
        protected readonly List<Inventory> lstUpdatedInventory;

        /// <summary>
        /// Checks every package before AssignWMSLocation writes anything and throws a
        /// SupplyTrackValidationException carrying a code at the first failure. Per package it
        /// checks ids and quantity, that the target location accepts goods, and that the move from
        /// the package status to the location status is allowed. Then, per content line, it checks
        /// that reception differences are justified when the package comes straight from reception,
        /// and that the location's part or model restrictions admit the content.
        /// </summary>
        public void Validate(IList<BLPackage> lisBLPackage)
        {
            WMSLocation wmsLocation = new WMSLocation();
            PackageContentFinder packageContentFinder = new PackageContentFinder();
            IList<PackageContent> lisPackageContent;
            RelReceptionPackageContentFinder relReceptionPackageContentFinder = new RelReceptionPackageContentFinder();
            IList<RelReceptionPackageContent> lisRelReceptionPackageContent;
            RelFinder relFinder = new RelFinder();
            IList<RelPartWMSLocation> lisRelPartWMSLocation;
            IList<RelModelWMSLocation> lisRelModelWMSLocation;

            foreach (BLPackage blPackage in lisBLPackage)
            {
                if (blPackage.IdBLPackage < 1)
                    throw new Exceptions.SupplyTrackValidationException("1BLL190");

                if (blPackage.Quantity <= 0)
                    throw new Exceptions.SupplyTrackValidationException("1BLL124");

                // Only the first entry of LstWMSLocation is checked, and the same entry is the
                // target used when storing, so the list must hold at least one element or indexing
                // throws.
                if (blPackage.LstWMSLocation[0].IdWMSLocation < 1)
                    throw new Exceptions.SupplyTrackValidationException("1BLL148");

                if (blPackage.IdStatusWMS < 1)
                    throw new Exceptions.SupplyTrackValidationException("1BLL145");

                // The location is read from the database so CanRecive and the location's status
                // come from stored data rather than from what the caller sent.
                wmsLocation = SelectWMSLocation(blPackage.LstWMSLocation[0].IdWMSLocation);

                if (!wmsLocation.CanRecive)
                    throw new Exceptions.SupplyTrackValidationException("1BLL204");

                // The package's current status is the old value and the target location's status
                // is the new one, because a stored package takes over the status of its location.
                ValidateStatusWMS(blPackage.IdStatusWMS, wmsLocation.IdStatusWMS);

                // The finders are created once and reused for all packages and contents, so each
                // field is overwritten before use; a field not set here keeps whatever value it
                // held before.
                packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                lisPackageContent = SelectPackageContent(packageContentFinder);
                int i;
                foreach (PackageContent packageContent in lisPackageContent)
                {

                    // An IdWMSLocation below 1 marks a package that is not yet in any WMS
                    // location, which is the same test AssignWMSLocation uses to choose between
                    // storing directly and moving from an existing storage row.
                    if (blPackage.IdWMSLocation < 1)
                    {
                        relReceptionPackageContentFinder.IdReception = blPackage.IdReception;
                        relReceptionPackageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                        relReceptionPackageContentFinder.IdYMSLocation = blPackage.IdYMSLocation;
                        relReceptionPackageContentFinder.InEquipment = blPackage.InEquipment;
                        relReceptionPackageContentFinder.IdPackageContent = packageContent.IdPackageContent;
                        relReceptionPackageContentFinder.LookForParent = true;
                        lisRelReceptionPackageContent = SelectRelReceptionPackageContent(relReceptionPackageContentFinder);

                        for (i = 0; i < lisRelReceptionPackageContent.Count; i++)
                        {
                            // Every reception row for this content must be fully justified:
                            // Difference 3 with JustifiedQuantity 3 passes, while Difference 3
                            // with JustifiedQuantity 1 throws 1BLL191.
                            if (lisRelReceptionPackageContent[i].Difference != lisRelReceptionPackageContent[i].JustifiedQuantity)
                            {
                                throw new Exceptions.SupplyTrackValidationException("1BLL191");
                            }
                        }
                    }

                    // The first query asks for the location's part relations; a location with none
                    // accepts any part, otherwise the second query, narrowed by SecondaryId to
                    // this part, has to find a match or 1BLL188 is thrown.
                    relFinder.MainId = wmsLocation.IdWMSLocation;
                    if (packageContent.IdPart > 0)
                    {
                        lisRelPartWMSLocation = SelectRelPartWMSLocation(relFinder);
                        if (lisRelPartWMSLocation.Count > 0)
                        {
                            relFinder.SecondaryId = packageContent.IdPart;
                            lisRelPartWMSLocation = SelectRelPartWMSLocation(relFinder);
                            if (lisRelPartWMSLocation.Count < 1)
                                throw new Exceptions.SupplyTrackValidationException("1BLL188");
                        }
                    }
                    else
                    {
                        // Content without a positive IdPart is treated as a model and goes through
                        // the same two-step restriction check against the location's model
                        // relations, throwing 1BLL189 when the model is not admitted.
                        lisRelModelWMSLocation = SelectRelModelWMSLocation(relFinder);
                        if (lisRelModelWMSLocation.Count > 0)
                        {
                            relFinder.SecondaryId = packageContent.IdModel;
                            lisRelModelWMSLocation = SelectRelModelWMSLocation(relFinder);
                            if (lisRelModelWMSLocation.Count < 1)
                                throw new Exceptions.SupplyTrackValidationException("1BLL189");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lighter checks used by AssignWMSLocationFromReception: only ids, quantity and fully
        /// justified reception rows per content line; the target location, status change and part
        /// or model restrictions are not checked, and the reception finder is not narrowed by yard
        /// location or equipment.
        /// </summary>
        public void ValidateFromReception(IList<BLPackage> lisBLPackage)
        {
            WMSLocation wmsLocation = new WMSLocation();
            PackageContentFinder packageContentFinder = new PackageContentFinder();
            IList<PackageContent> lisPackageContent;
            RelReceptionPackageContentFinder relReceptionPackageContentFinder = new RelReceptionPackageContentFinder();
            IList<RelReceptionPackageContent> lisRelReceptionPackageContent;
            RelFinder relFinder = new RelFinder();
            IList<RelPartWMSLocation> lisRelPartWMSLocation;
            IList<RelModelWMSLocation> lisRelModelWMSLocation;

            foreach (BLPackage blPackage in lisBLPackage)
            {
                if (blPackage.IdBLPackage < 1)
                    throw new Exceptions.SupplyTrackValidationException("1BLL190");

                if (blPackage.Quantity <= 0)
                    throw new Exceptions.SupplyTrackValidationException("1BLL124");
                
                packageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                lisPackageContent = SelectPackageContent(packageContentFinder);
                int i;
                foreach (PackageContent packageContent in lisPackageContent)
                {
                    relReceptionPackageContentFinder.IdReception = blPackage.IdReception;
                    relReceptionPackageContentFinder.IdBLPackage = blPackage.IdBLPackage;
                    relReceptionPackageContentFinder.IdPackageContent = packageContent.IdPackageContent;
                    relReceptionPackageContentFinder.LookForParent = true;
                    lisRelReceptionPackageContent = SelectRelReceptionPackageContent(relReceptionPackageContentFinder);

                    for (i = 0; i < lisRelReceptionPackageContent.Count; i++)
                    {
                        if (lisRelReceptionPackageContent[i].Difference != lisRelReceptionPackageContent[i].JustifiedQuantity)
                        {
                            throw new Exceptions.SupplyTrackValidationException("1BLL191");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rejects any reception detail whose QuantityCUM is zero or negative with code 1BLL124
        /// before AssignWMSLocation opens its transaction.
        /// </summary>
        public void Validate(IList<ReceptionDetail> lisReceptionDetail)
        {
            ReceptionDetail receptionDetail = new ReceptionDetail();
            StorageWMS storageWMS = new StorageWMS();
            WMSLocation wmsLocation = new WMSLocation();
            PackingListDetail packingListDetail = new PackingListDetail();
            RelFinder relFinder = new RelFinder();
            IList<RelPartWMSLocation> lisRelPartWMSLocation;
            IList<RelModelWMSLocation> lisRelModelWMSLocation;

            foreach (ReceptionDetail rd in lisReceptionDetail)
            {
                if (rd.QuantityCUM <= 0)
                    throw new Exceptions.SupplyTrackValidationException("1BLL124");

                if (receptionDetail.Difference != receptionDetail.JustifiedQuantity)
                    throw new Exceptions.SupplyTrackValidationException("1BLL191");
            }
        }

        /// <summary>
        /// Applies the same reception-detail checks as Validate and is the variant called by
        /// AssignWMSLocationFromReception.
        /// </summary>
        public void ValidateFromReception(IList<ReceptionDetail> lisReceptionDetail)
        {
            ReceptionDetail receptionDetail = new ReceptionDetail();
            StorageWMS storageWMS = new StorageWMS();
            WMSLocation wmsLocation = new WMSLocation();
            PackingListDetail packingListDetail = new PackingListDetail();
            RelFinder relFinder = new RelFinder();
            IList<RelPartWMSLocation> lisRelPartWMSLocation;
            IList<RelModelWMSLocation> lisRelModelWMSLocation;

            foreach (ReceptionDetail rd in lisReceptionDetail)
            {
                if (rd.QuantityCUM <= 0)
                    throw new Exceptions.SupplyTrackValidationException("1BLL124");
                
                if (receptionDetail.Difference != receptionDetail.JustifiedQuantity)
                    throw new Exceptions.SupplyTrackValidationException("1BLL191");
            }
        }

        /// <summary>
        /// A status that does not change is accepted without a query; any change needs a
        /// RelStatusWMS row from the old status (MainId) to the new one (SecondaryId). For example
        /// 2 to 2 passes at once, while 2 to 5 passes only if the pair (2, 5) exists, otherwise
        /// 1BLL187 is thrown.
        /// </summary>
        private void ValidateStatusWMS(int idStatusWMSOld, int idStatusWMSNew)
        {
            if (idStatusWMSOld != idStatusWMSNew)
            {
                RelFinder relFinder = new RelFinder();
                relFinder.MainId = idStatusWMSOld;
                relFinder.SecondaryId = idStatusWMSNew;

                IList<RelStatusWMS> lisRelStatusWMS = SelectRelStatusWMS(relFinder);

                if (lisRelStatusWMS.Count < 1)
                {
                    throw new Exceptions.SupplyTrackValidationException("1BLL187");
                }
            }
        }

        /// <summary>
        /// Stores reception details first and then packages, all in one transaction, writes
        /// inventory history, commits, and only then mails the replenishment events raised along
        /// the way. The returned list holds the ids of inventories that fell to or under their
        /// minimum while an unreceived event already existed for them; the ids of newly created
        /// events are used only for mailing and are not returned.
        /// </summary>
        public List<int> AssignWMSLocation(IList<BLPackage> lisBLPackage, IList<ReceptionDetail> lisReceptionDetail, string culture, string login, int compania, string site)
        {
            WMSLocation wmsLocation = new WMSLocation();
            StorageWMS storageWMS = new StorageWMS();
            StorageWMS storageWMSP = new StorageWMS();
            // Collects the ids of MaxMinEvent rows created during this call; they are mailed only
            // after the commit succeeds.
            List<int> lstIdInventoryAlmostUpdated = new List<int>();
            // Passed into every UpdateLocationInventory call, which adds an inventory id at most
            // once, so the list can be returned directly to the caller.
            List<int> lstInventoryUnderMinimumWithActiveEvents = new List<int>();

            // Validation runs before the try block, so a validation exception reaches the caller
            // as thrown, no transaction is opened, and lstUpdatedInventory is not touched.
            Validate(lisBLPackage);
            Validate(lisReceptionDetail);
            try
            {
                // Every private helper below assigns this.mapper to its DAL, so all inserts and
                // updates up to CommitTransaction are undone together by a rollback.
                mapper.BeginTransaction();

                ReceptionDetail receptionDetail = new ReceptionDetail();
                decimal decCUMQuantity;
                RelPackageIdentifierSerialNumberFinder relPISerialNumberFinder;
                IList<RelPackageIdentifierSerialNumber> lstRelPISerialNumbers;
                RelPackageIdentifierSerialNumber relPISNumber;
                PackingListDetailFinder pldf;
                PackingListDetail packingListDetail;
                Inventory inventory = new Inventory();
                int iWMSLocationAlert;

                foreach (ReceptionDetail rd in lisReceptionDetail)
                {
                    // The stored reception detail supplies IdPackingListDetail,
                    // QuantityWithoutStorage and the reception status, none of which are taken
                    // from the caller's object.
                    receptionDetail = SelectReceptionDetail(rd.IdReceptionDetail);
                    wmsLocation = SelectWMSLocation(rd.IdWMSLocation);

                    // A new object per detail gives each detail its own StorageWMS row;
                    // IdStorageWMSP copies rd.IdStorageWMS, so a value below 1 means the goods
                    // come straight from reception and a positive value names the storage row they
                    // are taken from.
                    storageWMS = new StorageWMS();
                    storageWMS.IdReceptionDetail = rd.IdReceptionDetail;
                    storageWMS.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                    storageWMS.Quantity = rd.QuantityCUM;
                    storageWMS.InStock = rd.QuantityCUM;
                    storageWMS.IdLocation = wmsLocation.IdLocation;
                    storageWMS.IdWMSLocation = wmsLocation.IdWMSLocation;
                    storageWMS.IdStatusWMS = wmsLocation.IdStatusWMS;
                    storageWMS.Date = DateTime.Now;
                    storageWMS.Login = login;
                    storageWMS.IdStorageWMSP = rd.IdStorageWMS;
                    // The new id is needed right away to point serial-number links at this storage
                    // row.
                    storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);

                    // Counts units still to be tied to this storage row. For example QuantityCUM 5
                    // with two serial numbers in LstRPISerialNumber drops to 3 after the first
                    // loop, and up to 3 further links from the database are then attached.
                    decCUMQuantity = rd.QuantityCUM;
                    relPISerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
                    relPISerialNumberFinder.IdPackingListDetail = rd.IdPackingListDetail;
                    relPISerialNumberFinder.IdReceptionDetail = rd.IdReceptionDetail;
                    relPISerialNumberFinder.IdStorageWMS = rd.IdStorageWMS;
                    // Zero and negative source ids are both sent to the filter as 0.
                    if (rd.IdStorageWMS < 1)
                        relPISerialNumberFinder.IdStorageWMS = 0;
                    relPISerialNumberFinder.IdCargoReleaseDetail = 0;
                    relPISerialNumberFinder.IdWWithdrawalDetail = 0;
                    // Each serial number chosen by the caller is looked up and its first matching
                    // link is moved to the new row; a lookup with no match makes the [0] index
                    // throw, which ends up in the generic catch and rolls everything back.
                    foreach (RelPackageIdentifierSerialNumber relPISNumberFromList in rd.LstRPISerialNumber)
                    {
                        relPISNumber = relPISNumberFromList;
                        relPISerialNumberFinder.IdSerialNumber = relPISNumber.IdSerialNumber;
                        lstRelPISerialNumbers = SelectRelPackageIdentifierSerialNumber(relPISerialNumberFinder);
                        lstRelPISerialNumbers[0].IdStorageWMS = storageWMS.IdStorageWMS;
                        UpdateRelPackageIdentifierSerialNumber(lstRelPISerialNumbers[0]);
                        decCUMQuantity--;
                    }

                    // The remaining quantity is filled from the rows the finder returns with
                    // IdSerialNumber set to -1, taken in the order the query returns them.
                    if (decCUMQuantity > 0)
                    {
                        relPISerialNumberFinder.IdSerialNumber = -1;
                        lstRelPISerialNumbers = SelectRelPackageIdentifierSerialNumber(relPISerialNumberFinder);

                        foreach (RelPackageIdentifierSerialNumber relPISNUmberFromDataBase in lstRelPISerialNumbers)
                        {
                            relPISNumber = relPISNUmberFromDataBase;
                            relPISNumber.IdStorageWMS = storageWMS.IdStorageWMS;
                            UpdateRelPackageIdentifierSerialNumber(relPISNumber);
                            decCUMQuantity--;
                            // The loop stops once the count reaches zero; if fewer rows exist than
                            // units left, it simply ends with a positive count and no error is
                            // raised.
                            if (decCUMQuantity == 0)
                                break;
                        }
                    }

                    pldf = new PackingListDetailFinder();
                    pldf.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                    // The packing list detail supplies the part, model, supplier, customer and CUM
                    // that together with the location form the inventory key; the query must
                    // return at least one row.
                    packingListDetail = SelectPackingListDetail(pldf)[0];

                    inventory = new Inventory();
                    inventory.IdLocation = storageWMS.IdLocation;
                    inventory.IdCUM = packingListDetail.IdCUM;
                    inventory.IdCustomer = packingListDetail.IdCustomer;
                    inventory.IdSupplier = packingListDetail.IdSupplier;
                    inventory.IdPart = packingListDetail.IdPart;
                    inventory.IdModel = packingListDetail.IdModel;

                    //Entrada de Storage directo por recepción
                    if (storageWMS.IdStorageWMSP < 1)
                    {
                        // Goods taken straight from reception reduce the quantity still waiting
                        // for storage: 10 pending with 4 stored leaves 6.
                        receptionDetail.QuantityWithoutStorage -= storageWMS.Quantity;
                        UpdateReceptionDetail(receptionDetail);

                        // Stock only moves between status buckets when the storage status differs
                        // from the reception status. With quantity 4 moving from status 1 to
                        // status 3, bucket 1 gets -4 and bucket 3 gets +4; with equal statuses no
                        // inventory row changes.
                        if (storageWMS.IdStatusWMS != receptionDetail.IdStatusWMS)
                        {
                            inventory.IdStatusWMS = receptionDetail.IdStatusWMS;
                            inventory.Stock = -storageWMS.Quantity;
                            // UpdateLocationInventory returns a new event id or -1, so only
                            // positive values are queued for notification.
                            iWMSLocationAlert = UpdateLocationInventory(inventory, lstInventoryUnderMinimumWithActiveEvents);
                            if (iWMSLocationAlert > 0)
                                lstIdInventoryAlmostUpdated.Add(iWMSLocationAlert);
                            inventory.IdStatusWMS = storageWMS.IdStatusWMS;
                            inventory.Stock = storageWMS.Quantity;
                            iWMSLocationAlert = UpdateLocationInventory(inventory, lstInventoryUnderMinimumWithActiveEvents);
                            if (iWMSLocationAlert > 0)
                                lstIdInventoryAlmostUpdated.Add(iWMSLocationAlert);
                        }
                    }
                    else
                    {
                        // When moving from an existing storage row, that row stays in place with a
                        // reduced InStock: 10 in stock with 4 moved leaves 6, and the new row
                        // points back to it through IdStorageWMSP.
                        storageWMSP = SelectStorageWMS(rd.IdStorageWMS);
                        storageWMSP.InStock -= storageWMS.Quantity;
                        UpdateStorageWMS(storageWMSP);

                        // Same paired subtraction and addition as for reception, except the stock
                        // leaves the source storage row's status instead of the reception status.
                        if (storageWMS.IdStatusWMS != storageWMSP.IdStatusWMS)
                        {
                            inventory.IdStatusWMS = storageWMSP.IdStatusWMS;
                            inventory.Stock = -storageWMS.Quantity;
                            iWMSLocationAlert = UpdateLocationInventory(inventory, lstInventoryUnderMinimumWithActiveEvents);
                            if (iWMSLocationAlert > 0)
                                lstIdInventoryAlmostUpdated.Add(iWMSLocationAlert);
                            inventory.IdStatusWMS = storageWMS.IdStatusWMS;
                            inventory.Stock = storageWMS.Quantity;
                            iWMSLocationAlert = UpdateLocationInventory(inventory, lstInventoryUnderMinimumWithActiveEvents);
                            if (iWMSLocationAlert > 0)
                                lstIdInventoryAlmostUpdated.Add(iWMSLocationAlert);
                        }
                    }
                }

                //Registre de packages
                PackageIdentifierFinder pkif = new PackageIdentifierFinder();
                // pkif and storageWMSFinder are shared by all packages, so a field assigned for
                // one package stays set for later ones unless it is assigned again.
                PackageIdentifier packageIdentifier = new PackageIdentifier();
                StorageWMSFinder storageWMSFinder = new StorageWMSFinder();
                int quantityPackages = 0;
                // Holds an identifier's status from before it is moved, so
                // UpdatePackageIdentifierInventory can take stock out of the old status bucket and
                // into the new one.
                int prevStatusWMS = -1;
                
                // Each stored package identifier gets its own StorageWMS row with Quantity and
                // InStock of 1, so the row count rather than a quantity field tracks how many
                // packages sit in a location.
                foreach (BLPackage blPackage in lisBLPackage)
                {
                    quantityPackages = 0;
                    wmsLocation = SelectWMSLocation(blPackage.LstWMSLocation[0].IdWMSLocation);

                    // One object per BL package is reused for all its identifiers; each
                    // InsertStorageWMS call replaces IdStorageWMS with the new row's id before
                    // that id is written to the identifier.
                    storageWMS = new StorageWMS();
                    storageWMS.IdBLPackage = blPackage.IdBLPackage;
                    storageWMS.Quantity = 1;
                    storageWMS.IdLocation = wmsLocation.IdLocation;
                    storageWMS.Date = DateTime.Now;
                    storageWMS.Login = login;
                    storageWMS.IdWMSLocation = wmsLocation.IdWMSLocation;
                    storageWMS.InStock = 1;
                    storageWMS.IdStatusWMS = wmsLocation.IdStatusWMS;

                    //Storage directo o sacado de caja individual
                    if (blPackage.IdWMSLocation < 1)
                    {
                        // A positive IdPackageIdentifier stores exactly that one package;
                        // otherwise the packages of the BL package are taken from the yard
                        // position given by IdYMSLocation and InEquipment.
                        if (blPackage.IdPackageIdentifier > 0)
                        {
                            //Adquirir package directamente por ID
                            storageWMS.IdPackageIdentifier = blPackage.IdPackageIdentifier;
                            // The row is inserted before the identifier is updated because the
                            // identifier has to store the new row's id.
                            storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);
                            packageIdentifier = SelectPackageIdentifier(blPackage.IdPackageIdentifier);
                            // The status is read before it is overwritten, otherwise the old
                            // bucket could not be reduced.
                            prevStatusWMS = packageIdentifier.IdStatusWMS;
                            packageIdentifier.IdStorageWMS = storageWMS.IdStorageWMS;
                            packageIdentifier.IdStatusWMS = storageWMS.IdStatusWMS;
                            UpdatePackageIdentifier(packageIdentifier);
                            // Inventory moves only when the identifier's status actually changes;
                            // any event ids raised are appended to the notification list.
                            lstIdInventoryAlmostUpdated.AddRange(UpdatePackageIdentifierInventory(packageIdentifier, wmsLocation.IdLocation, prevStatusWMS, lstInventoryUnderMinimumWithActiveEvents));
                        }
                        else
                        {
                            //Adquirir todos los packages de una caja
                            pkif.IdBLPackage = blPackage.IdBLPackage;
                            // The identifier filter is rebuilt from this BL package's yard
                            // position and equipment flag, with IdStorageWMS and IdIdentifierP set
                            // to 0 and Active set to true.
                            pkif.IdYMSLocation = blPackage.IdYMSLocation;
                            pkif.InEquipment = blPackage.InEquipment;
                            pkif.IdStorageWMS = 0;
                            pkif.IdIdentifierP = 0;
                            pkif.Active = true;
                            IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(pkif);

                            // At most blPackage.Quantity identifiers are stored, in the order
                            // returned. For Quantity 3, five matches give three stored packages
                            // and two matches give two, with no error for the shortfall.
                            foreach (PackageIdentifier pkg in lstPackageIdentifier)
                            {
                                storageWMS.IdPackageIdentifier = pkg.IdPackageIdentifier;
                                storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);
                                prevStatusWMS = pkg.IdStatusWMS;
                                pkg.IdStorageWMS = storageWMS.IdStorageWMS;
                                pkg.IdStatusWMS = storageWMS.IdStatusWMS;
                                UpdatePackageIdentifier(pkg);
                                lstIdInventoryAlmostUpdated.AddRange(UpdatePackageIdentifierInventory(pkg, wmsLocation.IdLocation, prevStatusWMS, lstInventoryUnderMinimumWithActiveEvents));
                                quantityPackages++;
                                // quantityPackages is reset at the top of each BL package, so the
                                // cap applies per BL package and not across the whole call.
                                if (quantityPackages == blPackage.Quantity)
                                    break;
                            }
                        }
                    }
                    //Sacar package en específico (Seleccionar ubicéación de origen de entre las disponibles)
                    else
                    {
                        // Looks for in-stock rows of this BL package at its current WMS location;
                        // a positive IdPackageIdentifier narrows the search to that single
                        // package.
                        storageWMSFinder.IdBLPackage = blPackage.IdBLPackage;
                        storageWMSFinder.IdWMSLocation = blPackage.IdWMSLocation;
                        storageWMSFinder.InStock = true;
                        if (blPackage.IdPackageIdentifier > 0)
                            storageWMSFinder.IdPackageIdentifier = blPackage.IdPackageIdentifier;

                        IList<StorageWMS> lstStorageWMSP = SelectStorageWMS(storageWMSFinder);

                        // Each source row is emptied to InStock 0 rather than deleted, a child row
                        // at the new location is linked to it through IdStorageWMSP, and the
                        // identifier is pointed at the child, up to blPackage.Quantity rows.
                        foreach (StorageWMS storageWMSParent in lstStorageWMSP)
                        {
                            storageWMSParent.InStock = 0;
                            UpdateStorageWMS(storageWMSParent);
                            storageWMS.IdPackageIdentifier = storageWMSParent.IdPackageIdentifier;
                            storageWMS.IdStorageWMSP = storageWMSParent.IdStorageWMS;
                            storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);
                            packageIdentifier = SelectPackageIdentifier(storageWMSParent.IdPackageIdentifier);
                            prevStatusWMS = packageIdentifier.IdStatusWMS;
                            packageIdentifier.IdStorageWMS = storageWMS.IdStorageWMS;
                            packageIdentifier.IdStatusWMS = storageWMS.IdStatusWMS;
                            UpdatePackageIdentifier(packageIdentifier);
                            lstIdInventoryAlmostUpdated.AddRange(UpdatePackageIdentifierInventory(packageIdentifier, wmsLocation.IdLocation, prevStatusWMS, lstInventoryUnderMinimumWithActiveEvents));
                            quantityPackages++;
                            if (quantityPackages == blPackage.Quantity)
                                break;
                        }
                    }
                }

                // History rows are written inside the transaction, so a failed commit or rollback
                // removes them together with the stock changes; the call also empties the tracking
                // list.
                CreateHistoryEntriesForAllUpdatedInventory();

                // Events are mailed only once the data they refer to is committed; an exception
                // raised while mailing still goes through the catch blocks below and is rethrown.
                mapper.CommitTransaction();

                foreach (int iMaxMinEvent in lstIdInventoryAlmostUpdated)
                {
                    iWMSLocationAlert = iMaxMinEvent;
                    sendMerchandiseRequestNotification(iWMSLocationAlert, culture, login, compania, site);
                }
            }
            catch (Exceptions.SupplyTrackException err)
            {
                // Clearing the shared list keeps inventories touched by a failed call from getting
                // history rows in a later call on the same instance.
                lstUpdatedInventory.Clear();
                
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw err;
            }
            catch (Exception err)
            {
                lstUpdatedInventory.Clear();

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Any other exception is wrapped together with the connection, login and the
                // current request URL, so this path needs HttpContext.Current to be set.
                throw new SupplyTrackUnhandledException(err, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // Inventories that ended at or under their minimum while an unreceived event already
            // existed are reported back to the caller instead of raising a second event.
            return lstInventoryUnderMinimumWithActiveEvents;
        }

        /// <summary>
        /// Stores reception details and packages at the given location id without reading a
        /// WMSLocation: the new rows get no WMS location or status, package statuses stay as they
        /// are, and no inventory is changed, so no replenishment event or mail can result. The
        /// pending reception quantity and any source storage row are also left unchanged.
        /// </summary>
        public void AssignWMSLocationFromReception(IList<BLPackage> lisBLPackage, IList<ReceptionDetail> lisReceptionDetail, int idLocation, String culture, String login, int compania, String site)
        {
            WMSLocation wmsLocation = new WMSLocation();
            StorageWMS storageWMS = new StorageWMS();
            StorageWMS storageWMSP = new StorageWMS();

            ValidateFromReception(lisBLPackage);
            ValidateFromReception(lisReceptionDetail);
            try
            {
                mapper.BeginTransaction();

                ReceptionDetail receptionDetail = new ReceptionDetail();
                decimal decCUMQuantity;
                RelPackageIdentifierSerialNumberFinder relPISerialNumberFinder;
                IList<RelPackageIdentifierSerialNumber> lstRelPISerialNumbers;
                RelPackageIdentifierSerialNumber relPISNumber;

                foreach (ReceptionDetail rd in lisReceptionDetail)
                {
                    receptionDetail = SelectReceptionDetail(rd.IdReceptionDetail);

                    storageWMS = new StorageWMS();
                    storageWMS.IdReceptionDetail = rd.IdReceptionDetail;
                    storageWMS.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                    storageWMS.Quantity = rd.QuantityCUM;
                    storageWMS.InStock = rd.QuantityCUM;
                    // The location comes straight from the argument, while IdWMSLocation and
                    // IdStatusWMS keep whatever values a new StorageWMS starts with.
                    storageWMS.IdLocation = idLocation;
                    storageWMS.Date = DateTime.Now;
                    storageWMS.Login = login;
                    storageWMS.IdStorageWMSP = rd.IdStorageWMS;
                    storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);

                    decCUMQuantity = rd.QuantityCUM;
                    relPISerialNumberFinder = new RelPackageIdentifierSerialNumberFinder();
                    relPISerialNumberFinder.IdPackingListDetail = rd.IdPackingListDetail;
                    relPISerialNumberFinder.IdReceptionDetail = rd.IdReceptionDetail;
                    relPISerialNumberFinder.IdStorageWMS = rd.IdStorageWMS;
                    if (rd.IdStorageWMS < 1)
                        relPISerialNumberFinder.IdStorageWMS = 0;
                    relPISerialNumberFinder.IdCargoReleaseDetail = 0;
                    relPISerialNumberFinder.IdWWithdrawalDetail = 0;
                    // Serial-number linking follows the same two steps as in AssignWMSLocation:
                    // the caller's serial numbers first, then rows from the database until the
                    // quantity is covered.
                    foreach (RelPackageIdentifierSerialNumber relPISNumberFromList in rd.LstRPISerialNumber)
                    {
                        relPISNumber = relPISNumberFromList;
                        relPISerialNumberFinder.IdSerialNumber = relPISNumber.IdSerialNumber;
                        lstRelPISerialNumbers = SelectRelPackageIdentifierSerialNumber(relPISerialNumberFinder);
                        lstRelPISerialNumbers[0].IdStorageWMS = storageWMS.IdStorageWMS;
                        UpdateRelPackageIdentifierSerialNumber(lstRelPISerialNumbers[0]);
                        decCUMQuantity--;
                    }

                    if (decCUMQuantity > 0)
                    {
                        relPISerialNumberFinder.IdSerialNumber = -1;
                        lstRelPISerialNumbers = SelectRelPackageIdentifierSerialNumber(relPISerialNumberFinder);

                        foreach (RelPackageIdentifierSerialNumber relPISNUmberFromDataBase in lstRelPISerialNumbers)
                        {
                            relPISNumber = relPISNUmberFromDataBase;
                            relPISNumber.IdStorageWMS = storageWMS.IdStorageWMS;
                            UpdateRelPackageIdentifierSerialNumber(relPISNumber);
                            decCUMQuantity--;
                            if (decCUMQuantity == 0)
                                break;
                        }
                    }
                }

                //Registre de packages
                PackageIdentifierFinder pkif = new PackageIdentifierFinder();
                PackageIdentifier packageIdentifier = new PackageIdentifier();
                StorageWMSFinder storageWMSFinder = new StorageWMSFinder();
                int quantityPackages = 0;
                int prevStatusWMS = -1;

                foreach (BLPackage blPackage in lisBLPackage)
                {
                    quantityPackages = 0;

                    storageWMS = new StorageWMS();
                    storageWMS.IdBLPackage = blPackage.IdBLPackage;
                    storageWMS.Quantity = 1;
                    storageWMS.IdLocation = idLocation;
                    storageWMS.Date = DateTime.Now;
                    storageWMS.Login = login;
                    storageWMS.InStock = 1;

                    // The identifier's status is not changed here, which is why no inventory
                    // update follows.
                    if (blPackage.IdPackageIdentifier > 0)
                    {
                        //Adquirir package directamente por ID
                        storageWMS.IdPackageIdentifier = blPackage.IdPackageIdentifier;
                        storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);
                        packageIdentifier = SelectPackageIdentifier(blPackage.IdPackageIdentifier);
                        packageIdentifier.IdStorageWMS = storageWMS.IdStorageWMS;
                        UpdatePackageIdentifier(packageIdentifier);
                    }
                    else
                    {
                        //Adquirir todos los packages de una caja
                        pkif.IdBLPackage = blPackage.IdBLPackage;
                        pkif.IdYMSLocation = blPackage.IdYMSLocation;
                        pkif.InEquipment = blPackage.InEquipment;
                        pkif.IdStorageWMS = 0;
                        pkif.IdIdentifierP = 0;
                        pkif.Active = true;
                        IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(pkif);

                        // The same blPackage.Quantity cap as in AssignWMSLocation limits how many
                        // identifiers of a box are stored.
                        foreach (PackageIdentifier pkg in lstPackageIdentifier)
                        {
                            storageWMS.IdPackageIdentifier = pkg.IdPackageIdentifier;
                            storageWMS.IdStorageWMS = InsertStorageWMS(storageWMS);
                            pkg.IdStorageWMS = storageWMS.IdStorageWMS;
                            UpdatePackageIdentifier(pkg);
                            quantityPackages++;
                            if (quantityPackages == blPackage.Quantity)
                                break;
                        }
                    }
                }

                // No inventory is updated in this method, so this only writes history for
                // inventories already in the shared list and then empties it.
                CreateHistoryEntriesForAllUpdatedInventory();

                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException err)
            {
                lstUpdatedInventory.Clear();

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw err;
            }
            catch (Exception err)
            {
                lstUpdatedInventory.Clear();

                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(err, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Undoes storage of reception details and BL packages: for each one it finds its storage
        /// row, sets IdStorageWMS to null on every record type that refers to that row, and then
        /// either zeroes the row or deletes it. A detail or package without a storage row is
        /// skipped.
        /// </summary>
        public void RemoveWMSLocationFromReception(IList<BLPackage> lisBLPackage, IList<ReceptionDetail> lisReceptionDetail)
        {
            try
            {
                StorageWMSFinder storageWMSFinder = new StorageWMSFinder();
                StorageWMS storageWMS = new StorageWMS();
                StorageWMSDAL storageWMSDAL = new StorageWMSDAL();

                mapper.BeginTransaction();

                foreach (ReceptionDetail rd in lisReceptionDetail)
                {
                    storageWMSFinder.IdReceptionDetail = rd.IdReceptionDetail;
                    // A null result means nothing was stored for this reception detail, so it is
                    // skipped with no error.
                    storageWMS = storageWMSDAL.SelectStorageWMSXReceptionDetail(storageWMSFinder);

                    if (storageWMS != null)
                    {
                        RelPackageIdentifierSerialNumberBLL rpis = new RelPackageIdentifierSerialNumberBLL(li);
                        RelPackageIdentifierSerialNumber rpisDto = new RelPackageIdentifierSerialNumber();
                        rpisDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        // References are cleared before the storage row is deleted or zeroed, so
                        // no serial link, package identifier, pre-package identifier, cargo
                        // release or withdrawal relation is left pointing at it.
                        rpis.UpdateRelPackageIdentifierIdStorageWMStoNull(rpisDto);

                        PackageIdentifierBLL pkg = new PackageIdentifierBLL(li);
                        PackageIdentifier pkgDto = new PackageIdentifier();
                        pkgDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        pkg.UpdatePackageIdentifierIdStorageWMStoNull(pkgDto);

                        PrePackageIdentifierBLL prepkg = new PrePackageIdentifierBLL(li);
                        PrePackageIdentifier prepkgDto = new PrePackageIdentifier();
                        prepkgDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        prepkg.UpdatePrePackageIdentifierIdStorageWMStoNull(prepkgDto);

                        RelCargoReleaseDetailReceptionDetailDAL rcrrd = new RelCargoReleaseDetailReceptionDetailDAL();
                        RelCargoReleaseDetailReceptionDetail rcrrdDto = new RelCargoReleaseDetailReceptionDetail();
                        rcrrdDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        rcrrd.UpdateRelCargoReleaseIdStorageWMStoNull(rcrrdDto);

                        RelWWithdrawalDetailReceptionDetailDAL rwwrd = new RelWWithdrawalDetailReceptionDetailDAL();
                        RelWWithdrawalDetailReceptionDetail rwwrdDto = new RelWWithdrawalDetailReceptionDetail();
                        rwwrdDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        rwwrd.UpdateRelWWithdrawalIdStorageWMStoNull(rwwrdDto);

                        List<StorageWMS> lstStorageWMSChild = new List<StorageWMS>();
                        storageWMSFinder.IdStorageWMS = storageWMS.IdStorageWMS;
                        // The cast needs the DAL to return a List<StorageWMS>; any other IList
                        // type throws InvalidCastException, which lands in the generic catch and
                        // rolls back.
                        lstStorageWMSChild = (List<StorageWMS>)storageWMSDAL.SelectStorageWMSXStorageWMSP(storageWMSFinder);
                        // A row that has children is kept with Quantity and InStock set to 0 so
                        // the children's IdStorageWMSP links still lead somewhere; the update
                        // object only carries the id, the zero quantities, login and location.
                        if (lstStorageWMSChild.Count > 0)
                        {
                            StorageWMS storageWMSCancel = new StorageWMS();
                            storageWMSCancel.IdStorageWMS = storageWMS.IdStorageWMS;
                            storageWMSCancel.Quantity = 0;
                            storageWMSCancel.InStock = 0;
                            storageWMSCancel.Login = storageWMS.Login;
                            storageWMSCancel.IdLocation = storageWMS.IdLocation;
                            storageWMSDAL.Update(storageWMSCancel);
                        }
                        else
                        {
                            // A row with no children has nothing depending on it, so it is deleted
                            // outright.
                            storageWMSDAL.PhysicalDelete(storageWMS.IdStorageWMS);
                        }
                    }
                }

                // BL packages go through the same detach-then-zero-or-delete steps as reception
                // details, with the storage row looked up by IdBLPackage.
                foreach (BLPackage bl in lisBLPackage)
                {
                    storageWMSFinder.IdBLPackage = bl.IdBLPackage;
                    storageWMS = storageWMSDAL.SelectStorageWMSXBLPackage(storageWMSFinder);

                    if (storageWMS != null)
                    {
                        RelPackageIdentifierSerialNumberBLL rpis = new RelPackageIdentifierSerialNumberBLL(li);
                        RelPackageIdentifierSerialNumber rpisDto = new RelPackageIdentifierSerialNumber();
                        rpisDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        rpis.UpdateRelPackageIdentifierIdStorageWMStoNull(rpisDto);

                        PackageIdentifierBLL pkg = new PackageIdentifierBLL(li);
                        PackageIdentifier pkgDto = new PackageIdentifier();
                        pkgDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        pkg.UpdatePackageIdentifierIdStorageWMStoNull(pkgDto);

                        PrePackageIdentifierBLL prepkg = new PrePackageIdentifierBLL(li);
                        PrePackageIdentifier prepkgDto = new PrePackageIdentifier();
                        prepkgDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        prepkg.UpdatePrePackageIdentifierIdStorageWMStoNull(prepkgDto);

                        RelCargoReleaseDetailReceptionDetailDAL rcrrd = new RelCargoReleaseDetailReceptionDetailDAL();
                        RelCargoReleaseDetailReceptionDetail rcrrdDto = new RelCargoReleaseDetailReceptionDetail();
                        rcrrdDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        rcrrd.UpdateRelCargoReleaseIdStorageWMStoNull(rcrrdDto);

                        RelWWithdrawalDetailReceptionDetailDAL rwwrd = new RelWWithdrawalDetailReceptionDetailDAL();
                        RelWWithdrawalDetailReceptionDetail rwwrdDto = new RelWWithdrawalDetailReceptionDetail();
                        rwwrdDto.IdStorageWMS = storageWMS.IdStorageWMS;
                        rwwrd.UpdateRelWWithdrawalIdStorageWMStoNull(rwwrdDto);

                        List<StorageWMS> lstStorageWMSChild = new List<StorageWMS>();
                        storageWMSFinder.IdStorageWMS = storageWMS.IdStorageWMS;
                        lstStorageWMSChild = (List<StorageWMS>)storageWMSDAL.SelectStorageWMSXStorageWMSP(storageWMSFinder);
                        if (lstStorageWMSChild.Count > 0)
                        {
                            StorageWMS storageWMSCancel = new StorageWMS();
                            storageWMSCancel.IdStorageWMS = storageWMS.IdStorageWMS;
                            storageWMSCancel.Quantity = 0;
                            storageWMSCancel.InStock = 0;
                            storageWMSCancel.Login = storageWMS.Login;
                            storageWMSCancel.IdLocation = storageWMS.IdLocation;
                            storageWMSDAL.Update(storageWMSCancel);
                        }
                        else
                        {
                            storageWMSDAL.PhysicalDelete(storageWMS.IdStorageWMS);
                        }
                    }
                }

                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException err)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw err;
            }
            catch (Exception err)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(err, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Writes one history row per tracked inventory holding its final stock. Because
        /// UpdateLocationInventory keeps at most one entry per IdInventory, an inventory at 10 that
        /// gets +4 and then +2 in one call produces a single history row with stock 16.
        /// </summary>
        private void CreateHistoryEntriesForAllUpdatedInventory()
        {
            foreach (Inventory inv in lstUpdatedInventory)
	        {
                UpdateInventoryHistory(inv);
	        }
            lstUpdatedInventory.Clear();
        }

        /// <summary>
        /// Builds the set of recipient roles from the notification configuration for process "EC"
        /// and action "Generar", asks a stored procedure for recipients, and sends one mail per
        /// notification language for the given event. Returns without sending when no role is
        /// configured.
        /// </summary>
        private void sendMerchandiseRequestNotification(int idMaxMinEvent, string culture, string login, int compania, string site)
        {
            try
            {
                string strXSLTFileInName = HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MaxMinConfirmationNotification.xslt");
                string strConnectionString = ApplicationSettings.ConnectionString;

                string strProcessName = "EC";
                DataTable dtConfigurationNotifications = clsNotificaciones.ConsultarConfiguracionNotificaciones(strConnectionString, strProcessName, "Generar", idCompany).Tables[0];

                //Verifica cuáles son los actores para enviar la notificación
                string strActors = ",";
                // The leading and trailing commas let Contains(",PER,") and Contains(",SCL,")
                // match whole codes. Rows A (not custom), B (custom) and C (custom) give
                // ",A,PER,", because custom rows add PER only once.
                foreach (DataRow drConfiguration in dtConfigurationNotifications.Rows)
                {
                    // bool.Parse accepts only "True" or "False" in any letter case; any other
                    // value throws FormatException, which is wrapped as an unhandled exception.
                    if (!bool.Parse(drConfiguration["Personalizada"].ToString()))
                        strActors += drConfiguration["Actor"].ToString() + ",";
                    else
                        if (!strActors.Contains(",PER,"))
                            strActors += "PER,";
                }

                //Verifica si la notificación se va concopia
                bool bSendNotificationCopies = strActors.Contains(",SCL,");
                
                //Se quita ",SCL" para no generar error
                strActors = strActors.Replace("SCL,", string.Empty);

                //Si vino vacío la lista de actores, en realidad no hace nada
                if (strActors == ",")
                    return;

                // The parameter order must match the stored procedure: event id, role list, login,
                // company.
                ArrayList alParameters = new ArrayList();
                alParameters.Add(idMaxMinEvent);
                alParameters.Add(strActors);
                alParameters.Add(login);
                alParameters.Add(idCompany);

                clsObtenDS oclsObtenDS = new clsObtenDS();
                // The result needs two tables: table 0 with recipients carrying
                // NotificationLanguage and Email, and table 1 with the languages to mail.
                DataSet dsBuyerSupplier = oclsObtenDS.LeerSPEnDataSet("ST_SelectMaxMinConfirmationRecipients", strConnectionString, alParameters.ToArray(typeof(object)));
                string sRecipients = string.Empty;
                DataRow[] drRecipients;
                foreach (DataRow dr in dsBuyerSupplier.Tables[1].Rows)
                {
                    // Single quotes in the language value are doubled so the value stays one
                    // string literal inside the DataTable.Select filter expression.
                    drRecipients = dsBuyerSupplier.Tables[0].Select("NotificationLanguage='" + dr["NotificationLanguage"].ToString().Replace("'", "''") + "'");
                    for (int i = 0; i < drRecipients.Length; i++)
                    {
                        sRecipients += drRecipients[i]["Email"].ToString() + ",";
                    }

                    // Drops the trailing comma before sending: "a@x,b@x," becomes "a@x,b@x"; a
                    // language with no matching recipients leaves the string empty and no mail is
                    // sent.
                    if (sRecipients.EndsWith(","))
                    {
                        sRecipients = sRecipients.Remove(sRecipients.Length - 1);

                        if (sRecipients != string.Empty)
                        {
                            sendMerchandiseRequestNotificationMail(idMaxMinEvent, sRecipients, dr["NotificationLanguage"].ToString(), bSendNotificationCopies, "Generar", strProcessName, drRecipients, culture, login, compania, site);
                        }
                    }
                    // Reset per language, so each mail only carries the addresses for its own
                    // language.
                    sRecipients = string.Empty;
                }
            }
            catch (Exceptions.SupplyTrackException err)
            {
                throw err;
            }
            catch (Exception err)
            {
                throw new SupplyTrackUnhandledException(err, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Reads the event's notification data for the given login and language, turns it into XML
        /// with extra site, style and action elements, formats its dates for the language, builds a
        /// subject with an optional prefix from the settings, sends the mail through
        /// EnviarNotificacion, and logs the result with AplicarBitacoraNotificaciones. The
        /// readingConfirmation argument carries the copy flag worked out by the caller.
        /// </summary>
        private void sendMerchandiseRequestNotificationMail(int idMaxMinEvent, string recipients, string language, bool readingConfirmation, string action, string module, DataRow[] drRecipients, string culture, string login, int compania, string site)
        {
            string strXSLTFileInName = HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MaxMinConfirmationNotification.xslt");
            string strConnectionString = ApplicationSettings.ConnectionString;

            // Only "es" is widened to "es-MX"; other language codes reach CreateSpecificCulture
            // and the stored procedure unchanged.
            if (language.Equals("es")) language += "-MX";

            ArrayList alParameters = new ArrayList();
            alParameters.Add(idMaxMinEvent);
            alParameters.Add(login);
            alParameters.Add(language);

            clsObtenDS oclsObtenDS = new clsObtenDS();
            DataSet dataReceptionNotificacion = oclsObtenDS.LeerSPEnDataSet("ST_SelectMaxMinConfirmationNotificationData", strConnectionString, alParameters.ToArray(typeof(object)));
            // XmlDataDocument refuses edits through the XML API while the DataSet enforces
            // constraints, so this must be set before nodes are appended below.
            dataReceptionNotificacion.EnforceConstraints = false;
            XmlDataDocument xddXmlData = new XmlDataDocument(dataReceptionNotificacion);
            // The extra elements go under the first Table element; if the procedure returns no
            // rows this node is null and AppendChild throws.
            XmlNode xnNodo = xddXmlData.SelectSingleNode("//Table");
            XmlElement xelNodoHijo = xddXmlData.CreateElement("URLSitio");
            xelNodoHijo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xnNodo.AppendChild(xelNodoHijo);
            xelNodoHijo = xddXmlData.CreateElement("URLSitioEstilo");
            xelNodoHijo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xnNodo.AppendChild(xelNodoHijo);
            xelNodoHijo = xddXmlData.CreateElement("Action");
            xelNodoHijo.InnerText = action;
            xnNodo.AppendChild(xelNodoHijo);

            // The same culture formats the dates and picks the resource text for the subject;
            // CreateSpecificCulture throws for a name it does not know.
            CultureInfo ci = CultureInfo.CreateSpecificCulture(language);
            xnNodo = xddXmlData.SelectSingleNode("//Table/Date");
            // Dates are parsed with Convert.ToDateTime and rewritten with the "D" long-date
            // pattern of the notification language; a missing element is left alone.
            if (xnNodo != null)
                xnNodo.InnerText = Convert.ToDateTime(xnNodo.InnerText).ToString("D", ci);
            xnNodo = xddXmlData.SelectSingleNode("//Table/ShippingDate");
            if (xnNodo != null)
                xnNodo.InnerText = Convert.ToDateTime(xnNodo.InnerText).ToString("D", ci);

            // The subject is the localized resource text followed by a space and the event id, for
            // example "<text> 125".
            string notificationSubject = Resources.SupplyTrack.ResourceManager.GetString("MerchandiseReqConfirm", ci) + " " + idMaxMinEvent.ToString();
            Settings settings = getSettingsObject();
            // When a Settings row exists its PreSubjectText and a space are put in front, giving
            // "<prefix> <text> 125"; with no row the subject is unchanged.
            notificationSubject = notificationSubject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            // The User_Email of the first data row is the main recipient, and the per-language
            // recipients are passed through GetNotificationsCopyByEmail; the returned status is
            // kept for the log.
            string status = this.EnviarNotificacion(dataReceptionNotificacion.Tables[0].Rows[0]["User_Email"].ToString(), GetNotificationsCopyByEmail(recipients), notificationSubject, xddXmlData, strXSLTFileInName, language, ConfigurationSettings.AppSettings["SMTPServer"], readingConfirmation, culture, login, compania, site);

            clsNotificaciones.AplicarBitacoraNotificaciones(strConnectionString, module, idMaxMinEvent, login, dataReceptionNotificacion.Tables[0].Rows[0]["User_Email"].ToString(), notificationSubject, status, drRecipients);
        }

        /// <summary>
        /// Retrieves the first settings object from the database
        /// </summary>
        /// <returns></returns>
        private Settings getSettingsObject()
        {
            // The Select call goes through a cast to the GenericBLL base type and filters on
            // IdCompany; the first match is returned, or null when there is none.
            SettingsBLL oSettingsBLL = new SettingsBLL(new LoginInfo());
            Settings oSettings = new Settings();
            IList<Settings> lisSettings = new List<Settings>();
            oSettings.IdCompany = li.IdCompany;
            lisSettings = ((GenericBLL<Settings, SettingsDAL, int, Settings>)oSettingsBLL).Select(oSettings);
            return lisSettings.Count > 0 ? lisSettings[0] : null;
        }

        #region DB Methods

        /// <summary>
        /// All private DB helpers follow the same pattern: a new DAL bound to this.mapper so the
        /// query joins the open transaction, and any DAL exception rethrown as a plain Exception
        /// tagged with tier, class and method, which the public methods then wrap as an unhandled
        /// exception.
        /// </summary>
        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = this.mapper;

            try
            {
                return packingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location: StorageWMSBLL; Class: PackingListDetailDAL; Method: Select; Error: " + err.Message);
            }
        }

        /// <summary>
        /// Moves a package's content between status buckets after its status has changed; with no
        /// change it does nothing and returns an empty list. A content line with Diference 0 counts
        /// its whole Total, otherwise only what the relations give for this package and its
        /// descendants. For Total 12 moving from status 1 to 3, bucket 3 gets +12 and bucket 1 gets
        /// -12; a previous status of 0 or below only adds +12. Returns the ids of any events
        /// raised.
        /// </summary>
        private IList<int> UpdatePackageIdentifierInventory(PackageIdentifier packageIdentifier, int idLocation, int idPreviousStatusWMS, List<int> lstInventoryUnderMinimumWithActiveEvents)
        {
            IList<int> lstReturnValue = new List<int>();

            if (packageIdentifier.IdStatusWMS != idPreviousStatusWMS)
            {
                PackageContentFinder packageContentFinder = new PackageContentFinder();
                packageContentFinder.IdBLPackage = packageIdentifier.IdBLPackage;
                packageContentFinder.IdReception = packageIdentifier.IdReception;
                packageContentFinder.Culture = this.Culture;
                IList<PackageContent> lstPackageContent = SelectPackageContent(packageContentFinder);

                // A single inventory object is reused for all content lines; all seven key fields
                // are overwritten before each update, so no value leaks from one line to the next.
                Inventory inventory = new Inventory();
                int iWMSLocationAlert;

                foreach (PackageContent packageContent in lstPackageContent)
                {
                    if (packageContent.Diference == 0)
                    {
                        packageContent.ReceivedQuantity = packageContent.Total;
                    }
                    else
                    {
                        //Calcula la cantidad que llega al package en cuestión
                        IList<PackageIdentifier> lstPackageIdentifier = new List<PackageIdentifier>();
                        lstPackageIdentifier.Add(packageIdentifier);
                        packageContent.ReceivedQuantity = CalculateReceivedQuantity(packageContent, lstPackageIdentifier);
                    }

                    inventory.IdLocation = idLocation;
                    inventory.IdModel = packageContent.IdModel;
                    inventory.IdPart = packageContent.IdPart;
                    inventory.IdSupplier = packageContent.IdSupplier;
                    inventory.IdCustomer = packageContent.IdCustomer;
                    inventory.IdCUM = packageContent.IdCUM;

                    //Actualizar nuevo inventario
                    inventory.IdStatusWMS = packageIdentifier.IdStatusWMS;
                    inventory.Stock = packageContent.ReceivedQuantity;
                    iWMSLocationAlert = UpdateLocationInventory(inventory, lstInventoryUnderMinimumWithActiveEvents);
                    if (iWMSLocationAlert > 0)
                        lstReturnValue.Add(iWMSLocationAlert);

                    // A previous status below 1 means the package had no status bucket to take
                    // stock from.
                    if (idPreviousStatusWMS > 0)
                    {
                        //Actualizar viejo inventario
                        inventory.IdStatusWMS = idPreviousStatusWMS;
                        inventory.Stock = -packageContent.ReceivedQuantity;
                        iWMSLocationAlert = UpdateLocationInventory(inventory, lstInventoryUnderMinimumWithActiveEvents);
                        if (iWMSLocationAlert > 0)
                            lstReturnValue.Add(iWMSLocationAlert);
                    }
                }
            }

            return lstReturnValue;
        }

        /// <summary>
        /// Adds up the quantity for this content across the given identifiers and every descendant
        /// of each; SelectPackageIdentifierChild returns the whole subtree as a flat list, so each
        /// descendant is counted once. A box holding nothing directly, with two children of 5
        /// matching units each, gives 10.
        /// </summary>
        private decimal CalculateReceivedQuantity(PackageContent packageContent, IList<PackageIdentifier> lisPackageIdentifier)
        {
            decimal decReceived = 0;
            IList<PackageIdentifier> lstChild;

            foreach (PackageIdentifier packageIdentifier in lisPackageIdentifier)
            {
                decReceived += CalculateReceivedQuantity(packageContent, packageIdentifier);

                //Determinar si tiene hijo o nierto
                lstChild = SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier);
                foreach (PackageIdentifier hijo in lstChild)
                {
                    decReceived += CalculateReceivedQuantity(packageContent, hijo);
                }
            }

            return decReceived;
        }

        /// <summary>
        /// Adds QtyCUM plus JustifiedQuantity of each packing list detail linked to the identifier
        /// whose part, supplier, model and customer all match the content line; 8 counted plus 2
        /// justified gives 10. Each detail lookup must return a row because [0] is read.
        /// </summary>
        private decimal CalculateReceivedQuantity(PackageContent packageContent, PackageIdentifier packageIdentifier)
        {
            decimal decReceived = 0;
            RelFinder relFinder = new RelFinder();
            relFinder.MainId = packageIdentifier.IdPackageIdentifier;

            //Decide cuáles packing list details pertenecen a este package contet
            IList<RelPackageIdentifierPackingListDetail> lstPIPLD = SelectRelPackageIdentifierPackingListDetail(relFinder);

            PackingListDetailFinder packingListFinder = new PackingListDetailFinder();
            IList<PackingListDetail> lstPackingListDetail;

            foreach (RelPackageIdentifierPackingListDetail pipkd in lstPIPLD)
            {
                packingListFinder.IdPackingListDetail = pipkd.IdPackingListDetail;
                lstPackingListDetail = SelectPackingListDetail(packingListFinder);

                if (lstPackingListDetail[0].IdPart == packageContent.IdPart && lstPackingListDetail[0].IdSupplier == packageContent.IdSupplier && lstPackingListDetail[0].IdModel == packageContent.IdModel && lstPackingListDetail[0].IdCustomer == packageContent.IdCustomer)
                {
                    decReceived += pipkd.QtyCUM + pipkd.JustifiedQuantity;
                }
            }

            return decReceived;
        }

        /// <summary>
        /// Walks the tree depth-first through IdIdentifierP, listing each child followed by all its
        /// descendants, with one query per node; a cycle in the parent links would recurse until
        /// the stack runs out.
        /// </summary>
        private List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
        {
            List<PackageIdentifier> lstReturnValue = new List<PackageIdentifier>();

            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            packageIdentifierFinder.IdIdentifierP = idPackageIdentifier;
            IList<PackageIdentifier> lstResult = SelectPackageIdentifier(packageIdentifierFinder);

            foreach (PackageIdentifier storageWMSChild in lstResult)
            {
                lstReturnValue.Add(storageWMSChild);
                foreach (PackageIdentifier childChild in SelectPackageIdentifierChild(storageWMSChild.IdPackageIdentifier))
                {
                    lstReturnValue.Add(childChild);
                }
            }

            return lstReturnValue;
        }

        /// <summary>
        /// Breaks a box into its direct children inside one transaction. The box's in-stock row is
        /// emptied and each child gets an in-stock row at the same place and status; StorageLevel
        /// and the BL package bulk counts move from the box to the children. The box's own
        /// packing-list content is then stored as loose rows.
        /// </summary>
        public void Unpack(int idIdentifier)
        {
            try
            {
                mapper.BeginTransaction();

                StorageWMSFinder storageWMSFinder = new StorageWMSFinder();
                storageWMSFinder.IdPackageIdentifier = idIdentifier;
                storageWMSFinder.InStock = true;
                // The box must have at least one in-stock row, or indexing [0] throws and the
                // transaction is rolled back.
                StorageWMS storageWMSParent = SelectStorageWMS(storageWMSFinder)[0];
                storageWMSParent.InStock = 0;
                UpdateStorageWMS(storageWMSParent);

                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                packageIdentifierFinder.IdIdentifierP = idIdentifier;
                IList<PackageIdentifier> lstPackageIdentifierChild = SelectPackageIdentifier(packageIdentifierFinder);

                StorageWMS storageWMS = new StorageWMS();
                storageWMS.IdStorageWMSP = storageWMSParent.IdStorageWMS;
                storageWMS.IdLocation = storageWMSParent.IdLocation;
                storageWMS.IdStatusWMS = storageWMSParent.IdStatusWMS;
                storageWMS.IdWMSLocation = storageWMSParent.IdWMSLocation;
                storageWMS.Quantity = 1;
                storageWMS.Date = DateTime.Now;
                storageWMS.Login = login;
                storageWMS.InStock = 1;

                BLPackage blPackage = new BLPackage();
                // Only direct children, those whose IdIdentifierP is the box, are stored;
                // grandchildren stay inside their own boxes. The same object is inserted
                // repeatedly, with each insert replacing its IdStorageWMS.
                foreach (PackageIdentifier child in lstPackageIdentifierChild)
                {
                    storageWMS.IdBLPackage = child.IdBLPackage;
                    storageWMS.IdPackageIdentifier = child.IdPackageIdentifier;
                    InsertStorageWMS(storageWMS);
                    child.StorageLevel = true;
                    UpdatePackageIdentifier(child);
                    blPackage = SelectBLPackage(child.IdBLPackage);
                    // Each child adds one bulk unit to its own BL package and the box takes one
                    // away from its package. If the box and its three children share one BL
                    // package with 1 bulk unit, the count ends at 3.
                    blPackage.BulkQuantityWMS += 1;
                    UpdateBLPackage(blPackage);
                }

                PackageIdentifier caja = SelectPackageIdentifier(idIdentifier);
                caja.StorageLevel = false;
                UpdatePackageIdentifier(caja);
                blPackage = SelectBLPackage(caja.IdBLPackage);
                blPackage.BulkQuantityWMS -= 1;
                UpdateBLPackage(blPackage);

                RelFinder relFinder = new RelFinder();
                relFinder.MainId = idIdentifier;
                IList<RelPackageIdentifierPackingListDetail> lstRPIPLDS = SelectRelPackageIdentifierPackingListDetail(relFinder);

                LORMETOFinder lormetoFinder = new LORMETOFinder();
                lormetoFinder.IdPackageIdentifier = idIdentifier;
                IList<LORMETO> lstDRMS;
                decimal decQuantity = 0;

                IList<RelPackageIdentifierSerialNumber> lisRPISN;
                RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
                relPISNFinder.IdPackageIdentifier = idIdentifier;
                RelPackageIdentifierSerialNumber relPISNDto = new RelPackageIdentifierSerialNumber();
                relPISNDto.IdPackageIdentifier = idIdentifier;

                //SE NECESITA DARLE ESTE VALOR A ID DE STORAGE PARA QUE AL GUARDAR NO HAGA UN FILTRO WHERE IS NULL Y LE BORRE A OTRO PKG EL ID DE STORAGE
                storageWMSParent.IdPackageIdentifier = -1;
                // From here the parent object serves as a template for new rows, keeping the
                // parent's location, status and WMS location; each insert replaces its
                // IdStorageWMS, so the parent row already updated above is not written again.
                storageWMSParent.IdBLPackage = -1;

                // For each packing list detail on the box the loose quantity starts at QtyCUM,
                // adds each LORMETO Difference and drops that row's serial number from the list;
                // every remaining serial number gets a row of quantity 1 and the rest goes into
                // one more row. QtyCUM 10, one Difference of -2 and three serials left give three
                // rows of 1 and a row of 5.
                foreach (RelPackageIdentifierPackingListDetail rpiPLd in lstRPIPLDS)
                {
                    lisRPISN = SelectRelPackageIdentifierSerialNumber(relPISNFinder);
                    lormetoFinder.IdPackingListDetail = rpiPLd.IdPackingListDetail;
                    lstDRMS = SelectLORMETO(lormetoFinder);
                    decQuantity = rpiPLd.QtyCUM;
                    foreach (LORMETO lormeto in lstDRMS)
                    {
                        decQuantity += lormeto.Difference;
                        relPISNDto.IdSerialNumber = lormeto.IdSerialNumber;
                        lisRPISN.Remove(relPISNDto);
                    }

                    storageWMSParent.IdPackingListDetail = rpiPLd.IdPackingListDetail;
                    storageWMSParent.InStock = 1;
                    storageWMSParent.Quantity = 1;
                    foreach (RelPackageIdentifierSerialNumber rpiSN in lisRPISN)
                    {
                        storageWMSParent.IdSerialNumber = rpiSN.IdSerialNumber;
                        InsertStorageWMS(storageWMSParent);
                        decQuantity--;
                    }
                    // A row is inserted here even when the serial numbers have used up the whole
                    // quantity, in which case its InStock and Quantity are 0.
                    storageWMSParent.InStock = decQuantity;
                    storageWMSParent.Quantity = decQuantity;
                    InsertStorageWMS(storageWMSParent);
                }

                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException err)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw err;
            }
            catch (Exception err)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(err, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// The new id is also written into the passed object, so a caller that reuses one
        /// StorageWMS for several inserts always holds the id of the last row.
        /// </summary>
        private int InsertStorageWMS(StorageWMS storageWMS)
        {
            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = this.mapper;

            try
            {
                storageWMS.IdStorageWMS = storageWMSDAL.Insert(storageWMS);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:StorageWMSDAL; Method:Insert;\n" + err.Message);
            }

            return storageWMS.IdStorageWMS;
        }

        /// <summary>
        /// Writes the new id back into the passed history object before returning it.
        /// </summary>
        private int InsertInventoryHistoricalMovement(InventoryHistoricalMovement inventoryHistory)
        {
            InventoryHistoricalMovementDAL inventoryHistoryDAL = new InventoryHistoricalMovementDAL();
            inventoryHistoryDAL.Map = this.mapper;

            try
            {
                inventoryHistory.IdInventoryHistoricalMovement = inventoryHistoryDAL.Insert(inventoryHistory);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:InventoryHistoricalMovementDAL; Method:Insert;\n" + err.Message);
            }

            return inventoryHistory.IdInventoryHistoricalMovement;
        }

        /// <summary>
        /// Called only when no inventory row exists for the key and the stock delta is positive;
        /// the new id is stored on the object so it can be tracked for history.
        /// </summary>
        private int InsertInventory(Inventory inventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = this.mapper;

            try
            {
                inventory.IdInventory = inventoryDAL.Insert(inventory);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:InventoryDAL; Method:Insert;\n" + err.Message);
            }

            return inventory.IdInventory;
        }

        /// <summary>
        /// Creates a new row holding this row's data but the location, WMS location and status of
        /// its parent, linked as a child of this row, and then sets InStock 0 on this row, all in
        /// one transaction. storageWMS and storageWMSP refer to the same object, so the changes
        /// made before Insert are also in the object passed to Update.
        /// </summary>
        public void Delete(int idStorageWMS)
        {
            try
            {
                mapper.BeginTransaction();

                StorageWMS storageWMSP = SelectStorageWMS(idStorageWMS);
                // The row being deleted must have a parent, because the new row takes its location
                // and status from that parent.
                StorageWMS storageWMSPP = SelectStorageWMS(storageWMSP.IdStorageWMSP);
                StorageWMS storageWMS = storageWMSP;
                storageWMS.IdWMSLocation = storageWMSPP.IdWMSLocation;
                storageWMS.IdStatusWMS = storageWMSPP.IdStatusWMS;
                storageWMS.IdLocation = storageWMSPP.IdLocation;
                storageWMS.Date = DateTime.Now;
                storageWMS.Login = login;
                // The new row points back to the row being deleted: row 20 with parent 10 yields a
                // copy of row 20 placed at row 10's location, with IdStorageWMSP 20.
                storageWMS.IdStorageWMSP = storageWMSP.IdStorageWMS;
                Insert(storageWMS);

                storageWMSP.InStock = 0;
                Update(storageWMSP);

                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException err)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw err;
            }
            catch (Exception err)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(err, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private void UpdateStorageWMS(StorageWMS storageWMS)
        {
            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = this.mapper;

            try
            {
                storageWMSDAL.Update(storageWMS);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:StorageWMSDAL; Method:Update;\n" + err.Message);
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
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + err.Message);
            }
        }

        private void UpdateBLPackage(BLPackage blPackage)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = this.mapper;

            try
            {
                blPackageDAL.Update(blPackage);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:BLPackageDAL; Method:Update;\n" + err.Message);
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
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:ReceptionDetailDAL; Method:Update;\n" + err.Message);
            }
        }

        private void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
        {
            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = this.mapper;

            try
            {
                relPackageIdentifierSerialNumberDAL.Update(relPackageIdentifierSerialNumber);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + err.Message);
            }
        }

        /// <summary>
        /// Adds inventory.Stock as a delta to the inventory identified by location, part, model,
        /// supplier, customer, CUM and status, and tracks the changed row for history. After a
        /// withdrawal it checks the max/min setup and may create a replenishment event. Returns the
        /// new event's id, or -1 when none was created.
        /// </summary>
        private int UpdateLocationInventory(Inventory inventory, List<int> lstInventoryUnderMinimumWithActiveEvents)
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

            int idMaxMinEvent = -1;

            // With no existing row, only a positive delta creates one; a delta of -4 against a
            // missing row is dropped and nothing is stored.
            if (lisInventory.Count == 0)
            {
                if (inventory.Stock > 0)
                {
                    // Every inventory write depends on the company's AllowAlterInventory setting;
                    // when it is off, an existing row keeps its stored stock but the minimum check
                    // below still runs on that stock.
                    if (SettingsBLL.AllowAlterInventory(li.IdCompany))
                    {
                        inventory.IdInventory = InsertInventory(inventory);
                        lstUpdatedInventory.Add(inventory);
                    }
                }
            }
            else
            {
                if (SettingsBLL.AllowAlterInventory(li.IdCompany))
                {
                    // The delta is added to the stored stock, so 10 with a delta of -4 becomes 6.
                    lisInventory[0].Stock += inventory.Stock;
                    UpdateInventory(lisInventory[0]);
                    //Agregar la entrada de histórico para la actualización de cada inventario que se haga
                    if (lisInventory[0].IdInventory > 0)
                    {
                        // Tracking is done by IdInventory so an inventory touched several times in
                        // one call gets one history row carrying its latest stock.
                        int iIndex = lstUpdatedInventory.FindIndex(inv => inv.IdInventory == lisInventory[0].IdInventory);

                        if (iIndex >= 0)
                        {
                            //Actualizar el objeto con la cantidad nueva        
                            lstUpdatedInventory[iIndex].Stock = lisInventory[0].Stock;
                        }
                        else
                        {
                            lstUpdatedInventory.Add(lisInventory[0]);
                        }
                    }

                }

                // Only withdrawals from a status whose catalog Type is "W" can trigger
                // replenishment; additions never do.
                if (inventory.Stock < 0 && inventory.IdStatusWMS > 0)
                {
                    CatStatusWMS statusWMS = SelectCatStatusWMS(inventory.IdStatusWMS);
                    if (statusWMS != null && statusWMS.Type == "W")
                    {
                        MaxMinConfigFinder maxMinFinder = new MaxMinConfigFinder();
                        // The config is searched with IdPart when it is positive, otherwise
                        // IdModel, and IdSupplier when positive, otherwise IdCustomer, for configs
                        // valid on today's date.
                        maxMinFinder.IdPartModel = inventory.IdPart > 0 ? inventory.IdPart : inventory.IdModel;
                        maxMinFinder.IdSupplierCustomer = inventory.IdSupplier > 0 ? inventory.IdSupplier : inventory.IdCustomer;
                        maxMinFinder.StartDate = maxMinFinder.EndDate = DateTime.Now.Date;
                        IList<MaxMinConfig> maxMinConfigs = SelectMaxMinConfig(maxMinFinder);

                        if (maxMinConfigs != null && maxMinConfigs.Count > 0)
                        {
                            RelMaxMinConfigLocationFinder maxMinLocationFinder = new RelMaxMinConfigLocationFinder();
                            // Only the first matching config and the first location relation are
                            // used when more than one is found.
                            MaxMinConfig maxMinConfig = maxMinConfigs[0];
                            maxMinLocationFinder.IdLocation = inventory.IdLocation;
                            maxMinLocationFinder.IdMaxMinConfig = maxMinConfig.IdMaxMinConfig;
                            IList<RelMaxMinConfigLocation> maxMinLocations = SelectRelMaxMinConfigLocation(maxMinLocationFinder);

                            if (maxMinLocations != null && maxMinLocations.Count > 0)
                            {
                                RelMaxMinConfigLocation maxMinLocation = maxMinLocations[0];
                                // Only a location with a previous location configured, whose own
                                // relation exists, can get an event; that previous location
                                // becomes the event's origin.
                                if (maxMinLocation.IdPreviousLocation > 0)
                                {
                                    RelMaxMinConfigLocation previousMaxMinLocation = null;
                                    maxMinLocationFinder.IdLocation = maxMinLocation.IdPreviousLocation;
                                    maxMinLocations = SelectRelMaxMinConfigLocation(maxMinLocationFinder);

                                    if (maxMinLocations != null && maxMinLocations.Count > 0)
                                        previousMaxMinLocation = maxMinLocations[0];

                                    if (previousMaxMinLocation != null)
                                    {
                                        // With MinimumQty 5 and MaximumQty 20, stock falling to 4
                                        // requests 20 - 4 = 16 units, while stock at 6 raises
                                        // nothing.
                                        if (lisInventory[0].Stock <= maxMinLocation.MinimumQty)
                                        {
                                            MaxMinEventFinder maxMinEventFinder = new MaxMinEventFinder();
                                            maxMinEventFinder.IdRelMaxMinConfigLocation = maxMinLocation.IdRelMaxMinConfigLocation;
                                            maxMinEventFinder.Received = false;
                                            IList<MaxMinEvent> maxMinEvents = SelectMaxMinEvent(maxMinEventFinder);

                                            // An event is created only when no unreceived event
                                            // exists for this location relation; otherwise the
                                            // inventory is reported back through the shared list,
                                            // at most once per inventory id.
                                            if (maxMinEvents == null || maxMinEvents.Count == 0)
                                            {
                                                idMaxMinEvent = createMaxMinEvent(maxMinConfig, maxMinLocation, previousMaxMinLocation, maxMinLocation.MaximumQty - lisInventory[0].Stock);
                                            }
                                            else
                                            {
                                                if (!lstInventoryUnderMinimumWithActiveEvents.Exists(idInv => idInv == lisInventory[0].IdInventory))
                                                    lstInventoryUnderMinimumWithActiveEvents.Add(lisInventory[0].IdInventory);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return idMaxMinEvent;
        }

        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder)
        {
            MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
            maxMinEventDAL.Map = this.mapper;

            try
            {
                return maxMinEventDAL.Select(maxMinEventFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location: StorageWMSBLL; Class: MaxMinEventDAL; Method:Select; Error: " + err.Message);
            }
        }

        /// <summary>
        /// Builds a replenishment event from the destination relation and the origin relation and
        /// inserts it; nothing is built unless both relations are given. DeliveryDate is now plus
        /// TotalLeadTime in hours, so 36 hours from 08:00 gives 20:00 the next day. Transport
        /// supplier and shipping schedule come from the first match on the origin relation. On
        /// failure it rolls back the transaction itself before rethrowing, and the caller's catch
        /// then checks IsSessionStarted before rolling back.
        /// </summary>
        private int createMaxMinEvent(MaxMinConfig configuration, RelMaxMinConfigLocation maxMinLocation, RelMaxMinConfigLocation previousMaxMinLocation, decimal requiredQuantity)
        {
            MaxMinEvent maxMinEvent = new MaxMinEvent();
            IList<RelMaxMinConfigLocationTransportSupplier> lstRelMaxMinConfigLocationTransportSupplier;
            RelMaxMinConfigLocationTransportSupplierFinder relMaxMinConfigLocationTransportSupplierFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
            ShippingScheduleFinder shippingScheduleFinder = new ShippingScheduleFinder();

            try
            {
                if (maxMinLocation != null && previousMaxMinLocation != null)
                {
                    maxMinEvent.IdPartModel = configuration.IdPartModel;
                    maxMinEvent.IdSupplierCustomer = configuration.IdSupplierCustomer;
                    maxMinEvent.IdDestinationLocation = maxMinLocation.IdLocation;
                    maxMinEvent.IdOriginLocation = previousMaxMinLocation.IdLocation;
                    maxMinEvent.Date = DateTime.Now;
                    maxMinEvent.DeliveryDate = maxMinEvent.Date.Value.AddHours(Convert.ToDouble(maxMinLocation.TotalLeadTime));
                    maxMinEvent.RequiredQty = requiredQuantity;
                    maxMinEvent.ConfirmedQty = 0;
                    // The cast to int drops any fraction, so a lot quantity of 12.7 becomes 12.
                    maxMinEvent.PackingLot = (int)maxMinLocation.Quantity;
                    maxMinEvent.IdCUM = maxMinLocation.IdCUM;
                    maxMinEvent.IdPackage = maxMinLocation.IdPackage;
                    maxMinEvent.LeadTime1 = maxMinLocation.LeadTime1;
                    maxMinEvent.LeadTime2 = maxMinLocation.TransitTime;
                    maxMinEvent.LeadTime3 = maxMinLocation.HandlingTime;
                    maxMinEvent.TotalLeadTime = maxMinLocation.TotalLeadTime;
                    // New events start with status 'N' and a confirmed quantity of 0.
                    maxMinEvent.Status = 'N';

                    relMaxMinConfigLocationTransportSupplierFinder.IdRelMaxMinConfigLocation = previousMaxMinLocation.IdRelMaxMinConfigLocation;
                    lstRelMaxMinConfigLocationTransportSupplier = SelectRelMaxMinConfigLocationTransportSupplier(relMaxMinConfigLocationTransportSupplierFinder);

                    // A transport supplier set here is flagged as the default one.
                    if (lstRelMaxMinConfigLocationTransportSupplier != null && lstRelMaxMinConfigLocationTransportSupplier.Count > 0)
                    {
                        maxMinEvent.IdTransportSupplier = lstRelMaxMinConfigLocationTransportSupplier[0].IdTransportSupplier;
                        maxMinEvent.TransportSupplierDefault = true;
                    }

                    shippingScheduleFinder.IdRelMaxMinConfigLocation = previousMaxMinLocation.IdRelMaxMinConfigLocation;
                    IList<ShippingSchedule> lstShippingSchedule = SelectShippingSchedule(shippingScheduleFinder);

                    if (lstShippingSchedule != null && lstShippingSchedule.Count > 0)
                        maxMinEvent.IdShippingSchedule = lstShippingSchedule[0].IdShippingSchedule;

                    maxMinEvent.IdRelMaxMinConfigLocation = maxMinLocation.IdRelMaxMinConfigLocation;
                    maxMinEvent.IdMaxMinEvent = InsertMaxMinEvent(maxMinEvent);
                }
            }
            catch (Exceptions.SupplyTrackException err)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw err;
            }
            catch (Exception err)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(err, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return maxMinEvent != null ? maxMinEvent.IdMaxMinEvent : -1;
        }

        private int InsertMaxMinEvent(MaxMinEvent maxMinEvent)
        {
            MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
            maxMinEventDAL.Map = this.mapper;

            try
            {
                maxMinEvent.IdMaxMinEvent = maxMinEventDAL.Insert(maxMinEvent);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:MaxMinEventDAL; Method:Insert; Error: " + err.Message);
            }

            return maxMinEvent.IdMaxMinEvent;
        }

        private void UpdateInventory(Inventory inventory)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = this.mapper;

            try
            {
                inventoryDAL.Update(inventory);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:InventoryDAL; Method:Update;\n" + err.Message);
            }
        }

        /// <summary>
        /// Snapshots the inventory's current stock with the current time; it is called once per
        /// tracked inventory right before commit.
        /// </summary>
        private void UpdateInventoryHistory(Inventory inventory)
        {
            InventoryHistoricalMovement inventoryHistory = new InventoryHistoricalMovement();
            inventoryHistory.IdInventory = inventory.IdInventory;
            inventoryHistory.Date = DateTime.Now;
            inventoryHistory.Stock = inventory.Stock;
            inventoryHistory.IdInventoryHistoricalMovement = InsertInventoryHistoricalMovement(inventoryHistory);
        }
        #endregion

        #region SELECT
        /// <summary>
        /// Looks up a WMS location by id inside the current transaction; used for the target
        /// location's status, its IdLocation and its receiving flag.
        /// </summary>
        private WMSLocation SelectWMSLocation(int idWMSLocation)
        {
            WMSLocationDAL wmsLocationDAL = new WMSLocationDAL();
            wmsLocationDAL.Map = this.mapper;
            WMSLocation wmsLocation = new WMSLocation();

            try
            {
                wmsLocation = wmsLocationDAL.Select(idWMSLocation);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:WMSLocationDAL; Method:Select;\n" + err.Message);
            }

            return wmsLocation;
        }

        private IList<StorageWMS> SelectStorageWMS(StorageWMSFinder storageWMSFinder)
        {
            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = this.mapper;
            IList<StorageWMS> oList;

            try
            {
                oList = storageWMSDAL.Select(storageWMSFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:StorageWMSDAL; Method:Select;\n" + err.Message);
            }

            return oList;
        }

        /// <summary>
        /// Reads a single storage row by id inside the current transaction, so it sees changes made
        /// earlier in the same call.
        /// </summary>
        private StorageWMS SelectStorageWMS(int idStorageWMS)
        {
            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = this.mapper;
            StorageWMS oStorageWMS;

            try
            {
                oStorageWMS = storageWMSDAL.Select(idStorageWMS);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:StorageWMSDAL; Method:Select;\n" + err.Message);
            }

            return oStorageWMS;
        }

        private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;
            IList<PackageIdentifier> lstPackageIdentifier;

            try
            {
                lstPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + err.Message);
            }

            return lstPackageIdentifier;
        }

        /// <summary>
        /// Reads one package identifier by id; the callers change its status or storage link and
        /// write it back with UpdatePackageIdentifier.
        /// </summary>
        private PackageIdentifier SelectPackageIdentifier(int idPackageIdentifierFinder)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = this.mapper;
            PackageIdentifier oPackageIdentifier = new PackageIdentifier();

            try
            {
                oPackageIdentifier = packageIdentifierDAL.Select(idPackageIdentifierFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + err.Message);
            }

            return oPackageIdentifier;
        }

        private BLPackage SelectBLPackage(int idBLPackage)
        {
            BLPackageDAL blPackageDAL = new BLPackageDAL();
            blPackageDAL.Map = this.mapper;
            BLPackage oBLPackage = new BLPackage();

            try
            {
                oBLPackage = blPackageDAL.Select(idBLPackage);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:BLPackageDAL; Method:Select;\n" + err.Message);
            }

            return oBLPackage;
        }

        private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
        {
            RelPackageIdentifierPackingListDetailDAL relPackageIdentifierPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPackageIdentifierPackingListDetailDAL.Map = this.mapper;
            IList<RelPackageIdentifierPackingListDetail> oList;

            try
            {
                oList = relPackageIdentifierPackingListDetailDAL.Select(relFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + err.Message);
            }

            return oList;
        }

        private IList<LORMETO> SelectLORMETO(LORMETOFinder lormetoFinder)
        {
            DRMDAL lormetoDAL = new DRMDAL();
            lormetoDAL.Map = this.mapper;
            IList<LORMETO> oList;

            try
            {
                oList = lormetoDAL.Select(lormetoFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:DRMDAL; Method:Select;\n" + err.Message);
            }

            return oList;
        }

        private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPackageIdentifierSerialNumberFinder)
        {
            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = this.mapper;
            IList<RelPackageIdentifierSerialNumber> oList;

            try
            {
                oList = relPackageIdentifierSerialNumberDAL.Select(relPackageIdentifierSerialNumberFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + err.Message);
            }

            return oList;
        }

        /// <summary>
        /// Returns the stored reception detail, whose values the assignment methods use in place of
        /// the caller's copy.
        /// </summary>
        private ReceptionDetail SelectReceptionDetail(int idReceptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = this.mapper;
            ReceptionDetail receptionDetail = null;

            try
            {
                receptionDetail = receptionDetailDAL.Select(idReceptionDetail);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + err.Message);
            }

            return receptionDetail;
        }

        /// <summary>
        /// Returns the allowed status transitions for the pair given in the finder;
        /// ValidateStatusWMS only checks whether the list is empty.
        /// </summary>
        private IList<RelStatusWMS> SelectRelStatusWMS(RelFinder relFinder)
        {
            RelStatusWMSDAL relStatusWMSDAL = new RelStatusWMSDAL();
            relStatusWMSDAL.Map = this.mapper;
            IList<RelStatusWMS> lisRelStatusWMS;

            try
            {
                lisRelStatusWMS = relStatusWMSDAL.Select(relFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:RelStatusWMSDAL; Method:Select;\n" + err.Message);
            }

            return lisRelStatusWMS;
        }

        private PackingListDetail SelectPackingListDetail(int idPackingListDetail)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = this.mapper;
            PackingListDetail packingListDetail = new PackingListDetail();

            try
            {
                packingListDetail = packingListDetailDAL.Select(idPackingListDetail);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + err.Message);
            }

            return packingListDetail;
        }

        private IList<RelPartWMSLocation> SelectRelPartWMSLocation(RelFinder relFinder)
        {
            RelPartWMSLocationDAL relPartWMSLocationDAL = new RelPartWMSLocationDAL();
            relPartWMSLocationDAL.Map = this.mapper;
            IList<RelPartWMSLocation> lisRelPartWMSLocation;

            try
            {
                lisRelPartWMSLocation = relPartWMSLocationDAL.Select(relFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:RelPartWMSLocationDAL; Method:Select;\n" + err.Message);
            }

            return lisRelPartWMSLocation;
        }

        private IList<RelModelWMSLocation> SelectRelModelWMSLocation(RelFinder relFinder)
        {
            RelModelWMSLocationDAL relModelWMSLocationDAL = new RelModelWMSLocationDAL();
            relModelWMSLocationDAL.Map = this.mapper;
            IList<RelModelWMSLocation> lisRelModelWMSLocation;

            try
            {
                lisRelModelWMSLocation = relModelWMSLocationDAL.Select(relFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:RelModelWMSLocationDAL; Method:Select;\n" + err.Message);
            }

            return lisRelModelWMSLocation;
        }

        private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = this.mapper;
            IList<PackageContent> lisPackageContent;

            try
            {
                lisPackageContent = packageContentDAL.Select(packageContentFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:PackageContentDAL; Method:Select;\n" + err.Message);
            }

            return lisPackageContent;
        }

        private IList<RelReceptionPackageContent> SelectRelReceptionPackageContent(RelReceptionPackageContentFinder relReceptionPackageContentFinder)
        {
            RelReceptionPackageContentDAL relRepcpDAL = new RelReceptionPackageContentDAL();
            relRepcpDAL.Map = this.mapper;
            IList<RelReceptionPackageContent> lisRelReceptionPackageContent = null;

            try
            {
                lisRelReceptionPackageContent = relRepcpDAL.Select(relReceptionPackageContentFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:RelReceptionPackageContentDAL; Method:Select;\n" + err.Message);
            }

            return lisRelReceptionPackageContent;
        }

        /// <summary>
        /// Used by UpdateLocationInventory with all seven key fields set, which is why only the
        /// first result is ever read.
        /// </summary>
        private IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
        {
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = this.mapper;
            IList<Inventory> lisInventory;

            try
            {
                lisInventory = inventoryDAL.Select(inventoryFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error - Tier:DAL; Location:StorageWMSBLL.cs; Class:InventoryDAL; Method:Select;\n" + err.Message);
            }

            return lisInventory;
        }

        private IList<ShippingSchedule> SelectShippingSchedule(ShippingScheduleFinder shippingScheduleFinder)
        {
            ShippingScheduleDAL shippingScheduleDAL = new ShippingScheduleDAL();
            shippingScheduleDAL.Map = mapper;

            try
            {
                return shippingScheduleDAL.Select(shippingScheduleFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:ShippingScheduleDAL; Method:Select; Error: " + err.Message);
            }
        }

        private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder transportSupplierFinder)
        {
            RelMaxMinConfigLocationTransportSupplierDAL relMaxMinLocationTransportSupplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();
            relMaxMinLocationTransportSupplierDAL.Map = this.mapper;

            try
            {
                return relMaxMinLocationTransportSupplierDAL.Select(transportSupplierFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:Select; Error: " + err.Message);
            }
        }

        private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder maxMinLocationFinder)
        {
            RelMaxMinConfigLocationDAL relMaxMinConfigLocationDAL = new RelMaxMinConfigLocationDAL();
            relMaxMinConfigLocationDAL.Map = mapper;

            try
            {
                return relMaxMinConfigLocationDAL.Select(maxMinLocationFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:RelMaxMinConfigLocationDAL; Method:Select; Error: " + err.Message);
            }
        }

        private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder maxMinConfigFinder)
        {
            MaxMinConfigDAL maxMinConfigDAL = new MaxMinConfigDAL();
            maxMinConfigDAL.Map = mapper;

            try
            {
                return maxMinConfigDAL.Select(maxMinConfigFinder);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:MaxMinConfigDAL; Method:Select; Error: " + err.Message);
            }
        }

        private StatusWMS SelectStatusWMS(int idStatusWMS)
        {
            StatusWMSDAL statusWMSDAL = new StatusWMSDAL();
            statusWMSDAL.Map = mapper;

            try
            {
                return statusWMSDAL.Select(idStatusWMS);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:StatusWMSDAL; Method:Select; Error: " + err.Message);
            }
        }

        /// <summary>
        /// Supplies the status catalog entry whose Type decides whether a withdrawal can raise a
        /// replenishment event.
        /// </summary>
        private CatStatusWMS SelectCatStatusWMS(int idStatusWMS)
        {
            CatStatusWMSDAL statusWMSDAL = new CatStatusWMSDAL();
            statusWMSDAL.Map = mapper;

            try
            {
                return statusWMSDAL.Select(idStatusWMS);
            }
            catch (Exception err)
            {
                throw new Exception("Error-Tier:DAL; Location:StorageWMSBLL; Class:CatStatusWMSDAL; Method:Select; Error: " + err.Message);
            }
        }
        #endregion
    }
}
