/*
 * Runs the business rules for package identifiers on top of the inherited generic business class:
 * root selection by shipping package, serial-number and number edits, deactivation of packages
 * with their stock moved to children and loose contents, and lookups of items by part and model
 * for a reception. Public methods open, commit or roll back transactions on the inherited mapper.
 * Every private helper that touches a data-access object binds it to that same mapper, so it runs
 * inside whatever transaction its caller began. Failures are rethrown either as plain exceptions
 * whose message names tier, location and method, or as SupplyTrack exceptions carrying the login
 * and request URL.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{   
    /// <summary>
    /// Represents the collection of domain objects related PackageIdentifier 
    /// </summary>
    public class PackageIdentifierBLL : GenericBLL<PackageIdentifier, PackageIdentifierDAL, int, PackageIdentifierFinder>
    {
        /// <summary>
        /// PackageIdentifierBLL constructor
        /// </summary>
        /// <param name="info">LoginInfo object</param>
        public PackageIdentifierBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Gets all RootPackageIdentifiers associated to an BLPackage
        /// </summary>
        /// <param name="idBLPackage">BLPackage Id</param>
        /// <returns>List of RootPackageIdentifier objects</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public IList<PackageIdentifier> SelectRootPackageIdentifier(Int32 idBLPackage)
        {
            // Passing an empty list string means the list filter is never set, so only the single
            // package id is used, and the short setting description is requested.
            return SelectRootPackageIdentifier(idBLPackage, string.Empty, false);
        }

        /// <summary>
        /// Gets all RootPackageIdentifiers associated to an BLPackage
        /// </summary>
        /// <param name="idBLPackage">BLPackage Id</param>
        /// <returns>List of RootPackageIdentifier objects</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public IList<PackageIdentifier> SelectRootPackageIdentifier(Int32 idBLPackage, string lstIdBLPackages, bool withPackageSettingFullDesc)
        {
            IList<PackageIdentifier> lstPackageIdentifier = new List<PackageIdentifier>();
            PackageIdentifierFinder finder = new PackageIdentifierFinder();
            PackageIdentifierDAL dao = new PackageIdentifierDAL();

            // When a non-empty list string is given, the single-id filter is disabled with -1. For
            // example, (5, "", false) searches IdBLPackage 5, while (-1, list, true) searches
            // IdBLPackage -1 plus the list.
            finder.IdBLPackage = (lstIdBLPackages != null && lstIdBLPackages.Length>0) ? -1 : idBLPackage;
            finder.IdIdentifierP = 0;
            // The list filter is only passed when the caller also sent -1 as the id. So (5,
            // non-empty list) ends with IdBLPackage -1 and an empty list, and (-1, null) ends with
            // IdBLPackage -1 and an empty list.
            finder.LstIdBLPackage = (lstIdBLPackages != null && idBLPackage == -1 ) ? lstIdBLPackages : string.Empty;
            finder.WithPackageSettingFullDesc = withPackageSettingFullDesc;
            // Culture comes from the inherited login state, so descriptions come back in the
            // caller's language.
            finder.Culture = culture;

            try
            {
                // The single select is wrapped in its own transaction. On any error it is rolled
                // back, and the message is prefixed with tier and method text before rethrowing as
                // a plain Exception.
                mapper.BeginTransaction();
                lstPackageIdentifier = dao.Select(finder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackageIdentifier;
        }

        /// <summary>
        /// 	- Implements the delete
        /// </summary>
        /// <param name="idPackageIdentifier">pPackageIdentifier</param>
        public void Delete(int idPackageIdentifier)
        {
            try
            {
                // A fresh LoginInfo is built from the inherited culture, login, company and
                // rights, so the other business object acts with the same identity as this one.
                LoginInfo info = new LoginInfo();
                info.Culture = culture;
                info.Login = login;
                info.IdCompany = idCompany;
                info.Rights = rights;
                BLPackageBLL dao = new BLPackageBLL(info);
                // The work is handed to BLPackageBLL.Delete together with the flag true. This
                // method itself touches no package identifier rows and opens no transaction.
                dao.Delete(idPackageIdentifier, true);
            }
            catch (SupplyTrackException ex)
            {
                // Domain exceptions pass through unchanged, so validation codes reach the caller
                // as they were raised.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped with the connection, login and current request URL.
                // This reads HttpContext.Current, so it expects to run inside an HTTP request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Update PartModelSerialNumber and Update RelPackageIdentifierSerialNumber
        /// </summary>
        /// <param name="relPackageIdentifierSerialNumber">Current rel</param>
        /// <param name="idTransporDocument">Returns transport document to which it was sent the part model serial number</param>
        public void UpdatePartModelSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber, int idTransporDocument)
        {
            RelPackageIdentifierSerialNumberDAL dao = new RelPackageIdentifierSerialNumberDAL();
            // The new serial number is saved before the relation is re-read, because the re-read
            // object replaces the argument and would otherwise lose the caller's value.
            string serialNumber = relPackageIdentifierSerialNumber.SerialNumber;
            RelPackageIdentifierSerialNumberFinder finder = new RelPackageIdentifierSerialNumberFinder();
            finder.IdSerialNumber = relPackageIdentifierSerialNumber.IdSerialNumber;
            try
            {
                mapper.BeginTransaction();
                // Only the first relation matching IdSerialNumber is used. An empty result makes
                // the index throw inside the try, which rolls back and rethrows with the method
                // text.
                relPackageIdentifierSerialNumber = dao.Select(finder)[0];
                mapper.CommitTransaction();
                // The stored relation keeps every field from the database except SerialNumber,
                // which is overwritten with the value the caller supplied.
                relPackageIdentifierSerialNumber.SerialNumber = serialNumber;
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:relPackageIdentifierSerialNumberDAL; Method:UpdatePartModelSerialNumber;\n" + ex.Message);
            }

            PartModelSerialNumberDAL daoPart = new PartModelSerialNumberDAL();
            PartModelSerialNumberFinder finderPart = new PartModelSerialNumberFinder();
            IList<PartModelSerialNumber> lstPartModelSerialNumber = new List<PartModelSerialNumber>();
            // The part model serial number is looked up by the relation's invoice detail together
            // with the new serial number, so it must already exist for that invoice line.
            finderPart.IdInvoiceDetail = relPackageIdentifierSerialNumber.IdInvoiceDetail;
            finderPart.SerialNumber = relPackageIdentifierSerialNumber.SerialNumber;
            try
            {
                mapper.BeginTransaction();
                lstPartModelSerialNumber = daoPart.Select(finderPart);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:PackageIdentifierDAL; Method:UpdatePartModelSerialNumber;\n" + ex.Message);
            }


            // No matching part model serial number raises validation code 1BLL175 before anything
            // is written.
            if (lstPartModelSerialNumber.Count.Equals(0))
            {
                throw new SupplyTrackValidationException("1BLL175");
            }
            // Only the first match is examined. If it has not been sent yet, the edited relation
            // is inserted as a new row.
            if (lstPartModelSerialNumber[0].Sent.Equals(false))
            {
                try
                {
                    mapper.BeginTransaction();
                    dao.Insert(relPackageIdentifierSerialNumber);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:relPackageIdentifierSerialNumberDAL; Method:UpdatePartModelSerialNumber;\n" + ex.Message);
                }
            }

            // If it was already sent on the same transport document the caller gives, the relation
            // is physically deleted and then re-inserted. Each step commits separately, so a
            // failure in the insert leaves the delete in place.
            if (lstPartModelSerialNumber[0].Sent.Equals(true) && lstPartModelSerialNumber[0].IdTransportDocument.Equals(idTransporDocument))
            {
                try
                {
                    mapper.BeginTransaction();
                    dao.PhysicalDelete(relPackageIdentifierSerialNumber);
                    mapper.CommitTransaction();

                    mapper.BeginTransaction();
                    dao.Insert(relPackageIdentifierSerialNumber);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:relPackageIdentifierSerialNumberDAL; Method:UpdatePartModelSerialNumber;\n" + ex.Message);
                }
            }

            // If it was sent on a different transport document, validation code 1BLL176 is raised
            // and nothing is written in this branch.
            if (lstPartModelSerialNumber[0].Sent.Equals(true) && !lstPartModelSerialNumber[0].IdTransportDocument.Equals(idTransporDocument))
            {
                throw new SupplyTrackValidationException("1BLL176");
            }

        }

        /// <summary>
        /// Updates a PackageIdentifier in the database
        /// </summary>
        /// <param name="PackageIdentifier">PackageIdentifier</param>
        public override void Update(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL dao = new PackageIdentifierDAL();
            // Only SerialNumber is taken from the argument. The record is then re-read by
            // IdPackageIdentifier, so every other field the caller changed is discarded.
            string serialNumber = packageIdentifier.SerialNumber;

            try
            {
                mapper.BeginTransaction();
                // The read and the write run in two separate transactions, and the second one is
                // only started after the first commits.
                packageIdentifier = dao.Select(packageIdentifier.IdPackageIdentifier);
                mapper.CommitTransaction();
                packageIdentifier.SerialNumber = serialNumber;
                // The re-read record with just its serial number replaced is what gets written
                // back.
                mapper.BeginTransaction();
                dao.Update(packageIdentifier);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Updates a package identifier number and all its children package identifiers
        /// </summary>
        /// <param name="packageIdentifier"></param>
        public void UpdatePackageIdentifierNumber(PackageIdentifier packageIdentifier, Dictionary<string, string> updatedIdentifiers)
        {
            try
            {
                // One transaction covers the whole recursive renumbering, so any failure in any
                // node rolls back every node updated so far.
                mapper.BeginTransaction();

                // Nothing happens unless the root's id (as a string) is a key of the dictionary.
                // In that case the commit runs with no changes.
                if (packageIdentifier != null && updatedIdentifiers.ContainsKey(packageIdentifier.IdPackageIdentifier.ToString()))
                {
                    UpdateChildrenPackageIdentifierNumber(packageIdentifier, updatedIdentifiers, null);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // IsSessionStarted is checked first, so a failure before or during
                // BeginTransaction does not call rollback on a session that was never opened.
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
        /// Updates a package identifier number and all its children package identifiers
        /// </summary>
        /// <param name="packageIdentifier"></param>
        private void UpdateChildrenPackageIdentifierNumber(PackageIdentifier packageIdentifier, Dictionary<string, string> updatedIdentifiers,
                                                            string parentFullNumber)
        {
            IList<PackageIdentifier> lstPackageIds = null;
            PackageIdentifierFinder finder = new PackageIdentifierFinder();
            // The old Number and FullNumber are captured before any change, because a root's
            // prefix is derived from their lengths.
            string number = packageIdentifier.Number;
            string fullNumber = packageIdentifier.FullNumber;

            string idPkgId = packageIdentifier.IdPackageIdentifier.ToString();
            finder.IdIdentifierP = packageIdentifier.IdPackageIdentifier;

            try
            {
                // Keys are ids in string form and values are the new numbers. A used key is
                // removed, so each entry is applied at most once during the recursion.
                if (updatedIdentifiers.ContainsKey(idPkgId)) //update it with the new number
                {
                    packageIdentifier.Number = updatedIdentifiers[idPkgId];
                    updatedIdentifiers.Remove(idPkgId);
                }

                // Children are rebuilt from the parent's new full number. For example, parent "A /
                // C" and child number "D" give "A / C / D", whether or not the child's own number
                // changed.
                if(parentFullNumber != null) packageIdentifier.FullNumber = parentFullNumber + " / " + packageIdentifier.Number;
                else
                {
                    // For a root, the old number's length is cut from the end of the old full
                    // number and the new number is appended. For example, number "B", full "A / B"
                    // and new number "C" give "A / " + "C" = "A / C". When the lengths are equal,
                    // the full number is just the new number.
                    if (number.Length == fullNumber.Length) packageIdentifier.FullNumber = packageIdentifier.Number;
                    else  packageIdentifier.FullNumber = fullNumber.Substring(0, fullNumber.Length - number.Length) + packageIdentifier.Number;
                }

                // The node is saved before its children are read, and the helper's data-access
                // object shares the mapper, so the write joins the caller's transaction.
                UpdatePackageIdentifierDAL(packageIdentifier);

                // Children are the identifiers whose IdIdentifierP equals this node's id. Each is
                // processed depth-first with this node's freshly built full number.
                lstPackageIds = SelectPackageIdentifier(finder);
                if (lstPackageIds != null && lstPackageIds.Count > 0)
                {
                    foreach (PackageIdentifier pkgId in lstPackageIds)
                        UpdateChildrenPackageIdentifierNumber(pkgId, updatedIdentifiers, packageIdentifier.FullNumber);
                }
            }
            catch (Exception ex)
            {
                // Every exception, including SupplyTrack ones, is rewrapped as a plain Exception
                // at each recursion level. The caller therefore reports it through its
                // unhandled-exception branch.
                throw new Exception("Error - Tier:BLL; Location:PackageIdentifierBLL.cs; Method:UpdateChildrenPackageIdentifierNumber;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Method responsible for update a specific PackageIdentifier
        /// </summary>
        /// <param name="packageIdentifier">PackageIdentifier</param>
        private void UpdatePackageIdentifierDAL(PackageIdentifier packageIdentifier)
        {
            PackageIdentifierDAL dao = new PackageIdentifierDAL();
            // Binding Map to the shared mapper makes this update part of the transaction opened by
            // UpdatePackageIdentifierNumber.
            dao.Map = mapper;
            try
            {
                dao.Update(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Updates the IdStorageWMS from package identifier to null
        /// </summary>
        /// <param name="param">The PackageIdentifier object with the data</param>
        public void UpdatePackageIdentifierIdStorageWMStoNull(PackageIdentifier param)
        {
            PackageIdentifierDAL dao;
            try
            {
                dao = new PackageIdentifierDAL();
                // No transaction is begun or committed here. The update runs in whatever session
                // the shared mapper currently has, so the caller controls commit and rollback.
                dao.Map = mapper;
                dao.UpdatePackageIdentifierIdStorageWMStoNull(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:Dal; Location:PackageIdentifierBLL; Class:PackageIdentifierDAL; Method:UpdatePackageIdentifierIdStorageWMStoNull; " + ex.Message);
            }
        }

        /// <summary>
        /// Splits the packages of a reception detail's packing list detail into one row per matched
        /// serial number, plus rows for the unmatched quantity and rows for serial numbers not
        /// linked to any package. All data-access objects share the mapper, but no transaction is
        /// opened here.
        /// </summary>
        public IList<PackageIdentifier> SelectPackagesForLORMETO(int idReceptionDetail)
        {
            PackageIdentifier item;
            PackageIdentifierFinder finder = new PackageIdentifierFinder();
            RelPackageIdentifierSerialNumberFinder relSN = new RelPackageIdentifierSerialNumberFinder();
            PackingListDetail packingListDetail = new PackingListDetail();
            PartModelSerialNumberFinder pmsnFinder = new PartModelSerialNumberFinder();
            IList<PartModelSerialNumber> pmsnLst = new List<PartModelSerialNumber>();
            IList<PackageIdentifier> lstPackageIdentifier = new List<PackageIdentifier>();
            IList<PackageIdentifier> lstReturnPackageIdentifier = new List<PackageIdentifier>();
            // j outlives the inner loop because its final value is reused as a count once scanning
            // ends.
            int j = 0;

            ReceptionDetailDAL recDetDAL = new ReceptionDetailDAL();
            recDetDAL.Map = mapper;
            PackageIdentifierDAL pkgIdDAL = new PackageIdentifierDAL();
            pkgIdDAL.Map = mapper;
            RelPackageIdentifierSerialNumberDAL relSerNumDAL = new RelPackageIdentifierSerialNumberDAL();
            relSerNumDAL.Map = mapper;
            PackingListDetailDAL packListDetDAL = new PackingListDetailDAL();
            packListDetDAL.Map = mapper;
            PartModelSerialNumberDAL pmSerNumDAL = new PartModelSerialNumberDAL();
            pmSerNumDAL.Map = mapper;
            
            // The reception detail is only used to reach its packing list detail, which then
            // drives every later query.
            finder.IdPackingListDetail = recDetDAL.Select(idReceptionDetail).IdPackingListDetail;

            lstPackageIdentifier = pkgIdDAL.Select(finder);
            packingListDetail = packListDetDAL.Select(finder.IdPackingListDetail);
            pmsnFinder.IdInvoiceDetail = packingListDetail.IdInvoiceDetail;
            // All serial numbers of the invoice line behind the packing list detail are loaded
            // once. Matched entries are removed from this list as packages claim them.
            pmsnLst = pmSerNumDAL.Select(pmsnFinder);

            for (int i = 0; i < lstPackageIdentifier.Count; i++)
            {
                relSN.IdPackageIdentifier = lstPackageIdentifier[i].IdPackageIdentifier;

                // The serial-number relations of each package are attached to that package, so
                // callers also receive them on the returned objects.
                lstPackageIdentifier[i].LstRelPackageIdentifierSerialNumber = relSerNumDAL.Select(relSN);

                if (lstPackageIdentifier[i].LstRelPackageIdentifierSerialNumber.Count > 0)
                {
                    for (int k = 0; k < lstPackageIdentifier[i].LstRelPackageIdentifierSerialNumber.Count; k++)
                    {
                        j = 0;
                        // The scan runs over the remaining invoice serial numbers. Each match
                        // becomes a separate one-serial copy of the package fields.
                        for (; j < pmsnLst.Count; j++)
                        {
                            if (lstPackageIdentifier[i].LstRelPackageIdentifierSerialNumber[k].IdSerialNumber == pmsnLst[j].IdSerialNumber)
                            {
                                item = new PackageIdentifier();
                                item.SerialNumber = pmsnLst[j].SerialNumber;
                                item.CUM = lstPackageIdentifier[i].CUM;
                                item.FullNumber = lstPackageIdentifier[i].FullNumber;
                                item.IdBLPackage = lstPackageIdentifier[i].IdBLPackage;
                                item.IdIdentifierP = lstPackageIdentifier[i].IdIdentifierP;
                                item.IdPackageIdentifier = lstPackageIdentifier[i].IdPackageIdentifier;
                                item.InvoiceNumber = lstPackageIdentifier[i].InvoiceNumber;
                                item.Item = lstPackageIdentifier[i].Item;
                                item.Number = lstPackageIdentifier[i].Number;
                                item.PartModelDescription = lstPackageIdentifier[i].PartModelDescription;
                                item.PartModelNumber = lstPackageIdentifier[i].PartModelNumber;
                                item.Quantity = lstPackageIdentifier[i].Quantity;
                                lstReturnPackageIdentifier.Add(item);
                                // A matched serial is removed so no other package or relation can
                                // claim it, and so it does not reappear in the trailing unlinked
                                // rows.
                                pmsnLst.RemoveAt(j);
                                // After RemoveAt the next element shifts into slot j, and
                                // decrementing makes the loop test that slot next.
                                j--;
                            }
                        }
                        // When the scan ends, j equals the count of serials still left in the
                        // list. For example, with 5 left before the scan and 1 match, j ends at 4,
                        // and a Quantity of 10 becomes 6. The package is then added with an empty
                        // serial number. This check runs once per relation, so the same package
                        // object can be reduced and added again.
                        if(lstPackageIdentifier[i].Quantity > j)
                        {
                            lstPackageIdentifier[i].Quantity -= j;//calcula la cantidad fuera de relación
                            lstPackageIdentifier[i].SerialNumber = string.Empty;
                            lstReturnPackageIdentifier.Add(lstPackageIdentifier[i]);
                        }
                    }
                }
                else
                {
                    // Packages with no serial-number relation are returned as they are.
                    lstReturnPackageIdentifier.Add(lstPackageIdentifier[i]);
                }
            }
            // Every serial number left unclaimed becomes its own row with Quantity 1 and an empty
            // FullNumber, carrying no package data.
            for (int i = 0; i < pmsnLst.Count; i++)
            {
                item = new PackageIdentifier();
                item.FullNumber = string.Empty;
                item.Quantity = 1;
                item.SerialNumber = pmsnLst[i].SerialNumber;
                lstReturnPackageIdentifier.Add(item);
            }

            return lstReturnPackageIdentifier;
        }

        /// <summary>
        /// Destroy a list of packages
        /// </summary>
        /// <param name="lstIdPackageIdentifiers">List of the ids of the packages to destroy</param>
        public void DestroyPackages(IList<int> lstIdPackageIdentifiers)
        {
            try
            {
                // One transaction covers every package in the list, so a failure on any id rolls
                // back the whole batch, including packages already processed.
                mapper.BeginTransaction();
                for (int i = 0; i < lstIdPackageIdentifiers.Count; i++)
                {
                    // DestroyPackage binds its data-access objects to the same mapper, which is
                    // why its writes belong to this transaction.
                    DestroyPackage(lstIdPackageIdentifiers[i]);
                }
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // The original exception is reduced to its message and prefixed with the method
                // text.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:PackageIdentifierDAL; Method:DestroyPackages;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Destroy a package
        /// </summary>
        /// <param name="idPackageIdentifier">Id of the package to destroy</param>
        private void DestroyPackage(int idPackageIdentifier)
        {
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;

            StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
            storageWMSDAL.Map = mapper;

            // Missing or already inactive identifiers are skipped without error, so repeating an
            // id in the list is harmless.
            PackageIdentifier packageIdentifier = packageIdentifierDAL.Select(idPackageIdentifier);
            if (packageIdentifier != null && packageIdentifier.Active)
            {
                packageIdentifier.Active = false;
                // The package is deactivated first, and then its stock is released and
                // redistributed.
                packageIdentifierDAL.Update(packageIdentifier);

                StorageWMSFinder storageWMSFinder = new StorageWMSFinder();
                storageWMSFinder.IdPackageIdentifier = idPackageIdentifier;
                storageWMSFinder.IdStorageWMS = packageIdentifier.IdStorageWMS;
                // Only the in-stock storage row for this package and its own IdStorageWMS is
                // looked up. The first row found is taken out of stock by setting InStock to 0.
                storageWMSFinder.InStock = true;
                IList<StorageWMS> lstStorageWMS = storageWMSDAL.Select(storageWMSFinder);
                if (lstStorageWMS != null && lstStorageWMS.Count > 0)
                {
                    lstStorageWMS[0].InStock = 0;
                    storageWMSDAL.Update(lstStorageWMS[0]);
                }

                PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
                // The direct children of the destroyed package (IdIdentifierP equal to its id) are
                // reactivated one by one.
                packageIdentifierFinder.IdIdentifierP = idPackageIdentifier;
                IList<PackageIdentifier> lstPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);

                int idStorageWMS;
                if (lstPackageIdentifier != null && lstPackageIdentifier.Count > 0)
                {
                    foreach (PackageIdentifier package in lstPackageIdentifier)
                    {
                        // -1 marks a child that got no storage row because the parent had no
                        // in-stock storage.
                        idStorageWMS = -1;

                        if (lstStorageWMS != null && lstStorageWMS.Count > 0)
                        {
                            // The parent's storage object is reused and mutated for each child.
                            // Each Insert therefore copies the parent's location and other fields,
                            // with InStock 1 and the child's ids.
                            lstStorageWMS[0].InStock = 1;
                            lstStorageWMS[0].IdPackageIdentifier = package.IdPackageIdentifier;
                            lstStorageWMS[0].IdBLPackage = package.IdBLPackage;

                            // Insert returns the new storage id, which is stored on the child so
                            // it points to its own new row.
                            idStorageWMS = storageWMSDAL.Insert(lstStorageWMS[0]);
                        }

                        package.IdStatusWMS = packageIdentifier.IdStatusWMS;
                        package.Active = true;
                        package.IdStorageWMS = idStorageWMS;
                        // Each child takes the parent's WMS status, becomes active and stores its
                        // storage id (or -1). The write joins the shared transaction.
                        packageIdentifierDAL.Update(package);
                    }
                }

                // Loose contents are only restocked when the parent had an in-stock storage row,
                // because that row supplies the location.
                if (lstStorageWMS != null && lstStorageWMS.Count > 0)
                {
                    RelPackageIdentifierPackingListDetailDAL rpiplDAL = new RelPackageIdentifierPackingListDetailDAL();
                    rpiplDAL.Map = mapper;
                    RelFinder finder = new RelFinder();
                    finder.MainId = idPackageIdentifier;
                    // The relations whose main id is the destroyed package give the packing list
                    // details and the QtyCUM quantities packed inside it.
                    IList<RelPackageIdentifierPackingListDetail> lstRelPackageIdentifierPackingListDetail = rpiplDAL.Select(finder);

                    ReceptionDetailDAL recDetailDAL = new ReceptionDetailDAL();
                    recDetailDAL.Map = mapper;
                    ReceptionDetailFinder recDetailFinder = new ReceptionDetailFinder();
                    IList<ReceptionDetail> lstReceptionDetail = null;

                    RelReceptionPackageContentDAL rrpcDAL = new RelReceptionPackageContentDAL();
                    rrpcDAL.Map = mapper;

                    if (lstRelPackageIdentifierPackingListDetail != null && lstRelPackageIdentifierPackingListDetail.Count > 0)
                    {
                        IList<StorageWMS> lstStorageWMS2 = null;

                        for (int i = 0; i < lstRelPackageIdentifierPackingListDetail.Count; i++)
                        {
                            recDetailFinder.IdPackingListDetail = lstRelPackageIdentifierPackingListDetail[i].IdPackingListDetail;
                            recDetailFinder.IdReception = packageIdentifier.IdReception;
                            recDetailFinder.WithoutPackage = false;
                            // The reception detail is found from the packing list detail and the
                            // package's reception. Only the first one is used, and an empty result
                            // makes the index below throw, which rolls back the batch.
                            lstReceptionDetail = recDetailDAL.Select(recDetailFinder);

                            // The storage object is mutated again for loose stock. The package,
                            // serial and shipping-package ids are set to -1, while the location
                            // from the original row is kept.
                            lstStorageWMS[0].IdPackageIdentifier = -1;
                            lstStorageWMS[0].IdSerialNumber = -1;
                            lstStorageWMS[0].IdPackingListDetail = lstRelPackageIdentifierPackingListDetail[i].IdPackingListDetail;
                            lstStorageWMS[0].IdBLPackage = -1;
                            // A chained assignment gives both Quantity and InStock the packed
                            // QtyCUM.
                            lstStorageWMS[0].Quantity = lstStorageWMS[0].InStock = lstRelPackageIdentifierPackingListDetail[i].QtyCUM;
                            lstStorageWMS[0].IdReceptionDetail = lstReceptionDetail[0].IdReceptionDetail;

                            storageWMSFinder = new StorageWMSFinder();
                            storageWMSFinder.IdPackingListDetail = lstRelPackageIdentifierPackingListDetail[i].IdPackingListDetail;
                            storageWMSFinder.IdReceptionDetail = lstReceptionDetail[0].IdReceptionDetail;
                            // The existing in-stock row is looked for at the same location as the
                            // original storage row, using the same packing list detail and
                            // reception detail.
                            storageWMSFinder.IdWMSLocation = lstStorageWMS[0].IdWMSLocation;
                            storageWMSFinder.InStock = true;
                            lstStorageWMS2 = storageWMSDAL.Select(storageWMSFinder);

                            if (lstStorageWMS2 != null && lstStorageWMS2.Count > 0)
                            {
                                // An existing row grows by QtyCUM in both fields. For example,
                                // QtyCUM 4 added to Quantity 10 and InStock 6 gives 14 and 10.
                                lstStorageWMS2[0].Quantity += lstRelPackageIdentifierPackingListDetail[i].QtyCUM;
                                lstStorageWMS2[0].InStock += lstRelPackageIdentifierPackingListDetail[i].QtyCUM;
                                storageWMSDAL.Update(lstStorageWMS2[0]);
                            }
                            else
                            {
                                // Without an existing row, the mutated storage object is inserted
                                // as a new loose-stock row.
                                storageWMSDAL.Insert(lstStorageWMS[0]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Select the sum of the packages identifier reshipped
        /// </summary>
        /// <param name="idBLPackage">BL Package id</param>
        /// <param name="idPackingList">Packing list id</param>
        /// <returns>Sum of the received packages identifier</returns>
        public int SelectPackageIdentifiersReshipped(int idBLPackage, int idPackingList)
        {
            int response = 0;
            try
            {
                // The transaction wraps a single read and is committed even though nothing is
                // written.
                mapper.BeginTransaction();
                PackageIdentifierFinder finder = new PackageIdentifierFinder();
                finder.IdBLPackage = idBLPackage;
                finder.IdPackingList = idPackingList;
                // The IdentifiersReshipped flag makes the finder's query return an aggregate row
                // instead of plain identifiers. The helper reads the count from the first row.
                finder.IdentifiersReshipped = true;
                response = SelectPackageIdentifiersReshippedDAL(finder);
                mapper.CommitTransaction();
            }
            catch(Exception ex)
            {
                mapper.RollBackTransaction();
                // The exception is rethrown unchanged after rollback, without the tier text other
                // methods add.
                throw ex;
            }
            return response; 
        }
        
        /// <summary>
        /// Selects a List of PackageIdentifier of a truck
        /// </summary>
        /// <param name="idRelReceptionPackageContent"></param>
        /// <returns></returns>
        public IList<PackageIdentifier> SelectForLORMETO(int idRelReceptionPackageContent)
        {
            try
            {
                // One transaction spans every read so that all lookups share the mapper session,
                // and it is committed at the end.
                mapper.BeginTransaction();
                RelReceptionPackageContent rel = SelectRelReceptionPackageContent(idRelReceptionPackageContent);
                PackageContent packageContent = SelectPackageContent(rel.IdPackageContent);

                PackageIdentifierFinder finder = new PackageIdentifierFinder();
                finder.IdReception = rel.IdReception;
                finder.IdBLPackage = rel.IdBLPackage;
                finder.IdYMSLocation = rel.IdYMSLocation;
                finder.InEquipment = rel.InEquipment;
                // The same IdIdentifierP = 0 setting that SelectRootPackageIdentifier uses is
                // applied to the starting identifiers for the reception, shipping package, yard
                // location and equipment state.
                finder.IdIdentifierP = 0;
                IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(finder);

                finder = new PackageIdentifierFinder();
                // The second finder restricts results to the part and model of the package
                // content. Only IdPackageIdentifier changes between the queries below.
                finder.IdPart = packageContent.IdPart;
                finder.IdModel = packageContent.IdModel;
                IList<PackageIdentifier> lItems, lItems2;
                List<PackageIdentifier> lstReturnPackageIdentifier = new List<PackageIdentifier>();
                PackageIdentifier item, itemFound;

                // Each starting identifier is queried first, and then every descendant in
                // depth-first order. Matches are appended in that order, with no removal of
                // duplicates.
                foreach (PackageIdentifier item1 in lstPackageIdentifier)
                {
                    item = item1;
                    finder.IdPackageIdentifier = item.IdPackageIdentifier;
                    lItems = SelectPackageIdentifier(finder);

                    foreach (PackageIdentifier item2 in lItems)
                    {
                        itemFound = item2;
                        lstReturnPackageIdentifier.Add(itemFound);
                    }

                    // The descendants come back as one flattened list from the recursive child
                    // helper.
                    lItems2 = SelectPackageIdentifierChild(item.IdPackageIdentifier);

                    foreach (PackageIdentifier child in lItems2)
                    {
                        finder.IdPackageIdentifier = child.IdPackageIdentifier;
                        lItems = SelectPackageIdentifier(finder);

                        foreach (PackageIdentifier item2 in lItems)
                        {
                            itemFound = item2;
                            lstReturnPackageIdentifier.Add(itemFound);
                        }
                    }
                }

                RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();

                foreach (PackageIdentifier item2 in lstReturnPackageIdentifier)
                {
                    item = item2;
                    relPISNFinder.IdPackageIdentifier = item.IdPackageIdentifier;
                    relPISNFinder.IdPackingListDetail = item.IdPackingListDetail;
                    // Serial-number relations are attached per item, filtered by both its package
                    // id and its packing list detail.
                    item.LstRelPackageIdentifierSerialNumber = SelectPackageIdentifierSerialNumber(relPISNFinder);
                }
                // Commit happens only after every item is filled, so any failure rolls back and
                // leaves no partial session open.
                mapper.CommitTransaction();
                return lstReturnPackageIdentifier;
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
        /// Selects a List of PackageIdentifier of a truck that are in LORMETO
        /// </summary>
        /// <param name="idRelReceptionPackageContent"></param>
        /// <returns>A List of PackageIdentifier</returns>
        public IList<PackageIdentifier> SelectLORMETO(int idRelReceptionPackageContent)
        {
            try
            {
                mapper.BeginTransaction();
                RelReceptionPackageContent rel = SelectRelReceptionPackageContent(idRelReceptionPackageContent);
                PackageContent packageContent = SelectPackageContent(rel.IdPackageContent);

                PackageIdentifierFinder finder = new PackageIdentifierFinder();
                finder.IdReception = rel.IdReception;
                finder.IdBLPackage = rel.IdBLPackage;
                finder.IdYMSLocation = rel.IdYMSLocation;
                // Unlike SelectForLORMETO, IdIdentifierP is left at the finder's default here.
                finder.InEquipment = rel.InEquipment;
                IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(finder);
                
                finder = new PackageIdentifierFinder();
                finder.IdPart = packageContent.IdPart;
                finder.IdModel = packageContent.IdModel;
                // WithLORMETO is set on the part and model finder, so these queries run with that
                // option. The search is otherwise identical to SelectForLORMETO.
                finder.WithLORMETO = true;
                IList<PackageIdentifier> lItems, lItems2;
                List<PackageIdentifier> lstReturnPackageIdentifier = new List<PackageIdentifier>();
                PackageIdentifier item, itemFound;
                
                foreach(PackageIdentifier item1 in lstPackageIdentifier)
                {
                    item = item1;
                    finder.IdPackageIdentifier = item.IdPackageIdentifier;
                    lItems = SelectPackageIdentifier(finder);
                    
                    foreach(PackageIdentifier item2 in lItems)
                    {
                        itemFound = item2;
                        lstReturnPackageIdentifier.Add(itemFound);
                    }

                    lItems2 = SelectPackageIdentifierChild(item.IdPackageIdentifier);
                    
                    foreach(PackageIdentifier child in lItems2)
                    {
                        finder.IdPackageIdentifier = child.IdPackageIdentifier;
                        lItems = SelectPackageIdentifier(finder);
                        
                        foreach(PackageIdentifier item2 in lItems)
                        {
                            itemFound = item2;
                            lstReturnPackageIdentifier.Add(itemFound);
                        }
                    }
                }

                LORMETOFinder lormetoFinder = new LORMETOFinder();
                
                foreach(PackageIdentifier item2 in lstReturnPackageIdentifier)
                {
                    item = item2;
                    lormetoFinder.IdPackageIdentifier = item.IdPackageIdentifier;
                    lormetoFinder.IdPackingListDetail = item.IdPackingListDetail;
                    // Each item gets its LORMETO records through the private overload of the same
                    // name, matched on package id and packing list detail.
                    item.LstLORMETO = SelectLORMETO(lormetoFinder);
                }
                mapper.CommitTransaction();
                return lstReturnPackageIdentifier;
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
        /// Select the sum of the packages identifier reshipped
        /// </summary>
        /// <param name="finder">PackageIdentifier finder</param>
        /// <returns>Sum of the received packages identifier</returns>
        private int SelectPackageIdentifiersReshippedDAL(PackageIdentifierFinder finder)
        {
            PackageIdentifierDAL dao = new PackageIdentifierDAL();
            dao.Map = this.mapper;
            try
            {
                 // Only the first row is read. An empty result throws, and the error is wrapped
                 // with location text.
                 return dao.Select(finder)[0].PackageIdentifiersReshipped;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:FacturaDAL; Method:Select;\n" + ex.Message);
            }
        }

        #region Private methods
        /// <summary>
        /// Reads one reception-package-content relation inside the caller's session. Every private
        /// helper below follows the same pattern of a mapper-bound data-access object plus a
        /// message-prefixed rethrow.
        /// </summary>
        private RelReceptionPackageContent SelectRelReceptionPackageContent(int idRelReceptionPackageContent)
        {
            RelReceptionPackageContentDAL dao = new RelReceptionPackageContentDAL();
            dao.Map = mapper;
            RelReceptionPackageContent response = null;
            try
            {                
                response = dao.Select(idRelReceptionPackageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:RelReceptionPackageContentDAL; Method:Select;\n" + ex.Message);
            }
            return response;
        }

        /// <summary>
        /// Reads a package content by id. Its part and model then drive the item filters in the
        /// LORMETO searches.
        /// </summary>
        private PackageContent SelectPackageContent(int idPackageContent)
        {
            PackageContentDAL dao = new PackageContentDAL();
            dao.Map = mapper;
            PackageContent packageContent;
            try
            {
                packageContent = dao.Select(idPackageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
            }
            return packageContent;
        }

        /// <summary>
        /// The shared select for package identifiers in the caller's session. Any finder
        /// combination the callers build goes straight to the data-access object.
        /// </summary>
        private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
        {
            PackageIdentifierDAL dao = new PackageIdentifierDAL();
            dao.Map = mapper;
            IList<PackageIdentifier> lstPackageIdentifier;
            try
            {
                lstPackageIdentifier = dao.Select(packageIdentifierFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackageIdentifier;
        }

        /// <summary>
        /// Reads serial-number relations for one package and packing list detail inside the
        /// caller's session.
        /// </summary>
        private IList<RelPackageIdentifierSerialNumber> SelectPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPISNFinder)
        {
            RelPackageIdentifierSerialNumberDAL dao = new RelPackageIdentifierSerialNumberDAL();
            dao.Map = mapper;
            IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber;
            try
            {
                lstRelPackageIdentifierSerialNumber = dao.Select(relPISNFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + ex.Message);
            }
            return lstRelPackageIdentifierSerialNumber;
        }

        /// <summary>
        /// LORMETO records are read through DRMDAL, bound to the same mapper as everything else.
        /// </summary>
        private IList<LORMETO> SelectLORMETO(LORMETOFinder lormetoFinder)
        {
            DRMDAL dao = new DRMDAL();
            dao.Map = mapper;
            IList<LORMETO> lstLORMETO;
            try
            {
                lstLORMETO = dao.Select(lormetoFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:DRMDAL; Method:Select;\n" + ex.Message);
            }
            return lstLORMETO;
        }

        /// <summary>
        /// Returns every descendant, not just direct children, in pre-order. For example, A with
        /// children B and C, where B has child D, gives [B, D, C]. The starting identifier itself
        /// is not included.
        /// </summary>
        private List<PackageIdentifier> SelectPackageIdentifierChild(int idPackageIdentifier)
        {
            List<PackageIdentifier> lst = new List<PackageIdentifier>();
            PackageIdentifierFinder finder = new PackageIdentifierFinder();
            finder.IdIdentifierP = idPackageIdentifier;
            IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(finder);
            foreach(PackageIdentifier packageIdentifier in lstPackageIdentifier)
            {
                lst.Add(packageIdentifier);
                // Each child's own subtree is appended right after it, which keeps
                // parent-before-descendant order.
                foreach (PackageIdentifier item in SelectPackageIdentifierChild(packageIdentifier.IdPackageIdentifier))
                {
                    lst.Add(item);
                }
            }
            return lst;
        }

        /// <summary>
        /// Finder-based overload of the package content read, returning every matching content in
        /// the caller's session.
        /// </summary>
        private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
        {
            PackageContentDAL dao = new PackageContentDAL();
            dao.Map = mapper;
            IList<PackageContent> lstPackageContent;
            try
            {
                lstPackageContent = dao.Select(packageContentFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:PackageContentDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackageContent;
        }

        /// <summary>
        /// Physically deletes an invoice-order relation of a package content inside the caller's
        /// session, wrapping errors with the method text.
        /// </summary>
        private void PhysicalDeleteRelPackageContentInvoiceOrder(RelPackageContentInvoiceOrder relPackageContentInvoiceOrder)
        {
            RelPackageContentInvoiceOrderDAL dao = new RelPackageContentInvoiceOrderDAL();
            dao.Map = mapper;
            try
            {
                dao.PhysicalDelete(relPackageContentInvoiceOrder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:PackageIdentifierBLL.cs; Class:RelPackageContentInvoiceOrderDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        #endregion Private methods
    }
}
